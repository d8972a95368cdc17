/*
 * Supplies MapsIndoors with positions taken from the beacon service. Position is a fixed starting
 * result handed to the map control, while PositionProvider, once started, runs a
 * LocationProviderTimerTask every 100 ms that copies BeaconService.UserCurrentLocation into a new
 * MPPositionResult and passes it to the one listener stored in mPositionUpdateListener. The add
 * and remove listener methods do nothing, so that property has to be set directly, as
 * MapsControlProvider does, before StartPositioning.
 */
using System;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using MapsIndoorsAndroid;
using Object = Java.Lang.Object;
using Timer = Java.Util.Timer;

namespace Wayfinder.Droid.Provider
{
    /// <summary>
    /// A fixed result: accuracy, bearing, floor and both coordinate sets are preset, and each Has
    /// flag is always true.
    /// </summary>
    public class Position : Java.Lang.Object, IPositionResult
    {
        public float Accuracy { get; set; } = 1;
        public Android.Locations.Location AndroidLocation { get; set; } = new Android.Locations.Location(string.Empty);
        public float Bearing { get; set; } = 45;
        public Point Point { get; set; } = new Point(39.65256839744512, -79.95820088777464);

        public Position(IPositionProvider positionProvider)
        {
            AndroidLocation.Latitude = 39.65259022863247;
            AndroidLocation.Longitude = -79.95659239632002;
            Provider = positionProvider;
        }
        
        public int Floor { get; set; }
        public bool HasAccuracy => true;
        public bool HasBearing => true;
        public bool HasFloor => true;
        public IPositionProvider Provider { get; set; }
    }
    
    public class PositionProvider : Object, IPositionProvider
    {
        public IOnPositionUpdateListener mPositionUpdateListener { get; set; }
        public IOnStateChangedListener onStateChangedListener { get; set; }
        /// <summary>
        /// Both start at the same fixed point and, after the first tick, refer to the same object.
        /// </summary>
        public MPPositionResult mLatestPosition = new MPPositionResult(new Point(39.65256839744512, -79.95820088777464), 0, 0, 0);
        public MPPositionResult fixedPosition = new MPPositionResult(new Point(39.65256839744512, -79.95820088777464), 0, 0, 0);
        private Timer mPositionUpdateTimer = new Timer();
        public IPermissionsAndPSListener permissionsAndPSListener { get; set; }
        public bool IsPSEnabled { get; set; } = true;
        public bool IsRunning { get; set; }
        public IPositionResult LatestPosition => mLatestPosition;
        public string ProviderId { get; set; }

        public void AddOnPositionUpdateListener(IOnPositionUpdateListener p0)
        {
        }

        public void AddOnStateChangedListener(IOnStateChangedListener p0)
        {
            onStateChangedListener = p0;
        }

        public void CheckPermissionsAndPSEnabled(IPermissionsAndPSListener listener)
        {
            permissionsAndPSListener = listener;
        }

        public string[] GetRequiredPermissions()
        {
            return new string[0];
        }

        public void RemoveOnPositionUpdateListener(IOnPositionUpdateListener p0)
        {
        }

        public void RemoveOnStateChangedListener(IOnStateChangedListener p0)
        {
        }

        /// <summary>
        /// Reports the start to the listener at once, then schedules the task with no delay and a
        /// 100 ms period, about ten updates a second. mPositionUpdateListener must be set before
        /// this call.
        /// </summary>
        public void StartPositioning(string p0)
        {
            IsRunning = true;
            mPositionUpdateListener.OnPositioningStarted(this);
            var timerTask = new LocationProviderTimerTask(this);
            mPositionUpdateTimer.ScheduleAtFixedRate(timerTask, 0, 100);
        }

        public void StartPositioningAfter(int p0, string p1)
        {
        }

        public void StopPositioning(string p0)
        {
            IsRunning = false;
            // A cancelled Java Timer takes no new tasks, so a new one is ready for the next start.
            mPositionUpdateTimer.Cancel();
            mPositionUpdateTimer = new Timer();
        }

        public void Terminate()
        {
        }
    }

    public class LocationProviderTimerTask : Java.Util.TimerTask
    {
        private PositionProvider positionProvider { get; set; }

        /// <summary>
        /// Creation time in milliseconds, returned by GetTime.
        /// </summary>
        private long time = Java.Lang.JavaSystem.CurrentTimeMillis();

        public LocationProviderTimerTask(PositionProvider positionProvider)
        {
            this.positionProvider = positionProvider;
        }

        public override void Run()
        {
            updatePosition();
        }

        public long GetTime()
        {
            return time;
        }

        /// <summary>
        /// Runs on the timer thread; a tick after StopPositioning cleared IsRunning publishes
        /// nothing. Each tick builds a fresh result from the beacon location's latitude, longitude,
        /// heading and floor.
        /// </summary>
        private void updatePosition()
        {
            if (positionProvider.IsRunning)
            {
                positionProvider.fixedPosition = new MPPositionResult(
                    new Point(Wayfinder.Services.BeaconService.UserCurrentLocation.Latitude, Wayfinder.Services.BeaconService.UserCurrentLocation.Longitude), 1,
                    (float)Wayfinder.Services.BeaconService.UserCurrentLocation.HeadingInDegrees,
                    Wayfinder.Services.BeaconService.UserCurrentLocation.Floor
                );
                positionProvider.mLatestPosition = positionProvider.fixedPosition;
                // The result is tagged with this provider before it reaches the listener.
                positionProvider.mLatestPosition.Provider = positionProvider;

                if (positionProvider.mPositionUpdateListener != null)
                {
                    positionProvider.mPositionUpdateListener.OnPositionUpdate(positionProvider.mLatestPosition);
                }
            }
        }
    }
}
