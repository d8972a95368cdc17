using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    /// <summary>
    /// Tells that the beacon scanner could not start.
    /// </summary>
    [Preserve(AllMembers = true)]
    public partial class BluetoothPopUpPage : PopupPage
    {
        public BluetoothPopUpPage()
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
