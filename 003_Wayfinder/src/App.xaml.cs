/*
 * Builds the app's shared popup pages and global state, reads the chosen facility from
 * preferences, and downloads the facility list before the shell page is created. The constructor
 * stores a default facility on first run, then blocks until UpdateFacilityTable has filled
 * Facilities and set the beacon start location from the matching facility. OnStart records the
 * first rating date and calls RequestRating, which waits six seconds and then shows the rating
 * popup if its conditions hold. OnSleep marks the app as backgrounded and stops the Bluetooth
 * packet provider.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Entities;
using UniversalBeacon.Library.Core.Interfaces;
using Wayfinder.Devices;
using Wayfinder.Models;
using Wayfinder.Services;
using Wayfinder.Views;
using Wayfinder.Views.PopUps;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wayfinder
{
    [Preserve(AllMembers = true)]
    public partial class App : Application
    {
        /// <summary>
        /// These popups are static instances, so each page is created once and the same object is
        /// reused wherever it is pushed, as RequestRating does with RatingPopUp.
        /// </summary>
        public static LoadingPopUpPage LoadingPopUp { get; set; } = new LoadingPopUpPage();
        public static InternetPopUpPage InternetPopUp { get; set; } = new InternetPopUpPage();
        public static MapLongPressPopUpPage MapLongPressPopUp { get; set; } = new MapLongPressPopUpPage();
        public static SettingsPagePopUp SettingsPagePopUp { get; set; } = new SettingsPagePopUp();
        public static InvalidIdPopUpPage InvalidIdPopUp { get; set; } = new InvalidIdPopUpPage();
        public static FacilitySelectedPopupPage FacilitySelectedPopup { get; set; } = new FacilitySelectedPopupPage();
        public static MapsAvailablePopUpPage MapsAvailablePopUp { get; set; } = new MapsAvailablePopUpPage();
        public static BluetoothPopUpPage BluetoothPopUp { get; set; } = new BluetoothPopUpPage();
        public static RatingPopUpPage RatingPopUp { get; set; } = new RatingPopUpPage();
        public static PermissionsPopUp PermissionPopUp { get; set; } = new PermissionsPopUp();
        public static MapSearchBox MapSearchBox { get; set; } = new MapSearchBox();
        private static MainPage MyMainPage { get; set; }
        public static bool SentToBackground { get; set; } = false;
        public static bool IsSmallDevice { get; set; }
        public static string FacilityPreference { get; set; }
        public static List<Facility> Facilities { get; set; } = new List<Facility>();
        public App()
        {
            InitializeComponent();
            // Register the version tracker
            VersionTracking.Track();

            DependencyService.Register<MockDataStore>();

            DeviceInformation.IsSmallDevice = DeviceInformation.IsASmallDevice();

            // A null default makes a missing key come back as null, which is the first-run signal
            // checked below.
            FacilityPreference = Preferences.Get("Selected_Facility", null);
            /** Are there preferences for the facility? */
            if (FacilityPreference == null)
            {
                Preferences.Set("Selected_Facility", "Northgate General Hospital");
                FacilityPreference = Preferences.Get("Selected_Facility", "Northgate General Hospital");
                // Only the first-run path sets this id; when a facility name is already stored,
                // this property is not touched here.
                Application.Current.Properties["SelectedFacilityId"] = 1;
            }
            /** Update the facility table */
            // A failed download or parse is logged, and the app starts without facilities.
            try
            {
                // Wait blocks the constructor until the download finishes, so Facilities is filled
                // before AppShell is created. Running the work through Task.Run keeps its
                // continuations off the UI thread while that thread waits. Any failure surfaces as
                // an AggregateException and is logged below.
                Task.Run(async () => { await UpdateFacilityTable(); }).Wait();
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

           MainPage = new AppShell();

        }

        protected async override void OnStart()
        {
            // Handle when your app starts
            GoogleMapsPage.IsInitLoad = true;
            // The key is written only once, so the stored date is the first launch. RequestRating
            // compares the current time against it.
            if (!Preferences.ContainsKey("Rating_Date_Key"))
            {
                Preferences.Set("Rating_Date_Key", DateTime.Now);
            }
            await RequestRating();
        }
        /** Getting facilities from the backend database */
        private static async Task UpdateFacilityTable()
        {
            string startFacility = Preferences.Get("Selected_Facility", null);
            FacilityPreference = startFacility;

            // Parsed entries are appended to the existing list rather than replacing it. If the
            // body deserializes to null, nothing is added.
            Facility[] downloadedFacilities = JsonConvert.DeserializeObject<Facility[]>(await HttpClientService.GetFacilitiesAsync());
            if (downloadedFacilities != null)
            {
                foreach (var facility in downloadedFacilities)
                {
                    Facilities.Add(facility);
                }
            }
            if (Facilities != null)
            {
                // Both names are trimmed, so leading or trailing spaces do not prevent a match.
                // This lookup relies on Selected_Facility already holding a name, which the
                // constructor ensures before calling this method.
                var startFacilityEntity = Facilities.FirstOrDefault(x =>
                     x.Name.Trim() == startFacility.Trim());
                if (startFacilityEntity != null)
                {
                    // If no facility matches the stored name, the beacon start location keeps
                    // whatever values it already had.
                    BeaconService.UserCurrentLocation.Latitude = startFacilityEntity.StartNavLatititude;
                    BeaconService.UserCurrentLocation.Longitude = startFacilityEntity.StartNavLongitude;
                    BeaconService.UserCurrentLocation.Floor = startFacilityEntity.StartFloor;
                }
            }
        }

        public static async Task RequestRating()
        {
            // If the key is missing, the default is the current time, so the date test below
            // already passes.
            var ratingDateTime = Preferences.Get("Rating_Date_Key", DateTime.Now);
            var didLeaveRating = Preferences.Get("Did_Leave_Rating", false);
            await Task.Delay(6000);
            // The popup appears only when the date has been reached, no rating has been recorded,
            // and no other popup is open. This keeps it from stacking over another popup, such as
            // the loading popup.
            if(DateTime.Now >= ratingDateTime && didLeaveRating == false && Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count < 1)
            {
                try
                {
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(RatingPopUp);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("***EXCEPTION: " + ex);

                }
            }                  
        }
        protected override void OnSleep()
        {
            // Handle when your app sleeps
            GoogleMapsPage.IsInitListening = false;
            SentToBackground = true;
            try
            {
                // When no implementation is registered, Get yields null and the method returns.
                // SentToBackground has already been set by then.
                var bluetoothPacketProvider = DependencyService.Get<IBluetoothPacketProvider>();
                if (bluetoothPacketProvider == null)
                    return;

                bluetoothPacketProvider.Stop();
            }
            catch (Exception infoEx)
            {
                Console.WriteLine("***EXCEPTION: " + infoEx);

            }
        }

        protected override void OnResume()
        {
        }
    }
}
