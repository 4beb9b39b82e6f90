/*
 * Maps SMS patterns between the data-layer Pattern and the SmsPatternProto message, carrying id,
 * pattern text, bank id, purpose, timestamp and deleted flag, with purpose sent as a plain int.
 */
using EvdeRen.Data.Sms;
using Proto;

namespace EvdeRen.Logic.Sms.Converter
{
    public class PatternConverter : IPatternConverter
    {
        public SmsPatternProto Convert(Pattern pattern)
        {
            SmsPatternProto.Builder builder = SmsPatternProto.CreateBuilder();
            builder.SetId(pattern.Uid).
                SetPattern(pattern.Value).
                SetBankId(pattern.BankUid).
                SetPurpose((int)pattern.Purpose).
                SetTimestamp(pattern.Timestamp).
                SetDeleted(pattern.Deleted);

            // BuildPartial returns the message without running the IsInitialized check.
            SmsPatternProto product = builder.BuildPartial();
            return product;
        }

        public Pattern Convert(SmsPatternProto smsPattern)
        {
            return new Pattern()
                       {
                           BankUid = smsPattern.BankId, 
                           Deleted = smsPattern.Deleted, 
                           Purpose = (PatternPurpose)smsPattern.Purpose, 
                           Timestamp = smsPattern.Timestamp, 
                           Uid = smsPattern.Id, 
                           Value = smsPattern.Pattern
                        };
        }
    }
}
