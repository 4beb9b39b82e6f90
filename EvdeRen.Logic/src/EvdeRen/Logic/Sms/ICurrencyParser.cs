/*
 * Extracts a currency, as a string, from an SMS message text.
 */
namespace EvdeRen.Logic.Sms
{
    public interface ICurrencyParser
    {
        string Parse(string message);
    }
}
