using System;
using Xamarin.Forms;


namespace Wayfinder.ViewModels
{
    /// <summary>
    /// The login button only switches to the AboutPage route. No credentials are checked.
    /// </summary>
    public class LoginViewModel : BaseViewModel
    {
        public Command LoginCommand { get; }
        

        public LoginViewModel()
        {
            LoginCommand = new Command(OnLoginClicked);
        }

        private async void OnLoginClicked(object obj)
        {
            // Prefixing with `//` switches to a different navigation stack instead of pushing to the active one
            await Shell.Current.GoToAsync("//AboutPage");
        }
    }
}
