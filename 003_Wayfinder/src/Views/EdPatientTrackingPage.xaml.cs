/*
 * Looks up an emergency department patient by a four-character number and a last name, and opens
 * the result page when the service reports a location. SubmitButtonClicked checks the inputs,
 * stores them in the static PatientNumber and LastName, and then calls GetPatientStatus, which
 * reads those statics to build the request, so they must be set first. The response is kept in the
 * static PatientStatus, which the result page reads and its timer overwrites. When no patient is
 * found, a popup is shown instead of a new page.
 */
using System;
using System.Threading.Tasks;
using System.Web;
using Rg.Plugins.Popup.Services;
using Wayfinder.MobileAppService.Models;
using Wayfinder.Models;
using Wayfinder.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EdPatientTrackingPage
    {
        /// <summary>
        /// Shared with EdPatientTrackingResultPage and null until a lookup has been made; it is
        /// also the value GetPatientStatus falls back to when its request throws.
        /// </summary>
        public static EdPatientStatusResponse PatientStatus { get; set; } = null;
        public static string PatientNumber { get; set; } = string.Empty;
        public static string LastName { get; set; } = string.Empty;
        public EdPatientTrackingPage()
        {
            InitializeComponent();
        }

        public async void SubmitButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // The spinner stays on for the whole lookup and is turned off in the finally
                // block, so every exit path, including a thrown exception, hides it again.
                indicator.IsEnabled = true;
                indicator.IsRunning = true;
                indicator.IsVisible = true;
                // Cleared only when a response carries a non-empty Location.
                var patientNotFound = true;
                
                // Missing text gives a null length, which never equals 4, so the code goes
                // straight to the invalid-ID popup. For example, " 1234 " trims to four characters
                // and passes, while "123" or an empty last name does not.
                if (PatientNumberInput?.Text?.Trim()?.Length == 4 && LastNameInput?.Text?.Trim()?.Length > 0)
                {
                    PatientNumber = PatientNumberInput?.Text?.Trim();
                    LastName = LastNameInput?.Text?.Trim();
                    try
                    {
                        // GetPatientStatus never throws on a failed request; it hands back the
                        // previous PatientStatus, which is cleared first so that a failed lookup
                        // never shows another patient.
                        PatientStatus = null;
                        PatientStatus = await GetPatientStatus();

                        if (!string.IsNullOrEmpty(PatientStatus?.Location))
                            patientNotFound = false;
                        
                        Console.WriteLine("***PS: " + PatientStatus.Status);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("***EXCEPTION: " + ex);
                    }

                    // There are three outcomes: a location means the patient was found; a status
                    // of "unknown" means the number and name were not matched; anything else,
                    // including a null response, is shown as a connection problem.
                    if (!patientNotFound)
                        await Navigation.PushAsync(new EdPatientTrackingResultPage());
                    else if (patientNotFound && PatientStatus?.Status == "unknown")
                    {
                        // A popup is pushed only when none is already open, so repeated taps do
                        // not stack several of them.
                        if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                            await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp);
                    }
                    else
                    {
                        if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                            await PopupNavigation.Instance.PushAsync(App.InternetPopUp);
                    }
                }
                else
                {
                    if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                        await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                    await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp);
            }
            finally
            {
                indicator.IsEnabled = false;
                indicator.IsRunning = false;
                indicator.IsVisible = false;
            }
        }

        /// <summary>
        /// Reads the static PatientNumber and LastName and URL-encodes only the last name, so "Van
        /// Dyke" is sent as "Van+Dyke". On any exception it logs the error and returns the current
        /// PatientStatus instead of throwing.
        /// </summary>
        public static async Task<EdPatientStatusResponse> GetPatientStatus()
        {
            try
            {
                return await HttpClientService.Get<EdPatientStatusResponse>(HttpClientService.ApiUrl("https://mobile.hospital.example/Wayfinder/edpatienttracking/" + PatientNumber + "/" + HttpUtility.UrlEncode(LastName)), "application/json");
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            return PatientStatus;
        }
    }
}
