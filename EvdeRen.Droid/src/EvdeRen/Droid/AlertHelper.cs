/*
 * Shows a modal dialog whose whole body is a custom title view. That view is a vertical layout
 * holding a centred message and, below it, one full-width button for each AlertButtonInfo, in list
 * order. Each button runs its own action, if it has one, and then closes the dialog.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using EvdeRen.Data;
using EvdeRen.Data.Common;
using EvdeRen.Logic;

namespace EvdeRen.Droid
{
    internal static class AlertHelper
    {
        public static void ShowAlertWithVerticalButtons(Context c, string message, List<AlertButtonInfo> buttons, bool cancelable = true)
        {
            var mainLayout = new LinearLayout(c) {Orientation = Orientation.Vertical};
            var builder = new AlertDialog.Builder(c);
            builder.SetCustomTitle(mainLayout);
            var dialog = builder.Create();
            var messageLabel = new TextView(c, null, 16973889) {Text = message};
            messageLabel.SetPadding(10, 10, 10, 10);
            messageLabel.Gravity = GravityFlags.Center;
            mainLayout.AddView(messageLabel);

            foreach (var buttonInfo in buttons)
            {
                // Gives each click handler its own reference to the current entry.
                var buttonInfoLocal = buttonInfo;
                var btn = new Button(c);
                var btnParams = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.WrapContent);
                btnParams.SetMargins(0, 10, 0, 0);
                btn.LayoutParameters = btnParams;
                btn.Text = buttonInfo.Label;
                // The dialog is created before the buttons exist so that this handler can close
                // over it and dismiss it after the action has run.
                btn.Click += (sender, e) =>
                    {
                        if (buttonInfoLocal.OnClick != null)
                        {
                            buttonInfoLocal.OnClick();
                        }

                        dialog.Dismiss();
                    };
                mainLayout.AddView(btn);
            }

            dialog.SetCancelable(cancelable);
            dialog.Show();
        }
    }

    /// <summary>
    /// Label is the button text. OnClick may be null, in which case the button only dismisses the
    /// dialog.
    /// </summary>
    public class AlertButtonInfo
    {
        public string Label;
        public Action OnClick;
    }
}
