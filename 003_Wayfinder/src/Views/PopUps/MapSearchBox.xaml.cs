/*
 * Popup search box for the map. Each change of the search text is sent to the map UI service along
 * with the user's current location and floor. Results come back through the service's
 * SearchResultsReceived event and are shown in the list on the main thread. Picking a result turns
 * on navigation mode and asks the service for a route from the current location to that result. It
 * then closes all popups and adds a navigation exit button to the map page.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Wayfinder.Interfaces;
using Wayfinder.Services;
using Wayfinder.EventHandlers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Pages;
using Wayfinder.ViewModels;
using Wayfinder.Devices;

namespace Wayfinder.Views.PopUps
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MapSearchBox : PopupPage
    {
        /// <summary>
        /// Static, so every instance shares one service reference; each constructor reassigns it
        /// and subscribes its own handler to the event.
        /// </summary>
        private static IMapUIService _mapUIService;
        private string _footerImageSource;
        private double _footerScale;
        private List<SearchResult> _searchResults;

        public MapSearchBox()
        {
            InitializeComponent();
            _mapUIService = DependencyService.Get<IMapUIService>();
            _mapUIService.SearchResultsReceived += MapUIService_SearchResultsReceived;
            SetupDisplayProperties();
            SetFooterImage();
        }

        public string FooterImageSource
        {
            get { return _footerImageSource; }
            set { _footerImageSource = value; OnPropertyChanged("FooterImageSource"); }
        }

        public double FooterScale
        {
            get { return _footerScale; }
            set { _footerScale = value; OnPropertyChanged("FooterScale"); }
        }

        public List<SearchResult> SearchResults
        {
            get
            {
                return _searchResults;
            }
            set
            {
                _searchResults = value;
                OnPropertyChanged("SearchResults");
            }
        }

        void MapUIService_SearchResultsReceived(object sender, EventArgs e)
        {

            // The event can arrive off the UI thread, so the list update is marshalled onto the
            // main thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                // The cast assumes the service raises this event with
                // SearchResultsReceivedEventArgs.
                SearchResults = ((SearchResultsReceivedEventArgs)e).SearchResults;
                MySearchResults.ItemsSource = SearchResults;
            });


        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true marks the hardware back press as handled.
            return true;
        }

        protected override bool OnBackgroundClicked()
        {
            return true;
        }
        protected override Task OnDisappearingAnimationBeginAsync()
        {
            return base.OnDisappearingAnimationBeginAsync();
        }

        private async void MySearchResults_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GoogleMapsPage.NavigationModeEnabled = true;
            // The first selected item is the destination, and the route starts at the user's
            // current beacon location.
            _mapUIService.CreateRoute(BeaconService.UserCurrentLocation, ((SearchResult)e.CurrentSelection[0]).Location);
            // PopAllAsync runs only when popups are open, and results are cleared only in that
            // case.
            if (PopupNavigation.Instance.PopupStack.Count != 0)
            {
                // pop it like its HOT!
                await PopupNavigation.Instance.PopAllAsync();
                SearchResults.Clear();
            }
            GoogleMapsPage.CreateNavigationExitButton();
        }

        private void SetupDisplayProperties()
        {
            // Small devices get a footer scale of 1, and all others get 2.
            if (Wayfinder.Devices.DeviceInformation.IsSmallDevice)
            {
                FooterScale = 1;
            }
            else
            {
                FooterScale = 2;
            }
        }

        public string SetFooterImage()
        {
            FooterImageSource = "wvumlogowhite";
            return _footerImageSource;
        }

        private void MapSearchBar_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Runs on every text change; results arrive later through the SearchResultsReceived
            // event rather than as a return value.
            _mapUIService.SearchLocations(MapSearchBar.Text, BeaconService.UserCurrentLocation, BeaconService.UserCurrentLocation.Floor);
        }
    }


}
