/*
 * Shows the employee terms and conditions in an embedded web view, pointing it at the portal's
 * terms address with the sign-on value appended each time the page appears.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EmployeeTermsPage
    {
        public static bool isLoading = false;
        private static string _perpetualSignOnGuid = "YOUR_SIGN_ON_GUID";
        
        public EmployeeTermsPage()
        {
            try
            {
                // Setup is wrapped so that a failure while building the page or wiring its events
                // is logged instead of breaking navigation.
                InitializeComponent();
                
                Appearing += EmployeeTermsPage_OnAppearing;
                employeeWebView.Navigating += EmployeeWebView_Navigating;
                employeeWebView.Navigated += EmployeeWebView_Navigated;
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        void EmployeeTermsPage_OnAppearing(object sender, EventArgs e)
        {
            try
            {
                // Set on every appearance, so coming back to this page reloads the terms address
                // rather than keeping any page the user had moved to inside the web view.
                employeeWebView.Source = "https://portal.hospital.example/CovidAssessment/TermsConditions/?inDRAVEREXMapp=" + _perpetualSignOnGuid;
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        void EmployeeWebView_Navigated(object sender, WebNavigatedEventArgs e)
        {
        }

        void EmployeeWebView_Navigating(object sender, WebNavigatingEventArgs e)
        {
        }
    }
}
