/*
 * Extracts a decimal amount either from a whole message or from a single amount string.
 */
namespace EvdeRen.Logic.Sms
{
    public interface IAmountParser
    {
        decimal Parse(string message);

        decimal ParseAmountString(string value, int n = 3);
    }
}
