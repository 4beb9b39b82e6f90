// Stand-in of Android (Mono.Android): one received SMS.
namespace Android.Telephony
{
    public class SmsMessage : Java.Lang.Object
    {
        /// <summary>
        /// Android makes these through CreateFromPdu; this stub takes the fields directly.
        /// </summary>
        internal SmsMessage(string originatingAddress, string messageBody, long timestampMillis)
        {
            OriginatingAddress = originatingAddress;
            MessageBody = messageBody;
            TimestampMillis = timestampMillis;
        }

        public string OriginatingAddress { get; }

        public string MessageBody { get; }

        public long TimestampMillis { get; }
    }
}
