/*
 * Entry activity that starts push registration and install tracking in OnCreate. On each resume it
 * either launches the app or, the first time, starts application initialization on a background
 * thread. When the application controller reports that start is complete, the app is marked fully
 * initialized, bank and location requests are fired, and LaunchApplication opens either the
 * first-run snippet screen or the main screen, finishing this activity on the UI thread. Analytics
 * sessions are opened in OnStart and closed in OnStop.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Support.V7.App;
using EvdeRen.Droid.Gsm;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using EvdeRen.Logic.License;

namespace EvdeRen.Droid
{
    [Activity(Name = "com.torrovan.evderen.material.LauncherActivity",
              MainLauncher = true, 
              Icon = "@drawable/ic_launcher",
              Theme = "@style/Custom.LauncherBackground",
              ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.KeyboardHidden,
              Exported = true,
              ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    [IntentFilter(new[] { "android.intent.action.VIEW" },
        DataScheme = "amp-amplitude-app-key-placeholder",
        Categories = new[] { "android.intent.category.DEFAULT", "android.intent.category.BROWSABLE" })]
    public class LauncherActivity : AppCompatActivity
    {
        private const string Tag = "LauncherActivity";

        private const int PlayServicesRequestCode = 9000;

        // Set by the first OnResume that starts initialization, so later resumes of this instance
        // do not start a second init thread while the first is still running.
        private bool initStarted;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.LauncherLayout);
            // The registration service starts only when Play services report success; otherwise
            // CheckPlayServices shows a dialog or closes the activity.
            RegisterApplicationInGsm();

            Com.Appsflyer.AppsFlyerLib.SetAppsFlyerKey(CKApp.AppsFlyerKey);
            Com.Appsflyer.AppsFlyerLib.SendTracking(this.ApplicationContext);

            // Setting the status bar color is only available from Lollipop; the LayoutStable flag
            // keeps the layout from shifting as system bars show or hide.
            if (Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Window.SetStatusBarColor(Color.Transparent);
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)SystemUiFlags.LayoutStable;
            }
        }

        private void RegisterApplicationInGsm()
        {
            if (!CheckPlayServices())
                return;

            Intent intent = new Intent(this, typeof(GcmRegistrationService));
            this.StartService(intent);
        }

        private bool CheckPlayServices()
        {
            var googleAvailability = Android.Gms.Common.GoogleApiAvailability.Instance;
            int resultCode = googleAvailability.IsGooglePlayServicesAvailable(this);
            if (resultCode == Android.Gms.Common.ConnectionResult.Success)
                return true;

            // If the user can fix the error, a resolution dialog is shown with
            // PlayServicesRequestCode; otherwise the device is logged as unsupported and the
            // activity finishes. In both cases registration is skipped.
            if (googleAvailability.IsUserResolvableError(resultCode))
            {
                googleAvailability.GetErrorDialog(this,
                    resultCode,
                    PlayServicesRequestCode).Show();
            }
            else
            {
                Trace.Print(Tag, "This device is not supported");
                Finish();
            }
            return false;
        }

        protected override void OnStart()
        {
            base.OnStart();
            Flurry.Analytics.FlurryAgent.OnStartSession(this);
        }

        protected override void OnStop()
        {
            base.OnStop();
            Flurry.Analytics.FlurryAgent.OnEndSession(this);
        }

        #region Application Initialization

        protected override void OnResume()
        {
            base.OnResume();
            Android.Util.Log.Info(Tag, string.Format("::OnResume, CKApp.App.FullyInitialized = {0}", CKApp.App.FullyInitialized));
            if (!CKApp.App.FullyInitialized)
            {
                if (!initStarted)
                {
                    initStarted = true;
                    // AppStart runs off the UI thread, so its completion handler and
                    // LaunchApplication can run on this worker thread.
                    new Thread(() => InitApplication()).Start();
                }
                StartAnimation();
            }
            else
            {
                LaunchApplication();
            }
        }

        public void InitApplication()
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().StartTimedEvent(AnalyticEventEnum.FirstStartingTime);
            // The handler is attached before AppStart is called, so a completion raised during
            // that call is not missed.
            IoCContainer.Container.Resolve<IApplicationController>().AppStartCompleted += OnAppStartCompleted;
            IoCContainer.Container.Resolve<IApplicationController>().AppStart();
        }

        void OnAppStartCompleted()
        {
            IoCContainer.Container.Resolve<IAnalyticsService>().EndTimedEvent(AnalyticEventEnum.FirstStartingTime);
            // Once this flag is set, any later OnResume goes straight to LaunchApplication.
            CKApp.App.FullyInitialized = true;

            IoCContainer.Container.Resolve<EvdeRen.Logic.Sms.IBankService>().GetBanksFromServer();
            IoCContainer.Container.Resolve<ILocationService>().GetCurrentLocationAsync(null);

            LaunchApplication();
        }

        /// <summary>
        /// Launches the main activity.
        /// </summary>
        public void LaunchApplication()
        {
            IoCContainer.Container.Resolve<IAndroidUtils>().SendBroadcastToUpdateWidget(this);

            // On the first-ever launch, the start time is recorded and the snippet screen is shown
            // instead of the main screen; NotFirstTimeAppStart itself is not changed here.
            if (!IoCContainer.Container.Resolve<ISettingsService>().NotFirstTimeAppStart)
            {
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.UserFirstLaunch);
                IoCContainer.Container.Resolve<ISettingsService>().FirstTimeAppStartDateTime = DateTime.Now;

                // Activity changes are posted to the UI thread because this method may run on the
                // initialization thread.
                RunOnUiThread(() =>
                    {
                        SnippetActivity.Start(this);
                        Finish();
                    });
                return;
            }

            if (IoCContainer.Container.Resolve<ILicenseManager>().HasLicense)
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.UserStart);
            else
                IoCContainer.Container.Resolve<IAnalyticsService>().LogEvent(AnalyticEventEnum.UserUpgradeToProStart);

            CKApp.App.ApplicationResume.ForceNextOnResumeIsApplicationResume();

            RunOnUiThread(() =>
                {
                    Intent intent = new Intent(this, typeof(MainScreenActivity));
                    // If a main screen is already in the task, ClearTop closes everything above it
                    // instead of stacking another copy on top.
                    intent.SetFlags(ActivityFlags.ClearTop);
                    this.StartActivity(intent);
                    Finish();
                });
        }

        #endregion

        protected override void OnDestroy()
        {
            StopAnimation();
            base.OnDestroy();
        }

        private void StartAnimation()
        {
        }

        private void StopAnimation()
        {
        }
    }

}
