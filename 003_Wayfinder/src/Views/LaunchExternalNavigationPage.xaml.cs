/*
 * Opens the selected facility's location in an external maps app when the user taps the Google
 * Maps or Apple Maps controls, with the Apple Maps controls hidden on Android. Each time the page
 * appears it checks the shared SettingsPage.Facilities list and the "SelectedFacilityId" app
 * property, filling the settings picker when both are present and otherwise switching the menu to
 * the settings page. Both tap handlers read that same property, look the facility up by id, and
 * pass its coordinates and name to the platform's IOpenAppService. Exceptions are written to the
 * console rather than shown to the user.
 */
using System;
using System.Linq;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wayfinder.Models;
using Wayfinder.Interfaces;

using UniversalBeacon.Library.Core.Entities;
using System.Collections.Generic;
using Xamarin.Essentials;

namespace Wayfinder.Views
{
    [DesignTimeVisible(false)]
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LaunchExternalNavigationPage : ContentPage
    {
        public LaunchExternalNavigationPage()
        {
            InitializeComponent();
            this.Appearing += LaunchExternalNavigationPage_AppearingAsync;
            var gestureRecognizer = new TapGestureRecognizer();
            // One recognizer is shared by the frame and the image, so tapping either one launches
            // Google Maps.
            gestureRecognizer.Tapped += LaunchGoogleMapsClicked;
            DirectionsFrame.GestureRecognizers.Add(gestureRecognizer);
            DirectionsImage.GestureRecognizers.Add(gestureRecognizer);

            var appleMapsGestureRecognizer = new TapGestureRecognizer();

            appleMapsGestureRecognizer.Tapped += LaunchAppleMapsClicked;
            AppleMapsFrame.GestureRecognizers.Add(appleMapsGestureRecognizer);
            AppleMapsImage.GestureRecognizers.Add(appleMapsGestureRecognizer);
            // The frame, image and stack share one recognizer, so a tap on any of them opens Apple
            // Maps.
            AppleMapsStack.GestureRecognizers.Add(appleMapsGestureRecognizer);

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    break;
                case Device.Android:
                    // On Android, every Apple Maps element, including the LaunchAppleMaps element,
                    // is hidden. iOS, UWP and other platforms leave them visible.
                    LaunchAppleMaps.IsVisible = false;
                    AppleMapsFrame.IsVisible = false;
                    AppleMapsImage.IsVisible = false;
                    AppleMapsStack.IsVisible = false;
                    break;
                case Device.UWP:
                    break;
                default:
                    break;
            }
        }

        public static Label DrivingDirectionsLabel = new Label();

        public static bool DidPressLaunchNavButton { get; set; } = false;

        private async void LaunchExternalNavigationPage_AppearingAsync(object sender, EventArgs e)
        {
            try
            {
                // A selection is useful only if the facility list is non-empty and an id has been
                // stored, so both conditions must hold.
                if (SettingsPage.Facilities.Count > 0 && (App.Current.Properties.ContainsKey("SelectedFacilityId")))
                {
                    await SettingsPage.InitializeFacilityDropdown(SettingsPickerInstance);

                    // Returning here skips the redirect to the settings page below.
                    return;
                }
                // Reached when there are no facilities or no selection, and sends the user to the
                // settings page.
                MenuPage.MainMenu.SetPage((int)MenuItemType.SettingsPage);
            }
            catch(Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }
        
        void LaunchGoogleMapsClicked(object sender, EventArgs e)
        {
            try
            {
                if (App.Current.Properties.ContainsKey("SelectedFacilityId"))
                {
                    // The cast yields null when the stored value is not an int, and in that case
                    // nothing is launched.
                    var selectedFacilityId = App.Current.Properties["SelectedFacilityId"] as int?;
                    // A non-empty list does not guarantee a match. For example, with a stored id
                    // of 7 and facilities 3 and 5, FirstOrDefault returns null and the field
                    // access throws.
                    if (selectedFacilityId != null && SettingsPage.Facilities.Count > 0)
                    {
                        try
                        {
                            // The facility query runs three times, once for each of latitude,
                            // longitude and name.
                            DependencyService.Get<IOpenAppService>().LaunchGoogleMaps(new UniversalBeacon.Library.Core.Entities.Location() { Latitude = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().Latititude, Longitude = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().Longitude, Name = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().Name});
                        }
                        catch(Exception ex)
                        {
                            // Dropping the stored id means the next appearance of the page
                            // redirects to settings, where a facility can be chosen again.
                            App.Current.Properties.Remove("SelectedFacilityId");
                            Console.WriteLine($"***EXCEPTION: {ex}");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }
        void LaunchAppleMapsClicked(object sender, EventArgs e)
        {
            try
            {
                if (App.Current.Properties.ContainsKey("SelectedFacilityId"))
                {
                    var selectedFacilityId = App.Current.Properties["SelectedFacilityId"] as int?;
                    if (selectedFacilityId != null && SettingsPage.Facilities.Count > 0)
                    {
                        // There is no inner catch here, so an unmatched id reaches the outer catch
                        // and the stored selection is kept.
                        DependencyService.Get<IOpenAppService>().LaunchAppleMaps(new UniversalBeacon.Library.Core.Entities.Location() { Latitude = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().Latititude, Longitude = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().Longitude, Name = SettingsPage.Facilities.Where(c => c.FacilityId == selectedFacilityId).FirstOrDefault().Name});
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"***EXCEPTION: {ex}");
            }
        }
    }
}
