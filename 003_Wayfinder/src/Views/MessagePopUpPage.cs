using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    /// <summary>
    /// A popup that tells the user something; its OK button closes it.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class MessagePopUpPage : PopupPage
    {
        protected async void OkButton_Clicked(object sender, EventArgs e)
        {
            if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                await PopupNavigation.Instance.PopAsync(true);
            }
        }
    }
}
