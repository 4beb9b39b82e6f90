// Stands for the protocol-buffer lite runtime's base of generated messages.
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    public abstract class GeneratedMessageLite<TMessage, TBuilder> : IMessageLite
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage ThisMessage { get; }

        public abstract TMessage DefaultInstanceForType { get; }

        public abstract bool IsInitialized { get; }

        public abstract int SerializedSize { get; }

        public abstract TBuilder CreateBuilderForType();

        public abstract TBuilder ToBuilder();

        public abstract void WriteTo(CodedOutputStream output);

        public abstract void PrintTo(TextWriter writer);

        public void WriteTo(Stream output)
        {
            // No Flush follows because this stub's CodedOutputStream writes unbuffered, while the
            // library's WriteTo(Stream) flushes after writing.
            WriteTo(new CodedOutputStream(output));
        }

        protected static void PrintField(string name, bool hasValue, object value, TextWriter writer)
        {
            if (!hasValue)
            {
                return;
            }
            var message = value as IMessageLite;
            if (message != null)
            {
                writer.WriteLine(name + " {");
                message.PrintTo(writer);
                writer.WriteLine("}");
            }
            else
            {
                writer.WriteLine(name + ": " + value);
            }
        }

        protected static void PrintField<T>(string name, IList<T> value, TextWriter writer)
        {
            foreach (T element in value)
            {
                PrintField(name, true, element, writer);
            }
        }
    }
}
