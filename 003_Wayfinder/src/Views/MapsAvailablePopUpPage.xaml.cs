namespace Wayfinder.Views
{
    /// <summary>
    /// Tells that the selected facility has an indoor map.
    /// </summary>
    public partial class MapsAvailablePopUpPage : MessagePopUpPage
    {
        public MapsAvailablePopUpPage()
        {
            InitializeComponent();
        }
    }
}
