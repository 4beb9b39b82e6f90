// Stands for the protocol-buffer lite runtime's reader of the wire format.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    public sealed class CodedInputStream
    {
        private readonly Stream input;

        internal CodedInputStream(Stream input)
        {
            this.input = input;
        }

        public uint ReadTag()
        {
            int first = input.ReadByte();
            return first < 0 ? 0 : (uint) ReadVarint(first);
        }

        public string ReadString()
        {
            return Encoding.UTF8.GetString(ReadRawBytes(ReadRawVarint32()));
        }

        public bool ReadBool()
        {
            return ReadRawVarint64() != 0;
        }

        public int ReadInt32()
        {
            return (int) ReadRawVarint64();
        }

        public long ReadInt64()
        {
            return (long) ReadRawVarint64();
        }

        public int ReadEnum()
        {
            return (int) ReadRawVarint64();
        }

        public double ReadDouble()
        {
            return BitConverter.Int64BitsToDouble(BinaryPrimitives.ReadInt64LittleEndian(ReadRawBytes(8)));
        }

        public ByteString ReadBytes()
        {
            return new ByteString(ReadRawBytes(ReadRawVarint32()));
        }

        public void ReadMessage(IBuilderLite builder, ExtensionRegistry extensionRegistry)
        {
            // This stub keeps no limit on how deeply messages nest, unlike the library, which
            // rejects messages nested past its recursion limit.
            builder.MergeFrom(new CodedInputStream(new MemoryStream(ReadRawBytes(ReadRawVarint32()))), extensionRegistry);
        }

        internal void SkipField(uint tag)
        {
            switch (tag & 7)
            {
                case 0:
                    ReadRawVarint64();
                    break;
                case 1:
                    ReadRawBytes(8);
                    break;
                case 2:
                    ReadRawBytes(ReadRawVarint32());
                    break;
                case 3:
                    uint inner;
                    while (!WireFormat.IsEndGroupTag(inner = ReadTag()))
                    {
                        SkipField(inner);
                    }
                    break;
                case 5:
                    ReadRawBytes(4);
                    break;
            }
        }

        internal int ReadRawVarint32()
        {
            return (int) ReadRawVarint64();
        }

        internal byte[] ReadRawBytes(int length)
        {
            var bytes = new byte[length];
            input.ReadExactly(bytes);
            return bytes;
        }

        private ulong ReadRawVarint64()
        {
            return ReadVarint(ReadRawByte());
        }

        /// <summary>
        /// The library rejects a varint longer than ten bytes as malformed, but this loop keeps
        /// reading continuation bytes for as long as they come.
        /// </summary>
        private ulong ReadVarint(int first)
        {
            ulong result = (ulong) (first & 0x7f);
            for (int shift = 7; (first & 0x80) != 0; shift += 7)
            {
                first = ReadRawByte();
                result |= (ulong) (first & 0x7f) << shift;
            }
            return result;
        }

        private int ReadRawByte()
        {
            int value = input.ReadByte();
            if (value < 0)
            {
                // On a truncated message the library throws InvalidProtocolBufferException, while
                // this stub throws EndOfStreamException.
                throw new EndOfStreamException("The message ends inside a field");
            }
            return value;
        }
    }
}
