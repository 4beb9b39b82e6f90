/*
 * Converts server pattern and bank messages into local Pattern and Bank objects, and local SMS
 * meta information into ServerSms.
 */
namespace EvdeRen.Logic.Sms.Protocol
{
    using EvdeRen.Data.Sms;

    using Proto;

    public interface ISmsProtocolConverter
    {
        Pattern FromPatternProto(SmsPatternProto patternProto);

        EvdeRen.Data.Sms.Bank FromBankProto(Proto.Bank bankProto);

        ServerSms FromSmsMetaInfo(SmsMetaInfo smsMetaInfo);
    }
}
