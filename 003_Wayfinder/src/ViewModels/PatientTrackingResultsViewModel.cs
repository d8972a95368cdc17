/*
 * Supplies footer and button sizing strings for a results page. The constructor sets them once
 * from DeviceInformation.IsSmallDevice, and each setter raises PropertyChanged for bound views.
 */
using System.Windows.Input;
using Wayfinder.Devices;
using Wayfinder.ViewModels;
using Wayfinder.Views;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wayfinder.ViewModels
{
    public class PatientTrackingResultsViewModel : BaseViewModel
    {
        public PatientTrackingResultsViewModel()
        {
            SetupDisplayProperties();
        }

        public ICommand OpenWebCommand { get; }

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
        /// Only the device class matters here, not the platform. Small devices get footer scale
        /// 0.8, button scale 0.75 and footer text 20; others get 1.5, 1.0 and 25.
        /// </summary>
        private void SetupDisplayProperties()
        {
            if (DeviceInformation.IsSmallDevice)
            {
                FooterScale = "0.8";
                ButtonScale = "0.75";
                FooterText = "20";
            }
            else
            {
                ButtonScale = "1.0";
                FooterScale = "1.5";
                FooterText = "25";
            }
        }
    }
}
