/*
 * Serves as the app's home screen: taps on frames, buttons and news items send the user to other
 * screens. The constructor attaches tap recognizers to two frames, and the remaining handlers are
 * wired to XAML events. Most handlers navigate to absolute Shell routes (the // prefix), which
 * replace the current navigation stack instead of pushing onto it. A selected news item opens its
 * Url in the system browser, and the location button shows a MenuPicker popup.
 */
using System;
using Wayfinder.Models;
using Wayfinder.ViewModels;

using UniversalBeacon.Library.Core.Entities;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wayfinder.Views.PopUps;
using Rg.Plugins.Popup.Services;
using UniversalBeacon.Library.Core;
using UniversalBeacon.Library.Core.Interfaces;
using Device = Xamarin.Forms.Device;
using Xamarin.Essentials;
using Wayfinder.CustomRenderer;
using Wayfinder.Services;
using Button = Xamarin.Forms.Button;


namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    public partial class HomePage : ContentPage
    {
        public HomePage()
        {
            InitializeComponent();
            // These recognizers must be added after InitializeComponent, because
            // PatientStatusFrame and IndoorNavFrame are created by it.
            var patientStatusTap = new TapGestureRecognizer();
            patientStatusTap.Tapped += PatientStatusPage_ClickedAsync;
            PatientStatusFrame.GestureRecognizers.Add(patientStatusTap);
            var indoorNavTap = new TapGestureRecognizer();
            indoorNavTap.Tapped += TapGestureIndoorNav_Tapped;
            IndoorNavFrame.GestureRecognizers.Add(indoorNavTap);
        }
        async void TapGestureIndoorNav_Tapped(object sender, EventArgs e)
        {
            // Uses the same route as HomeMapBtn_OnClicked, so the frame and the button lead to one
            // page.
            await Shell.Current.GoToAsync($"//GoogleMapsPage");
        }
        async void PatientStatusPage_ClickedAsync(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//PatientTrackingPage");
        }

        async void NewsCollection_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first selected item is used, and an empty selection throws here, before the
            // try block is entered.
            string link = ((NewsModel)e.CurrentSelection[0]).Url;
            try
            {
                // Both platform branches open the link the same way; on any other platform no
                // browser is opened.
                if (Device.RuntimePlatform == "iOS")
                {
                    await Browser.OpenAsync(link, BrowserLaunchMode.SystemPreferred);
                }
                if (Device.RuntimePlatform == "Android")
                {
                    await Browser.OpenAsync(link, BrowserLaunchMode.SystemPreferred);
                }
            }

            catch (Exception ex)
            {
                // Failures from the browser launch are only written to the console, so the user
                // sees nothing.
                Console.WriteLine(ex);
            }
        }
        async void LocationButton_OnClicked(object sender, EventArgs e)
        {
            // The empty-stack check stops repeated taps from stacking a second picker over one
            // already shown.
            if (PopupNavigation.Instance.PopupStack.Count == 0)
            {

                MenuPicker picker = new MenuPicker();
                await PopupNavigation.Instance.PushAsync(picker);
            }
        }

        async void HomePtBtn_OnClicked(object sender, EventArgs e)
        {
            // Uses the same route as the patient status frame tap.
            await Shell.Current.GoToAsync($"//PatientTrackingPage");
        }

        async void HomeMapBtn_OnClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//GoogleMapsPage");
        }

        async void MenuBtnDir_OnClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//DirectionsPage");
        }

        async void MenuBtnCal_OnClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//OpenSchedulingPage");
        }

        async void MenuBtnWaitStat_OnClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//PatientWaitingTrackingPage");
        }

        async void MenuBtnErStat_OnClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//EdPatientTrackingPage");
        }

        async void MenuBtnEmp_OnClicked(object sender, EventArgs e)
        {
            await Shell.Current.GoToAsync($"//EmployeePortalPage");
        }
    }
}
