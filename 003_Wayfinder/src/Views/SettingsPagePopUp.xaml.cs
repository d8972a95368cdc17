namespace Wayfinder.Views
{
    /// <summary>
    /// Asks for a facility the first time the facility list is shown.
    /// </summary>
    public partial class SettingsPagePopUp : MessagePopUpPage
    {
        public SettingsPagePopUp()
        {
            InitializeComponent();
        }
    }
}
