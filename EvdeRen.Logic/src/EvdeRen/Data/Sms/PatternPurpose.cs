/*
 * Which part of a bank SMS a pattern extracts. The value is compared in queries as its integer,
 * Amount 0 and Currency 1.
 */
namespace EvdeRen.Data.Sms
{
    public enum PatternPurpose
    {
        Amount = 0,
        Currency = 1
    }
}
