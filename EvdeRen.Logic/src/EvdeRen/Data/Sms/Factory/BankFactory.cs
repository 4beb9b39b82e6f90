using Services.CommonLogic.Common;

namespace EvdeRen.Data.Sms.Factory
{
    public class BankFactory : IBankFactory
    {
        private readonly IIdFactory idFactory;
        private readonly IDateTimeService dateTimeService;

        public BankFactory(IIdFactory idFactory, IDateTimeService dateTimeService)
        {
            this.idFactory = idFactory;
            this.dateTimeService = dateTimeService;
        }

        // A bank known only by the number its SMS come from, named after it until the server names it.
        public Bank Create(string phoneNumber)
        {
            return Create(idFactory.Create(), phoneNumber, phoneNumber);
        }

        public Bank Create(string uid, string name, string phoneNumber)
        {
            return new Bank
            {
                Uid = uid,
                Name = name,
                PhoneNumber = phoneNumber,
                Timestamp = dateTimeService.UtcTicks
            };
        }
    }
}
