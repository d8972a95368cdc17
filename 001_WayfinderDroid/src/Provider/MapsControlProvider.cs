/*
 * Connects a Google map to the MapsIndoors map control and turns the user's beacon-derived
 * location into a blue-dot indicator and walking directions drawn one leg at a time. The first
 * instance becomes a static singleton: its constructor wires a custom position provider and the
 * routing listener, OnMapReady styles the map and builds the MapControl, and the control's
 * data-ready callback starts positioning. A marker tap queries a route, OnRouteResult stores it in
 * the shared currentRoute, and RenderNextLegOfRoute draws the leg whose end floor matches the
 * shown floor, rerouting once when the user is off that leg. Route state is static and guarded by
 * RouteCreateAndRenderLock, while drawing and page-title changes are posted to the UI thread.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using AndroidX.Core.Content;
using MapsIndoorsAndroid;
using MapsIndoorsAndroid.Errors;
using Rg.Plugins.Popup.Services;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Helpers;
using Wayfinder.Interfaces;
using Wayfinder.Services;
using Wayfinder.Views;
using Xamarin.Essentials;
using Xamarin.Forms;
using Location = UniversalBeacon.Library.Core.Entities.Location;
using Point = MapsIndoorsAndroid.Point;

namespace Wayfinder.Droid.Provider
{
    /// <summary>
    /// Implements the map, positioning, routing, floor and click callbacks in one object, so every
    /// listener registered in SetUpMap can be the single MapsProvider instance.
    /// </summary>
    public class MapsControlProvider : Java.Lang.Object, IOnMapReadyCallback, IMPLocationSourceOnStatusChangedListener,
        IOnLoadingDataReadyListener, GoogleMap.IOnMarkerClickListener, IOnPositionUpdateListener, IOnRouteResultListener,
        IOnFloorUpdateListener, IOnMapLongClickListener
    {
        public static GoogleMap MyGoogleMap {get;set;}
        
        public static MapControl GmapControl {
            get;
            set;
        }
        /// <summary>
        /// MBlueDotDisplayRule holds whichever of the two rules below OnPositionUpdate last chose;
        /// it stays null until the first update, which OnPositioningStarted allows for.
        /// </summary>
        public static LocationDisplayRule MBlueDotDisplayRule { get; private set; }
        public static LocationDisplayRule MBlueDotWithArrowDisplayRule { get; private set; }
        public static LocationDisplayRule MBlueDotWithoutArrowDisplayRule { get; private set; }

        /// <summary>
        /// The route being guided; ClearRoute nulls it, and RenderRouteToScreen returns early while
        /// it is null.
        /// </summary>
        public static Route currentRoute { get; set; } = null;
        public static MPDirectionsRenderer MRoutingRenderer { get; private set; }
        public static IRoutingProvider MRoutingProvider { get; } = new MPRoutingProvider();
        /// <summary>
        /// LastLegRendered and LastFloorIndex record what was last drawn, so RenderRouteToScreen
        /// redraws only when either changes; -1 forces the next draw, which is why new routes and
        /// floor changes reset both.
        /// </summary>
        public static int LastLegRendered { get; private set; } = -1;
        public static int? LastFloorIndex { get; private set; } = -1;

        /// <summary>
        /// MarkerClickEventLock serialises marker taps; RouteCreateAndRenderLock guards route
        /// queries and the route fields read and written by the static methods below.
        /// </summary>
        private static object MarkerClickEventLock { get; } = new object();
        private static object RouteCreateAndRenderLock { get; } = new object();
        /// <summary>
        /// Endpoints of the last directions query; DirectionsRequestEnd is reused as the
        /// destination when rerouting.
        /// </summary>
        public static Point DirectionsRequestStart { get; private set; }
        public static Point DirectionsRequestEnd { get; private set; }
        private static IPositionResult position;
        /// <summary>
        /// Set when a render needs a reroute and cleared by a successful render, so two reroute
        /// demands in a row give up instead of querying again and again.
        /// </summary>
        private static bool LastRerouteAttemptFailed { get; set; }
        private static MapsControlProvider MapsProvider { get; set; }
        
		private static MapFragment mapFragment;

        /// <summary>
        /// Google Maps style JSON that hides all point-of-interest features and the icons of
        /// transit labels.
        /// </summary>
        private const string kMapStyle =
            "[  {    \"featureType\": \"poi.*\",    \"elementType\": \"all\",    \"stylers\": [      {        \"visibility\": \"off\"      }    ]  },  {    \"featureType\": \"transit\",    \"elementType\": \"labels.icon\",    \"stylers\": [      {        \"visibility\": \"off\"      }    ]  }]";
        
        /// <summary>
        /// Only the first instance initialises: later instances return at once, so static state and
        /// listener registrations keep pointing at the first object. The Position wraps a
        /// PositionProvider whose update listener is this instance, which is how timer ticks reach
        /// OnPositionUpdate.
        /// </summary>
        public MapsControlProvider(MapFragment map)
        {
            try
            {
                if (MapsProvider != null) return;
                
                mapFragment = map;
                position = new Position(new PositionProvider {mPositionUpdateListener = this});
                //Set current routing rendering.
                MRoutingProvider.SetOnRouteResultListener(this);
                MapsProvider = this;
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }
        
        public void OnMapReady(GoogleMap googleMap)
        {
            try
            {
                MyGoogleMap = googleMap;
            
                // The camera starts at a fixed point at zoom 28 before the control adds indoor
                // data.
                MyGoogleMap.SetMapStyle(new MapStyleOptions(kMapStyle));
                MyGoogleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(39.65256839744512, -79.95820088777464), 28));
            
                SetupMapControl();
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }
        
        /// <summary>
        /// Builds the control only once the map, the fragment and its view all exist, since
        /// SetGoogleMap takes the fragment view; a call before then does nothing.
        /// </summary>
        private static void SetupMapControl()
        {
            try
            {
                if (MyGoogleMap == null) return;
                if (mapFragment == null) return;
                if (mapFragment.View == null) return;
                
                SetUpMap();
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        private static void SetUpMap()
        {
            try
            {
                // Listeners are attached before Init so the data-ready callback,
                // OnLoadingDataReady, reaches the singleton; the route renderer takes GmapControl,
                // so it is created last.
                GmapControl = new MapControl(MainActivity.Activity);
                if (mapFragment != null)
                {
                    GmapControl.SetGoogleMap(MyGoogleMap, mapFragment.View);
                }
                GmapControl.SetOnMarkerClickListener(MapsProvider);
                GmapControl.SetOnMapLongClickListener(MapsProvider);
                GmapControl.SetOnFloorUpdateListener(MapsProvider);
                MapsIndoors.AddLocationSourceOnStatusChangedListener(MapsProvider);
                GmapControl.Init(MapsProvider);
                SetupRouteRenderer(MyAppContext.AppContext);
            }
            catch (Exception e)
            {
				RollbarHelper.WriteException(e);
            }
        }

        public void OnStatusChanged(MPLocationSourceStatus status, int p1)
        {
            try
            {
                // No status, Available included, leads to any action here.
                switch (status)
                {
                    case MPLocationSourceStatus.Available:
                        break;
                }
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        public void OnLoadingDataReady(MIError error)
        {
            try
            {
                // Only a load without error goes on to select a floor and start positioning; on
                // error the control stays idle and nothing is logged.
                if (error == null)
                {
                    OnMapControlInitIsReady();
                }
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }
        
        private static void SetupRouteRenderer(Context context)
        {
            try
            {
                // The renderer draws on the same Google map and control; colours come from app
                // resources, and animation is off here although RenderRouteToScreen calls Animate
                // on each newly drawn leg.
                MRoutingRenderer = new MPDirectionsRenderer(context, MyGoogleMap, GmapControl, null);
                MRoutingRenderer.SetPrimaryColor(ContextCompat.GetColor(context, Resource.Color.mi_cta));
                MRoutingRenderer.SetAccentColor(ContextCompat.GetColor(context, Resource.Color.mi_black));
                MRoutingRenderer.SetTextColor(ContextCompat.GetColor(context, Resource.Color.mi_white));
                MRoutingRenderer.SetAnimated(false);
            }
            catch (Exception e)
            {
				RollbarHelper.WriteException(e);
            }
        }
        
        private void OnMapControlInitIsReady()
        {
            try
            {
                GmapControl.SelectFloor(0);
                var floorSelector = GmapControl.FloorSelector;
                // The control shows the shared Position as the user's location, and MapsIndoors is
                // given the same provider that feeds OnPositionUpdate before positioning is
                // started.
                GmapControl.CurrentPosition = position;
                GmapControl.ShowUserPosition(true);
                MapsIndoors.PositionProvider = position.Provider;
                MapsIndoors.StartPositioning();
                if (floorSelector != null)
                {
                    // The floor selector is hidden and then shown again, both without animation.
                    floorSelector.Show(false, false);
                    floorSelector.Show(true, false);
                }

				// Centres the camera on the beacon location through the shared map UI service.
				DependencyService.Get<IMapUIService>().AnimateCamera(BeaconService.UserCurrentLocation, false, 200);
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        /// <summary>
        /// Always returns true, which tells Google Maps the tap is handled so its default marker
        /// behaviour does not run; the info window is shown explicitly instead. Any earlier route
        /// is cleared first, even when the marker is null or has no MapsIndoors location.
        /// </summary>
        public bool OnMarkerClick(Marker marker)
        {
            try
            {
                lock (MarkerClickEventLock)
                {
                    ClearRoute();
                    if (marker == null)
                        return true;
                    var location = GmapControl.GetLocation(marker); //https://developer.mapsindoors.com/android/api/_google_maps___google_maps___google_map_true.m_location.html
                    
                    if (location == null) return true;
                    marker.ShowInfoWindow();
                    // The query is asynchronous: the render posted next finds currentRoute still
                    // null unless the result has already arrived, and then returns; OnRouteResult
                    // renders the route when it comes.
                    CreateRoute(BeaconService.UserCurrentLocation, new Location
                        {Longitude = location.LatLng.Longitude, Latitude = location.LatLng.Latitude, Floor = location.Floor});
                    RenderNextLegOfRoute(BeaconService.UserCurrentLocation);
                    // Navigation mode and its exit button are switched on as soon as the query is
                    // sent, before any route is known.
                    GoogleMapsPage.NavigationModeEnabled = true;
                    GoogleMapsPage.CreateNavigationExitButton();
                }
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
            return true;
        }
        
        public void OnPositionFailed(IPositionProvider p0)
        {
            // Positioning failures are only written to the console.
            Console.WriteLine("OnPositionFailed");
        }

        /// <summary>
        /// Called on each provider tick, every 100 ms from the timer task. The control's position
        /// is always updated, but the icon is chosen only until the arrow rule exists: after the
        /// first update with a bearing, later updates return right after setting the position.
        /// </summary>
        public void OnPositionUpdate(IPositionResult pos)
        {
            try
            {
                GmapControl.CurrentPosition = pos;
                
                if (MBlueDotWithArrowDisplayRule != null)
                    return;
                // A bearing selects the outlined arrow icon, otherwise the plain dot; each rule is
                // built once and reused.
                if (pos.HasBearing)
                {
                    if (MBlueDotWithArrowDisplayRule == null)
                    {
                        MBlueDotWithArrowDisplayRule =
                            new LocationDisplayRule.Builder("BlueDotRule").SetVectorDrawableIcon(
                                    Resource.Drawable.location_indicator_outline, 23, 23)
                                .SetShowLabel(false)
                                .SetLabel(null)
                                .Build();
                    }

                    MBlueDotDisplayRule = MBlueDotWithArrowDisplayRule;
                }
                else
                {
                    
                    if (MBlueDotWithoutArrowDisplayRule == null)
                    {
                        MBlueDotWithoutArrowDisplayRule =
                            new LocationDisplayRule.Builder("BlueDotRule").SetVectorDrawableIcon(
                                    Resource.Drawable.location_indicator, 23, 23)
                                .SetShowLabel(false)
                                .SetLabel(null)
                                .Build();
                    }

                    MBlueDotDisplayRule = MBlueDotWithoutArrowDisplayRule;
                }

                // The icon change is posted to the UI thread because this callback comes from the
                // timer thread.
                MainThread.BeginInvokeOnMainThread(() =>
                {
                    GmapControl.PositionIndicator.SetIconFromDisplayRule(MBlueDotDisplayRule);
                });
            
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        /// <summary>
        /// Runs when positioning starts, before any update, so the plain dot rule is built here if
        /// needed to give the indicator an icon at once.
        /// </summary>
        public void OnPositioningStarted(IPositionProvider p0)
        {
            try
            {
                if (MBlueDotWithoutArrowDisplayRule == null)
                {
                    MBlueDotWithoutArrowDisplayRule =
                        new LocationDisplayRule.Builder("BlueDotRule").SetVectorDrawableIcon(
                                Resource.Drawable.location_indicator, 23, 23)
                            .SetShowLabel(false)
                            .SetLabel(null)
                            .Build();
                }

                // Before the first update MBlueDotDisplayRule is still null, so the rule built
                // here is used.
                GmapControl.PositionIndicator.SetIconFromDisplayRule(MBlueDotDisplayRule ?? MBlueDotWithoutArrowDisplayRule);
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }
        
        /// <summary>
        /// Clears the drawing and forgets the route; unlike HideRoute, a later render has nothing
        /// to draw until a new route arrives.
        /// </summary>
        public static void ClearRoute()
        {
            try
            {
            
                lock (RouteCreateAndRenderLock)
                {
                    if (MRoutingRenderer != null)
                    {
                        // Reset at once, so a route that arrives before the UI thread runs the
                        // posted action is kept.
                        currentRoute = null;
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            MRoutingRenderer.Clear();
                        });
                    }
                }
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }
        
        /// <summary>
        /// Erases the drawn route but keeps currentRoute, so a later floor change can draw a
        /// matching leg again.
        /// </summary>
        public static void HideRoute()
        {
            try
            {
                lock (RouteCreateAndRenderLock)
                {
                    if (MRoutingRenderer != null)
                    {
                        MainThread.BeginInvokeOnMainThread(() =>
                        {
                            MRoutingRenderer.Clear();
                        });
                    }
                }
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        /// <summary>
        /// Starts an asynchronous walking query that avoids stairs; the result arrives in
        /// OnRouteResult. The start floor is scaled by 10 to a floor index (floor 2 gives Z 20);
        /// the end floor is passed through as given, and rerouting passes back
        /// DirectionsRequestEnd.ZIndex.
        /// </summary>
        public static void CreateRoute(Location start, Location end)
        {
            try
            {
                lock (RouteCreateAndRenderLock)
                {
                    DirectionsRequestStart = new Point(start.Latitude, start.Longitude, start.Floor * 10);
                    DirectionsRequestEnd = new Point(end.Latitude, end.Longitude, end.Floor);

                    MRoutingProvider.SetTravelMode("WALKING");
                    MRoutingProvider.AddRouteRestriction("avoid stairs");
                    MRoutingProvider.Query(DirectionsRequestStart, DirectionsRequestEnd);
                }
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        public void OnRouteResult(Route route, MIError p1)
        {
            try
            {
                // Both markers are reset first so the new route draws even if its leg and floor
                // match the old ones. An empty result is dropped without notice.
                LastLegRendered = -1;
                LastFloorIndex = -1;

                lock (RouteCreateAndRenderLock)
                {
                    if (route == null)
                    {
                        return;
                    }

                    currentRoute = route;

                    // Checks the user against the first leg: if no point of leg 0 lies within 0.02
                    // miles, the route is cleared and an alert shown instead of drawing.
                    // ClearRoute takes the same lock again, which C# allows on the same thread.
                    if (IsReRouteRequired(BeaconService.UserCurrentLocation, 0))
                    {
                        ClearRoute();
                        MainThread.BeginInvokeOnMainThread(async () =>
                        {
                            await Application.Current.MainPage.DisplayAlert("Alert", "Route unavailable...", "OK");
                        });
                        return;
                    }

                    RenderNextLegOfRoute(BeaconService.UserCurrentLocation);
                }
            }
            catch (Exception e)
            {
				RollbarHelper.WriteException(e);
            }
        }
        /// <summary>
        /// The lock covers only the posting; the floor change and RenderRouteToScreen run later on
        /// the UI thread outside it. With doCallSetFloor the control switches to floor index Floor
        /// * 10 (floor 3 selects 30) before rendering; OnFloorUpdate passes false, which also turns
        /// off rerouting in RenderRouteToScreen.
        /// </summary>
        public static void RenderNextLegOfRoute(Location currentLocation, bool doCallSetFloor = true)
        {
            lock (RouteCreateAndRenderLock)
            {
                try
                {
                    if (currentLocation == null) return;
                    MainThread.BeginInvokeOnMainThread(() =>
                    {
                        if (doCallSetFloor)
                        {
                            if (GmapControl?.CurrentFloorIndex != currentLocation?.Floor*10)
                            {
                                GmapControl?.SelectFloor(currentLocation.Floor*10);
                            }
                        }
                        RenderRouteToScreen(currentLocation, doCallSetFloor);
                    });
                }
                catch (Exception e)
                {
                    RollbarHelper.WriteException(e);
                }
            }
        }

        /// <summary>
        /// Draws the leg that ends on the floor now shown, updates the page title and decides
        /// whether to reroute. Nothing happens without a renderer, a route with legs, a location
        /// and a current floor index.
        /// </summary>
        private static void RenderRouteToScreen(Location currentLocation, bool doSetFloor = true)
        {
            try
            {
                var foundRoute = false;
                if (MRoutingRenderer != null)
                {
                    if (currentRoute?.Legs == null || currentLocation == null) return;
                    var legs = currentRoute?.Legs?.ToList();
                    var currentLeg = -1;
                    var currentFloorIndex = GmapControl?.CurrentFloorIndex;
                    if (currentFloorIndex != null)
                    {
                        var l = 0;
                        foreach (var leg in legs)
                        {
                            // The last matching leg wins; l counts every leg, so it is the
                            // leg's index.
                            if (Convert.ToInt32(leg?.EndLocation?.ZIndex) == currentFloorIndex)
                            {
                                currentLeg = l;
                                foundRoute = true;
                            }
                            ++l;
                        }

                        // A one-leg route just says to follow it; otherwise, when the matched leg
                        // is not the last, the next leg's end Z index gives the floor to head for,
                        // e.g. Z 20 / 10 + 1 = floor 3.
                        if (legs.Count == 1)
                        {
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                GoogleMapsPage.PageInstance.Title = "Follow highlighted route...";
                            });
                        }
                        else if(legs.Count > 1 && currentLeg >= 0)
                        {
                            if (legs.Count - 1 != currentLeg)
                            {
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    var floor = currentRoute.Legs[currentLeg + 1].EndPoint.ZIndex / 10 + 1;
                                    GoogleMapsPage.PageInstance.Title =
                                        "Go to floor " + floor;
                                });
                            }
                            else
                            {
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    GoogleMapsPage.PageInstance.Title = "Follow highlighted route...";
                                });
                            }
                        }
                        
                        // Reroutes only when the floor was set from the user's location and either
                        // the user is off the matched leg or no leg ends on this floor. The first
                        // such call queries a new route to the same destination; if the next
                        // render still needs one, the flag is already set and the route is dropped
                        // with an "Unable to route" title.
                        if (doSetFloor && (IsReRouteRequired(currentLocation, currentLeg) || !foundRoute))
                        {
                            var lastRerouteAttemptFailed = LastRerouteAttemptFailed;
                            LastRerouteAttemptFailed = true;
                            if (lastRerouteAttemptFailed)
                            {
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    GoogleMapsPage.PageInstance.Title = "Unable to route...";
                                });
                                ClearRoute();
                            }
                            else
                            {
                                MainThread.BeginInvokeOnMainThread(() =>
                                {
                                    GoogleMapsPage.PageInstance.Title =
                                        "Recalcuating...";
                                });
                                CreateRoute(currentLocation, new Location
                                {
                                    Latitude = DirectionsRequestEnd.Lat,
                                    Longitude = DirectionsRequestEnd.Lng,
                                    Floor = DirectionsRequestEnd.ZIndex
                                });
                            }
                            
                            return;
                        }
                        
                        // Reaching here counts as success, so the next off-route render tries a
                        // fresh query again.
                        LastRerouteAttemptFailed = false;
                        // Redraws only for a matched leg that differs from the last drawn leg or
                        // floor, so repeated renders of the same leg on the same floor do nothing.
                        if (currentLeg != -1 && (currentLeg != LastLegRendered || LastFloorIndex != currentFloorIndex))
                        {
                            if (MRoutingRenderer == null)
                            {
                                SetupRouteRenderer(MyAppContext.AppContext);
                            }

                            MRoutingRenderer.SetRoute(currentRoute);
                            MRoutingRenderer.SetRouteLegIndex(currentLeg);
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                MRoutingRenderer.Animate(100);
                            });
                            LastLegRendered = currentLeg;
                            LastFloorIndex = currentFloorIndex;
                        }

                        // Reached only with doSetFloor false, since otherwise a missing leg
                        // rerouted above; the drawing is hidden but the route kept, so switching
                        // back to a matching floor redraws it.
                        if (!foundRoute)
                        {
                            HideRoute();
                        }
                    }
                }
            }
            catch (Exception e)
            {
				RollbarHelper.WriteException(e);
            }
        }
        
        /// <summary>
        /// Returns true unless some point of the leg's steps lies within 0.02 miles (about 105.6
        /// feet) of the location. A null location or a leg of -1 also gives true; on an exception
        /// it is logged and the result found so far is returned.
        /// </summary>
        private static bool IsReRouteRequired(Location currentLocation, int currentLeg)
        {
            var renderingCurrentRouteLeg = false;
            try
            {
                if(currentLocation != null && currentLeg > -1)
                {
                    foreach (var step in currentRoute.Legs[currentLeg].Steps)
                    {
                        foreach (var point in step.Points.ToList())
                        {
                            var userPos = new Location(point.Lng, point.Lat);
                            if (currentLocation.DistanceTo(userPos, UnitOfLength.Miles) <= .02)
                            {
                                renderingCurrentRouteLeg = true;
                            }
                        }
                    } 
                }
                

            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }

            return !renderingCurrentRouteLeg;
        }

        /// <summary>
        /// Floor indexes are 10 times the floor number, so integer division recovers the floor
        /// (index 20 or 25 gives 2). Resetting the markers forces a redraw for the new floor, and
        /// passing false renders without changing floor or rerouting. The floor is also stored for
        /// the long-press popup.
        /// </summary>
        public void OnFloorUpdate(Building building, int floorIndex)
        {
            try
            {
                LastFloorIndex = -1;
                LastLegRendered = -1;
                var floorLocation = new Location {Floor = floorIndex / 10};
                MapLongPressPopUpPage.LongPressFloor = floorIndex / 10;

                RenderNextLegOfRoute(floorLocation, false);
            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }
        }

        /// <summary>
        /// Opens the long-press popup only when no popup is open, so repeated long presses don't
        /// stack pages; the pressed coordinates are stored after the push completes. Returning true
        /// marks the press handled.
        /// </summary>
        public bool OnMapLongClick(LatLng pressedGeoLocation)
        {
            try
            {
                MainThread.BeginInvokeOnMainThread(async () =>
                {
                    if (PopupNavigation.Instance.PopupStack.Count == 0)
                    {
                        await PopupNavigation.Instance.PushAsync(App.MapLongPressPopUp, true);
                        MapLongPressPopUpPage.LongPressLat = pressedGeoLocation.Latitude;
                        MapLongPressPopUpPage.LongPressLong = pressedGeoLocation.Longitude;
                    }
                });


            }
            catch (Exception e)
            {
                RollbarHelper.WriteException(e);
            }

            return true;
        }
    }
}
