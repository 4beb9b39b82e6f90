/*
 * Opens the app's alerts, option lists and progress indicators from activities. The alert, image
 * and option-list helpers share one pattern: they skip silently if the activity is null, finishing
 * or destroyed. Otherwise they build a dialog fragment, attach the caller's callback to it, and
 * add it through a fragment transaction committed with state loss allowed. The simpler option
 * helpers only fill in defaults and forward to ShowDialog. Progress dialogs are returned to the
 * caller, who later passes them to DismissProgress.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Android.Widget;
using Android.App;
using Android.Util;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Support.V4.View;
using Android.Text;
using Android.Views;
using Android.Text.Style;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using Android.Support.V4.App;
using Text = EvdeRen.Data.Text;
using Activity = Android.App.Activity;

namespace EvdeRen.Droid
{
    public static class DialogHelper
    {
        public static void ShowOkAlert(
            FragmentActivity context,
            string content,
            string title = "")
        {
            // Uses a single positive button labelled with the localized OK text and attaches no
            // callback.
            ShowAlert(context, content, title, Text.Current.AlertOK);
        }

        public static void ShowAlert(
            FragmentActivity context,
            string content,
            string title = "",
            string positiveBtn = "",
            string negativeBtn = "",
            string neutralBtn = "",
            Action<ActionButtonEnum> callback = null,
            string tag = "",
            bool vertical = false,
            bool cancelOnTouchOutside = true)
        {
            // Adding a fragment to a finishing or destroyed activity can fail, so in those cases
            // the call does nothing and the callback never fires.
            if (context != null && 
                !context.IsFinishing &&
                !ContextIsDestroyed(context))
            {
                var alert = AlertMaterialDialog.NewInstance(
                    content, 
                    title, 
                    positiveBtn, 
                    negativeBtn, 
                    neutralBtn, 
                    vertical, 
                    cancelOnTouchOutside);

                alert.Callback += callback;

                Android.Support.V4.App.FragmentTransaction ft = context.SupportFragmentManager.BeginTransaction();
                ft.Add(alert, tag);
                // Committing with state loss allowed avoids an exception when the activity has
                // already saved its state. In that case the dialog may not be restored after the
                // activity is recreated.
                ft.CommitAllowingStateLoss();
            }
        }

        /// <summary>
        /// Returns false on devices below API 17, where the destroyed flag cannot be read, so
        /// callers there rely on the IsFinishing check alone.
        /// </summary>
        public static bool ContextIsDestroyed(FragmentActivity context)
        {
            //context.IsDestroyed exists only since API 17
            if (context != null && ((int)Android.OS.Build.VERSION.SdkInt >= 17))
            {
                return context.IsDestroyed;
            }

            return false;
        }

        public static void ShowOkAlertWithImage(
            FragmentActivity context,
            string content,
            int drawableId,
            string title = "",
            string positiveBtn = "",
            string negativeBtn = "",
            Action dismissCalback = null)
        {
            if (context != null && 
                !context.IsFinishing &&
                !ContextIsDestroyed(context))
            {
                // The dialog is added with a null tag, so this fragment cannot be looked up by tag
                // later.
                var helpDialog = HelpDialog.NewInstance(content, title, drawableId, positiveBtn, negativeBtn);

                helpDialog.OnDismissEvent += dismissCalback;

                Android.Support.V4.App.FragmentTransaction ft = context.SupportFragmentManager.BeginTransaction();
                ft.Add(helpDialog, null);
                ft.CommitAllowingStateLoss();
            }
        }

        public static void ShowOptionDialogWithoutButtons(
            FragmentActivity context,
            string title,
            string[] items,
            int checkedPosition,
            Action<string, int> callback = null,
            string tag = "")
        {
            // Passes empty strings for all three button labels and keeps the single-choice type.
            ShowDialog(context, title, items, checkedPosition, DialogTypeEnum.SingleChoice, string.Empty, string.Empty, string.Empty, callback, tag);
        }

        public static void ShowOptionDialog(
            FragmentActivity context,
            string title,
            string[] items,
            int checkedPosition,
            DialogTypeEnum dialogType = DialogTypeEnum.SingleChoice,
            string positiveBtn = "",
            string negativeBtn = "",
            Action<string, int> callback = null, string tag = "")
        {
            // Same as ShowDialog, with an empty neutral button label.
            ShowDialog(context, title, items, checkedPosition, dialogType, positiveBtn, negativeBtn, string.Empty, callback, tag);
        }

        public static void ShowDialog(
            FragmentActivity context,
            string title,
            string[] items,
            int checkedPosition,
            DialogTypeEnum dialogType = DialogTypeEnum.SingleChoice,
            string positiveBtn = "",
            string negativeBtn = "",
            string neutralBtn = "",
            Action<string, int> callback = null,
            string tag = "")
        {
            if (context != null && 
                !context.IsFinishing &&
                !ContextIsDestroyed(context))
            {
                // checkedPosition is the pre-selected row, and GetCheckedIndex can compute it from
                // a keyed dictionary.
                var listDialog = OptionListDialog.NewInstance(title, items, checkedPosition, dialogType, positiveBtn, negativeBtn, neutralBtn);

                listDialog.Callback += callback;

                Android.Support.V4.App.FragmentTransaction ft = context.SupportFragmentManager.BeginTransaction();
                ft.Add(listDialog, tag);
                ft.CommitAllowingStateLoss();
            }
        }

        /// <summary>
        /// Always returns a dialog object, but shows it only when the context is an activity that
        /// is neither finishing nor destroyed. Otherwise the caller gets an unshown dialog, which
        /// DismissProgress still accepts.
        /// </summary>
        public static ProgressDialog ShowProgress(Context c, string message, bool cancellable = false)
        {
            var a = c as Activity;
            var progress = new ProgressDialog(c);

            // The cast yields null for an activity that is not a FragmentActivity.
            // ContextIsDestroyed then returns false, so only IsFinishing is checked.
            if (a != null && !a.IsFinishing && !ContextIsDestroyed(c as FragmentActivity))
            {
                // A null or empty message falls back to the localized loading text.
                if (!string.IsNullOrEmpty(message))
                {
                    progress.SetMessage(message);
                }
                else
                {
                    progress.SetMessage(Text.Current.Loading);
                }

                progress.SetProgressStyle(ProgressDialogStyle.Spinner);
                progress.SetCancelable(cancellable);
                progress.Show();
            }

            return progress;
        }

        /// <summary>
        /// Accepts null. Any exception from dismissing or disposing is reported through the logger
        /// resolved from the IoC container and is not rethrown.
        /// </summary>
        public static void DismissProgress(ProgressDialog dialog)
        {
            if (dialog == null)
            {
                return;
            }

            try
            {
                dialog.Dismiss();
                dialog.Dispose();
                dialog = null;
            }
            catch (Exception ex)
            {
                var logger = IoCContainer.Container.Resolve<ILogger>();

                logger.Report(ex, string.Format("AlertHelper::DismissProgress, dialog=  {0}", dialog));
            }
        }

        /// <summary>
        /// Returns the position of key in the dictionary's enumeration order, for use as
        /// checkedPosition. For keys a, b, c and key c, the result is 2. A missing key gives 0, the
        /// same as the first entry.
        /// </summary>
        public static int GetCheckedIndex(IReadOnlyDictionary<string, string> dic, string key)
        {
            var i = 0;
            var pos = 0;

            foreach (var pair in dic)
            {
                if (pair.Key == key)
                {
                    pos = i;
                }

                i++;
            }

            return pos;
        }

        /// <summary>
        /// Entries line up index for index with GetRecurringTypes, so names[i] labels types[i].
        /// Changing one array means changing the other in the same order.
        /// </summary>
        public static string[] GetRecurringNames()
        {
            return new []
                {
                    Text.Current.Never,
                    Text.Current.Daily,
                    Text.Current.Weekly,
                    Text.Current.BiWeekly,
                    Text.Current.OnceInFourWeeks,
                    Text.Current.Monthly,
                    Text.Current.Quarterly,
                    Text.Current.Annualy,
                };
        }

        public static RecurringType[] GetRecurringTypes()
        {
            return new []
                {
                    RecurringType.None,
                    RecurringType.Daily,
                    RecurringType.Weekly,
                    RecurringType.BiWeekly,
                    RecurringType.OnceInFourWeeks,
                    RecurringType.Monthly,
                    RecurringType.Quarterly,
                    RecurringType.Annualy
                };
        }

        /// <summary>
        /// Builds a horizontal bar with a Max of 100, so progress values act as percentages. The
        /// user cannot cancel it, and it is already showing when returned.
        /// </summary>
        public static ProgressDialog ShowProgressDeterminated(Context c, string message)
        {
            var progress = new ProgressDialog(c);

            if (!string.IsNullOrEmpty(message))
            {
                progress.SetMessage(message);
            }
            else
            {
                progress.SetMessage(Text.Current.Loading);
            }

            progress.Indeterminate = false;
            progress.Max = 100;
            progress.SetProgressStyle(ProgressDialogStyle.Horizontal);
            progress.SetCancelable(false);
            progress.Show();

            return progress;
        }
    }
}
