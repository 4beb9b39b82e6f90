/*
 * Maps SMS patterns in both directions between the local Pattern type and SmsPatternProto.
 */
namespace EvdeRen.Logic.Sms.Converter
{
    using Proto;

    public interface IPatternConverter
    {
        SmsPatternProto Convert(EvdeRen.Data.Sms.Pattern pattern);

        EvdeRen.Data.Sms.Pattern Convert(SmsPatternProto smsPattern);
    }
}
