/*
 * The base of every screen. OnCreate resolves the application, budget and background-detector
 * services and subscribes to budget updates until OnDestroy. Each resume reports to the background
 * detector, subscribes to passcode requests, and runs AppRestore when CKApp judges the resume to
 * be a return to the app; OnPause undoes the subscription. StartForResult pairs each launched
 * activity with a callback through an increasing request code, and OnActivityResult hands the
 * result to that callback once. Helpers show alerts, run background work behind a progress dialog
 * and tint the status bar.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.App;
using EvdeRen.Data;
using EvdeRen.Droid.Utils;
using EvdeRen.Logic;
using Evderen.Services.CommonLogic.Budgeting;

namespace EvdeRen.Droid
{
    // The base of the app's screens: results delivered to callbacks, budget updates, the passcode lock and
    // the day-change work on each return to the app, and a few helpers.
    public class CustomActivity : AppCompatActivity
    {
        // Request codes of StartForResult, above those the screens use themselves.
        private const int FirstCallbackRequestCode = 0x7000;

        /// <summary>
        /// An entry is removed when its result arrives. A callback whose result never comes stays
        /// here for the life of the activity.
        /// </summary>
        private readonly Dictionary<int, Action<Result, Intent>> resultCallbacks = new Dictionary<int, Action<Result, Intent>>();
        /// <summary>
        /// Counts up from 0x7000: the first StartForResult uses 0x7000, the next 0x7001.
        /// </summary>
        private int nextRequestCode = FirstCallbackRequestCode;
        private IApplicationController applicationController;
        private IBudgetController budgetController;
        private IAppBackgroundDetector backgroundDetector;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            applicationController = IoCContainer.Container.Resolve<IApplicationController>();
            backgroundDetector = IoCContainer.Container.Resolve<IAppBackgroundDetector>();
            budgetController = IoCContainer.Container.Resolve<IBudgetController>();
            budgetController.BudgetUpdated += OnBudgetUpdated;
        }

        protected override void OnResume()
        {
            base.OnResume();

            backgroundDetector.OnResume();
            // Subscribing here and unsubscribing in OnPause means only resumed screens react to
            // passcode requests, each with a single handler.
            applicationController.ShowPasscodeRequest += ShowPasscode;
            if (CKApp.App.ApplicationResume.IsThisOnResumeApplicationOnResume(this))
            {
                applicationController.AppRestore();
            }
        }

        protected override void OnPause()
        {
            applicationController.ShowPasscodeRequest -= ShowPasscode;
            backgroundDetector.OnPause();

            base.OnPause();
        }

        protected override void OnDestroy()
        {
            budgetController.BudgetUpdated -= OnBudgetUpdated;

            base.OnDestroy();
        }

        // Starts the activity; its result goes to onResult.
        public void StartForResult(Intent intent, Action<Result, Intent> onResult)
        {
            var requestCode = nextRequestCode++;
            // The indexer replaces any earlier callback stored under the same code.
            resultCallbacks[requestCode] = onResult;
            StartActivityForResult(intent, requestCode);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            Action<Result, Intent> onResult;
            // Results for codes that StartForResult did not hand out pass by unchanged, for
            // subclasses to handle.
            if (resultCallbacks.TryGetValue(requestCode, out onResult))
            {
                // The entry is removed before the callback runs, so each callback fires at most
                // once.
                resultCallbacks.Remove(requestCode);
                onResult(resultCode, data);
            }
        }

        // Called, on any thread, whenever the budget has been recalculated.
        protected virtual void OnBudgetUpdated(BudgetData budgetData)
        {
        }

        public void SetStatusBarColor(Color color)
        {
            // Window.SetStatusBarColor exists from API 21 (Lollipop), so older devices keep their
            // default colour.
            if ((int)Build.VERSION.SdkInt >= 21)
            {
                Window.SetStatusBarColor(color);
            }
        }

        // Runs the work off the UI thread while a progress dialog shows the message.
        public void DoSomethingWithProgressAsync(Action work, string progressMessage)
        {
            var progress = DialogHelper.ShowProgress(this, progressMessage);
            // The work runs on a thread-pool thread; dismissing the dialog is posted back to the
            // UI thread, as Android views require.
            ThreadPool.QueueUserWorkItem(state =>
            {
                work();
                RunOnUiThread(() => DialogHelper.DismissProgress(progress));
            });
        }

        protected void ShowAlert(string message)
        {
            DialogHelper.ShowAlert(this, message, Text.Current.Error, Text.Current.AlertOK);
        }

        // Asks whether deleting a repeating transaction also stops its repetition.
        public virtual void ShowDeleteRecurrenceAlert(Action onNoTapped, Action onYesTapped)
        {
            DialogHelper.ShowAlert(this, Text.Current.DeleteRecurrence, Text.Current.DeleteRecurrenceTitle,
                Text.Current.Yes, Text.Current.No, Text.Current.CancelButton, action =>
                {
                    // Cancel, or any other action, calls neither callback.
                    if (action == ActionButtonEnum.Positive)
                    {
                        onYesTapped();
                    }
                    else if (action == ActionButtonEnum.Negative)
                    {
                        onNoTapped();
                    }
                });
        }

        private void ShowPasscode()
        {
            StartActivity(new Intent(this, typeof(PasscodeActivity)));
        }
    }
}
