using Wayfinder.ViewModels;
using Xamarin.Forms;

namespace Wayfinder.Views
{
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage()
        {
            InitializeComponent();
            // Shell sets the ItemId query parameter on this view model, which loads the item.
            BindingContext = new ItemDetailViewModel();
        }
    }
}
