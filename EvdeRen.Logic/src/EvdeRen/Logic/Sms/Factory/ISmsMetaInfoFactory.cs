/*
 * Builds SMS meta information from a message text and a Linking.
 */
namespace EvdeRen.Logic.Sms.Factory
{
    using EvdeRen.Data.Sms;

    public interface ISmsMetaInfoFactory
    {
        SmsMetaInfo Create(string message, Linking linking);
    }
}
