/*
 * Shows an internet-status popup that stays open on back presses and background taps, so its
 * button is the only way to close it; the click pops the topmost popup.
 */
using Rg.Plugins.Popup.Enums;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using System;
using System.Threading.Tasks;
using Wayfinder.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    public partial class InternetPopUpPage : PopupPage
    {
        public InternetPopUpPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks the back press as handled, so it does not dismiss the popup.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        /// <summary>
        /// Returning false ignores taps outside the popup.
        /// </summary>
        protected override bool OnBackgroundClicked()
        {
            return false;
        }

        async void InternetPopUpButton_Clicked(object sender, EventArgs e)
        {
            // Skips the pop when the popup stack is empty.
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }
    }
}
