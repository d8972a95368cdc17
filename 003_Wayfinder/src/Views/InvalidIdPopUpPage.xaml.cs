namespace Wayfinder.Views
{
    /// <summary>
    /// Tells that the patient lookup found no patient for what was entered.
    /// </summary>
    public partial class InvalidIdPopUpPage : MessagePopUpPage
    {
        public InvalidIdPopUpPage()
        {
            InitializeComponent();
        }
    }
}
