/*
 * Loads the page layout and binds it to a new NewItemViewModel, so the XAML bindings resolve
 * against that view model.
 */
using Wayfinder.Models;
using Wayfinder.ViewModels;
using Xamarin.Forms;

namespace Wayfinder.Views
{
    public partial class NewItemPage : ContentPage
    {
        public Item Item { get; set; }

        public NewItemPage()
        {
            InitializeComponent();
            BindingContext = new NewItemViewModel();
        }
    }
}
