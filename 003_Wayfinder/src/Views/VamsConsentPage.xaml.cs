/*
 * The page lifecycle drives the browser: Appearing and the reload button both run
 * OpenConsentFormAsync, which clears the popup stack first.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
    /// <summary>
    /// Opens the employees' VAMS consent form in the browser each time the page appears, and
    /// returns to the home page when it is left.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class VamsConsentPage : ContentPage
    {
        public VamsConsentPage()
        {
            InitializeComponent();
            Appearing += VamsConsentPage_Appearing;
            Disappearing += VamsConsentPage_Disappearing;
        }

        /// <summary>
        /// Clears the popups, then navigates to the absolute route //HomePage, which replaces the
        /// Shell navigation stack.
        /// </summary>
        private async void VamsConsentPage_Disappearing(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Count != 0)
                await PopupNavigation.Instance.PopAllAsync();

            await Shell.Current.GoToAsync("//HomePage");
        }

        /// <summary>
        /// This handler is async void, so failures are caught here and only written to the console;
        /// an exception that escaped would not reach the caller.
        /// </summary>
        private async void VamsConsentPage_Appearing(object sender, EventArgs e)
        {
            try
            {
                await OpenConsentFormAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        void ReloadButton_OnClicked(object sender, EventArgs e)
        {
            VamsConsentPage_Appearing(sender, e);
        }

        private static async Task OpenConsentFormAsync()
        {
            if (PopupNavigation.Instance.PopupStack.Count != 0)
                await PopupNavigation.Instance.PopAllAsync();

            // SystemPreferred lets the platform choose an in-app browser view over the external
            // browser.
            await Browser.OpenAsync("https://portal.hospital.example/CovidVamsConsent/", BrowserLaunchMode.SystemPreferred);
        }
    }
}
