/*
 * Gives a page the title Maps and a parameterless command that opens one fixed web page in the
 * system browser.
 */
using System;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Wayfinder.ViewModels
{
    public class IndoorNavViewModel : BaseViewModel
    {
        public IndoorNavViewModel()
        {
            Title = "Maps";
            OpenWebCommand = new Command(async () => await Browser.OpenAsync("https://www.google.com"));
        }
        

        public ICommand OpenWebCommand { get; }
    }
}
