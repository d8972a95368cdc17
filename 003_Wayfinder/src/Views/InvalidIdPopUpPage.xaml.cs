using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    /// <summary>
    /// Tells that the patient lookup found no patient for what was entered.
    /// </summary>
    [Preserve(AllMembers = true)]
    public partial class InvalidIdPopUpPage : PopupPage
    {
        public InvalidIdPopUpPage()
        {
            InitializeComponent();
        }

        async void OkButton_Clicked(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }
    }
}
