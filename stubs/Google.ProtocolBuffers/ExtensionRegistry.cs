// Stands for the protocol-buffer lite runtime's extension registry; the messages declare no extensions.
namespace Google.ProtocolBuffers
{
    public sealed class ExtensionRegistry
    {
        private ExtensionRegistry()
        {
        }

        public static ExtensionRegistry Empty { get; } = new ExtensionRegistry();
    }
}
