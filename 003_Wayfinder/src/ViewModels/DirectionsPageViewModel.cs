/*
 * Backs a page that lists facilities with matching map pins and opens a maps address with
 * directions to a chosen facility. The constructor starts MakeApiCall without awaiting it.
 * MakeApiCall fetches facility JSON through HttpClientService, parses it into Facility objects,
 * and adds each one to Facilities together with a pin in MapPinCollection; a fault is only logged.
 * The constructor also queues SetupScreenProperty on the main thread, which picks card and image
 * sizes from the device class and platform. GetDirectionsCommand passes a bound Facility to
 * LaunchDirections.
 */
using System;
using System.Collections.ObjectModel;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.ViewModels;
using Xamarin.Forms.Maps;
using Wayfinder.Models;
using System.Threading.Tasks;
using Wayfinder.Services;
using Newtonsoft.Json;
using Xamarin.Essentials;
using System.Windows.Input;
using Wayfinder.Views;
using Xamarin.Forms;
using Wayfinder.Devices;

namespace Wayfinder.ViewModels
{
    public class DirectionsPageViewModel : BaseViewModel
    {
        /// <summary>
        /// The constructor starts the facility load without waiting, and both collections fill in
        /// on this thread when it answers.
        /// </summary>
        public DirectionsPageViewModel()
        {
            Title = "Directions";
            // Takes no parameter and opens one fixed web page in the system browser.
            OpenWebCommand = new Command(async () => await Browser.OpenAsync("https://aka.ms/xamarin-quickstart"));
            // Command<Facility> hands the bound command parameter to LaunchDirections, so the view
            // must supply a Facility as that parameter.
            GetDirectionsCommand = new Command<Facility>(LaunchDirections);

            // A failed fetch or parse is logged, and the lists stay empty.
            _ = MakeApiCall().ContinueWith(t => Console.WriteLine("***EXCEPTION: " + t.Exception), TaskContinuationOptions.OnlyOnFaulted);

            // SetupScreenProperty goes through the main-thread dispatcher, so the size properties
            // may still be null when the constructor returns.
            MainThread.BeginInvokeOnMainThread(() => {
                SetupScreenProperty();
            });



            Console.WriteLine();
        }

        /// <summary>
        /// Created once and never reassigned, so a view bound to Facilities keeps the same instance
        /// and sees changes only through the Clear and Add notifications.
        /// </summary>
        ObservableCollection<Facility> _facilities = new ObservableCollection<Facility>();
        public ObservableCollection<Facility> Facilities
        {
            get { return _facilities; }
        }

        /// <summary>
        /// Filled alongside Facilities with one MapPins entry per parsed facility, carrying its
        /// position, name and street address.
        /// </summary>
        ObservableCollection<MapPins> _mapPinCollection = new ObservableCollection<MapPins>();
        public ObservableCollection<MapPins> MapPinCollection
        {
            get { return _mapPinCollection; }
        }


        public ICommand OpenWebCommand { get; }
        public ICommand GetDirectionsCommand { get; }
        
        public Xamarin.Forms.Maps.Map Map { get; set; }
        

        /// <summary>
        /// ScreenWidth, ImgHeight, CardWidth and ScreenHeight hold numbers as strings.
        /// SetupScreenProperty is their only writer in this class, and each setter raises
        /// PropertyChanged even when the value is unchanged.
        /// </summary>
        string _screenWidth;
        public string ScreenWidth
        {
            get { return _screenWidth; }
            set { _screenWidth = value;
                OnPropertyChanged("ScreenWidth");
            }
        }

        string _imgHeight;
        public string ImgHeight
        {
            get { return _imgHeight; }
            set
            {
                _imgHeight = value;
                OnPropertyChanged("ImgHeight");
            }
        }

        string _cardWidth;
        public string CardWidth
        {
            get { return _cardWidth; }
            set
            {
                _cardWidth = value;
                OnPropertyChanged("CardWidth");
            }
        }

        string _screenHeight;
        public string ScreenHeight
        {
            get { return _screenHeight; }
            set
            {
                _screenHeight = value;
                OnPropertyChanged("ScreenHeight");
            }
        }

        /// <summary>
        /// Builds a directions address with the facility's Latititude and Longitude as the
        /// destination and opens it from the main thread. On iOS it uses Apple's maps site with
        /// fixed zoom and map-type parameters; on Android it uses Google's maps site starting from
        /// the user's location. Any other platform opens nothing.
        /// </summary>
        private void LaunchDirections(Facility facility)
        {
            if(Xamarin.Forms.Device.RuntimePlatform == "iOS")
            {
                MainThread.BeginInvokeOnMainThread(async () => {
                    await Launcher.OpenAsync($"http://maps.apple.com/?daddr={facility.Latititude},{facility.Longitude}&z=10&t=s");
                });
            }
            else if(Xamarin.Forms.Device.RuntimePlatform == "Android")
            {
                MainThread.BeginInvokeOnMainThread(async () => {
                    await Launcher.OpenAsync($"https://www.google.com/maps?saddr=My+Location&daddr={facility.Latititude},{facility.Longitude}");
                });

            }
        }

        /// <summary>
        /// Decides first on DeviceInformation.IsSmallDevice, then on the platform name. Small
        /// devices divide the screen height by 4 on iOS or 7 on Android; others divide by 6.5. For
        /// example, a larger Android screen 1300 high and 1100 wide gives ScreenHeight 200 and
        /// ScreenWidth 400 (1100 / 2.75). On a platform other than iOS or Android, none of the four
        /// properties is set.
        /// </summary>
        private void SetupScreenProperty()
        {
            if (DeviceInformation.IsSmallDevice)
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
                {
                    // If GetScreenHeight returns an integer type, the division truncates. The
                    // divisors used elsewhere, 6.5 and 2.75, are doubles and keep the fraction.
                    ScreenHeight = (DeviceInformation.GetScreenHeight() / 4).ToString();
                    ScreenWidth = (DeviceInformation.GetScreenWidth() / 2).ToString();
                    // Image and card sizes are fixed per device class rather than derived from the
                    // screen: 90 and 150 on small devices, 150 and 200 otherwise.
                    ImgHeight = "90";
                    CardWidth = "150";
                }
                else if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    ScreenHeight = (DeviceInformation.GetScreenHeight() / 7).ToString();
                    ScreenWidth = (DeviceInformation.GetScreenWidth() / 3).ToString();
                    ImgHeight = "90";
                    CardWidth = "150";
                }


            }
            else
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "iOS")
                {
                    ScreenHeight = (DeviceInformation.GetScreenHeight() / 6.5).ToString();
                    ScreenWidth = (DeviceInformation.GetScreenWidth() / 3).ToString();
                    ImgHeight = "150";
                    CardWidth = "200";
                }
                else if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    ScreenHeight = (DeviceInformation.GetScreenHeight() / 6.5).ToString();
                    ScreenWidth = (DeviceInformation.GetScreenWidth() / 2.75).ToString();
                    ImgHeight = "150";
                    CardWidth = "200";
                }
            }
        }

        /// <summary>
        /// Any exception from the fetch or the parse propagates to the constructor's handler.
        /// </summary>
        async Task MakeApiCall()
        {
            // The raw response body is handed straight to the parser with no status or content
            // check here.
            string result = await HttpClientService.GetFacilitiesAsync();

            // Expects a JSON array of facility objects; a JSON null gives a null array, and the
            // update below is skipped.
            Facility[] parsedFacilities = JsonConvert.DeserializeObject<Facility[]>(result);
            

            if (parsedFacilities != null)
            {
                // Facilities is emptied before it is refilled, while MapPinCollection is only
                // appended to.
                Facilities.Clear();

                foreach (Facility facility in parsedFacilities)
                {
                    Facilities.Add(facility);



                    // Position takes latitude first and then longitude, so Latititude and
                    // Longitude are passed in that order.
                    Xamarin.Forms.Maps.Position position = new Xamarin.Forms.Maps.Position(facility.Latititude, facility.Longitude);

                    MapPins pin = new MapPins()
                    {
                        Position = position,
                        Name = facility.Name,
                        StreetAddress = facility.StreetAddress
                        
                    };

                    MapPinCollection.Add(pin);


                    
                }

                Console.WriteLine();
            }
        }
    }
}
