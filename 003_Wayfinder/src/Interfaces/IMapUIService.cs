using System;
using UniversalBeacon.Library.Core.Entities;

namespace Wayfinder.Interfaces
{
    public interface IMapUIService
    {
        event EventHandler SearchResultsReceived;

        void CreateRoute(Location start, Location end);
        /// <summary>
        /// Search is scoped to one floor number as well as a location; results arrive through
        /// SearchResultsReceived, not a return value.
        /// </summary>
        void SearchLocations(string searchText, Location location, int floor);

        /// <summary>
        /// animateTimeInMilliseconds defaults to 200; updateHeading defaults to false, so the
        /// camera heading changes only when asked.
        /// </summary>
        void AnimateCamera(Location locationToAnimateTo, bool updateHeading = false, int animateTimeInMilliseconds = 200);

        void ClearRoute();

        void HideRoute();

        void SetMapApiKey(string apiKey);
    }
}
