/*
 * Implements IMapUIService on Android by forwarding route calls to MapsControlProvider, search to
 * MapsIndoors, and camera moves to the Google map that MapsControlProvider holds. SearchLocations
 * returns nothing directly; its results arrive through SearchResultsReceived.
 */
using System;
using System.Linq;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using MapsIndoorsAndroid;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Droid.Provider;
using Wayfinder.EventHandlers;
using Wayfinder.Interfaces;
using Wayfinder.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Location = UniversalBeacon.Library.Core.Entities.Location;

[assembly: Dependency(typeof(Wayfinder.Droid.Services.MapUIService))]
namespace Wayfinder.Droid.Services
{
    /// <summary>
    /// The shared app's view of the indoor map: routes, search and the camera, over
    /// MapsControlProvider and MapsIndoors. Before the map is up, camera moves do nothing.
    /// </summary>
    public class MapUIService : IMapUIService
    {
        /// <summary>
        /// Zoom level used for every camera move.
        /// </summary>
        private const float CameraZoom = 20;

        public event EventHandler SearchResultsReceived;

        public void CreateRoute(Location start, Location end)
        {
            MapsControlProvider.CreateRoute(start, end);
        }

        /// <summary>
        /// Locations on the given floor come first, then the nearest to the given location.
        /// </summary>
        public void SearchLocations(string searchText, Location location, int floor)
        {
            // Sorts on two keys: first the locations whose Floor equals floor * 10 (for example,
            // floor 2 matches Floor 20), then by kilometre distance from location. Every result is
            // marked as inside a building.
            var results = MapsIndoors.GetLocations(searchText)
                .OrderBy(c => c.Floor == floor * 10 ? 0 : 1)
                .ThenBy(c => location.DistanceTo(new Location(c.Lng, c.Lat), UnitOfLength.Kilometers))
                .Select(c => new SearchResult
                {
                    Id = c.Id,
                    Name = c.Name,
                    Floor = c.Floor,
                    Type = c.Type,
                    Building = c.Building,
                    IsInsideBuilding = true,
                    Location = new Location(c.Lng, c.Lat) { Floor = c.Floor, Name = c.Name }
                })
                .ToList();

            // Raised even when nothing matches, with an empty list; with no subscriber the results
            // are dropped.
            SearchResultsReceived?.Invoke(this, new SearchResultsReceivedEventArgs { SearchResults = results });
        }

        public void AnimateCamera(Location locationToAnimateTo, bool updateHeading = false, int animateTimeInMilliseconds = 200)
        {
            // Google Maps must be driven from the main thread, so the work is queued there and
            // this method returns before the camera moves.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                var map = MapsControlProvider.MyGoogleMap;
                // A null map drops the move silently.
                if (map == null)
                {
                    return;
                }

                var target = new LatLng(locationToAnimateTo.Latitude, locationToAnimateTo.Longitude);
                // With updateHeading, the tilt is 0 and the bearing is the location's heading;
                // otherwise only the target and zoom change, keeping the current bearing.
                var update = updateHeading
                    ? CameraUpdateFactory.NewCameraPosition(new CameraPosition(target, CameraZoom, 0, locationToAnimateTo.HeadingInDegrees))
                    : CameraUpdateFactory.NewLatLngZoom(target, CameraZoom);
                map.AnimateCamera(update, animateTimeInMilliseconds, null);
            });
        }

        public void ClearRoute()
        {
            MapsControlProvider.ClearRoute();
        }

        public void HideRoute()
        {
            MapsControlProvider.HideRoute();
        }

        public void SetMapApiKey(string apiKey)
        {
            MapsIndoors.SetApiKey(apiKey);
        }
    }
}
