namespace Wayfinder.Views
{
    /// <summary>
    /// Tells that the beacon scanner could not start.
    /// </summary>
    public partial class BluetoothPopUpPage : MessagePopUpPage
    {
        public BluetoothPopUpPage()
        {
            InitializeComponent();
        }
    }
}
