/*
 * Looks up a patient's waiting status from a four-character patient number and a last name. The
 * inputs and the fetched response are kept in static properties, so they outlive this page and
 * remain available after navigation. A submit validates the inputs and fetches the status, with a
 * busy indicator shown meanwhile. It then pushes PatientWaitingTrackingResultPage when a location
 * came back, or otherwise shows an invalid-ID or internet popup.
 */
using System;
using System.Web;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wayfinder.MobileAppService.Models;
using Wayfinder.Models;
using Wayfinder.Services;
using Rg.Plugins.Popup.Services;

namespace Wayfinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [Preserve(AllMembers = true)]
    public partial class PatientWaitingTrackingPage : ContentPage
    {
        public static PatientWaitingStatusResponse PatientStatus { get; set; } = null;
        public static string PatientNumber { get; set; } = string.Empty;
        public static string LastName { get; set; } = string.Empty;

        public PatientWaitingTrackingPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sends a GET for PatientNumber and the URL-encoded LastName; for example, a last name of
        /// "Van Dyke" is sent as "Van+Dyke". On any exception it logs the error and returns the
        /// current PatientStatus instead.
        /// </summary>
        public static async Task<PatientWaitingStatusResponse> GetPatientStatus()
        {
            try
            {
                return await HttpClientService.Get<PatientWaitingStatusResponse>(
                    HttpClientService.ApiUrl("https://mobile.hospital.example/Wayfinder/PatientWaitingTracking/" + PatientNumber + "/" + HttpUtility.UrlEncode(LastName)),
                     "application/json");
            }
            catch (Exception ex)
            {
                Console.WriteLine("***API EXCEPTION: " + ex);
            }

            return PatientStatus;
        }

        public async void SubmitButtonClicked(object sender, EventArgs e)
        {
            try
            {
                indicator.IsEnabled = true;
                indicator.IsRunning = true;
                indicator.IsVisible = true;
                bool recordFound = false;

                // The trimmed patient number must be exactly 4 characters and the trimmed last
                // name non-empty; a null entry text makes the comparison false, so the submit
                // falls through to the invalid-ID popup.
                if (PatientNumberInput?.Text?.Trim()?.Length == 4 && LastNameInput?.Text?.Trim()?.Length > 0)
                {
                    PatientNumber = PatientNumberInput?.Text?.Trim();
                    LastName = LastNameInput?.Text?.Trim();

                    try
                    {
                        // Cleared first, so a failed lookup does not hand back another patient's
                        // status.
                        PatientStatus = null;
                        PatientStatus = await GetPatientStatus();

                        // A record counts as found only when the response has a non-empty
                        // Location.
                        if (!string.IsNullOrEmpty(PatientStatus?.Location))
                        {
                            recordFound = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("***EXCEPTION: " + ex);
                    }

                    if (recordFound)
                    {
                        await Navigation.PushAsync(new PatientWaitingTrackingResultPage());
                    }
                    else if (!recordFound && PatientStatus?.Status == "unknown")
                    {
                        // Each popup is pushed only when none is already open.
                        if (PopupNavigation.Instance.PopupStack.Count == 0)
                        {
                            await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp, true);
                        }
                    }
                    else
                    {
                        if (PopupNavigation.Instance.PopupStack.Count == 0)
                        {
                            await PopupNavigation.Instance.PushAsync(App.InternetPopUp, true);
                        }
                    }
                }
                else
                {
                    if (PopupNavigation.Instance.PopupStack.Count == 0)
                    {
                        await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp, true);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);

                if (PopupNavigation.Instance.PopupStack.Count == 0)
                {
                    await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp, true);
                }
            }
            finally
            {
                // Runs on every path, including after navigation or a popup, so the indicator is
                // hidden again however the submit ended.
                indicator.IsEnabled = false;
                indicator.IsRunning = false;
                indicator.IsVisible = false;
            }
        }
    }
}
