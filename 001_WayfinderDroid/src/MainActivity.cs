/*
 * Starts the app: OnCreate sets up error reporting, the shared context, platform libraries and the
 * shared HTTP clients, then loads the Forms app and its notification channel. After that, each
 * patient-status timer and the navigation service start inside their own try/catch, so one failure
 * does not stop the next. As the motion SDK listener, it moves the blue dot only on a
 * walking-forward prediction. Notification extras in the launching intent, or in a later intent
 * delivered through OnNewIntent, become local notifications.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using static Android.Provider.Settings;
using Wayfinder.CustomRenderer.HybridWebView;
using Android.Webkit;
using Rg.Plugins.Popup.Services;
using System;
using Wayfinder.Droid.Services;
using Wayfinder.Views.PopUps;
using Application = Xamarin.Forms.Application;
using Xamarin.Essentials;
using Wayfinder.Services;
using Wayfinder.Views;
using Wayfinder.Helpers;
using Rollbar;
using Environment = Android.OS.Environment;
using Wayfinder.Interfaces;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;

namespace Wayfinder.Droid
{
    /// <summary>
    /// SingleTop sends a repeated launch to OnNewIntent instead of a new instance, and the listed
    /// configuration changes do not recreate the activity.
    /// </summary>
    [Activity(Label = "DRAVEREX Medicine", Icon = "@mipmap/icon", Theme = "@style/splashscreen", MainLauncher = true, ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation,  LaunchMode = LaunchMode.SingleTop)]

    public class MainActivity : global::Xamarin.Forms.Platform.Android.FormsAppCompatActivity, Com.Fenvano.Motiondnaapi.IMotionDnaSDKListener
    {
        const int MY_PERMISSIONS_REQUEST_COARSE_LOCATION = 1;
        /// <summary>
        /// Each OnCreate overwrites this with the newest instance.
        /// </summary>
        public static Activity Activity { get; set; }
        static bool IsUnhandledExceptionRaiserAdded { get; set; }
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                // Error reporting is set up first so that failures in the rest of OnCreate can be
                // reported.
                RollbarHelper.ConfigureRollbarSingleton("YOUR_ROLLBAR_ACCESS_TOKEN", true);
                RollbarHelper.RegisterForGlobalExceptionHandling();
                // This must be set before the beacon provider below reads its application context.
                MyAppContext.AppContext = this;
                Activity = this;
                TabLayoutResource = Resource.Layout.Tabbar;
                ToolbarResource = Resource.Layout.Toolbar;

                // Register for reading changes.
                Accelerometer.ReadingChanged += AccelerometerService.Accelerometer_ReadingChanged;

                // The blocking logger waits up to 10 s so the report can be sent before the
                // process ends. The event is static, so the handler is added once per process.
                if (!IsUnhandledExceptionRaiserAdded)
                {
                    IsUnhandledExceptionRaiserAdded = true;
                    AndroidEnvironment.UnhandledExceptionRaiser += delegate (object sender, RaiseThrowableEventArgs args)
                    {
                        var exception = new ApplicationException("AndroidEnvironment_UnhandledExceptionRaiser", args.Exception);
                        RollbarLocator.RollbarInstance.AsBlockingLogger(TimeSpan.FromSeconds(10)).Critical(exception);
                    };
                }

                // Replaces the splash theme named on the activity attribute before any view is
                // made.
                SetTheme(Resource.Style.AppTheme);
                base.OnCreate(savedInstanceState);

                // These libraries are initialized before LoadApplication creates the Forms app
                // that uses them.
                Rg.Plugins.Popup.Popup.Init(this);
                Xamarin.Essentials.Platform.Init(this, savedInstanceState);
                Forms.Init(this, savedInstanceState);
                UniversalBeacon.Library.AndroidBluetoothPacketProvider.SetContextAsync(MyAppContext.AppContext.ApplicationContext);

                // The shared service's client is null only on the first OnCreate in a process.
                // SetupClient therefore runs once, and its configured instances are copied into
                // the shared service for code outside this project.
                if (Wayfinder.Services.HttpClientService.HttpClient == null)
                {
                    HttpClientService.SetupClient(4, new TimeSpan(0, 0, 0, 30));
                    Wayfinder.Services.HttpClientService.HttpClientHandler = HttpClientService.HttpClientHandler;
                    Wayfinder.Services.HttpClientService.HttpClientHandlerEpic = HttpClientService.HttpClientHandlerEpic;
                    Wayfinder.Services.HttpClientService.HttpClientHandlerKontakt = HttpClientService.HttpClientHandlerKontakt;
                    Wayfinder.Services.HttpClientService.HttpClient = HttpClientService.HttpClient;
                    Wayfinder.Services.HttpClientService.HttpClientEpic = HttpClientService.HttpClientEpic;
                    Wayfinder.Services.HttpClientService.HttpClientKontakt = HttpClientService.HttpClientKontakt;
                }
                LoadApplication(new App());
                // This handles extras in the intent that launched the activity; later intents
                // arrive through OnNewIntent.
                CreateNotificationFromIntent(Intent);

                Xamarin.Forms.Application.Current.On<Xamarin.Forms.PlatformConfiguration.Android>().UseWindowSoftInputModeAdjust(Xamarin.Forms.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust.Pan);
                CreateNotificationChannel();
            }
            catch (Exception ex)
            {
                // A failure skips the rest of this block, but the timers and navigation below
                // still start.
                RollbarHelper.WriteException(ex);
            }

            #region PatientTracking
            try
            {
                PatientTrackingResultPage.StartPatientStatusCheckTimer();
            }
            catch (Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
            try
            {
                EdPatientTrackingResultPage.StartPatientStatusCheckTimer();
            }
            catch (Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
            try
            {
                PatientWaitingTrackingResultPage.StartPatientStatusCheckTimer();
            }
            catch (Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
            #endregion

            #region MotionDna

            try
            {
                //Fenvano - Don't die if the service is not able to initialize
                DependencyService.Get<INavigateService>().StartNavigation();
            }
            catch (Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
            #endregion
        }

        /// <summary>
        /// The export lets Java code call this method by name with the clicked view.
        /// </summary>
        [Java.Interop.Export("MapButtonClick")]
        public async void MapButtonClick(Android.Views.View v)
        {
            MapSearchBox searchBox = App.MapSearchBox;

                // With no popup open, the search box is pushed directly. Otherwise every popup is
                // closed first, so the search box is alone on the stack.
                if (PopupNavigation.Instance.PopupStack.Count == 0)
                {
                    try
                    {
                        await PopupNavigation.Instance.PushAsync(searchBox);
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine("***EXCEPTION: " + ex);
                    }
                }
                else
                {
                    await PopupNavigation.Instance.PopAllAsync();
                    await PopupNavigation.Instance.PushAsync(searchBox);
                }
        }

        /// <summary>
        /// Returns the shared context set in OnCreate, which may be a newer activity than this one.
        /// </summary>
        public Context AppContext
        {
            get
            {
                return MyAppContext.AppContext;
            }
        }

        protected override void OnResume()
        {
            base.OnResume();

        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Passes the result to Xamarin.Essentials first so its pending permission requests can
            // complete.
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        #region MotionDna
        public void ReceiveMotionDna(Com.Fenvano.Motiondnaapi.MotionDna motionDna)
        {
            try
            {
                // A missing "motion" classifier or prediction throws and is logged below. Every
                // label other than walkingForward, or any label while movement is paused, leaves
                // the dot where it is.
                if (motionDna.Classifiers["motion"].Prediction.Label == "walkingForward" && !BeaconService.IsMovementPaused)
                {
                    BeaconService.MoveBlueDot();
                }
            }
            catch(Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
        }

        /// <summary>
        /// Status reports from the SDK are ignored.
        /// </summary>
        public void ReportStatus(Com.Fenvano.Motiondnaapi.MotionDnaSDK.Status p0, string p1)
        {
        }
        #endregion

        private void CreateNotificationChannel()
        {
            try
            {
                // Notification channels exist only from Android 8.0 (API 26), so older versions
                // skip this.
                if (Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    return;
                }

                // Create the notification channel
                var channel = new NotificationChannel(MyAppContext.NotificationChannelId, MyAppContext.NotificationChannelName, NotificationImportance.Default);
                channel.Description = MyAppContext.NotificationChannelDescription;

                // Register the notification channel
                var notificationManager = (NotificationManager)GetSystemService(NotificationService);
                // Registering the same id again on a later OnCreate does not create a second
                // channel.
                notificationManager.CreateNotificationChannel(channel);
            }
            catch (Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
        }

        /// <summary>
        /// With SingleTop, a notification tap on a running activity arrives here instead of in
        /// OnCreate.
        /// </summary>
        protected override void OnNewIntent(Intent intent)
        {
            try
            {
                CreateNotificationFromIntent(intent);
            }
            catch(Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
        }

        private void CreateNotificationFromIntent(Intent intent)
        {
            try
            {
                // A null intent or one without extras produces no notification. Missing keys give
                // null title or message, which are passed on unchanged.
                if (intent?.Extras != null)
                {
                    var title = intent.Extras.GetString(LocalNotificationService.TitleKey);
                    var message = intent.Extras.GetString(LocalNotificationService.MessageKey);

                    Xamarin.Forms.DependencyService.Get<ILocalNotificationService>().CreateLocalNotification(title, message);
                }
            }
            catch (Exception ex)
            {
                RollbarHelper.WriteException(ex, null);
            }
        }
    }
}
