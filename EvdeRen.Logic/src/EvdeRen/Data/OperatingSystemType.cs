/*
 * Operating system kinds; iOs is its only value.
 */
namespace EvdeRen.Data
{
    public enum OperatingSystemType
    {
        iOs
    }
}
