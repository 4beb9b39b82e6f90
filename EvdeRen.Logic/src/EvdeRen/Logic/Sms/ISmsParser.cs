/*
 * Turns a received SmsMessageHolder into SMS meta information.
 */
namespace EvdeRen.Logic.Sms
{
    using EvdeRen.Data.Sms;

    public interface ISmsParser
    {
        SmsMetaInfo ParseSmsMessage(SmsMessageHolder sms);
    }
}
