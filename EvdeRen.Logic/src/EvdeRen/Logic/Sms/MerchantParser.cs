/*
 * Implements IMerchantParser with a Parse that ignores both its message and its bank uid and
 * returns string.Empty.
 */
namespace EvdeRen.Logic.Sms
{
    public class MerchantParser : IMerchantParser
    {
        public MerchantParser()
        {
        }

        public string Parse(string message, string bankUid)
        {
            return string.Empty;
        }
    }
}
