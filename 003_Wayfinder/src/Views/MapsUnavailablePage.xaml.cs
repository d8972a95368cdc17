/*
 * Shows a XAML-defined content page and keeps a static flag that is true from when the page
 * appears until it disappears.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapsUnavailablePage : ContentPage
    {


        /// <summary>
        /// Static, so it is shared by all instances and can be read without a page reference; it is
        /// false until a page first appears.
        /// </summary>
        public static  bool OnMapsUnavailablePage { get; set; }
        public MapsUnavailablePage()
		{
			InitializeComponent();
		}
        protected override void OnAppearing()
        {
            OnMapsUnavailablePage = true;
            Console.WriteLine("");
        }
        protected override void OnDisappearing()
        {
            OnMapsUnavailablePage = false;
            Console.WriteLine("");
        }
    }
}
