/*
 * Builds a Linking from a category uid, a bank uid and a card number.
 */
namespace EvdeRen.Data.Sms.Factory
{
    public interface ILinkingFactory
    {
        Linking Create(string categoryUid, string bankUid, string cardNumber);
    }
}
