/*
 * Converts between SMS sync messages and domain objects. Patterns and banks received from the
 * server are delegated to the injected converters, while a parsed SMS is built into a ServerSms
 * message.
 */
using EvdeRen.Data.Sms;
using EvdeRen.Logic.Sms.Converter;
using EvdeRen.Logic.Sms.Protocol;
using Proto;
using Bank = EvdeRen.Data.Sms.Bank;

namespace Calvalin.EvdeRen.Logic.Sms.Protocol
{
    public class SmsProtocolConverter : ISmsProtocolConverter
    {
        private readonly IPatternConverter patternConverter;
        private readonly IBankConverter bankConverter;

        public SmsProtocolConverter(IPatternConverter patternConverter, IBankConverter bankConverter)
        {
            this.patternConverter = patternConverter;
            this.bankConverter = bankConverter;
        }

        public Pattern FromPatternProto(SmsPatternProto patternProto)
        {
            return patternConverter.Convert(patternProto);
        }

        public Bank FromBankProto(Proto.Bank bankProto)
        {
            return bankConverter.Convert(bankProto);
        }

        /// <summary>
        /// Null strings become empty strings, the decimal amount becomes a double, and Status and
        /// Type become their int values. The SMS's Date and CardNumber are not sent.
        /// </summary>
        public ServerSms FromSmsMetaInfo(SmsMetaInfo smsMetaInfo)
        {
            return ServerSms.CreateBuilder()
                .SetUid(smsMetaInfo.Uid ?? string.Empty)
                .SetMessage(smsMetaInfo.Message ?? string.Empty)
                .SetCategoryUid(smsMetaInfo.CategoryUid ?? string.Empty)
                .SetStatus((int)smsMetaInfo.Status)
                .SetAmount((double)smsMetaInfo.Amount)
                .SetCurrency(smsMetaInfo.Currency ?? string.Empty)
                .SetType((int)smsMetaInfo.Type)
                .SetMerchant(smsMetaInfo.Merchant ?? string.Empty)
                .BuildPartial();
        }
    }
}
