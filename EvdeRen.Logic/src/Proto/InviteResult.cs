// Response of Invites/SendInvites; nothing in the app reads a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class InviteResult : pb::GeneratedMessageLite<InviteResult, InviteResult.Builder> {
    /// <summary>
    /// A message with no fields, so this instance equals every other InviteResult.
    /// </summary>
    private static readonly InviteResult defaultInstance = new Builder().BuildPartial();

    public static InviteResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override InviteResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override InviteResult ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Having no fields, nothing can be missing, so building or parsing never fails for a missing
    /// field.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Writes nothing, so the serialized form of any InviteResult is zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        // Always 0 with no caching, since there is no field to measure.
        return 0;
      }
    }

    public override int GetHashCode() {
      // Depends on the type alone, so every instance shares one hash, matching Equals.
      int hash = GetType().GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      InviteResult other = obj as InviteResult;
      // Any non-null InviteResult is equal to this one; null or another class gives false.
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    public static InviteResult ParseFrom(byte[] data) {
      // Parsing consumes the whole input and keeps no field, so any valid response body yields an
      // empty message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static InviteResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(InviteResult prototype) {
      // Copies nothing from the prototype, so the builder is the same as one from CreateBuilder().
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<InviteResult, Builder> {
      private InviteResult result = new InviteResult();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override InviteResult MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // A new empty message replaces the old, which lets a builder be reused after BuildPartial.
        result = new InviteResult();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override InviteResult DefaultInstanceForType {
        get { return global::Proto.InviteResult.DefaultInstance; }
      }

      public override InviteResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // The builder gives up its message and a later call throws instead of returning the same
        // object twice.
        InviteResult returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is InviteResult) {
          return MergeFrom((InviteResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Nothing to copy, so merging another InviteResult leaves the builder unchanged.
      /// </summary>
      public override Builder MergeFrom(InviteResult other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Every tag other than 0 or an end-group tag goes to ParseUnknownField, which reads past
        // that field so the loop moves on.
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return this;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          }
        }
      }
    }
  }
}
