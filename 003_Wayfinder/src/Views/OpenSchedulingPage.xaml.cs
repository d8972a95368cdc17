/*
 * Each time the page appears, it opens an external scheduling site in the system browser with a
 * sign-on value in the query string. Each time it disappears, it sends the shell back to the
 * HomePage route. Both handlers first close any open popups, so none is left on screen over the
 * browser or the home page. The reload button reruns the appearing handler, and a static flag
 * records that a browser launch finished without throwing.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Shapes;

namespace Wayfinder.Views
{
    public partial class OpenSchedulingPage : ContentPage
    {
        private static readonly string _perpetualSignOnGuid = "YOUR_SIGN_ON_GUID";
        public static bool BrowserDidAppear { get; set; } = false;

        public OpenSchedulingPage()
        {
            InitializeComponent();
            Appearing += BrowserPage_Appearing;
            Disappearing += BrowserPage_Disappearing;
        }

        private async void BrowserPage_Disappearing(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAllAsync();
            }

            await Shell.Current.GoToAsync("//HomePage");
            System.Console.WriteLine("PAGE DISAPPEAR!");
        }

        private async void BrowserPage_Appearing(object sender, EventArgs e)
        {
            try
            {
                if (PopupNavigation.Instance.PopupStack.Count > 0)
                {
                    await PopupNavigation.Instance.PopAllAsync();
                }

                await Browser.OpenAsync($"https://doctors.hospital.example/?inDRAVEREXMapp={_perpetualSignOnGuid}", BrowserLaunchMode.SystemPreferred);

                // Set only after OpenAsync returns normally; if it throws, the flag keeps its old
                // value and the exception is only written to the console.
                BrowserDidAppear = true;
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex);
            }
        }

        private void ReloadButton_OnClicked(object sender, EventArgs e)
        {
            // Reuses the appearing handler, so a reload also closes popups before it opens the
            // browser again.
            BrowserPage_Appearing(sender, e);
        }
    }
}
