/*
 * Centres the page's map on whichever facility the user picks from a card collection. On
 * selection, the facility's coordinates are copied into change-notifying properties, turned into a
 * position and a small span, and DirectionMap is moved to that region on the main thread.
 */
using Wayfinder.ViewModels;

using Xamarin.Forms;
using Xamarin.Forms.Maps;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.Linq;

using UniversalBeacon.Library.Core.Entities;

namespace Wayfinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DirectionsPage : ContentPage
    {
        public DirectionsPage()
        {
            InitializeComponent();
        }

        public double SelectedLat { get; set; }
        public double SelectedLong { get; set; }


        //Map initial location
        double _mapLat = 38.9695767;
        public double MapLat
        {
            get { return _mapLat; }
            // Raising the change notification with the property's exact name lets anything bound
            // to MapLat pick up the new value.
            set { _mapLat = value; OnPropertyChanged("MapLat"); }
        }

        double _mapLong = -80.113103;
        public double MapLong
        {
            get { return _mapLong; }
            set { _mapLong = value; OnPropertyChanged("MapLong"); }
        }


        //Calculating map position
        Position _position;
        /// <summary>
        /// Holds the default Position until the first selection assigns one.
        /// </summary>
        public Position MapPosition
        {
            get { return _position; }
            set { _position = value; OnPropertyChanged("MapPosition"); }
        }

        //Calculating MapSpan
        MapSpan _appleMapSpan;
        public MapSpan AppleMapSpan
        {
            get { return _appleMapSpan; }
            set { _appleMapSpan = value; OnPropertyChanged("AppleMapSpan"); }
        }

        private void FacilityCardsCollection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Queued onto the main thread so the property updates and the map move run on the UI
            // thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                SelectedLat = (e.CurrentSelection.FirstOrDefault() as Facility).Latititude;
                SelectedLong = (e.CurrentSelection.FirstOrDefault() as Facility).Longitude;
                MapLat = SelectedLat;
                MapLong = SelectedLong;
                MapPosition = new Position(MapLat, MapLong);
                // The span covers 0.01 degrees each way around the centre, so a facility at 38.97,
                // -80.11 shows latitudes from about 38.965 to 38.975.
                AppleMapSpan = new MapSpan(MapPosition, 0.01, 0.01);
                DirectionMap.MoveToRegion(AppleMapSpan);
            });
        }
    }
}
