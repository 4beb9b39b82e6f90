// Request of License/GetLicenseInfo; nothing in the app sets a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class LicenseInfoRequest : pb::GeneratedMessageLite<LicenseInfoRequest, LicenseInfoRequest.Builder> {
    /// <summary>
    /// A fresh builder's fieldless message; every LicenseInfoRequest equals it.
    /// </summary>
    private static readonly LicenseInfoRequest defaultInstance = new Builder().BuildPartial();

    public static LicenseInfoRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override LicenseInfoRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override LicenseInfoRequest ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// No fields means no required field, so any instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Writes no bytes, so the request body sent for this message is empty.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        // Returns 0 directly; with nothing to serialize there is no size to cache.
        return 0;
      }
    }

    public override int GetHashCode() {
      // Built from the type alone, so all instances share one hash, which agrees with Equals.
      int hash = GetType().GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      LicenseInfoRequest other = obj as LicenseInfoRequest;
      // Only null or another class gives false; any two LicenseInfoRequest objects are equal.
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    public static LicenseInfoRequest ParseFrom(byte[] data) {
      // An empty byte array parses at once, since the first ReadTag returns 0; any other field in
      // the input is read past and dropped.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LicenseInfoRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LicenseInfoRequest prototype) {
      // The prototype holds nothing, so this returns a plain new builder.
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<LicenseInfoRequest, Builder> {
      /// <summary>
      /// The message under construction; it becomes null once BuildPartial hands it out.
      /// </summary>
      private LicenseInfoRequest result = new LicenseInfoRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override LicenseInfoRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // Puts in a new empty message, making the builder usable again after it has been built.
        result = new LicenseInfoRequest();
        return this;
      }

      public override Builder Clone() {
        // The clone gets its own message, separate from this builder's.
        return new Builder().MergeFrom(result);
      }

      public override LicenseInfoRequest DefaultInstanceForType {
        get { return global::Proto.LicenseInfoRequest.DefaultInstance; }
      }

      public override LicenseInfoRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // After hand-off the builder holds null, so a second BuildPartial throws.
        LicenseInfoRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        // Another LicenseInfoRequest merges as a no-op; other message types go to the base class
        // merge.
        if (other is LicenseInfoRequest) {
          return MergeFrom((LicenseInfoRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(LicenseInfoRequest other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads until tag 0 or an end-group tag, passing every other tag to ParseUnknownField,
        // since this message has no fields of its own.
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
