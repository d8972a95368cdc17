/*
 * Keeps the facility list in a static property and fills a facility picker from it. On each
 * appearance, InitializeFacilityDropdown loads the facilities through GoogleMapsPage.LoadData if
 * the list is empty. It then restores the previously chosen facility from the application's
 * persisted "SelectedFacilityId" property. If no choice has been stored yet, it shows the settings
 * popup instead. Choosing a facility stores its id under that key, updates the beacon location,
 * and may show a confirmation popup. GetFacilityData fetches the facility list from a web API as
 * JSON. Because the setup method is static and takes the picker as a parameter, it works with any
 * picker and not only this page's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Models;
using Wayfinder.Services;
using Wayfinder.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Services;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsPage : ContentPage
    {
        public static List<Facility> Facilities { get; set; } = new List<Facility>();

        public SettingsPage()
        {
            InitializeComponent();
            // The dropdown is set up again on every appearance, not only once at construction.
            Appearing += SettingsPage_AppearingAsync;
        }


        private async void SettingsPage_AppearingAsync(object sender, EventArgs e)
        {
            await InitializeFacilityDropdown(SettingsPickerInstance);

        }

        public static async Task InitializeFacilityDropdown(Picker picker)
        {
            try
            {
                //*IMPORTANT* This needs to be set so the 'clickable' area takes up whole width in the iOS app.  Otherwise the entire *View* width is clickable.
                picker.WidthRequest = Application.Current.MainPage.Width - 20;
                picker.HeightRequest = 50;


                // Count is checked again after the load. If the list is still empty, the user is
                // sent back to the home page instead of being shown an empty picker.
                if (Facilities.Count == 0)
                {
                    await GoogleMapsPage.LoadData();
                }
                if (Facilities.Count > 0)
                {
                    picker.ItemsSource = Facilities;
                    if (Application.Current.Properties.ContainsKey("SelectedFacilityId"))
                    {
                        // The as cast yields null when the stored value is not an int, and then no
                        // selection is restored.
                        int? selectedFacilityId = Application.Current.Properties["SelectedFacilityId"] as int?;

                        if (selectedFacilityId != null)
                        {
                            try
                            {
                                // FirstOrDefault returns null when no facility has the stored id,
                                // which leaves nothing selected. If this step throws, the stored
                                // id is removed so the same value is not tried again on the next
                                // appearance.
                                picker.SelectedItem = Facilities.FirstOrDefault(c => c.FacilityId == selectedFacilityId);
                            }
                            catch (Exception ex)
                            {
                                Application.Current.Properties.Remove("SelectedFacilityId");
                                Console.WriteLine("***EXCEPTION: " + ex);
                            }
                        }
                    }
                    //Just show popUp Automatically first time.
                    else
                    {
                        // The first-run popup is pushed only when no other popup is open, so it
                        // never stacks on top of one.
                        if (PopupNavigation.Instance.PopupStack.Count == 0)
                            await PopupNavigation.Instance.PushAsync(App.SettingsPagePopUp);
                    }

                }
                else
                {
                    MenuPage.MainMenu.SetPage((int)MenuItemType.Home);
                }

                // Removed before it is attached, so repeated appearances keep a single handler.
                picker.SelectedIndexChanged -= PickerSelectedIndexChanged;
                picker.SelectedIndexChanged += PickerSelectedIndexChanged;

            }
            catch (Exception ex){ Console.WriteLine("***EXCEPTION: " + ex); };

        }

        /// <summary>
        /// The async void wrapper lets the Task-returning method serve as an event handler.
        /// Exceptions are caught inside OnPickerSelectedIndexChanged, so none escape through this
        /// wrapper.
        /// </summary>
        static async void PickerSelectedIndexChanged(object sender, EventArgs e) => await OnPickerSelectedIndexChanged(sender, e);

        public static async Task OnPickerSelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (Facilities.Count > 0)
                {
                    var picker = sender as Picker;
                    if (picker != null)
                    {
                        // SelectedIndex is used to index Facilities directly, which works because
                        // the picker's ItemsSource is that same list. For example, selecting index
                        // 2 stores Facilities[2].FacilityId. An index of -1 throws here; the
                        // exception is logged and the rest of the method is skipped.
                        Application.Current.Properties["SelectedFacilityId"] = Facilities[picker.SelectedIndex].FacilityId;
                    }

                    // This runs even when the sender is not a Picker, so it uses whatever id was
                    // stored before.
                    BeaconService.SetLocationBasedOnSelectedFacility();

                    // The confirmation popup is not shown after the launch-navigation button has
                    // been pressed, or while another popup is open.
                    if (!LaunchExternalNavigationPage.DidPressLaunchNavButton && PopupNavigation.Instance.PopupStack.Count == 0)
                        await PopupNavigation.Instance.PushAsync(App.FacilitySelectedPopup);

                }
            }
            catch (Exception ex){ Console.WriteLine("***EXCEPTION: " + ex); }
        }

        public static async Task<List<Facility>> GetFacilityData()
        {
            // The endpoint address is passed through HttpClientService.ApiUrl, and the JSON
            // response is parsed into a List<Facility>.
            return await HttpClientService.Get<List<Facility>>(HttpClientService.ApiUrl("https://mobile.hospital.example/Wayfinder/GetFacilities"), "application/json");
        }
    }

}
