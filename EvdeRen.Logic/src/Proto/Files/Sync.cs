/*
 * Declares a static class holding one internal, read-only Descriptor field.
 */
namespace Proto.Files
{
    public static class Sync
    {
        /// <summary>
        /// Set to null and never reassigned, so every read yields null.
        /// </summary>
        internal static readonly object Descriptor = null;
    }
}
