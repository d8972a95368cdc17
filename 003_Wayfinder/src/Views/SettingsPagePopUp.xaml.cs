using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    /// <summary>
    /// Asks for a facility the first time the facility list is shown.
    /// </summary>
    [Preserve(AllMembers = true)]
    public partial class SettingsPagePopUp : PopupPage
    {
        public SettingsPagePopUp()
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
