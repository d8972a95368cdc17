/*
 * Hosts a hybrid web view on a fixed map page and registers a callback that the page's script can
 * invoke.
 */
using System;
using Wayfinder.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HybridBrowserPage : ContentPage
    {

        public HybridBrowserPage()
        {
            InitializeComponent();
            hybridWebView.Uri = "https://www.bing.com/maps";
            hybridWebView.RegisterAction((data) =>
            {
                // The incoming data is ignored, so every call shows the same alert.
                DisplayAlert("Alert", $"Hello ", "OK");
                
            });
            
        }
        
    }
}
