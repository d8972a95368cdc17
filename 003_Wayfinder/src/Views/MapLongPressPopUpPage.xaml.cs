/*
 * Shows a confirmation popup for a map long press, with its layout adjusted on Android. Yes closes
 * the popup and passes a location, built from the three static long-press values, to the
 * navigation service. No only closes it. The values are static, so every instance shares them, and
 * they must be set before Yes is tapped.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Interfaces;
using Wayfinder.Models;
using Xamarin.Forms;
using Location = UniversalBeacon.Library.Core.Entities.Location;

namespace Wayfinder.Views
{

    [Preserve(AllMembers = true)]
    public partial class MapLongPressPopUpPage : PopupPage
    {
        public static Double LongPressLat { get; set; }
        public static Double LongPressLong { get; set; }
        public static int LongPressFloor { get; set; }

        public MapLongPressPopUpPage()
        {
            InitializeComponent();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // On Android only, the status box is enlarged and the buttons are respaced; other
            // platforms keep the XAML layout.
            if (Device.RuntimePlatform == "Android")
            {
                StatusBox.HeightRequest = 350;
                StatusBox.WidthRequest = 300;
                YesButton.Margin = new Thickness(0, 0, 0, 55);
                NoButton.Margin = new Thickness(50, 0, 50, 0);
                NoButton.Padding = 0;
            }
        }



        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the back press as handled, so the popup stays open.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            // Returning false keeps the popup open when the area outside it is tapped.
            return false;
        }

        private async Task YesButton_Clicked(object sender, EventArgs e)
        {
            // Pops only when a popup is on the stack, so PopAsync is not called when none is open.
            if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }

            var newLocation = new Location()
            {
                Latitude = LongPressLat,
                Longitude = LongPressLong,
                Floor = LongPressFloor
            };
            DependencyService.Get<INavigateService>().SetLocation(newLocation, false);
            
        }
        
        private async Task NoButton_Clicked(object sender, EventArgs e)
        {
            if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count > 0)
                 {
                     await PopupNavigation.Instance.PopAsync(true);
                 }
        }

        /// <summary>
        /// Event handlers must return void, so this wrapper awaits the Task-returning method.
        /// </summary>
        private async void OnYesButtonClicked(object sender, EventArgs e)
        {
            await YesButton_Clicked(sender, e);
        }

        private async void OnNoButtonClicked(object sender, EventArgs e)
        {
            await NoButton_Clicked(sender, e);
        }
    }
}
