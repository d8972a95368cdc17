using Xamarin.Essentials;

namespace Wayfinder.Droid.Services
{
    /// <summary>
    /// Keeps the accelerometer's latest reading.
    /// </summary>
    public static class AccelerometerService
    {
        public static AccelerometerData LastReading { get; private set; }

        public static void Accelerometer_ReadingChanged(object sender, AccelerometerChangedEventArgs e)
        {
            LastReading = e.Reading;
        }
    }
}
