/*
 * Listens for Bluetooth beacon advertisements, turns each known beacon's recent signal strengths
 * into a distance estimate, and moves the user's map position and heading as beacons are
 * approached. StartBeaconListeningAsync loads facility and beacon data, then restarts the shared
 * BeaconManager and subscribes the packet handlers. Each packet from a known beacon is appended to
 * BeaconHistories. Once a beacon has enough readings and is inside its pin-drop radius, the
 * location snaps to it, all histories are cleared, and BeaconHeadingRoute is rebuilt toward a
 * predicted heading beacon. MoveBlueDot then steps along that route through CurrentRouteIndex,
 * filling BlueMoveToPointList, which SmoothDotAsync drains into the navigation service. All state
 * is static and shared, guarded by separate locks for starting, hit processing, heading adjustment
 * and dot movement.
 */
using MathNet.Numerics.Statistics;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Contracts;
using UniversalBeacon.Library.Core.Entities;
using UniversalBeacon.Library.Core.Interfaces;
using UniversalBeacon.Library.Core.Interop;
using UniversalBeacon.Library.Core.Services;
using Wayfinder.Helpers;
using Wayfinder.Interfaces;
using Wayfinder.Models;
using Wayfinder.Views;
using Xamarin.Forms;
using Location = UniversalBeacon.Library.Core.Entities.Location;

namespace Wayfinder.Services
{
    /// <summary>
    /// Every member is static, so the class works as one shared service. Preserve keeps all members
    /// when the Xamarin linker trims the app.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class BeaconService
    {
        public static ObservableCollection<Beacon> Beacons
        {
            get
            {
                // Returns null when no manager exists.
                return _manager?.BluetoothBeacons;
            }
        }

        /// <summary>
        /// Background thread that drains BlueMoveToPointList. MoveBlueDot checks IsAlive to decide
        /// whether a new thread is needed.
        /// </summary>
        private static System.Threading.Thread BlueDotAnimationThread
        {
            get; set;
        }

        /// <summary>
        /// Holds at most one entry per UrlId, because AddBeaconHistory updates an existing entry
        /// instead of adding a second one. The whole bag is emptied on every pin-drop hit.
        /// </summary>
        private static ConcurrentBag<BeaconHistory> BeaconHistories { get; set; } = new ConcurrentBag<BeaconHistory>();
        /// <summary>
        /// Resolved once, when the type initializes. If no provider is registered,
        /// StartBeaconListeningAsync never starts the manager and returns BluetoothError.
        /// </summary>
        private static IBluetoothPacketProvider _provider = DependencyService.Get<IBluetoothPacketProvider>();
        /// <summary>
        /// Manager updates are marshalled to the UI thread through BeginInvokeOnMainThread.
        /// </summary>
        private static BeaconManager _manager = new BeaconManager(_provider, Xamarin.Forms.Device.BeginInvokeOnMainThread);
        /// <summary>
        /// UrlId 0 marks "no beacon hit yet". GetHeadingBeacon matches it against prefetches whose
        /// past beacon is the watcher with UrlId 0, and the first hit uses it to decide whether to
        /// open the directions page.
        /// </summary>
        public static BeaconWatcher LastBeaconWatcherHit = new BeaconWatcher() { UrlId = 0 };
        public static BeaconWatcher LastHeadingBeaconHit = new BeaconWatcher() { UrlId = 0 };
        /// <summary>
        /// A beacon needs at least this many readings before a hit is tested.
        /// GetCurrentDistanceToBeacon takes the median of the newest this-many values.
        /// </summary>
        private static int MinRequiredRssiValuesForHit = 4;
        /// <summary>
        /// The heading filter uses the same count, which also guarantees that
        /// IsGettingCloserToBeacon has two full pairs to compare.
        /// </summary>
        private static int MinRequiredRssiValuesForHeading = 4;
        public static List<Location> BeaconHeadingRoute = new List<Location>();
        /// <summary>
        /// Index of the route point last moved to. MoveBlueDot increments it before reading, so
        /// after a reset to 0 the first target is element 1.
        /// </summary>
        public static int CurrentRouteIndex { get; set; } = 0;
        public static DateTime LastLocationAdjustment = DateTime.UtcNow;
        public static bool DoingLateration { get; set; } = false;
        public static ObservableCollection<Location> BlueMoveToPointList = new ObservableCollection<Location>();
        public static bool IsBluetoothEnabled { get; set; } = false;
        /// <summary>
        /// Origin for the routes built by AdjustHeading and MoveBlueDot. Heading updates write into
        /// its HeadingInDegrees, and in this class only MoveBetweenBeacons replaces the object
        /// itself.
        /// </summary>
        public static Location UserCurrentLocation { get; set; } = new Location() { Latitude = 39.6529612, Longitude = -79.9569941 };
        public const int BlueDotTimerUpdateFrequencyInMilliseconds = 100;
        public const double DistanceInMilesForReRouting = 0.02;
        private static DateTime lastHit = DateTime.UtcNow;
        public static bool IsMovementPaused = false;
        public static List<BeaconWatcher> MyBeaconWatchers = new List<BeaconWatcher>();
        private static object myBluetoothStartLock = new object();
        private static object processingBeaconHitLock = new object();
        private static object processingHeadingAdjustmentLock = new object();
        /// <summary>
        /// DetermineIfLastBeaconHitInPrefetches accepts depths 0 through 3, so it searches four
        /// levels of past beacons.
        /// </summary>
        private const int MaxSearchDepth = 3;
        /// <summary>
        /// Returns InternetConnectionIssue if loading facilities or beacons throws. It returns
        /// BluetoothError when there is no provider, when Start fails, or when starting throws.
        /// Otherwise it returns Connected. Facilities must be loaded before
        /// SetLocationBasedOnSelectedFacility runs, because that method reads them.
        /// </summary>
        public static async Task<BluetoothErrorEnum> StartBeaconListeningAsync()
        {
            bool result = false;

            if (_provider != null)
            {
                try
                {
                    try
                    {
                        SettingsPage.Facilities = await SettingsPage.GetFacilityData();
                        SetLocationBasedOnSelectedFacility();
                        MyBeaconWatchers = await LoadBeaconDataAsync();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("***EXCEPTION: " + ex);
                        return BluetoothErrorEnum.InternetConnectionIssue;
                    }

                    // Stopping first lets this method be called again to restart listening after a
                    // facility change.
                    await _manager.StopAsync();
                    // The lock keeps two concurrent starts from interleaving the Start call with
                    // the handler wiring.
                    lock (myBluetoothStartLock)
                    {
                        result = _manager.Start();

                        // Removed before they are added, so a later start keeps one handler each.
                        _manager.BeaconAdded -= _manager_BeaconAdded;
                        _manager.BeaconAdded += _manager_BeaconAdded;
                        _provider.AdvertisementPacketReceived -= Provider_AdvertisementPacketReceived;
                        _provider.AdvertisementPacketReceived += Provider_AdvertisementPacketReceived;
                    }
                }
                catch
                {
                    return BluetoothErrorEnum.BluetoothError;
                }
            }

            if (result)
            {
                return BluetoothErrorEnum.Connected;
            }

            return BluetoothErrorEnum.BluetoothError;
        }

        /// <summary>
        /// Looks up the facility stored under SelectedFacilityId, then sets the map location and
        /// camera to its start point, floor and heading. If no facility matches, FirstOrDefault
        /// yields null, the property read throws, and the exception is logged without any location
        /// being set.
        /// </summary>
        public static void SetLocationBasedOnSelectedFacility()
        {
            try
            {
                if (Application.Current.Properties.ContainsKey("SelectedFacilityId"))
                {
                    var selectedFacilityId = Convert.ToInt32(Application.Current.Properties["SelectedFacilityId"]);
                    var curLat = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().StartNavLatititude;
                    var curLong = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().StartNavLongitude;
                    var curFloor = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().StartFloor;
                    var curHeading = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().HeadingInDegrees;

                    var curLoc = new Location() { Longitude = curLong, Latitude = curLat, Floor = curFloor, HeadingInDegrees = curHeading };

                    DependencyService.Get<INavigateService>().SetLocation(curLoc, true);
                    DependencyService.Get<INavigateService>().MoveCameraToLocation(curLoc, true);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        public  static async Task StopBeaconListening()
        {
            await _manager.StopAsync();
        }

        /// <summary>
        /// Runs synchronously on whichever thread calls it. It snapshots the pending points ordered
        /// by Created and hands each one to the navigation service.
        /// </summary>
        public static void SmoothDotAsync()
        {
            try
            {
                // Looping over a copied list lets points be removed from the shared collection
                // during the loop.
                var moveToPointList = BlueMoveToPointList?.OrderBy(c => c.Created)?.ToList();

                if (moveToPointList != null && UserCurrentLocation != null)
                {
                    foreach (var moveToLocation in moveToPointList)
                    {
                        if (moveToLocation != null)
                        {
                            DependencyService.Get<INavigateService>().SetLocation(moveToLocation, false);
                            BlueMoveToPointList.Remove(moveToLocation);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the remaining points are discarded, so they are not replayed on
                // the next drain.
                if (BlueMoveToPointList != null)
                {
                    BlueMoveToPointList.Clear();
                }

                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Reads a type-specific value from each Eddystone frame of a beacon the manager has just
        /// added. No shared state is written, and any exception is logged and swallowed.
        /// </summary>
        private static void _manager_BeaconAdded(object sender, Beacon e)
        {
            try
            {
                foreach (var beaconFrame in e.BeaconFrames)
                {
                    if (BeaconFrameHelper.IsEddystoneFrameType(beaconFrame.Payload))
                    {
                        var beaconFrameBase = BeaconFrameHelper.CreateEddystoneBeaconFrame(beaconFrame.Payload);
                        var frameType = BeaconFrameHelper.GetEddystoneFrameType(beaconFrame.Payload);

                        if (!(frameType == null))
                        {
                            switch (frameType)
                            {
                                case BeaconFrameHelper.EddystoneFrameType.Url:

                                    var batteryInMilliV = (beaconFrameBase as TlmEddystoneFrame)?.BatteryInMilliV;

                                    break;

                                case BeaconFrameHelper.EddystoneFrameType.Uid:
                                    var namespaceId = (beaconFrameBase as UidEddystoneFrame).NamespaceIdAsNumber;

                                    break;

                                case BeaconFrameHelper.EddystoneFrameType.Tlm:
                                    //We don't use the Tlm type currently
                                     break;

                                case BeaconFrameHelper.EddystoneFrameType.SpecimenId:

                                    var specimenId = (beaconFrameBase as UrlEddystoneFrame).CompleteUrl;

                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Event handlers must return void, so this wrapper awaits the Task-returning handler. That
        /// handler catches its own exceptions.
        /// </summary>
        private static async void Provider_AdvertisementPacketReceived(object sender, BLEAdvertisementPacketArgs e) => await Provider_AdvertisementPacketReceivedAsync(sender, e);

        /// <summary>
        /// Event main handler called when we have a packet hit
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        private static async Task Provider_AdvertisementPacketReceivedAsync(object sender, BLEAdvertisementPacketArgs e)
        {
            try
            {
                // Packets whose UrlId matches no loaded watcher are ignored entirely.
                if (MyBeaconWatchers.Where(c => c.UrlId == e.UrlId).Any())
                {
                    var currentBeaconWatcher = MyBeaconWatchers.Where(c => c.UrlId == e.UrlId).FirstOrDefault();

                    var prefetchFailure = default(BeaconPrefetchFailure);

                    // For this one UrlId, the gap between consecutive packets is summed. When
                    // TotalCount has reached 11, the next packet resets both totals to zero before
                    // adding itself, so the count becomes 1.
                    if(currentBeaconWatcher.UrlId == 355)
                    {
                        TimeSpan ts = DateTime.UtcNow - lastHit;
                        lastHit = DateTime.UtcNow;

                        if (TotalCount > 10)
                        {
                            TotalAmount = 0;
                            TotalCount = 0;
                        }

                        TotalAmount = TotalAmount + ts.TotalMilliseconds;
                        TotalCount = TotalCount + 1;                       
                    }
                    
                    // The packet is recorded before the threshold test, so it counts toward the
                    // required readings.
                    AddBeaconHistory(e, currentBeaconWatcher);

                    if (BeaconHistories.Where(c => c.RawRssiValues.Count() >= MinRequiredRssiValuesForHit && c.UrlId == currentBeaconWatcher.UrlId).Any())
                    {
                        // Serializes hit handling. Returning when the same beacon is hit again
                        // stops a user standing near one beacon from re-snapping to it; that
                        // return also skips AdjustHeading for this packet.
                        lock (processingBeaconHitLock)
                        {
                            //If the last hit was this beacon then return
                            if (LastBeaconWatcherHit.UrlId == currentBeaconWatcher.UrlId)
                            {
                                return;
                            }

                            // The beacon counts as hit when its estimated distance is at or below
                            // its pin-drop radius. For example, an estimate of 1.2 m against a 1.5
                            // m radius is a hit.
                            if (GetCurrentDistanceToBeacon(BeaconHistories.Where(c => c.RawRssiValues.Count() >= MinRequiredRssiValuesForHit && c.UrlId == currentBeaconWatcher.UrlId).FirstOrDefault()) <= currentBeaconWatcher.MinDistanceInMetersForPinDrop)
                            {
                                IsMovementPaused = true;

                                // Clearing every beacon's history means both the next hit and the
                                // next heading change need a fresh set of readings.
                                ClearBeaconWatcherHistory();

                                // Must run before LastBeaconWatcherHit is overwritten below,
                                // because the prediction depends on which beacon was hit
                                // previously.
                                var headingBeacon = GetHeadingBeacon(currentBeaconWatcher, LastBeaconWatcherHit);

                                BeaconHeadingRoute.Clear();

                                DependencyService.Get<INavigateService>().SetLocation(currentBeaconWatcher.Location, false);

                                // A transition beacon moves the camera with the flag set to false.
                                // MoveBlueDot also stops advancing the dot while the last hit is a
                                // transition beacon.
                                if (!currentBeaconWatcher.IsTransitionBeacon)
                                {
                                    DependencyService.Get<INavigateService>().MoveCameraToLocation(currentBeaconWatcher.Location, true);
                                }
                                else
                                {
                                    DependencyService.Get<INavigateService>().MoveCameraToLocation(currentBeaconWatcher.Location, false);
                                }

                                if (headingBeacon != null)
                                {
                                    UserCurrentLocation.HeadingInDegrees = (float)BearingHelper.DegreeBearing(currentBeaconWatcher.Location, headingBeacon.Location);

                                    // Five splits give 15 points between the two beacons. Adding
                                    // the heading beacon's own location makes 16, so the route
                                    // ends exactly at the target.
                                    BeaconHeadingRoute = CreateRoutePoints(currentBeaconWatcher.Location, headingBeacon.Location, 5);
                                    BeaconHeadingRoute.Add(headingBeacon.Location);
                                    CurrentRouteIndex = 0;
                                }
                                else
                                {
                                    // No heading could be predicted for this pair of beacons, so
                                    // the pair of watcher ids is recorded and reported after the
                                    // lock is released.
                                    prefetchFailure = new BeaconPrefetchFailure();
                                    prefetchFailure.HitBaconId = currentBeaconWatcher.BeaconWatcherId;
                                    prefetchFailure.LasHitBeaconId = LastBeaconWatcherHit.BeaconWatcherId;
                                }

                                // This switches the older menu to the directions page only on the
                                // first real hit since start, when the previous id is still the 0
                                // marker, and never for a transition beacon. The Shell app builds no
                                // such menu.
                                if (LastBeaconWatcherHit.UrlId == 0 && !currentBeaconWatcher.IsTransitionBeacon)
                                {
                                    MenuPage.MainMenu?.SetPage(MenuPage.MenuPageId.Directions);
                                }

                                // Updated last, so that the checks above see the previous hit.
                                LastBeaconWatcherHit = currentBeaconWatcher;
                            }
                        }

                        // Reached on every packet that passes the reading-count test, whether or
                        // not a hit happened.
                        IsMovementPaused = false;

                        await Task.Delay(1);

                        if(prefetchFailure != null)
                        {
                            // The report is sent without being awaited.
                            // SendPrefetchFailureToServer logs any failure itself.
                            _ = Task.Run(async () => await SendPrefetchFailureToServer(prefetchFailure));
                        }
                    }

                    AdjustHeading(currentBeaconWatcher);
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Posts the failure record as JSON. Errors are only logged and never reach the caller.
        /// </summary>
        private static async Task SendPrefetchFailureToServer(BeaconPrefetchFailure prefetchFailure)
        {
            try
            {
                await HttpClientService.PostAsync<BeaconPrefetchFailure, Boolean>(HttpClientService.ApiUrl($@"https://mobile.hospital.example/Wayfinder/SavePrefetchFailure"), prefetchFailure, "application/json");
            }
            catch(Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Resets the history that is used to determine what fallback beacons exist
        /// </summary>
        private static void ClearBeaconWatcherHistory()
        {
            // Clears all beacons, not just the one that was hit.
            BeaconHistories.Clear();
        }

        /// <summary>
        /// Calculates the current distance from provided beacon based on RSSI values
        /// </summary>
        /// <param name="beaconHistory"></param>
        /// <returns></returns>
        private static double GetCurrentDistanceToBeacon(BeaconHistory beaconHistory)
        {
            // MaxValue is returned on failure, so a beacon whose distance cannot be computed is
            // treated as too far for both a hit and the heading range.
            var distanceInMeters = double.MaxValue;

            try
            {
                var powerLevel = beaconHistory.PowerLevel;

                // Uses the newest readings by Created time. For example, -60, -62, -65 and -70
                // sort to -70, -65, -62, -60, and the median is the mean of the middle two, -63.5.
                var medianRssi = beaconHistory.RawRssiValues.OrderByDescending(c => c.Created).Select(c => c.RawRssiValues).Take(MinRequiredRssiValuesForHit).ToList().Median();

                // Converts the median signal into meters using the watcher's calibrated
                // PowerLevel.
                distanceInMeters = LaterationService.CalculateAccuracy(powerLevel, medianRssi);
            }
            catch(Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            return distanceInMeters;
        }

        /// <summary>
        /// Running sum and count of packet gaps, updated only for the single UrlId checked in the
        /// packet handler.
        /// </summary>
        private static double TotalAmount = 0;
        private static long TotalCount = 0;

        /// <summary>
        /// Checks to see if the current beacon were hit is getting closer to you
        /// </summary>
        /// <param name="beaconHistory"></param>
        /// <returns></returns>
        private static bool IsGettingCloserToBeacon(BeaconHistory beaconHistory)
        {
            // Compares the median of the two newest readings with the median of the next two. A
            // stronger, less negative recent value means approaching: newest -60 and -62 give -61,
            // older -66 and -68 give -67, and since -61 > -67 the result is true. Equal medians
            // give false.
            var isGettingCloserToBeacon = false;

            try
            {
                var medianRssiValues = beaconHistory.RawRssiValues.OrderByDescending(c => c.Created).Select(c => c.RawRssiValues).ToList();
                
                var pair1 = medianRssiValues.Take(2).Median();
                var pair2 = medianRssiValues.Skip(2).Take(2).Median();
                

                if(pair1 > pair2)
                {
                    isGettingCloserToBeacon = true;
                }
                else
                {
                    isGettingCloserToBeacon = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            return isGettingCloserToBeacon;
        }

        /// <summary>
        /// Attempt to adjust the current directional heading
        /// </summary>
        /// <param name="currentWatcher"></param>
        private static void AdjustHeading(BeaconWatcher currentWatcher)
        {
            // Skips the packet when its beacon was already the last heading target. It then picks
            // the most recently seen beacon, other than the last pin-drop beacon, that has enough
            // readings, is getting closer, and lies between its pin-drop and heading radii. For
            // example, 4 m against a 1.5 m pin-drop and 6 m heading radius qualifies.
            try
            {
                //Continue if we are not already processing heading
                lock (processingHeadingAdjustmentLock)
                {
                    //If the last hit was this beacon then return
                    if (LastHeadingBeaconHit.UrlId == currentWatcher.UrlId)
                    {
                        return;
                    }

                    //Determine if we have a beacon in our current history that is valid for the heading range
                    var headingBeaconHistory = BeaconHistories.Where(c => c.UrlId != LastBeaconWatcherHit.UrlId &&
                                                                          c.RawRssiValues.Count() >= MinRequiredRssiValuesForHeading &&
                                                                          GetCurrentDistanceToBeacon(c) <= c.MinDistanceInMetersForHeading &&
                                                                          GetCurrentDistanceToBeacon(c) >= c.MinDistanceInMetersForPinDrop &&
                                                                          IsGettingCloserToBeacon(c))
                                                             .OrderByDescending(c => c.Seen).FirstOrDefault();

                    if (headingBeaconHistory != null)
                    {
                        IsMovementPaused = true;

                        // The watcher is looked up for its Location. This route has 15
                        // intermediate points and, unlike the hit path, no endpoint is appended.
                        var headingBeacon = MyBeaconWatchers.Where(c => c.UrlId == headingBeaconHistory.UrlId).FirstOrDefault();
                        BeaconHeadingRoute.Clear();
                        BeaconHeadingRoute = CreateRoutePoints(UserCurrentLocation, headingBeacon.Location, 5);
                        CurrentRouteIndex = 0;

                        // The bearing uses the coordinates copied into the history when the beacon
                        // was first seen.
                        var headingInDegrees = BearingHelper.DegreeBearing(UserCurrentLocation, new Location() { Latitude = headingBeaconHistory.Latitude, Longitude = headingBeaconHistory.Longitude });
                        UserCurrentLocation.HeadingInDegrees = (float)headingInDegrees;

                        LastHeadingBeaconHit = MyBeaconWatchers.Where(c => c.UrlId == headingBeaconHistory.UrlId).FirstOrDefault();

                        IsMovementPaused = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Tween location between two geo points
        /// </summary>
        /// <param name="point1"></param>
        /// <param name="point2"></param>
        /// <param name="numberOfSplits"></param>
        /// <returns></returns>
        public static List<Location> CreateRoutePoints(Location point1, Location point2, int numberOfSplits)
        {
            // Bisects recursively. The result holds 2^(n-1) - 1 midpoints in order from point1 to
            // point2, excluding both endpoints, so n of 1 or less yields an empty list. Each
            // midpoint's Created is stamped after its left half is built, so ordering by Created
            // follows the route order. On an exception, the points gathered so far are returned.
            var routePoints = new List<Location>();

            try
            {
                var midPoint = CompassService.MidPoint(point1, point2);
                numberOfSplits = numberOfSplits - 1;

                if (numberOfSplits > 0)
                {
                    routePoints.AddRange(CreateRoutePoints(point1, midPoint, numberOfSplits));
                    midPoint.Created = DateTime.UtcNow;
                    routePoints.Add(midPoint);
                    routePoints.AddRange(CreateRoutePoints(midPoint, point2, numberOfSplits));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            return routePoints;
        }

        /// <summary>
        /// Add's a beacon RSSI value to the internal ring buffer that is used for for "fallback" detection
        /// </summary>
        /// <param name="e"></param>
        /// <param name="currentBeacon"></param>
        public static void AddBeaconHistory(BLEAdvertisementPacketArgs e, BeaconWatcher currentBeacon)
        {
            try
            {
                // The first packet for a UrlId creates an entry and copies the watcher's location,
                // thresholds and power level. Later packets only append a reading and refresh Seen
                // and the last signal strength.
                var existingWatcher = BeaconHistories.Where(c => c.UrlId == e.UrlId).FirstOrDefault();

                if (existingWatcher == null)
                {
                    var newBeaconHistory = new BeaconHistory()
                    {
                        LastRawSignalStrengthInDBm = e.Data.RawSignalStrengthInDBm,
                        Seen = DateTime.UtcNow,
                        Latitude = currentBeacon.Location.Latitude,
                        Longitude = currentBeacon.Location.Longitude,
                        MinDistanceInMetersForHeading = currentBeacon.MinDistanceInMetersForHeading,
                        MinDistanceInMetersForPinDrop = currentBeacon.MinDistanceInMetersForPinDrop,
                        UrlId = currentBeacon.UrlId,
                        PowerLevel = currentBeacon.PowerLevel
                    };

                    newBeaconHistory.RawRssiValues.Add(new BeaconHistoryRssiValue()
                    {
                        RawRssiValues = e.Data.RawSignalStrengthInDBm
                    });

                    BeaconHistories.Add(newBeaconHistory);
                }
                else
                {
                    existingWatcher.RawRssiValues.Add(new BeaconHistoryRssiValue()
                    {
                        RawRssiValues = e.Data.RawSignalStrengthInDBm
                    });

                    existingWatcher.LastRawSignalStrengthInDBm = e.Data.RawSignalStrengthInDBm;

                    existingWatcher.Seen = DateTime.UtcNow;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Requests the beacons and their prefetch records with the same facility request. On iOS,
        /// both radii are reduced by 0.25 m, so 1.5 m becomes 1.25 m. Each prefetch is then linked
        /// to watcher objects from the same list, which turns the watchers into a graph that
        /// GetHeadingBeacon can walk.
        /// </summary>
        public static async Task<List<BeaconWatcher>> LoadBeaconDataAsync()
        {
            // The selected facility's beacons; facility 1 until one is selected.
            var requestData = new RequestBeaconWatchers() { FacilityId = Application.Current.Properties.ContainsKey("SelectedFacilityId") ? Convert.ToInt32(Application.Current.Properties["SelectedFacilityId"]) : 1 };

            var beacons = await HttpClientService.PostAsync<RequestBeaconWatchers, ResponseBeaconWatchers>(HttpClientService.ApiUrl($@"https://mobile.hospital.example/Wayfinder/GetBeacons/ByFacility"), requestData, "application/json");
            var preFetches = await HttpClientService.PostAsync<RequestBeaconWatchers, ResponseBeaconWatchers>(HttpClientService.ApiUrl($@"https://mobile.hospital.example/Wayfinder/GetBeaconPrefetches/ByFacility"), requestData, "application/json");

            foreach (var beacon in beacons.BeaconWatchers)
            {
                switch (Device.RuntimePlatform)
                {
                    case Device.iOS:
                        {
                            beacon.MinDistanceInMetersForHeading = (float)(beacon.MinDistanceInMetersForHeading - 0.25);
                            beacon.MinDistanceInMetersForPinDrop = (float)(beacon.MinDistanceInMetersForPinDrop - 0.25);
                        }
                        break;

                    case Device.Android:
                        break;

                    case Device.UWP:
                        break;

                    default:
                        break;
                }

                foreach (var prefetch in preFetches.Prefetches.Where(c => c.ParentBeaconWatcher.BeaconWatcherId == beacon.BeaconWatcherId).ToList())
                {
                    // A PastBeaconId of 0 resolves to the watcher whose UrlId is 0, matching the
                    // LastBeaconWatcherHit marker used before any hit.
                    BeaconWatcher pastBeacon = prefetch.PastBeaconId == 0 ? beacons.BeaconWatchers.Where(c => c.UrlId == 0).FirstOrDefault() : beacons.BeaconWatchers.Where(c => c.BeaconWatcherId == prefetch.PastBeaconId).FirstOrDefault();
                    BeaconWatcher headingBeacon = beacons.BeaconWatchers.Where(c => c.BeaconWatcherId == prefetch.PredictedHeadingBeaconId).FirstOrDefault();

                    prefetch.PastBeacon = pastBeacon;
                    prefetch.PredictedHeadingBeacon = headingBeacon;

                    beacon.HeadingPrefetchs.Add(prefetch);
                }
            }

            return beacons.BeaconWatchers;
        }
        private static object myMoveBlueDotLock = new object();

        /// <summary>
        /// Advances one route point per call. It stops at the last point or while the last hit is a
        /// transition beacon, and it animates the camera to the new point.
        /// </summary>
        public static void MoveBlueDot()
        {
            lock (myMoveBlueDotLock)
            {
                try
                {
                    if(BeaconHeadingRoute.Count() > 0 && CurrentRouteIndex < BeaconHeadingRoute.Count() - 1 && !LastBeaconWatcherHit.IsTransitionBeacon)
                    {
                        CurrentRouteIndex = CurrentRouteIndex + 1;
                        var nextLocation = BeaconHeadingRoute[CurrentRouteIndex];

                        DependencyService.Get<IMapUIService>().AnimateCamera(nextLocation, false);

                        var createSmoothPoints = true;

                        // Six splits produce 31 smoothing points between the current location and
                        // the next route point.
                        var routeList = CreateRoutePoints(UserCurrentLocation, nextLocation, 6);

                        if (BlueDotAnimationThread != null && BlueDotAnimationThread.IsAlive)
                        {
                            createSmoothPoints = false;
                        }

                        // When no drain thread is alive, pending points are first flushed
                        // synchronously. The list is then refilled and a new thread drains it in
                        // the background.
                        if (createSmoothPoints)
                        {
                            SmoothDotAsync();

                            AddNewSmoothingPoints(routeList);

                            BlueDotAnimationThread = new System.Threading.Thread(SmoothDotAsync);
                            BlueDotAnimationThread.Start();
                        }
                        else
                        {
                            try
                            {
                                if (BlueDotAnimationThread != null)
                                {
                                    BlueDotAnimationThread.Abort();
                                }
                            }
                            catch { }

                            // The pending list is replaced in this branch as well, so only the
                            // newest step's smoothing points remain.
                            AddNewSmoothingPoints(routeList);

                            if (BlueDotAnimationThread != null)
                            {
                                BlueDotAnimationThread.Start();
                            }
                        }   
                    }
                }
                catch(Exception ex)
                {
                    Console.WriteLine("***EXCEPTION: " + ex);
                }
            }
        }

        private static void AddNewSmoothingPoints(List<Location> movePoints)
        {
            // Clearing first drops any points left from a previous step, and null points are
            // skipped.
            BlueMoveToPointList.Clear();

            foreach (var move in movePoints)
            {
                if (move != null)
                {
                    BlueMoveToPointList.Add(move);
                    
                }
            }
        }

        /// <summary>
        /// Replays travel between two beacons on the calling thread. It places the user at the
        /// first beacon, builds 15 midpoints plus the second beacon's location, and calls
        /// MoveBlueDot once per point with a 500 ms pause, which blocks for about 8 seconds.
        /// </summary>
        public static void MoveBetweenBeacons(int beaconId1, int beaconId2)
        {
            try
            {
                CurrentRouteIndex = 0;

                UserCurrentLocation = MyBeaconWatchers.Where(c => c.UrlId == beaconId1).Select(c => c.Location).FirstOrDefault();
                var nextLocation = MyBeaconWatchers.Where(c => c.UrlId == beaconId2).Select(c => c.Location).FirstOrDefault();

                BeaconHeadingRoute.Clear();
                BeaconHeadingRoute.Add(UserCurrentLocation);
                BeaconHeadingRoute = CreateRoutePoints(UserCurrentLocation, nextLocation, 5);
                BeaconHeadingRoute.Add(nextLocation);

                foreach(var point in BeaconHeadingRoute)
                {
                    try
                    {
                        MoveBlueDot();
                    }
                    catch(Exception ex)
                    {
                        Console.WriteLine(ex);
                    }

                    Thread.Sleep(500);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        /// <summary>
        /// Follows PastBeacon links back through prefetches, returning true once one of them is the
        /// last hit beacon. Depth beyond MaxSearchDepth, or any exception such as a missing link,
        /// returns false.
        /// </summary>
        private static bool DetermineIfLastBeaconHitInPrefetches(BeaconHeadingPrefetch beaconHeadingPrefetch, BeaconWatcher lastBeaconHit, int currentSearchDepth = 0)
        {
            try
            {
                if (currentSearchDepth > MaxSearchDepth)
                {
                    return false;
                }

                if (beaconHeadingPrefetch.PastBeacon.UrlId == lastBeaconHit.UrlId)
                {
                    return true;
                }

                foreach (var headingPrefetch in beaconHeadingPrefetch.PastBeacon.HeadingPrefetchs)
                {
                    if(DetermineIfLastBeaconHitInPrefetches(headingPrefetch, lastBeaconHit, currentSearchDepth + 1) == true)
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            return false;
        }

        /// <summary>
        /// First looks for a prefetch whose past beacon is the last hit. Otherwise it goes back one
        /// step: with current hit C and last hit A, a prefetch of C whose past beacon B itself has
        /// a prefetch from A yields that prefetch's predicted beacon. If neither search matches,
        /// the result is null, and the caller records a prefetch failure.
        /// </summary>
        public static BeaconWatcher GetHeadingBeacon(BeaconWatcher currentBeaconHit, BeaconWatcher lastBeaconHit)
        {
            BeaconWatcher headingBeacon = null;

            try
            {
                headingBeacon = currentBeaconHit.HeadingPrefetchs.Where(c => c.PastBeacon.UrlId == lastBeaconHit.UrlId)?.FirstOrDefault()?.PredictedHeadingBeacon;

                if (headingBeacon == null)
                {
                    foreach (var preFetch in currentBeaconHit.HeadingPrefetchs)
                    {
                        if(preFetch.PastBeacon.HeadingPrefetchs.Where(c => c.PastBeacon.UrlId == lastBeaconHit.UrlId).FirstOrDefault() != null)
                        {
                            headingBeacon = preFetch.PredictedHeadingBeacon;
                                
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            return headingBeacon;
        }
    }
}
