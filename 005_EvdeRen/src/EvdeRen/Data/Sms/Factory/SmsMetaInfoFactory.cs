using EvdeRen.Data;
using EvdeRen.Data.Sms;
using Services.CommonLogic.Common;

namespace EvdeRen.Logic.Sms.Factory
{
    // Reads an SMS of a linked card: amount, currency and merchant, for the linked account.
    public class SmsMetaInfoFactory : ISmsMetaInfoFactory
    {
        private readonly IAmountParser amountParser;
        private readonly ICurrencyParser currencyParser;
        private readonly IMerchantParser merchantParser;
        private readonly IIdFactory idFactory;
        private readonly IDateTimeService dateTimeService;

        public SmsMetaInfoFactory(IAmountParser amountParser, ICurrencyParser currencyParser, IMerchantParser merchantParser, IIdFactory idFactory,
            IDateTimeService dateTimeService)
        {
            this.amountParser = amountParser;
            this.currencyParser = currencyParser;
            this.merchantParser = merchantParser;
            this.idFactory = idFactory;
            this.dateTimeService = dateTimeService;
        }

        public SmsMetaInfo Create(string message, Linking linking)
        {
            return new SmsMetaInfo
            {
                Uid = idFactory.Create(),
                CategoryUid = linking.CategoryUid,
                CardNumber = linking.Number,
                Amount = amountParser.Parse(message),
                Currency = currencyParser.Parse(message),
                Merchant = merchantParser.Parse(message, linking.BankUid),
                Message = message,
                Date = dateTimeService.Now
            };
        }
    }
}
