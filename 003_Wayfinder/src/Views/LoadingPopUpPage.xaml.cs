using Rg.Plugins.Popup.Pages;
using System.Threading.Tasks;



using Wayfinder.Models;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    
    public partial class LoadingPopUpPage : PopupPage
    {
       
        public LoadingPopUpPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The logo is 25x25 in XAML; Android doubles it to 50x50 on each appearance.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Compares against the literal "Android", which is the value of Device.Android.
            if (Device.RuntimePlatform == "Android")
            {
                popUpLogo.HeightRequest = 50;
                popUpLogo.WidthRequest = 50;
            }
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();

        }
        protected override void OnAppearingAnimationBegin()
        {

            base.OnAppearingAnimationBegin();
        }

        protected override void OnAppearingAnimationEnd()
        {


            base.OnAppearingAnimationEnd();
        }

        protected override void OnDisappearingAnimationBegin()
        {


            base.OnDisappearingAnimationBegin();
        }

        protected override void OnDisappearingAnimationEnd()
        {
            base.OnDisappearingAnimationEnd();
        }




        /// <summary>
        /// These overrides only call the base, so the ScaleAnimation declared in XAML runs
        /// unchanged.
        /// </summary>
        protected override Task OnAppearingAnimationBeginAsync()
        {
            return base.OnAppearingAnimationBeginAsync();
        }

        protected override Task OnAppearingAnimationEndAsync()
        {
            return base.OnAppearingAnimationEndAsync();

        }
        protected override Task OnDisappearingAnimationBeginAsync()
        {
            return base.OnDisappearingAnimationBeginAsync();

        }
        protected override Task OnDisappearingAnimationEndAsync()
        {
            return base.OnDisappearingAnimationEndAsync();
        }

        // ### Overrided methods which can prevent closing a popup page ###

        // Invoked when a hardware back button is pressed
        protected override bool OnBackButtonPressed()
        {
            // Return true if you don't want to close this popup page when a back button is pressed
            return true;
        }

        // Invoked when background is clicked
        protected override bool OnBackgroundClicked()
        {
            // Return false if you don't want to close this popup page when a background of the popup page is clicked
            return false;
        }
    }
}
