/*
 * Keeps the most recently built page in a static property, and each time the page appears, runs
 * SetAllowBrowseMap, which builds a location from fixed coordinates inside a try block that logs
 * any exception.
 */
using System;
using Wayfinder.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Device = Xamarin.Forms.Device;

namespace Wayfinder.Views
{
    public partial class IndoorNavPage : ContentPage
    {
        /// <summary>
        /// Each new instance overwrites this value.
        /// </summary>
        public static IndoorNavPage PageInstance { get; set; }

        public IndoorNavPage()
        {
            PageInstance = this;
            InitializeComponent();
            // Subscribing in the constructor makes this run on every appearance, not only the
            // first.
            Appearing += async (sender, e) =>
            {
                await IndoorNavPage_Appearing(sender, e);
            };
        }

        protected async Task IndoorNavPage_Appearing(object sender, EventArgs e)
        {
            await SetAllowBrowseMap();
        }

        public static async Task SetAllowBrowseMap()
        {
            try
            {
                await Task.Delay(1);
                Location loc = new Location();
                loc.Latitude = 39.6531251;
                loc.Longitude = -79.957125;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
    }
}
