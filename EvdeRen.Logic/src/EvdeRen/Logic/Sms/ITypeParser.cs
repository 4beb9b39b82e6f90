/*
 * Determines the SmsType of a message text for a given bank uid.
 */
namespace EvdeRen.Logic.Sms
{
    using EvdeRen.Data;

    public interface ITypeParser
    {
        SmsType Parse(string message, string bankUid);
    }
}
