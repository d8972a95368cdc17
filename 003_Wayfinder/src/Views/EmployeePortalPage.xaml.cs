/*
 * Opens the employee portal in the system browser each time the page appears, passing a fixed
 * sign-on value as a query parameter, and sends the app back to the home route when the page goes
 * away. Both handlers close any open popups first. The reload button simply runs the appearing
 * handler again.
 */
using System;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmployeePortalPage
    {
        private static readonly string _perpetualSignOnGuid = "YOUR_SIGN_ON_GUID";
        public static bool BrowserDidAppear { get; set; } = false;
        public EmployeePortalPage()
        {
            InitializeComponent();

            Appearing += EmployeePortalPage_Appearing;
            Disappearing += EmployeePortalPage_Disappearing;
        }

        private async void EmployeePortalPage_Disappearing(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Count != 0)
                await PopupNavigation.Instance.PopAllAsync();

            await Shell.Current.GoToAsync("//HomePage");
        }

        private async void EmployeePortalPage_Appearing(object sender, EventArgs e)
        {
            try
            {
                if (PopupNavigation.Instance.PopupStack.Count != 0)
                    await PopupNavigation.Instance.PopAllAsync();
                
                await Browser.OpenAsync("https://portal.hospital.example/?inDRAVEREXMapp=" + _perpetualSignOnGuid, BrowserLaunchMode.SystemPreferred);
                // Set only after OpenAsync finishes without throwing; if the browser fails to
                // open, the flag keeps its old value and the error is just logged.
                BrowserDidAppear = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        void ReloadButton_OnClicked(object sender, EventArgs e)
        {
            EmployeePortalPage_Appearing(sender, e);
        }

    }
}
