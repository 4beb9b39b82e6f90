/*
 * Declares Config with one internal Descriptor field that is always null.
 */
namespace Proto.Files
{
    public static class Config
    {
        internal static readonly object Descriptor = null;
    }
}
