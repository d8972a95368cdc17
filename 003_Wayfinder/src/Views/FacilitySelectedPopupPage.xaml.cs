/*
 * Confirmation popup shown after a facility is chosen: back presses and background taps cannot
 * dismiss it, so the user must pick Yes, which closes it and returns home, or No, which only
 * closes it.
 */
namespace Wayfinder.Views
{
    using Rg.Plugins.Popup.Pages;
    using Rg.Plugins.Popup.Services;
    using System;
    using System.Threading.Tasks;
    using Wayfinder.Models;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [Preserve(AllMembers = true)]
    public partial class FacilitySelectedPopupPage : PopupPage
    {
        public FacilitySelectedPopupPage()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the back press as handled, so the popup stays open.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return false;
        }

        private async void YesButton_Clicked(object sender, EventArgs e)
        {
            // Close Popup Page

            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                // The count check skips popping when no popup is open; awaiting the close finishes
                // it before switching to Home.
                await PopupNavigation.Instance.PopAsync(true);
            }

            // Return to the main/home page
            MenuPage.MainMenu.SetPage((int)MenuItemType.Home);
        }

        private async void NoButton_Clicked(object sender, EventArgs e)
        {
            // Close Popup Page
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }
    }
}
