/*
 * Supplies sizing strings for a page's title, footer and buttons. The constructor calls
 * SetupDisplayProperties once, and it picks the values from DeviceInformation.IsSmallDevice and
 * the platform name. Each setter raises PropertyChanged so bound views read the new values;
 * nothing in this class changes them afterwards.
 */
using System.Windows.Input;
using Wayfinder.Devices;
using Wayfinder.ViewModels;
using Wayfinder.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wayfinder.ViewModels
{
    public class PatientWaitingTrackingViewModel : BaseViewModel
    {
        public PatientWaitingTrackingViewModel()
        {
            SetupDisplayProperties();
        }

        public ICommand OpenWebCommand { get; }


        /// <summary>
        /// Each property below stores its number as text and notifies on every assignment, even an
        /// unchanged one.
        /// </summary>
        string _titleFontSize;
        public string TitleFontSize
        {
            get { return _titleFontSize; }
            set
            {
                _titleFontSize = value;
                OnPropertyChanged("TitleFontSize");
            }
        }

        string _footerScale;
        public string FooterScale
        {
            get { return _footerScale; }
            set
            {
                _footerScale = value;
                OnPropertyChanged("FooterScale");
            }
        }

        string _footerText;
        public string FooterText
        {
            get { return _footerText; }
            set
            {
                _footerText = value;
                OnPropertyChanged("FooterText");
            }
        }

        string _buttonScale;
        public string ButtonScale
        {
            get { return _buttonScale; }
            set
            {
                _buttonScale = value;
                OnPropertyChanged("ButtonScale");
            }
        }

        /// <summary>
        /// Small devices get the same values on every platform: footer scale 0.8, button scale
        /// 0.75, footer text 20 and title 45. Larger devices get button scale 1.0, footer scale 1.5
        /// and footer text 25, with the title at 45 on Android and 60 on any other platform.
        /// </summary>
        private void SetupDisplayProperties()
        {
            if (DeviceInformation.IsSmallDevice)
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    FooterScale = "0.8";
                    ButtonScale = "0.75";
                    FooterText = "20";
                    TitleFontSize = "45";
                }
                else
                {
                    FooterScale = "0.8";
                    ButtonScale = "0.75";
                    FooterText = "20";
                    TitleFontSize = "45";
                }

            }
            else
            {
                if (Xamarin.Forms.Device.RuntimePlatform == "Android")
                {
                    ButtonScale = "1.0";
                    FooterScale = "1.5";
                    FooterText = "25";
                    TitleFontSize = "45";
                }
                else
                {
                    ButtonScale = "1.0";
                    FooterScale = "1.5";
                    FooterText = "25";
                    TitleFontSize = "60";
                }
            }
        }
    }
}
