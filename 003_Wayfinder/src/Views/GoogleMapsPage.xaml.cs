/*
 * Runs the map screen: when the page appears it looks up the preferred facility and sends the user
 * to the unavailable page if that facility is disabled. Otherwise it sets the map key and the
 * user's start location from the facility, then starts beacon listening through LoadData. State
 * lives in static members shared by every instance: PageInstance points at the last page built,
 * IsInitListening stops beacon startup from repeating once it has connected, and
 * NavigationModeEnabled decides whether the shared exit button is shown. Failures show App popups
 * or are written to the console, never rethrown. Exiting navigation clears the route and removes
 * the exit button.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Interfaces;
using Wayfinder.Models;
using Wayfinder.Services;
using Wayfinder.ViewModels;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GoogleMapsPage : ContentPage
    {

        /// <summary>
        /// Set by each constructor, so the static toolbar helpers and the click handler always act
        /// on the most recently created page.
        /// </summary>
        public static GoogleMapsPage PageInstance { get; set; }

        /// <summary>
        /// Resolved through DependencyService on the first construction and then reused by all
        /// instances. SetAllowBrowseMap resolves its own instance instead of using this field.
        /// </summary>
        private static IMapUIService _mapUiService;
        /// <summary>
        /// Set true only when StartBeaconListeningAsync returns Connected. Bluetooth and internet
        /// errors set it back to false, so the next LoadData call tries again.
        /// </summary>
        public static bool IsInitListening { get; set; } = false;
        /// <summary>
        /// Read by CheckMapAvailable: while it is true, the availability popup is skipped once and
        /// the flag is cleared.
        /// </summary>
        public static bool IsInitLoad { get; set; } = false;

        /// <summary>
        /// Set true in the appearing handler after the disabled-facility check, and cleared in
        /// OnDisappearing.
        /// </summary>
        public static bool OnGoogleMapsPage { get; set; } = false;

        private static bool _sentToHomePage;
        /// <summary>
        /// CreateNavigationExitButton adds the exit button only while this is true. The button's
        /// click handler sets it back to false.
        /// </summary>
        public static bool NavigationModeEnabled { get; set; } = false;

        /// <summary>
        /// Shared toolbar button. The constructor subscribes to its Clicked event, and its ClassId
        /// tells it apart from other toolbar items.
        /// </summary>
        public static ToolbarItem NavigationExitButton = new ToolbarItem { ClassId = "NavigationExitButton" };
        /// <summary>
        /// The button is static, so every page constructed attaches one more handler to the same
        /// Clicked event. The Appearing lambda only forwards to GoogleMapsPage_Appearing, which
        /// catches its own exceptions.
        /// </summary>
        public GoogleMapsPage()
        {

            try
            {
                PageInstance = this;
                InitializeComponent();
                
                if (_mapUiService == null)
                    _mapUiService = DependencyService.Get<IMapUIService>();
                NavigationExitButton.Clicked += OnNavigationExitButtonClicked;
                Appearing += async (sender, e) =>
                {
                    await GoogleMapsPage_Appearing(sender, e);
                };
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            OnGoogleMapsPage = false;
        }

        /// <summary>
        /// Returns Granted at once when permission is already held. Otherwise it may first show
        /// App.PermissionPopUp after a 350 ms pause, then returns the result of a fresh
        /// RequestAsync call.
        /// </summary>
        public static async Task<PermissionStatus> CheckAndRequestLocationPermission()
        {
            PermissionStatus status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

            if (status == PermissionStatus.Granted)
            {
                return status;
            }

            // On Android, a denied status shows the permission popup, which the rationale check
            // would otherwise show a second time; either way a new request follows below.
            if (status == PermissionStatus.Denied && DeviceInfo.Platform == DevicePlatform.Android)
            {
                await Task.Delay(350);
                await PopupNavigation.Instance.PushAsync(App.PermissionPopUp);
                if (DeviceInfo.Platform == DevicePlatform.iOS)
                    return status;
            }
            else if (Permissions.ShouldShowRationale<Permissions.LocationWhenInUse>())
            {
                await Task.Delay(350);
                await PopupNavigation.Instance.PushAsync(App.PermissionPopUp);
            }
            status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
            return status;
        }

        /// <summary>
        /// Callers ignore the permission result on Android, so the current location is sent to the
        /// navigate service and the camera is moved to it whatever the user answered.
        /// </summary>
        public static async Task SetAllowBrowseMap()
        {
            try
            {
                if (Device.RuntimePlatform == "Android")
                    await CheckAndRequestLocationPermission();

                DependencyService.Get<INavigateService>().SetLocation(BeaconService.UserCurrentLocation);
                DependencyService.Get<IMapUIService>().AnimateCamera(BeaconService.UserCurrentLocation, true, 100);

            }
            catch (Exception exception)
            {
                Console.WriteLine("***EXCEPTION: " + exception);
            }
        }

        /// <summary>
        /// The facility is looked up twice: first by exact name for the disabled check, then by
        /// trimmed name for setup. For example, a preference of "Main " with a facility named
        /// "Main" misses the first lookup, so the disabled check is skipped, but the second lookup
        /// still sets the key and location.
        /// </summary>
        protected async Task GoogleMapsPage_Appearing(object sender, EventArgs e)
        {
            Facility facility = App.Facilities.FirstOrDefault(x => x.Name == App.FacilityPreference);

            if (facility != null)
            {
                if (!facility.Enabled)
                {
                    MainThread.BeginInvokeOnMainThread(async () =>
                    {
                        await Shell.Current.GoToAsync("//MapsUnavailablePage");
                    });

                    return;
                }
            }

            OnGoogleMapsPage = true;
            try
            {
                // Adds the exit button only when navigation mode is on and the button is not
                // already in the toolbar.
                CreateNavigationExitButton();
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);

            }

            try
            {
                base.OnAppearing();
                // A null facility name or preference throws on Trim. The catch below logs it, and
                // the location setup and LoadData are then skipped.
                Facility selectedFacility = App.Facilities.FirstOrDefault(x => x.Name.Trim() == App.FacilityPreference.Trim());
                if (selectedFacility != null)
                {
                    Application.Current.Properties["SelectedFacilityId"] = selectedFacility.FacilityId;
                    _mapUiService.SetMapApiKey(selectedFacility.MapsIndoorsAPIKey);
                }
                
                if (selectedFacility != null)
                {
                    // The facility's start point replaces the current location before it is passed
                    // to the navigate service and to BeaconService.
                    BeaconService.UserCurrentLocation.Latitude = selectedFacility.StartNavLatititude;
                    BeaconService.UserCurrentLocation.Longitude = selectedFacility.StartNavLongitude;
                    BeaconService.UserCurrentLocation.Floor = selectedFacility.StartFloor;

                }
                
                DependencyService.Get<INavigateService>().SetLocation(BeaconService.UserCurrentLocation);
                BeaconService.SetLocationBasedOnSelectedFacility();
                await LoadData();

            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);


            }
        }
        /// <summary>
        /// On Android, permission is checked first. Beacon startup then runs only until one attempt
        /// has reported Connected.
        /// </summary>
        public static async Task LoadData()
        {
            try
            {
                if (Device.RuntimePlatform == "Android")
                    await CheckAndRequestLocationPermission();

                if (!IsInitListening)
                {
                    // The loading popup is shown only when no other popup is open. PopAllAsync
                    // below then closes every popup, not only the loading one.
                    if (PopupNavigation.Instance.PopupStack.Count == 0)
                    {
                        try
                        {
                            await PopupNavigation.Instance.PushAsync(App.LoadingPopUp);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine("***EXCEPTION: " + ex);
                        }
                    }

                    BluetoothErrorEnum connectionState = await BeaconService.StartBeaconListeningAsync();

                    await PopupNavigation.Instance.PopAllAsync();

                    // On Bluetooth or internet failure, the matching popup is shown only if the
                    // stack is empty, and the method returns with listening still not started. Any
                    // other result that is not Connected leaves IsInitListening unchanged.
                    if (connectionState == BluetoothErrorEnum.BluetoothError)
                    {
                        if (PopupNavigation.Instance.PopupStack.Count == 0)
                        {
                            await PopupNavigation.Instance.PushAsync(App.BluetoothPopUp);
                        }

                        IsInitListening = false;
                        return;
                    }
                    else if (connectionState == BluetoothErrorEnum.InternetConnectionIssue)
                    {
                        if (PopupNavigation.Instance.PopupStack.Count == 0)
                        {
                            await PopupNavigation.Instance.PushAsync(App.InternetPopUp);
                        }

                        IsInitListening = false;
                        return;
                    }
                    else if (connectionState == BluetoothErrorEnum.Connected)
                    {
                        IsInitListening = true;
                    }
                }
            }
            catch (Exception exception)
            {
                Console.WriteLine("***EXCEPTION: " + exception);


            }
        }

        /// <summary>
        /// The first call after IsInitLoad has been set suppresses the popup; later calls push
        /// App.MapsAvailablePopUp.
        /// </summary>
        public static async Task CheckMapAvailable()
        {
            try
            {
                if (IsInitLoad)
                {
                    IsInitLoad = false;
                    return;
                }
                  
                await PopupNavigation.Instance.PushAsync(App.MapsAvailablePopUp);
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);

            }
        }

        public static void CreateNavigationExitButton()
        {
            try
            {
                // On Android the icon is dropped and the text EXIT is shown instead.
                if (Device.RuntimePlatform == "Android")
                {
                    NavigationExitButton.IconImageSource = null;
                    NavigationExitButton.Text = "EXIT";
                }


                // Comparing ClassId rather than the object keeps the shared button from being
                // added twice to the page's toolbar.
                if (PageInstance.ToolbarItems.All(c => c.ClassId != NavigationExitButton.ClassId))
                {
                    if (NavigationModeEnabled)
                    {
                        PageInstance.ToolbarItems.Add(NavigationExitButton);
                    }
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);

            }
        }
        /// <summary>
        /// Clears the route, turns off navigation mode and empties the page title before removing
        /// the exit button, so a later CreateNavigationExitButton call will not add it back.
        /// </summary>
        public void OnNavigationExitButtonClicked(object sender, EventArgs e)
        {
            try
            {
                _mapUiService.ClearRoute();
                NavigationModeEnabled = false;
                PageInstance.Title = "";
                if (PageInstance.ToolbarItems.Any(c => c.ClassId == NavigationExitButton.ClassId))
                {
                    PageInstance.ToolbarItems.Remove(NavigationExitButton);
                }

            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);

            }
        }

    }
}
