/*
 * Converts banks between the Proto.Bank wire message and the data-layer Bank record, copying Id to
 * Uid along with Name, PhoneNumber and Timestamp in both directions.
 */
using EvdeRen.Data.Sms;
using Proto;

namespace EvdeRen.Logic.Sms.Converter
{
    public class BankConverter : IBankConverter
    {
        public EvdeRen.Data.Sms.Bank Convert(Proto.Bank bankProto)
        {
            return new EvdeRen.Data.Sms.Bank()
                       {
                           Uid = bankProto.Id, 
                           Name = bankProto.Name, 
                           PhoneNumber = bankProto.PhoneNumber, 
                           Timestamp = bankProto.Timestamp
                       };
        }

        public Proto.Bank Convert(EvdeRen.Data.Sms.Bank bank)
        {
            Proto.Bank.Builder builder = Proto.Bank.CreateBuilder();
            builder.SetId(bank.Uid).
                SetName(bank.Name).
                SetPhoneNumber(bank.PhoneNumber).
                SetTimestamp(bank.Timestamp);                
            // BuildPartial skips the IsInitialized check that Build performs, so this conversion
            // never fails on that check.
            Proto.Bank product = builder.BuildPartial();
            return product;
        }
    }
}
