// Stands for the protocol-buffer lite runtime's builder base: parsing from bytes, streams and other messages.
using System.IO;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// Every byte, ByteString and Stream overload ends in the abstract MergeFrom(CodedInputStream,
    /// ExtensionRegistry), and none then checks that the last tag read was zero; the library makes
    /// that check so that input stopping on an end-group tag is rejected.
    /// </summary>
    public abstract class AbstractBuilderLite<TMessage, TBuilder> : IBuilderLite
        where TBuilder : AbstractBuilderLite<TMessage, TBuilder>
    {
        protected abstract TBuilder ThisBuilder { get; }

        public abstract TMessage DefaultInstanceForType { get; }

        public abstract TBuilder Clear();

        public abstract TBuilder Clone();

        public abstract TMessage BuildPartial();

        public abstract TBuilder MergeFrom(CodedInputStream input);

        public abstract TBuilder MergeFrom(CodedInputStream input, ExtensionRegistry extensionRegistry);

        public virtual TBuilder MergeFrom(IMessageLite other)
        {
            var bytes = new MemoryStream();
            other.WriteTo(bytes);
            return MergeFrom(bytes.ToArray());
        }

        public TBuilder MergeFrom(ByteString data)
        {
            return MergeFrom(data.ToByteArray());
        }

        public TBuilder MergeFrom(ByteString data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(data.ToByteArray(), extensionRegistry);
        }

        public TBuilder MergeFrom(byte[] data)
        {
            return MergeFrom(data, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(byte[] data, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(new MemoryStream(data), extensionRegistry);
        }

        public TBuilder MergeFrom(Stream input)
        {
            return MergeFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            return MergeFrom(new CodedInputStream(input), extensionRegistry);
        }

        public TBuilder MergeDelimitedFrom(Stream input)
        {
            return MergeDelimitedFrom(input, ExtensionRegistry.Empty);
        }

        public TBuilder MergeDelimitedFrom(Stream input, ExtensionRegistry extensionRegistry)
        {
            var coded = new CodedInputStream(input);
            return MergeFrom(coded.ReadRawBytes(coded.ReadRawVarint32()), extensionRegistry);
        }

        void IBuilderLite.MergeFrom(CodedInputStream input, ExtensionRegistry extensionRegistry)
        {
            MergeFrom(input, extensionRegistry);
        }
    }
}
