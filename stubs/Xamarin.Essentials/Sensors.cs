// Stand-in for Xamarin.Essentials' sensors on Android: the phone's sensors give no readings, and
// the compass only keeps whether it is monitoring.
using System;

namespace Xamarin.Essentials
{
    public enum SensorSpeed
    {
        UI
    }

    public class CompassChangedEventArgs : EventArgs
    {
    }

    public class AccelerometerChangedEventArgs : EventArgs
    {
    }

    public static class Accelerometer
    {
        public static event EventHandler<AccelerometerChangedEventArgs> ReadingChanged;
    }

    public static class Compass
    {
        public static bool IsMonitoring { get; private set; }

        public static event EventHandler<CompassChangedEventArgs> ReadingChanged;

        public static void Start(SensorSpeed sensorSpeed) => IsMonitoring = true;

        public static void Stop() => IsMonitoring = false;
    }
}
