/*
 * Where a parsed SMS stands. Queries compare the value as an integer: 0, 1 and 2 in declaration
 * order.
 */
namespace EvdeRen.Data.Sms
{
    public enum SmsParsingStatus
    {
        Ok,
        RecognizedNotSentToServer,
        IgnoredNotSentToServer
    }
}
