/*
 * Looks up a patient's tracking status from the number the user types, then opens the result page
 * or shows a popup. The entered number and the last response are kept in static properties, and
 * GetPatientStatus builds its request from PatientNumber, so the submit handler sets that before
 * the call. The busy indicator runs for the whole lookup and is turned off in the finally block,
 * even when an exception occurs.
 */
using System;
using Wayfinder.MobileAppService.Models;
using Wayfinder.Services;
using Rg.Plugins.Popup.Services;
using System.Threading.Tasks;
using Wayfinder.Models;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    public partial class PatientTrackingPage : Xamarin.Forms.ContentPage
    {
        public static PatientStatusResponse PatientStatus { get; set; } = null;

        public static string PatientNumber { get; set; } = string.Empty;

        public PatientTrackingPage()
        {
            InitializeComponent();
        }

        public async void SubmitButtonClicked(System.Object sender, System.EventArgs e)
        {
            try
            {
                indicator.IsEnabled = true;
                indicator.IsRunning = true;
                indicator.IsVisible = true;
                // Starts true and is cleared only when a response with a non-empty Location
                // arrives, so null responses and exceptions fall through to the popup branches
                // below.
                bool requestError = true;
                // The null-conditional chain yields null if the entry or its text is null, and
                // whitespace-only input trims to an empty string; both fail the length check. For
                // example, "  " becomes "" and shows the alert.
                PatientNumber = PatientNumberInput?.Text?.Trim();
                if (PatientNumber?.Length > 0)
                {
                    try
                    {
                        // Cleared first, so a failed lookup does not hand back another patient's
                        // status.
                        PatientStatus = null;
                        PatientStatus = await GetPatientStatus();
                        if (string.IsNullOrEmpty(PatientStatus?.Location) == false)
                        {
                            requestError = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("***EXCEPTION: " + ex);
                    }

                    if (requestError == false)
                    {
                        // The service reports an unknown ID through the Location text, so a
                        // successful response can still mean the input was invalid.
                        if (PatientStatus.Location == "Invalid Patient ID")
                        {
                            // A popup is pushed only when the popup stack is empty, so repeated
                            // taps do not stack duplicate popups.
                            if (PopupNavigation.Instance.PopupStack.Count <= 0)
                                await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp, true);
                        }

                        else
                        {
                            await Navigation.PushAsync(new PatientTrackingResultPage());
                        }

                    }
                    else if (PatientStatus != null && (PatientStatus.Location == "Invalid Patient ID" || PatientStatus.Location == null))
                    {
                        // A response whose Location is null is treated as an unknown ID. An
                        // empty-string Location is not null, so it falls to the else branch and
                        // shows the connection popup.
                        if (PopupNavigation.Instance.PopupStack.Count <= 0)
                            await PopupNavigation.Instance.PushAsync(App.InvalidIdPopUp, true);
                    }
                    else
                    {
                        // Covers a null response, which is what remains when the request threw,
                        // because PatientStatus was cleared before the call.
                        if (PopupNavigation.Instance.PopupStack.Count <= 0)
                            await PopupNavigation.Instance.PushAsync(App.InternetPopUp, true);
                    }
                }
                else
                {
                    await DisplayAlert("Patient ID Retrieval Error", "You must enter a least one number", "OK");
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
                await DisplayAlert("Patient ID Retrieval Error", "There was an issue looking up the paitent id that you provided. Please re-enter the number and try again.", "OK");
            }
            finally
            {
                indicator.IsEnabled = false;
                indicator.IsRunning = false;
                indicator.IsVisible = false;
            }
        }

        public static async Task<PatientStatusResponse> GetPatientStatus()
        {
            try
            {
                // The query uses the static PatientNumber, so it must be set before this is
                // called; the URL passes through ApiUrl before the JSON GET.
                return await HttpClientService.Get<PatientStatusResponse>(HttpClientService.ApiUrl($"https://mobile.hospital.example/Wayfinder/PatientTracking?patientTrackingId={PatientNumber}"), "application/json");
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            // On failure, returns whatever PatientStatus holds at that moment; because the submit
            // handler nulls it first, this returns null on that path.
            return PatientStatus;
        }
    }
}
