using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    /// <summary>
    /// Tells that the selected facility has an indoor map.
    /// </summary>
    [Preserve(AllMembers = true)]
    public partial class MapsAvailablePopUpPage : PopupPage
    {
        public MapsAvailablePopUpPage()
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
