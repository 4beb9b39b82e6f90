/*
 * Declares two ways to build a Bank: from a phone number alone, or from a uid, a name and a phone
 * number.
 */
namespace EvdeRen.Data.Sms.Factory
{
    public interface IBankFactory
    {
        Bank Create(string phoneNumber);

        Bank Create(string uid, string name, string phoneNumber);
    }
}
