/*
 * Exposes a null Descriptor and an extension registration method that leaves the given registry
 * unchanged.
 */
namespace Proto.Files
{
    using Google.ProtocolBuffers;

    public static class Cards
    {
        internal static readonly object Descriptor = null;

        public static void RegisterAllExtensions(ExtensionRegistry registry)
        {
        }
    }
}
