/*
 * Starts navigation, sets a location with an optional heading, and moves the camera to a location.
 */
using UniversalBeacon.Library.Core.Entities;

namespace Wayfinder.Interfaces
{
    public interface INavigateService
    {
        void StartNavigation();

        void SetLocation(Location location, bool setHeading = false);

        void MoveCameraToLocation(Location location, bool renderNextLegOfRoute);
    }
}
