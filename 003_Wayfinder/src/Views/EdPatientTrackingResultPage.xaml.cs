/*
 * Shows the stored emergency department patient status and keeps it current by polling on a shared
 * timer. The constructor records the newest page instance in a static field, and
 * UpdatePatientStatusUi writes EdPatientTrackingPage's static PatientNumber and PatientStatus into
 * that instance on the main thread. After StartPatientStatusCheckTimer runs, each three-second
 * tick fetches the status again, raises a local notification when the status text differs from the
 * stored one, replaces the stored status and refreshes the labels. The static
 * PushNotificationOptIn flag controls both the notification and the polling itself.
 */
using System;
using System.Threading.Tasks;
using System.Timers;
using Wayfinder.Models;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Wayfinder.Views
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EdPatientTrackingResultPage
    {
        /// <summary>
        /// There is one timer for the whole app, so every page instance and every start call share
        /// the same schedule and handler.
        /// </summary>
        private static Timer patientStatusUpdateTimer { get; set; } = new Timer();
        public static bool PushNotificationOptIn = true;
        /// <summary>
        /// Holds the most recently constructed page. UpdatePatientStatusUi is static and writes
        /// only to this instance, so an older page stops getting updates once a new one is created.
        /// </summary>
        static EdPatientTrackingResultPage edPatientTrackingResultPage = null;
        public EdPatientTrackingResultPage()
        {
            InitializeComponent();
            edPatientTrackingResultPage = this;
            Appearing += EdPatientTrackingResultPage_Appearing;
        }

        async void EdPatientTrackingResultPage_Appearing(object sender, EventArgs e)
        {
            UpdatePatientStatusUi();
        }

        static void UpdatePatientStatusUi()
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so all label and colour
            // changes are moved onto the UI thread here.
            MainThread.BeginInvokeOnMainThread(() => {
                try
                {
                    if (edPatientTrackingResultPage != null)
                    {
                        edPatientTrackingResultPage.FacilityLabel.Text = EdPatientTrackingPage.PatientStatus?.Department;
                        edPatientTrackingResultPage.LocationLabel.Text = EdPatientTrackingPage.PatientStatus?.Status;
                        edPatientTrackingResultPage.DateTimeLabel.Text = EdPatientTrackingPage.PatientStatus?.CreatedDate.ToString();
                        edPatientTrackingResultPage.PatientNumber.Text = EdPatientTrackingPage.PatientNumber;
                        // The colour is set last, so if the stored status or its colour value
                        // cannot be used, the labels above are already filled in and the exception
                        // is only logged.
                        edPatientTrackingResultPage.StatusBox.BackgroundColor = Color.FromHex(EdPatientTrackingPage.PatientStatus.Color);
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
            // The handler is removed before it is added, so a second call, as from a recreated
            // activity, still polls once per tick.
            patientStatusUpdateTimer.Elapsed -= PatientStatusUpdateTimerElapsed;
            patientStatusUpdateTimer.Elapsed += PatientStatusUpdateTimerElapsed;
            // The interval is in milliseconds, so 3000 gives a poll every three seconds. Start
            // keeps it repeating because AutoReset is left at its default of true.
            patientStatusUpdateTimer.Interval = 3000;
            patientStatusUpdateTimer.Start();
        }

        /// <summary>
        /// Elapsed needs a void-returning handler, so this wrapper awaits the Task version, which
        /// catches its own exceptions instead of letting them escape the async void.
        /// </summary>
        static async void PatientStatusUpdateTimerElapsed(object sender, ElapsedEventArgs e) => await PatientStatusUpdateTimer_Elapsed(sender, e);

        static async Task PatientStatusUpdateTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Polling is skipped when notifications are off and also before any lookup has
                // stored a status, so turning notifications off stops the labels from refreshing
                // as well.
                if (PushNotificationOptIn && EdPatientTrackingPage.PatientStatus != null)
                {
                    var currentPatientStatus = await EdPatientTrackingPage.GetPatientStatus();

                    // Checked again after the await because the user may switch notifications off
                    // while the request is still running.
                    if (PushNotificationOptIn)
                    {
                        // A failed request returns the stored status unchanged, so the two compare
                        // equal and no alert is raised; a real change raises one alert on the tick
                        // that first sees it.
                        if (currentPatientStatus?.Status != EdPatientTrackingPage.PatientStatus?.Status)
                            DependencyService.Get<Wayfinder.Interfaces.ILocalNotificationService>()
                                .CreateLocalNotification("ER Status Alert",
                                    "The ER patient status has changed. Current status is: " + currentPatientStatus?.Status);
                    }

                    // Stored even if notifications were switched off during the request, so the
                    // next comparison starts from the latest value.
                    EdPatientTrackingPage.PatientStatus = currentPatientStatus;
                    UpdatePatientStatusUi();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        public void PushButtonClicked(Object sender, EventArgs e)
        {
            try
            {
                // The flag is static, so the choice carries over to new page instances and is read
                // by the timer on its next tick.
                if (PushNotificationOptIn)
                {
                    PushNotificationOptIn = false;
                    PushNotificationsButton.Text = "Push Notifications: Off";
                    PushNotificationsButton.BackgroundColor = Color.Red;
                    PushNotificationsButton.BorderColor = Color.Red;
                }
                else
                {
                    PushNotificationOptIn = true;
                    PushNotificationsButton.Text = "Push Notifications: On";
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
                // Shows the connection popup only when no other popup is already open.
                if (Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0)
                    await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PushAsync(App.InternetPopUp);
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }

        private async void BackButton_Clicked(Object sender, EventArgs e)
        {
            try
            {
                // Returns to the lookup page that pushed this result.
                await Navigation.PopAsync();
            }
            catch (Exception ex)
            {
                Console.WriteLine("***EXCEPTION: " + ex);
            }
        }
    }
}
