// Stands for the protocol-buffer lite runtime's writer of the wire format and its size functions.
using System;
using System.Buffers.Binary;
using System.IO;
using System.Text;

namespace Google.ProtocolBuffers
{
    /// <summary>
    /// This stub writes each byte straight to the stream with no buffer, so nothing has to be
    /// flushed, whereas the library's CodedOutputStream buffers its output and must be flushed.
    /// </summary>
    public sealed class CodedOutputStream
    {
        private readonly Stream output;

        internal CodedOutputStream(Stream output)
        {
            this.output = output;
        }

        public void WriteString(int fieldNumber, string value)
        {
            WriteTag(fieldNumber, 2);
            WriteLengthDelimited(Encoding.UTF8.GetBytes(value));
        }

        public void WriteBytes(int fieldNumber, ByteString value)
        {
            WriteTag(fieldNumber, 2);
            WriteLengthDelimited(value.ToByteArray());
        }

        public void WriteInt32(int fieldNumber, int value)
        {
            WriteTag(fieldNumber, 0);
            WriteVarint((ulong) (long) value);
        }

        public void WriteEnum(int fieldNumber, int value)
        {
            WriteInt32(fieldNumber, value);
        }

        public void WriteInt64(int fieldNumber, long value)
        {
            WriteTag(fieldNumber, 0);
            WriteVarint((ulong) value);
        }

        public void WriteBool(int fieldNumber, bool value)
        {
            WriteTag(fieldNumber, 0);
            WriteVarint(value ? 1UL : 0UL);
        }

        public void WriteDouble(int fieldNumber, double value)
        {
            WriteTag(fieldNumber, 1);
            var bytes = new byte[8];
            BinaryPrimitives.WriteInt64LittleEndian(bytes, BitConverter.DoubleToInt64Bits(value));
            output.Write(bytes);
        }

        public void WriteMessage(int fieldNumber, IMessageLite value)
        {
            WriteTag(fieldNumber, 2);
            WriteVarint((ulong) value.SerializedSize);
            value.WriteTo(this);
        }

        public static int ComputeStringSize(int fieldNumber, string value)
        {
            return TagSize(fieldNumber) + ComputeStringSizeNoTag(value);
        }

        public static int ComputeStringSizeNoTag(string value)
        {
            int length = Encoding.UTF8.GetByteCount(value);
            return VarintSize((ulong) length) + length;
        }

        public static int ComputeBytesSize(int fieldNumber, ByteString value)
        {
            int length = value.ToByteArray().Length;
            return TagSize(fieldNumber) + VarintSize((ulong) length) + length;
        }

        public static int ComputeInt32Size(int fieldNumber, int value)
        {
            return TagSize(fieldNumber) + ComputeInt32SizeNoTag(value);
        }

        public static int ComputeInt32SizeNoTag(int value)
        {
            return VarintSize((ulong) (long) value);
        }

        public static int ComputeEnumSize(int fieldNumber, int value)
        {
            return ComputeInt32Size(fieldNumber, value);
        }

        public static int ComputeInt64Size(int fieldNumber, long value)
        {
            return TagSize(fieldNumber) + VarintSize((ulong) value);
        }

        public static int ComputeBoolSize(int fieldNumber, bool value)
        {
            return TagSize(fieldNumber) + 1;
        }

        public static int ComputeDoubleSize(int fieldNumber, double value)
        {
            return TagSize(fieldNumber) + 8;
        }

        public static int ComputeMessageSize(int fieldNumber, IMessageLite value)
        {
            int length = value.SerializedSize;
            return TagSize(fieldNumber) + VarintSize((ulong) length) + length;
        }

        private static int TagSize(int fieldNumber)
        {
            return VarintSize((ulong) fieldNumber << 3);
        }

        private static int VarintSize(ulong value)
        {
            int size = 1;
            while ((value >>= 7) != 0)
            {
                size++;
            }
            return size;
        }

        private void WriteTag(int fieldNumber, int wireType)
        {
            WriteVarint((ulong) ((fieldNumber << 3) | wireType));
        }

        private void WriteLengthDelimited(byte[] bytes)
        {
            WriteVarint((ulong) bytes.Length);
            output.Write(bytes);
        }

        private void WriteVarint(ulong value)
        {
            while (value >= 0x80)
            {
                output.WriteByte((byte) (value | 0x80));
                value >>= 7;
            }
            output.WriteByte((byte) value);
        }
    }
}
