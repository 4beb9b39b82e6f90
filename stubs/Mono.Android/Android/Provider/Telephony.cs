// Stand-in of Android (Mono.Android): android.provider.Telephony; the phone's SMS_RECEIVED broadcast
// carries its messages in the extra "messages" (no PDUs), which GetMessagesFromIntent reads.
using Android.Content;
using Android.Telephony;

namespace Android.Provider
{
    public static class Telephony
    {
        public static class Sms
        {
            public static class Intents
            {
                public static SmsMessage[] GetMessagesFromIntent(Intent intent)
                {
                    return (SmsMessage[])intent.Extras.Get("messages");
                }
            }
        }
    }
}
