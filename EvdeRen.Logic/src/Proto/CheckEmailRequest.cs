// Request of Invites/CheckEmail; nothing in the app sets a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class CheckEmailRequest : pb::GeneratedMessageLite<CheckEmailRequest, CheckEmailRequest.Builder> {
    /// <summary>
    /// The message has no fields, so every instance equals this one and serialises to zero bytes.
    /// </summary>
    private static readonly CheckEmailRequest defaultInstance = new Builder().BuildPartial();

    public static CheckEmailRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CheckEmailRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override CheckEmailRequest ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// There are no fields, so nothing can be missing.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Writes nothing, which matches the SerializedSize of 0 below.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        return 0;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }

    /// <summary>
    /// Any two instances are equal, and each hashes to its type's hash, so equal messages always
    /// hash alike.
    /// </summary>
    public override bool Equals(object obj) {
      CheckEmailRequest other = obj as CheckEmailRequest;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    public static CheckEmailRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CheckEmailRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CheckEmailRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<CheckEmailRequest, Builder> {
      private CheckEmailRequest result = new CheckEmailRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override CheckEmailRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new CheckEmailRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override CheckEmailRequest DefaultInstanceForType {
        get { return global::Proto.CheckEmailRequest.DefaultInstance; }
      }

      /// <summary>
      /// Nulling the field makes a second build throw until Clear gives the builder a fresh
      /// message.
      /// </summary>
      public override CheckEmailRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        CheckEmailRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CheckEmailRequest) {
          return MergeFrom((CheckEmailRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// There are no fields to copy, so merging never changes the builder.
      /// </summary>
      public override Builder MergeFrom(CheckEmailRequest other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// With no fields defined, every tag goes to ParseUnknownField until a tag of 0 or an
      /// end-group tag, so bytes written with fields still parse without error.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
