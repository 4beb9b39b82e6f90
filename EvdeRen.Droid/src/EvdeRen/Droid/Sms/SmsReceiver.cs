using System.Linq;
using Android.App;
using Android.Content;
using Android.Provider;
using EvdeRen.Logic.Sms;

namespace EvdeRen.Droid.Sms
{
    // Hands each arriving SMS (its parts joined) to the parser, which keeps it when it is a linked bank's.
    [BroadcastReceiver(Enabled = true, Label = "SmsReceiver", Name = "com.torrovan.evderen.material.SmsReceiver")]
    [IntentFilter(new[] { IntentAction })]
    public class SmsReceiver : BroadcastReceiver
    {
        private const string IntentAction = "android.provider.Telephony.SMS_RECEIVED";

        public override void OnReceive(Context context, Intent intent)
        {
            var parts = Telephony.Sms.Intents.GetMessagesFromIntent(intent);
            var sms = new SmsMessageHolder
            {
                PhoneNumber = parts[0].OriginatingAddress,
                Body = string.Concat(parts.Select(part => part.MessageBody))
            };
            IoCContainer.Container.Resolve<ISmsParser>().ParseSmsMessage(sms);
        }
    }
}
