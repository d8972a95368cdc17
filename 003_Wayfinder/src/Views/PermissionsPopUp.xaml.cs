using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    /// <summary>
    /// Explains why the app asks for location access.
    /// </summary>
    [Preserve(AllMembers = true)]
    public partial class PermissionsPopUp : PopupPage
    {
        public PermissionsPopUp()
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
