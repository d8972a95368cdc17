/*
 * Shows a patient's tracked status and, once its poll timer is started, refreshes it every few
 * seconds. A static reference to the latest page instance lets the static timer callback reach the
 * page's labels. Each tick fetches a fresh status through PatientTrackingPage. It raises a local
 * notification when the location differs and push notifications are opted in, stores the result
 * back on PatientTrackingPage, and redraws the page on the main thread. A static busy flag keeps
 * ticks from overlapping a pending fetch, and a button toggles the opt-in flag that the ticks
 * read.
 */
using System;
using System.Timers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Wayfinder.Interfaces;
using Wayfinder.Services;
using Wayfinder.Models;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Wayfinder.MobileAppService.Models;

 namespace Wayfinder.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [Preserve(AllMembers = true)]
    public partial class PatientTrackingResultPage : ContentPage
    {
        /// <summary>
        /// Shared by every instance. StartPatientStatusCheckTimer keeps one Elapsed handler on it,
        /// however often it is called.
        /// </summary>
        private static System.Timers.Timer patientStatusUpdateTimer { get; set; } = new System.Timers.Timer();
        /// <summary>
        /// Read by every timer tick, so a change made by PushButtonClicked applies from the next
        /// tick on.
        /// </summary>
        public static bool PushNotificationOptIn = true;
        /// <summary>
        /// Set by each constructor, so the most recently created page is the one the timer updates.
        /// </summary>
        private static PatientTrackingResultPage patientTrackingResultPage = null;
        /// <summary>
        /// True while a tick is fetching; later ticks skip their work until it is cleared.
        /// </summary>
        private static bool gettingPatientStatus = false;

        public PatientTrackingResultPage()
        {
            InitializeComponent();

            patientTrackingResultPage = this;

            Appearing += PatientTrackingResultPage_Appearing;
        }

        private async void PatientTrackingResultPage_Appearing(object sender, EventArgs e)
        {
            // Refreshes the labels each time the page comes into view, from whatever status
            // PatientTrackingPage currently holds.
            UpdatePatientStatusUi();
        }

        private static void UpdatePatientStatusUi()
        {
            // Marshalled to the main thread because the timer calls this from a thread-pool
            // thread, and Xamarin.Forms views must be changed on the UI thread.
            MainThread.BeginInvokeOnMainThread(() =>
            {
                try
                {
                    if (patientTrackingResultPage != null)
                    {
                        patientTrackingResultPage.FacilityLabel.Text = PatientTrackingPage.PatientStatus?.Facility;
                        patientTrackingResultPage.LocationLabel.Text = PatientTrackingPage.PatientStatus?.Location;
                        patientTrackingResultPage.DateTimeLabel.Text = PatientTrackingPage.PatientStatus?.DateTime.ToString();
                        patientTrackingResultPage.PatientNumber.Text = PatientTrackingPage.PatientNumber;
                        // Color is read without a null check, so when there is no status the
                        // exception goes to the catch below and is logged, after the labels above
                        // have been set to null.
                        patientTrackingResultPage.StatusBox.BackgroundColor = Color.FromHex(PatientTrackingPage.PatientStatus.Color);
                    }
                }
                catch (Exception ex)
                {
                    Console.WriteLine("***EXCEPTION: " + ex);
                }
            });
        }

        public static void StartPatientStatusCheckTimer()
        {
            // The async void handler makes Elapsed fire-and-forget. A 3000 ms tick can therefore start
            // while a slower request is still pending, which is what the busy flag guards against.
            patientStatusUpdateTimer.Elapsed -= PatientStatusUpdateTimerElapsed;
            patientStatusUpdateTimer.Elapsed += PatientStatusUpdateTimerElapsed;
            patientStatusUpdateTimer.Interval = 3000;
            patientStatusUpdateTimer.Start();
        }

        /// <summary>
        /// Adapts the Task-returning method to the void signature that Elapsed needs; exceptions
        /// are handled inside that method.
        /// </summary>
        private static async void PatientStatusUpdateTimerElapsed(object sender, ElapsedEventArgs e) => await PatientStatusUpdateTimer_Elapsed(sender, e);

        private static async Task PatientStatusUpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                if (!gettingPatientStatus)
                {
                    gettingPatientStatus = true;

                    // With no status loaded, ticks do nothing, so polling has an effect only after
                    // a status has been set.
                    if (PatientTrackingPage.PatientStatus != null)
                    {
                        var patientStatusResponse = await PatientTrackingPage.GetPatientStatus();

                        if (PushNotificationOptIn)
                        {
                            // Compares the fresh Location with the stored one before it is
                            // overwritten; for example, a move from one location to another raises
                            // one notification naming the new location.
                            if (patientStatusResponse?.Location != PatientTrackingPage.PatientStatus?.Location)
                            {
                                DependencyService.Get<ILocalNotificationService>().CreateLocalNotification(
                                    "Surgery Status Alert",
                                    "The patient's surgery status has changed. Current status is: " + patientStatusResponse?.Location
                                );
                            }
                        }

                        // Stored even when null, in which case later ticks stop at the null check
                        // above until a status is set again.
                        PatientTrackingPage.PatientStatus = patientStatusResponse;

                        UpdatePatientStatusUi();
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }

            // Reset outside the try, so a failed fetch does not leave later ticks skipping.
            gettingPatientStatus = false;
        }

        public void PushButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // Flips the shared opt-in flag and restyles the button: red for off, green for on.
                if (PushNotificationOptIn == true)
                {//user toggled off
                    PushNotificationOptIn = false;
                    PushNotificationsButton.Text = "Push Notifications: Off";
                    PushNotificationsButton.TextColor = Color.GhostWhite;
                    PushNotificationsButton.BackgroundColor = Color.Red;
                    PushNotificationsButton.BorderColor = Color.Red;
                }
                else
                {//user toggled on
                    PushNotificationOptIn = true;
                    PushNotificationsButton.Text = "Push Notifications: On";
                    PushNotificationsButton.TextColor = Color.GhostWhite;
                    PushNotificationsButton.BackgroundColor = Color.Green;
                    PushNotificationsButton.BorderColor = Color.Green;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        public async void DisplayAlert()
        {
            try
            {
                // Pushes the internet popup only when no popup is showing, so repeated calls do
                // not stack copies.
                if (PopupNavigation.Instance.PopupStack.Count == 0)
                {
                    await PopupNavigation.Instance.PushAsync(App.InternetPopUp, true);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("***EXCEPTION: " + e);
            }
        }

        private async void BackButton_Clicked(object sender, EventArgs e)
        {
            try
            {
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }
    }
}
