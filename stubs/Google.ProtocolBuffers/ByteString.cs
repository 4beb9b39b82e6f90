// Stands for the protocol-buffer lite runtime's immutable byte string (bytes fields).
using System;

namespace Google.ProtocolBuffers
{
    public sealed class ByteString
    {
        private readonly byte[] bytes;

        internal ByteString(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public static ByteString Empty { get; } = new ByteString(new byte[0]);

        /// <summary>
        /// In this stub ToByteArray is internal and returns the held array itself, while the
        /// library's public ToByteArray returns a copy.
        /// </summary>
        internal byte[] ToByteArray()
        {
            return bytes;
        }

        public bool Equals(ByteString other)
        {
            return other != null && bytes.AsSpan().SequenceEqual(other.bytes);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ByteString);
        }

        public override int GetHashCode()
        {
            var hash = new HashCode();
            hash.AddBytes(bytes);
            return hash.ToHashCode();
        }
    }
}
