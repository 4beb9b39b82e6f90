// Stands for the protocol-buffer lite runtime's builder interface.
namespace Google.ProtocolBuffers
{
    public interface IBuilderLite
    {
        void MergeFrom(CodedInputStream input, ExtensionRegistry extensionRegistry);
    }
}
