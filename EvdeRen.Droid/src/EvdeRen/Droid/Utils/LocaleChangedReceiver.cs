/*
 * Handles the system locale-change broadcast: it ignores any other action, re-initialises the
 * localized Text with the application language from settings, then has the Android utilities send
 * a broadcast to update the widget.
 */
using System;
using Android.App;
using Android.Content;
using EvdeRen.Data;
using EvdeRen.Logic;

namespace EvdeRen.Droid.Utils
{
    [BroadcastReceiver(Enabled = true, Label =
        "LocaleChangedReceiver", Name = "com.torrovan.evderen.material.LocaleChangedReceiver")]
    [IntentFilter(new[] { IntentAction })]
    public class LocaleChangedReceiver : BroadcastReceiver
    {
        private const string Tag = nameof(LocaleChangedReceiver);
        private const string IntentAction = "android.intent.action.LOCALE_CHANGED";
        public override void OnReceive(Context context, Intent intent)
        {
            if (intent.Action != IntentAction)
            {
                return;
            }
            var settingsService = IoCContainer.Container.Resolve<ISettingsService>();
            Text.Init(settingsService.ApplicationLanguage, string.Empty);
            IoCContainer.Container.Resolve<IAndroidUtils>().SendBroadcastToUpdateWidget(context);
        }

    }
}
