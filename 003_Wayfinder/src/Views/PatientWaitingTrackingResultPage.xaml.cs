/*
 * Shows the status of a tracked patient and polls for changes, raising a local notification when
 * the status text differs. The constructor stores the newest instance in a static field, so the
 * static timer handler and UpdatePatientStatusUi write to the latest page built. The status and
 * patient number are statics on PatientWaitingTrackingPage. Each tick fetches a fresh status,
 * compares it, stores it back and refreshes the labels. Polling depends on the static opt-in flag,
 * which the push button toggles, and on a status already being stored.
 */
using System;
using System.Timers;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Services;
using Wayfinder.Interfaces;
using Wayfinder.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Color = Xamarin.Forms.Color;
using Xamarin.Essentials;

namespace Wayfinder.Views {
   [Preserve(AllMembers = true)]
   [XamlCompilation(XamlCompilationOptions.Compile)]

   public partial class PatientWaitingTrackingResultPage : ContentPage {
      /// <summary>
      /// One timer is shared by every instance of the page, so starting it again reuses the same
      /// schedule rather than adding a second timer.
      /// </summary>
      private static Timer patientStatusUpdateTimer { get; set; } = new Timer();
      public static bool PushNotificationOptIn = true;
      /// <summary>
      /// Each new page overwrites this, so UI updates from the timer go to the most recently
      /// created one.
      /// </summary>
      private static PatientWaitingTrackingResultPage _patientWaitingTrackingResultPage = null;
      public PatientWaitingTrackingResultPage() {
         InitializeComponent();
         _patientWaitingTrackingResultPage = this;
         Appearing += PatientWaitingTrackingResultPage_Appearing;
      }

      private void PatientWaitingTrackingResultPage_Appearing(object sender, EventArgs e) {
         UpdatePatientStatusUi();
      }

      private static void UpdatePatientStatusUi() {
         // Timer ticks run on a worker thread, so label and colour writes are marshalled to the
         // main thread here.
         MainThread.BeginInvokeOnMainThread(() => {
            try {
               if (_patientWaitingTrackingResultPage != null) {
                  _patientWaitingTrackingResultPage.LocationLabel.Text = PatientWaitingTrackingPage.PatientStatus?.Status;
                  _patientWaitingTrackingResultPage.DateTimeLabel.Text = PatientWaitingTrackingPage.PatientStatus?.CreatedDate.ToString();
                  _patientWaitingTrackingResultPage.PatientNumber.Text = PatientWaitingTrackingPage.PatientNumber;
                  // With no stored status the labels get null text, then reading Color throws; the
                  // catch logs it and the box colour stays as it was.
                  _patientWaitingTrackingResultPage.StatusBox.BackgroundColor = Color.FromHex(PatientWaitingTrackingPage.PatientStatus.Color);
               }
            } catch (Exception e) {
               Console.WriteLine("***EXCEPTION: " + e);
            }
         });
      }

      public static void StartPatientStatusCheckTimer() {
         // The handler is removed before it is added, so a second call, as from a recreated
         // activity, still fetches and notifies once per tick.
         patientStatusUpdateTimer.Elapsed -= PatientStatusUpdateTimerElapsed;
         patientStatusUpdateTimer.Elapsed += PatientStatusUpdateTimerElapsed;
         // The interval is in milliseconds, so the status is fetched every 3 seconds.
         patientStatusUpdateTimer.Interval = 3000;
         patientStatusUpdateTimer.Start();
      }

      /// <summary>
      /// Elapsed needs a void-returning handler, so this wrapper awaits the Task version.
      /// </summary>
      private static async void PatientStatusUpdateTimerElapsed(object sender, ElapsedEventArgs e) => await PatientStatusUpdateTimer_Elapsed(sender, e);

      private static async Task PatientStatusUpdateTimer_Elapsed(object sender, ElapsedEventArgs e) {
         try {
            // With opt-in off or nothing stored yet, a tick does nothing at all: no fetch, no
            // store and no UI update.
            if (PushNotificationOptIn && PatientWaitingTrackingPage.PatientStatus != null) {
               var status = await PatientWaitingTrackingPage.GetPatientStatus();
               // The flag is read again after the await, since the button may switch notifications
               // off while the fetch is in flight; the status is then still stored, just without
               // an alert.
               if (PushNotificationOptIn) {
                  // A null fetch result counts as a change, and is stored like any other.
                  if (status?.Status != PatientWaitingTrackingPage.PatientStatus?.Status) {
                     var notificationService = DependencyService.Get<ILocalNotificationService>();
                     notificationService.CreateLocalNotification("Waiting Room Alert",
                        "The patient status you are monitoring has changed. Current status is: " + status?.Status);
                  }
               }

               // Storing a null result here makes the next tick fail the stored-status check
               // above, so fetching stops.
               PatientWaitingTrackingPage.PatientStatus = status;
               UpdatePatientStatusUi();
            }
         } catch (Exception ex) {
            Console.WriteLine("***EXCEPTION: " + ex);
         }
      }

      /// <summary>
      /// Flips the static flag read by the timer handler and recolours the button to match the new
      /// state.
      /// </summary>
      public void PushButtonClicked(object sender, EventArgs e) {
         try {
            if (PushNotificationOptIn) {
               PushNotificationOptIn = false;
               PushNotificationsButton.Text = "Push Notifications: Off";
               PushNotificationsButton.BackgroundColor = Color.Red;
               PushNotificationsButton.BorderColor = Color.Red;
            } else {
               PushNotificationOptIn = true;
               PushNotificationsButton.Text = "Push Notifications: On";
               PushNotificationsButton.BackgroundColor = Color.Green;
               PushNotificationsButton.BorderColor = Color.Green;
            }
         } catch (Exception exception) {
            Console.WriteLine("***EXCEPTION: " + exception);
         }
      }

      public async void DisplayAlert() {
         try {
            // The shared popup is pushed only when no popup is open, so repeated calls don't stack
            // copies.
            if (PopupNavigation.Instance.PopupStack.Count == 0) {
               await PopupNavigation.Instance.PushAsync(App.InternetPopUp);
            }
         } catch (Exception exception) {
            Console.WriteLine("***EXCEPTION: " + exception);
         }
      }

      private async void BackButton_Clicked(object sender, EventArgs e) {
         try {
            // Leaving the page does not stop the static timer.
            await Navigation.PopAsync();
         } catch (Exception exception) {
            Console.WriteLine("***EXCEPTION: " + exception);
         }
      }
   }
}
