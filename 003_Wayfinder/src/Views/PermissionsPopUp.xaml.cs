namespace Wayfinder.Views
{
    /// <summary>
    /// Explains why the app asks for location access.
    /// </summary>
    public partial class PermissionsPopUp : MessagePopUpPage
    {
        public PermissionsPopUp()
        {
            InitializeComponent();
        }
    }
}
