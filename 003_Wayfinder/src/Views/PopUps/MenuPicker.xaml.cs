using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;
using Xamarin.Forms;

namespace Wayfinder.Views.PopUps
{
    /// <summary>
    /// The facility picker: one button per facility loaded from the server. A tap raises MpEvent
    /// with the tapped button as sender, so listeners read the facility name from its Text.
    /// </summary>
    [Preserve(AllMembers = true)]
    public partial class MenuPicker : PopupPage
    {
        public static event EventHandler MpEvent;

        public MenuPicker()
        {
            InitializeComponent();

            foreach (var facility in App.Facilities)
            {
                var facilityButton = new Button { Text = facility.Name };
                facilityButton.Clicked += FacilityButton_Clicked;
                FacilityButtons.Children.Add(facilityButton);
            }
        }

        async void FacilityButton_Clicked(object sender, EventArgs e)
        {
            MpEvent?.Invoke(sender, e);

            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }
    }
}
