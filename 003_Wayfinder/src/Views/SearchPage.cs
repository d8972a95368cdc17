/*
 * Lets the user search for a location and route to a chosen result. The search bar's command sends
 * the query text and the user's current beacon location to a map UI service. Results do not come
 * back from that call; they arrive later through the service's SearchResultsReceived event, which
 * fills the results list. Tapping a result turns navigation mode on, asks the service for a route
 * from the current location to that result, and closes all popups. The service is resolved once
 * through DependencyService and kept in a static field that all instances share.
 */
using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using Wayfinder.EventHandlers;
using Wayfinder.Interfaces;
using Wayfinder.Services;
using Wayfinder.ViewModels;
using Wayfinder.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Wayfinder.Models;
using Xamarin.Essentials;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchPage : ContentPage
    {
        /// <summary>
        /// Shared by every SearchPage instance; each page takes its results while it is shown.
        /// </summary>
        static IMapUIService _mapUIService;
        public static bool isExitButtonTapped = false;

        public SearchPage()
        {
            InitializeComponent();

            // Device.OnPlatform takes the iOS, Android and Windows Phone values in that order, so
            // the top padding is 20 only on iOS. The same thickness is applied to both the page
            // and its main layout.
            var padding = new Thickness(10, Device.OnPlatform(20, 0, 0), 10, 5);
            this.Padding = padding;
            this.MainLayout.Padding = padding;

            // Only the first page constructed resolves the service; every later instance reuses
            // the static reference.
            if (_mapUIService == null)
            {
                _mapUIService = DependencyService.Get<IMapUIService>();
            }

            // SearchLocations does not return the results; they reach the list only while this
            // page is subscribed, between OnAppearing and OnDisappearing.
            MySearchBar.SearchCommand = new Command(() =>
            {
                _mapUIService.SearchLocations(MySearchBar.Text, BeaconService.UserCurrentLocation, 0);
            });
            MySearchResults.ItemTapped += MySearchResults_ItemTapped;
        }

        // The handler is removed when the page goes, so handlers don't stack and a page that is
        // gone is not kept alive by the service.
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _mapUIService.SearchResultsReceived += MapUIService_SearchResultsReceived;
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            _mapUIService.SearchResultsReceived -= MapUIService_SearchResultsReceived;
        }

        public async void MySearchResults_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Navigation mode is switched on before the route is requested.
            GoogleMapsPage.NavigationModeEnabled = true;
            // Tapped items are expected to be SearchResult objects, which matches what the results
            // handler puts into ItemsSource.
            var selectedResult = e.Item as SearchResult;

            _mapUIService.CreateRoute(BeaconService.UserCurrentLocation, selectedResult.Location);


            //Dismiss all popups after item is selected and we attempt to draw a route.
            await PopupNavigation.Instance.PopAllAsync(true);
        }

        private void MapUIService_SearchResultsReceived(object sender, EventArgs e)
        {
            // The direct cast assumes the service raises this event with
            // SearchResultsReceivedEventArgs; any other argument type would throw
            // InvalidCastException here.
            SearchResultsReceivedEventArgs srEventArgs = (SearchResultsReceivedEventArgs)e;
            List<SearchResult> results = srEventArgs.SearchResults;
            // A new list replaces the shown results entirely rather than adding to them.
            MySearchResults.ItemsSource = results;
        }

        public void OnItemClicked(object sender, EventArgs e)
        {
            // Clears any drawn route, turns navigation mode on, and asks the main menu to show the
            // search page.
            _mapUIService.ClearRoute();
            GoogleMapsPage.NavigationModeEnabled = true;
            MenuPage.MainMenu.SetPage((int)MenuItemType.SearchPage);
        }

        void SearchCurrentText()
        {
            _mapUIService.SearchLocations(MySearchBar.Text, BeaconService.UserCurrentLocation, 0);
        }
    }
}
