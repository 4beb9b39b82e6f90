// Stands for the protocol-buffer lite runtime's base of generated builders.
using System;
using System.Collections.Generic;
using System.IO;

namespace Google.ProtocolBuffers
{
    public abstract class GeneratedBuilderLite<TMessage, TBuilder> : AbstractBuilderLite<TMessage, TBuilder>
        where TMessage : GeneratedMessageLite<TMessage, TBuilder>
        where TBuilder : GeneratedBuilderLite<TMessage, TBuilder>
    {
        protected abstract TMessage MessageBeingBuilt { get; }

        public abstract TBuilder MergeFrom(TMessage other);

        public TMessage Build()
        {
            if (!MessageBeingBuilt.IsInitialized)
            {
                // In this case the library throws UninitializedMessageException, not
                // InvalidOperationException.
                throw new InvalidOperationException(typeof(TMessage).Name + " is missing required fields");
            }
            return BuildPartial();
        }

        public TMessage BuildParsed()
        {
            if (!MessageBeingBuilt.IsInitialized)
            {
                // In this case the library throws InvalidProtocolBufferException.
                throw new InvalidDataException(typeof(TMessage).Name + " was parsed without its required fields");
            }
            return BuildPartial();
        }

        protected virtual bool ParseUnknownField(CodedInputStream input, ExtensionRegistry extensionRegistry, uint tag)
        {
            input.SkipField(tag);
            return true;
        }

        protected void AddRange<T>(IEnumerable<T> source, IList<T> destination)
        {
            foreach (T item in source)
            {
                destination.Add(item);
            }
        }
    }
}
