using Xamarin.Essentials;

namespace Wayfinder.Droid.Services
{
    /// <summary>
    /// Handles the accelerometer's readings, which nothing uses yet.
    /// </summary>
    public static class AccelerometerService
    {
        public static void Accelerometer_ReadingChanged(object sender, AccelerometerChangedEventArgs e)
        {
        }
    }
}
