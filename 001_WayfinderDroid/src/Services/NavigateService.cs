using Com.Fenvano.Motiondnaapi;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Droid.Provider;
using Wayfinder.Interfaces;
using Wayfinder.Services;
using Xamarin.Forms;

[assembly: Dependency(typeof(Wayfinder.Droid.Services.NavigateService))]
[assembly: Dependency(typeof(UniversalBeacon.Library.AndroidBluetoothPacketProvider))]
namespace Wayfinder.Droid.Services
{
    /// <summary>
    /// Moves the user's position: the blue dot follows BeaconService.UserCurrentLocation, and the
    /// motion SDK reports the steps that move it along a path.
    /// </summary>
    public class NavigateService : INavigateService
    {
        private const string MotionDnaDeveloperKey = "YOUR_MOTIONDNA_DEVELOPER_KEY";

        /// <summary>
        /// Starts the motion SDK with MainActivity as its listener.
        /// </summary>
        public void StartNavigation()
        {
            MyAppContext.MotionDnaApplication = new MotionDnaSDK(MyAppContext.AppContext, (IMotionDnaSDKListener)MainActivity.Activity);
            MyAppContext.MotionDnaApplication.Start(MotionDnaDeveloperKey);
        }

        /// <summary>
        /// Copies the position into the user's location, so the location stays its own object.
        /// </summary>
        public void SetLocation(Location location, bool setHeading = false)
        {
            var userLocation = BeaconService.UserCurrentLocation;
            userLocation.Latitude = location.Latitude;
            userLocation.Longitude = location.Longitude;
            userLocation.Floor = location.Floor;
            if (setHeading)
            {
                userLocation.HeadingInDegrees = location.HeadingInDegrees;
            }
        }

        public void MoveCameraToLocation(Location location, bool renderNextLegOfRoute)
        {
            DependencyService.Get<IMapUIService>().AnimateCamera(location);
            if (renderNextLegOfRoute)
            {
                MapsControlProvider.RenderNextLegOfRoute(location);
            }
        }
    }
}
