// Stands for the protocol-buffer lite runtime's message interface.
using System.IO;

namespace Google.ProtocolBuffers
{
    public interface IMessageLite
    {
        int SerializedSize { get; }

        void WriteTo(CodedOutputStream output);

        void WriteTo(Stream output);

        void PrintTo(TextWriter writer);
    }
}
