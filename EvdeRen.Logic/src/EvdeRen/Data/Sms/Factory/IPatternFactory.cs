/*
 * Builds a Pattern for a bank from its value, purpose, timestamp and a user flag.
 */
namespace EvdeRen.Data.Sms.Factory
{
    public interface IPatternFactory
    {
        Pattern Create(string value, string bankUid, PatternPurpose purpose, long timestamp, bool isUserPattern);
    }
}
