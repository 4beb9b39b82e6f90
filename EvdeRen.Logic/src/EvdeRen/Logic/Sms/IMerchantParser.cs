/*
 * Extracts a merchant name from a message text, given a bank uid.
 */
namespace EvdeRen.Logic.Sms
{
    public interface IMerchantParser
    {
        string Parse(string message, string bankUid);
    }
}
