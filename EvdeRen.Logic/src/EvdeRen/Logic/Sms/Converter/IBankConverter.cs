/*
 * Maps banks in both directions between the local Sms data type and the Proto message type of the
 * same name.
 */
namespace EvdeRen.Logic.Sms.Converter
{
    using EvdeRen.Data.Sms;

    using Proto;

    public interface IBankConverter
    {
        EvdeRen.Data.Sms.Bank Convert(Proto.Bank bankProto);

        Proto.Bank Convert(EvdeRen.Data.Sms.Bank bank);
    }
}
