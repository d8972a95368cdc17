/*
 * Builds the login screen from its compiled XAML and binds it to a new LoginViewModel.
 */
using Xamarin.Forms;
using Wayfinder.ViewModels;
using Xamarin.Forms.Xaml;
using Wayfinder.Services;

namespace Wayfinder.Views
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LoginPage : ContentPage
	{
		public LoginPage()
		{
			InitializeComponent();
			BindingContext = new LoginViewModel();
		}


	}
}
