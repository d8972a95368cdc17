/*
 * Backs the home page: a news list, the selected facility's name and a set of layout sizes. The
 * constructor subscribes to MenuPicker.MpEvent so that a picked Button's text replaces the
 * facility label. It starts MakeApiCall without awaiting it, which appends news stories to
 * NewsCollection. It then queues SetupScreenProperty on the main thread, which seeds the facility
 * label from App.FacilityPreference and sets every size.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using UniversalBeacon.Library.Core.Entities;
using Wayfinder.Devices;
using Wayfinder.Services;
using Wayfinder.Views;
using Wayfinder.Views.PopUps;
using Xamarin.Essentials;
using Xamarin.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Xamarin.Forms.Maps;

namespace Wayfinder.ViewModels
{
    public class HomePageViewModel : BaseViewModel
    {
        public HomePageViewModel()
        {
            MenuPicker.MpEvent += MpEventListener;

            // The news request runs without blocking the constructor; stories are added on this
            // thread as they arrive.
            _ = MakeApiCall();

            MainThread.BeginInvokeOnMainThread(() => {
                SetupScreenProperty();
            });
        }

        /// <summary>
        /// Acts only when the sender is a Button and uses its visible text as the facility name;
        /// any other sender, including null, leaves FacilityLabelText unchanged.
        /// </summary>
        void MpEventListener(object sender, EventArgs e)
        {
            if (sender is Button button)
            {
                FacilityLabelText = button.Text;


            }
        }






        /// <summary>
        /// Created once and never reassigned; MakeApiCall only appends to it and never clears it.
        /// </summary>
        ObservableCollection<NewsModel> _newsCollection = new ObservableCollection<NewsModel>();
        public ObservableCollection<NewsModel> NewsCollection
        {
            get
            {
                return _newsCollection;
            }
            
        }

        string _facilityLabelText;
        public string FacilityLabelText
        {
            get { return _facilityLabelText; }
            set { _facilityLabelText = value;
                OnPropertyChanged("FacilityLabelText");
            }
        }

        /// <summary>
        /// This and the properties below carry layout numbers or flags as text. SetupScreenProperty
        /// is their only writer in this class, and each setter notifies on every assignment.
        /// </summary>
        string _facLabelHeight;
        public string FacLabelHeight
        {
            get
            {
                return _facLabelHeight;
            }
            set
            {
                _facLabelHeight = value;
                OnPropertyChanged("FacLabelHeight");
            }
        }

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
            set {
                _imgHeight = value;
                OnPropertyChanged("ImgHeight");
            }
        }

        string _cardWidth;
        public string CardWidth
        {
            get { return _cardWidth; }
            set {
                _cardWidth = value;
                OnPropertyChanged("CardWidth");
            }
        }

        string _screenHeight;
        public string ScreenHeight
        {
            get { return _screenHeight; }
            set { 
                _screenHeight = value;
                OnPropertyChanged("ScreenHeight");
            }
        }

        string _footerScale;
        public string FooterScale
        {
            get { return _footerScale; }
            set { 
                _footerScale = value;
                OnPropertyChanged("FooterScale");
            }
        }

        string _newsStackHeight;
        public string NewsStackHeight
        {
            get { return _newsStackHeight; }
            set { 
                _newsStackHeight = value;
                OnPropertyChanged("NewsStackHeight");
            }
        }

        string _footerEnabled;
        public string FooterEnabled
        {
            get { return _footerEnabled; }
            set { 
                _footerEnabled = value;
                OnPropertyChanged("FooterEnabled");
            }
        }

        string _lockIconCorner;
        public string LockIconCorner
        {
            get { return _lockIconCorner; }
            set { 
                _lockIconCorner = value;
                OnPropertyChanged("LockIconCorner");
            }
        }

        string _lockIconWidth;
        public string LockIconWidth
        {
            get { return _lockIconWidth; }
            set { 
                _lockIconWidth = value;
                OnPropertyChanged("LockIconWidth");
            }
        }

        string _osScale;
        public string OsScale
        {
            get { return _osScale;
            }
            set { _osScale = value;
                OnPropertyChanged("OsScale");
            }
        }

        string _homeFooterHeight;
        public string HomeFooterHeight
        {
            get { return _homeFooterHeight; }
            set { _homeFooterHeight = value;
                OnPropertyChanged("HomeFooterHeight");
            }
        }

        /// <summary>
        /// Any failure in the fetch, the parse or the casts below is caught and written to the
        /// console, so the returned task completes normally. Stories added before a failure stay in
        /// the list.
        /// </summary>
        async Task MakeApiCall()
        {
            try
            {
                string result = await HttpClientService.GetMobileNewsAsync();
                // Parses into an untyped token whose text is then reparsed as a JObject, which
                // throws when the JSON root is not an object, for example an array.
                var wrappedResponse = JsonConvert.DeserializeObject(result);
                if (wrappedResponse != null)
                {
                    string summary = string.Empty;
                    string image = string.Empty;
                    string url = string.Empty;
                    JObject obj = JObject.Parse(wrappedResponse.ToString());
                    // A missing Stories key yields null and no stories, while a non-array value
                    // fails the JArray cast and lands in the catch.
                    JArray stories = (JArray)obj.SelectToken("Stories");
                    if (stories != null)
                    {
                        foreach (var wrapper in stories)
                        {
                            // A missing Summary, Image or Url becomes a null string rather than an
                            // error; the three locals are overwritten on each pass.
                            summary = (string)wrapper.SelectToken("Summary");
                            image = (string)wrapper.SelectToken("Image");
                            url = (string)wrapper.SelectToken("Url");

                            NewsModel newsModel = new NewsModel()
                            {
                                Summary = summary,
                                Image = image,
                                Url = url
                            };
                            NewsCollection.Add(newsModel);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
            return;
        }

        /// <summary>
        /// Sets one group of values per device class, then lets Android override part of it. A
        /// small iOS device gets NewsStackHeight 150 and FacLabelHeight 25, while a small Android
        /// one gets 125 and 20. A larger iOS device gets NewsStackHeight 0 and OsScale 2.25, and a
        /// larger Android one gets 25 and 2. HomeFooterHeight is set only on Android, to 30 or 40.
        /// </summary>
        private void SetupScreenProperty()
        {

            FacilityLabelText = App.FacilityPreference;
            if (DeviceInformation.IsSmallDevice)
            {
                ScreenHeight = (DeviceInformation.GetScreenHeight() / 4).ToString();
                ScreenWidth = (DeviceInformation.GetScreenWidth() / 2).ToString();
                ImgHeight = "110";
                CardWidth = "150";
                FooterScale = "0.5";
                NewsStackHeight = "150";
                FacLabelHeight = "25";
                FooterEnabled = "False";
                LockIconCorner = "15";
                LockIconWidth = "50";
                OsScale = "1.75";

                if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    NewsStackHeight = "125";
                    FacLabelHeight = "20";
                    HomeFooterHeight = "30";
                }
            }
            else
            {
                // A larger screen 1300 high and 900 wide gives ScreenHeight 200 and ScreenWidth
                // 300.
                ScreenHeight = (DeviceInformation.GetScreenHeight() / 6.5).ToString();
                ScreenWidth = (DeviceInformation.GetScreenWidth() / 3).ToString();
                ImgHeight = "110";
                CardWidth = "200";
                FooterScale = "1.25";
                NewsStackHeight = "0";
                FacLabelHeight = "30";
                FooterEnabled = "True";
                LockIconCorner = "35";
                LockIconWidth = "75";
                OsScale = "2.25";
                if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    FacLabelHeight = "25";
                    NewsStackHeight = "25";
                    OsScale = "2";
                    FooterScale = "1.0";
                    HomeFooterHeight = "40";
                }
            }
        }

    }
}
