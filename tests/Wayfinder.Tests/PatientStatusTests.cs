/*
 * Drives the app's three patient-lookup sections (ER, waiting room and surgery) through the shared
 * AppFixture and checks what they show and what they log. Each test first edits the data with
 * SetStatus, then goes home, opens a section from the flyout and searches with Lookup. It then
 * waits for the result page, the popup or a log line. Notification checks take the log length as a
 * mark before the change, so only lines written after it can match. Tests in this class share one
 * running app, so each one begins from home.
 */
using System;
using System.Linq;
using System.Text.Json.Nodes;
using System.Threading;
using AndroidHost;
using Xunit;

namespace Wayfinder.Tests
{
    /// <summary>
    /// Putting the class in the xUnit "app" collection gives it the same AppFixture instance as the
    /// other classes there and keeps these tests from running in parallel with them.
    /// </summary>
    [Collection("app")]
    public class PatientStatusTests
    {
        readonly AppFixture app;

        public PatientStatusTests(AppFixture app) => this.app = app;

        /// <summary>
        /// Always starts from home, so a lookup does not depend on the page an earlier test left
        /// open; lastName is typed only when given, because the surgery lookup takes a number
        /// alone.
        /// </summary>
        void Lookup(string flyoutItem, string number, string lastName = null)
        {
            app.GoHome();
            app.Do("tap " + flyoutItem);
            // The section keeps its last result page; back returns to the lookup.
            AppFixture.WaitFor(() => app.Phone.Run("screen"), screen => screen.Contains("entry PatientNumberInput") || app.Phone.Run("back") == null, 10, "the lookup page");
            app.Do("type PatientNumberInput " + number);
            if (lastName != null)
                app.Do("type LastNameInput " + lastName);
            app.Do("tap SearchButton");
        }

        /// <summary>
        /// Writes into the Status object of the first patient in the named list, e.g.
        /// SetStatus("SurgeryPatients", "Location", "Pre-Op") sets
        /// data["SurgeryPatients"][0]["Status"]["Location"].
        /// </summary>
        void SetStatus(string list, string field, string value) =>
            app.EditData(data => data[list][0]["Status"][field] = value);

        [Fact]
        public void ErStatus_ShowsThePatientAndNotifiesWhenTheStatusChanges()
        {
            SetStatus("ErPatients", "Status", "In Triage");
            Lookup("ER Status Tracking", "1234", "Smith");

            var screen = app.WaitForScreen("page: ER Status");
            Assert.Contains("label: 1234", screen);
            Assert.Contains("label: In Triage", screen);
            Assert.Contains("label: Emergency Department", screen);
            // The frame colour is read inside Phone.OnMain because it comes straight from the
            // Forms page object rather than from the screen dump.
            Assert.Equal(Xamarin.Forms.Color.FromHex("#F4A613"), Phone.OnMain(() => ((Xamarin.Forms.Frame)Xamarin.Forms.Shell.Current.CurrentPage.FindByName("StatusBox")).BackgroundColor));

            // Only log lines written after this mark count, so a notification logged by an earlier
            // test cannot satisfy the wait.
            var mark = Phone.Log.Length;
            SetStatus("ErPatients", "Status", "With Doctor");
            app.WaitForLog(mark, "NOTIFICATION ER Status Alert: The ER patient status has changed. Current status is: With Doctor");
            app.WaitForScreen("label: With Doctor");

            app.Do("tap Back");
            Assert.Contains("(EdPatientTrackingPage)", app.WaitForScreen("entry PatientNumberInput"));
        }

        [Fact]
        public void WaitingRoomStatus_ShowsThePatientAndNotifiesWhenTheStatusChanges()
        {
            SetStatus("WaitingPatients", "Status", "Waiting");
            Lookup("Waiting Room Status", "5678", "jones");

            var screen = app.WaitForScreen("page: Waiting Room Status (PatientWaitingTrackingResultPage)");
            Assert.Contains("label: 5678", screen);
            Assert.Contains("label: Waiting", screen);

            var mark = Phone.Log.Length;
            SetStatus("WaitingPatients", "Status", "In Recovery");
            app.WaitForLog(mark, "NOTIFICATION Waiting Room Alert: The patient status you are monitoring has changed. Current status is: In Recovery");

            app.Do("tap Back");
            Assert.Contains("page: PatientWaitingTrackingPage", app.WaitForScreen("entry PatientNumberInput"));
        }

        [Fact]
        public void SurgeryStatus_ShowsThePatientAndNotifiesWhenTheLocationChanges()
        {
            SetStatus("SurgeryPatients", "Location", "Pre-Op");
            Lookup("Surgery Status", "24680");

            var screen = app.WaitForScreen("label: Pre-Op");
            Assert.Contains("label: 24680", screen);
            Assert.Contains("label: Northgate General Hospital", screen);

            var mark = Phone.Log.Length;
            SetStatus("SurgeryPatients", "Location", "In Surgery");
            app.WaitForLog(mark, "NOTIFICATION Surgery Status Alert: The patient's surgery status has changed. Current status is: In Surgery");

            app.Do("tap Back");
            Assert.Contains("(PatientTrackingPage)", app.WaitForScreen("entry PatientNumberInput"));
        }

        [Fact]
        public void BadInput_ShowsTheInvalidIdOrInternetPopup()
        {
            // Too short a number: the lookup is not made.
            Lookup("ER Status Tracking", "12", "Smith");
            app.WaitForScreen("popup: InvalidIdPopUpPage");

            // A patient the server does not know.
            Lookup("Waiting Room Status", "9999", "Nobody");
            app.WaitForScreen("popup: InvalidIdPopUpPage");

            // No answer from the server for a patient looked up after another one was found: the
            // Internet popup, not the patient found before.
            foreach (var (flyoutItem, found, number, lastName) in new[] { ("ER Status Tracking", "1234", "4321", "Smith"), ("Waiting Room Status", "5678", "8765", "Jones"), ("Surgery Status", "24680", "13579", null) })
            {
                // Finding a known patient first means a result exists, so the check shows the
                // Internet popup replaces it and the earlier result is not shown again.
                Lookup(flyoutItem, found, lastName);
                app.WaitForScreen("label: " + found);
                var apiUrl = Environment.GetEnvironmentVariable("WAYFINDER_API_URL");
                try
                {
                    // Points the API setting at a local port where the lookup gets no answer.
                    Environment.SetEnvironmentVariable("WAYFINDER_API_URL", "http://127.0.0.1:1");
                    Lookup(flyoutItem, number, lastName);
                    app.WaitForScreen("popup: InternetPopUpPage");
                }
                finally
                {
                    // Restored in finally, so a failed wait cannot leave later lookups pointed at
                    // the dead address; when apiUrl was null, setting null removes the variable
                    // again.
                    Environment.SetEnvironmentVariable("WAYFINDER_API_URL", apiUrl);
                }
            }

            // Surgery needs a number; "Invalid Patient ID" is the server's answer for an unknown one.
            var mark = Phone.Log.Length;
            // An empty surgery number ends in an alert in the log and not in a popup.
            Lookup("Surgery Status", "");
            app.WaitForLog(mark, "ALERT Patient ID Retrieval Error: You must enter a least one number");
            Lookup("Surgery Status", "11111");
            app.WaitForScreen("popup: InvalidIdPopUpPage");
        }

        [Fact]
        public void PushToggle_StopsAndRestartsNotifications()
        {
            SetStatus("ErPatients", "Status", "In Triage");
            Lookup("ER Status Tracking", "1234", "Smith");
            app.WaitForScreen("button: Push Notifications: On");

            app.Do("tap PushNotificationsButton");
            Assert.Contains("button: Push Notifications: Off", app.Phone.Run("screen"));
            var mark = Phone.Log.Length;
            SetStatus("ErPatients", "Status", "Discharged");
            // The absence of a notification cannot be polled for, so a fixed pause gives a
            // notification time to appear before the log is checked.
            Thread.Sleep(4000);
            Assert.DoesNotContain("ER Status Alert", Phone.Log.Since(mark));

            app.Do("tap PushNotificationsButton");
            // The mark still predates the change to Discharged, so the notification is expected
            // once pushes are back on.
            app.WaitForLog(mark, "NOTIFICATION ER Status Alert: The ER patient status has changed. Current status is: Discharged");
        }

        [Fact]
        public void TappingANotification_BringsItsTitleAndMessageBackToTheActivity()
        {
            var mark = Phone.Log.Length;
            // Creates the notification directly through the service; the lambda returns 0 only so
            // that OnMain gets a value.
            Phone.OnMain(() => { Xamarin.Forms.DependencyService.Get<Wayfinder.Interfaces.ILocalNotificationService>().CreateLocalNotification("Surgery Status Alert", "Now in recovery"); return 0; });
            app.WaitForLog(mark, "NOTIFICATION Surgery Status Alert: Now in recovery");

            var tapped = Phone.Log.Length;
            // The new mark keeps the line logged when the notification was created from matching;
            // only the line logged after the tap counts.
            app.Do("notification Surgery Status Alert: Now in recovery");

            app.WaitForLog(tapped, "NOTIFICATION Surgery Status Alert: Now in recovery");
        }
    }
}
