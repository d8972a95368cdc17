/*
 * Hosts the app's navigation and facility state: it registers route names for its pages, acts as
 * its own binding source for the footer and facility label, and reacts when a facility is picked
 * in the popup picker. The constructor seeds the label from App.FacilityPreference, sets footer
 * scale and image, then passes the user's location to the navigation service before BeaconService
 * adjusts it for the selected facility. A picker choice is written to Preferences, App and
 * Application properties, the user's start position moves to that facility, and the shell swaps
 * between the map page and the unavailable page by the facility's Enabled flag. The remaining
 * handlers open external pages in the browser and write any failure to the console.
 */
using System;

using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Devices;
using Wayfinder.Interfaces;
using Wayfinder.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Button = Xamarin.Forms.Button;
using Color = Xamarin.Forms.Color;
using Device = Xamarin.Forms.Device;
using TabBar = Xamarin.Forms.TabBar;
using Page = Xamarin.Forms.Page;
using System.Linq;
using Wayfinder.Views;
using Wayfinder.Views.PopUps;
using Rg.Plugins.Popup.Services;

namespace Wayfinder
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Static, so every shell instance appends this same value as the query value in both
        /// portal and scheduling URLs.
        /// </summary>
        private static string _perpetualSignOnGuid = "<SIGN_ON_GUID>";
        private string _facilityLabelText;
        /// <summary>
        /// The setter raises PropertyChanged on every assignment, even when the value is unchanged,
        /// so bindings against this shell refresh.
        /// </summary>
        public string FacilityLabelText
        {
            get { return _facilityLabelText; }
            set
            {
                _facilityLabelText = value;
                OnPropertyChanged(nameof(FacilityLabelText));
             } }

        private string _footerImageSource;
        public string FooterImageSource
        {
            get { return _footerImageSource; }
            set
            {
                _footerImageSource = value;
                OnPropertyChanged(nameof(FooterImageSource));
            }
        }

        /// <summary>
        /// Kept as a string; SetupDisplayProperties only ever writes "0.6" or "0.8".
        /// </summary>
        private string _footerScale;
        public string FooterScale 
        {
            get { return _footerScale; }
            set
            {
                _footerScale = value;
                OnPropertyChanged(nameof(FooterScale));
            }
        }

        private string _pickerTitle;

        public string PickerTitle
        {
            get { return _pickerTitle; }
            set { _pickerTitle = value; OnPropertyChanged(nameof(PickerTitle)); }
        }

        public AppShell()
        {

            InitializeComponent();

            // Makes the shell its own binding source, so its properties can be bound without a
            // separate view model.
            BindingContext = this;

            // GoToAsync can only reach these pages by name after registration, so this must run
            // before any navigation that uses them.
            Routing.RegisterRoute("ItemDetailPage", typeof(ItemDetailPage));
            Routing.RegisterRoute("NewItemPage", typeof(NewItemPage));
            Routing.RegisterRoute("GoogleMapsPage", typeof(GoogleMapsPage));
            Routing.RegisterRoute("VamsConsentPage", typeof(VamsConsentPage));
            Routing.RegisterRoute("EmployeePortalPage", typeof(EmployeePortalPage));
            Routing.RegisterRoute("OpenSchedulingPage", typeof(OpenSchedulingPage));
            Routing.RegisterRoute("HomePage", typeof(HomePage));
            Routing.RegisterRoute("PatientTrackingPage", typeof(PatientTrackingPage));
            Routing.RegisterRoute("PatientTrackingResultPage", typeof(PatientTrackingResultPage));
            Routing.RegisterRoute("EdPatientTrackingPage", typeof(EdPatientTrackingPage));
            Routing.RegisterRoute("EdPatientTrackingResultPage", typeof(EdPatientTrackingResultPage));
            Routing.RegisterRoute("PatientWaitingTrackingPage", typeof(PatientWaitingTrackingPage));
            Routing.RegisterRoute("PatientWaitingTrackingResultPage", typeof(PatientWaitingTrackingResultPage));
            Routing.RegisterRoute("DirectionsPage", typeof(DirectionsPage));
            Routing.RegisterRoute("MapsUnavailablePage", typeof(MapsUnavailablePage));

            // Seeded from the same App.FacilityPreference value that SetFooterImage reads to
            // choose the logo.
            FacilityLabelText = App.FacilityPreference;
            SetupDisplayProperties();
            SetFooterImage();
            // Same order as in MpEventListener: the navigation service gets the current location
            // first, then BeaconService adjusts for the selected facility.
            DependencyService.Get<INavigateService>().SetLocation(BeaconService.UserCurrentLocation, false);
            BeaconService.SetLocationBasedOnSelectedFacility();
            // MpEvent is accessed on the type, so it is static and keeps a reference to this shell
            // for as long as the handler stays attached.
            MenuPicker.MpEvent += MpEventListener;
        }

        /// <summary>
        /// Dynamically sets footer logo scale based on device size and platform (iOS, Android, etc)
        /// </summary>
        void SetupDisplayProperties()
        {
            // Small device on any platform gives 0.6; a larger device gives 0.8, except on
            // Android, where it is 0.6.
            if (DeviceInformation.IsSmallDevice)
            {
                FooterScale = "0.6";
                if (Device.RuntimePlatform == Device.Android)
                {
                   FooterScale = "0.6";
                }
            }
            else
            {
                FooterScale = "0.8";
                if (Device.RuntimePlatform == Device.Android)
                {
                    FooterScale = "0.6";
                }
            }
        }

        /// <summary>
        /// Treats the sender's Text as the facility name; if the sender is not a Button, only the
        /// footer image is refreshed.
        /// </summary>
        async void MpEventListener(object sender, EventArgs e)
        {
            var btn = sender as Button;
            if (btn != null)
            {
                FacilityLabelText = btn.Text;
                Preferences.Set("Selected_Facility", btn.Text);
                App.FacilityPreference = btn.Text;

                // Matches by exact name; with no match the stored id and user location are left as
                // they were, though the label and preference already changed.
                var chosenFacility =
                    App.Facilities.FirstOrDefault(c => c.Name == btn.Text);
                if (chosenFacility != null)
                {
                    Application.Current.Properties["SelectedFacilityId"] = chosenFacility.FacilityId;
                }
                if (chosenFacility != null)
                {
                    BeaconService.UserCurrentLocation.Latitude = chosenFacility.StartNavLatititude;
                    BeaconService.UserCurrentLocation.Longitude = chosenFacility.StartNavLongitude;
                    BeaconService.UserCurrentLocation.Floor = chosenFacility.StartFloor;

                }
                App.FacilityPreference = btn.Text;
                DependencyService.Get<INavigateService>().SetLocation(BeaconService.UserCurrentLocation, false);
                BeaconService.SetLocationBasedOnSelectedFacility();




                // Looks the facility up again by App.FacilityPreference, which equals btn.Text at
                // this point.
                var chosenFacilityStatus = App.Facilities.FirstOrDefault(x => x.Name == App.FacilityPreference);
                // For a disabled facility, leave the map page only if it is showing, clearing its
                // flag and navigating with an absolute "//" route.
                if (chosenFacilityStatus != null && !chosenFacilityStatus.Enabled)
                {
                    if (GoogleMapsPage.OnGoogleMapsPage)
                    {
                        GoogleMapsPage.OnGoogleMapsPage = false;
                        await Current.GoToAsync($"//{nameof(MapsUnavailablePage)}");
                    }
                }

                // The reverse swap for an enabled facility; with no matching facility, or neither
                // page flag set, no navigation happens.
                if (chosenFacilityStatus != null && chosenFacilityStatus.Enabled)
                {
                    if (MapsUnavailablePage.OnMapsUnavailablePage)
                    {
                        MapsUnavailablePage.OnMapsUnavailablePage = false;
                        await Current.GoToAsync($"//{nameof(GoogleMapsPage)}");
                    }
                }
            }
            // Runs on every event, whatever the sender, so the logo follows the current
            // preference.
            SetFooterImage();
        }


        async void OnMenuItemClicked(object sender, EventArgs e)
        {
            await Current.GoToAsync("//LoginPage");
        }

        async void LocationButton_OnClicked(object sender, EventArgs e)
        {
            // Opens the picker only when no popup is showing, so repeated taps don't stack
            // pickers.
            if (PopupNavigation.Instance.PopupStack.Count == 0)
            {
                MenuPicker menuPicker = new MenuPicker();
                await PopupNavigation.Instance.PushAsync(menuPicker, true);
            }
        }

        /// <summary>
        /// Compares against a single facility name exactly; any other value, including null,
        /// selects the default logo. The chosen source is also returned.
        /// </summary>
        public string SetFooterImage()
        {
            if (App.FacilityPreference == "DRAVEREX Medicine Children's")
            {
                FooterImageSource = "ChildrensLogo";
            }
            else
            {
                FooterImageSource = "wvumlogowhite";
            }
            return _footerImageSource;
        }

        private async void EmployeePortal_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Exceptions can't reach a caller of an async void handler, so they are caught
                // here and written to the console.
                await Browser.OpenAsync("https://portal.hospital.example/?inDRAVEREXMapp=" + _perpetualSignOnGuid);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private async void OpenScheduling_OnClicked(object sender, EventArgs e)
        {
            try
            {
                await Browser.OpenAsync("https://doctors.hospital.example/?inDRAVEREXMapp=" + _perpetualSignOnGuid);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private async void VAMSConsent_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // Closes any open popups before handing off to the browser.
                if (PopupNavigation.Instance.PopupStack.Count != 0)
                {
                    await PopupNavigation.Instance.PopAllAsync();
                }
                await Browser.OpenAsync("https://portal.hospital.example/CovidVamsConsent/");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
