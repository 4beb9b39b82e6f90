// Request of License/UseShareBonus; nothing in the app sets a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class ShareBonusRequest : pb::GeneratedMessageLite<ShareBonusRequest, ShareBonusRequest.Builder> {
    /// <summary>
    /// Made once from an empty builder when the type loads; since the message has no fields, every
    /// instance is equal to it.
    /// </summary>
    private static readonly ShareBonusRequest defaultInstance = new Builder().BuildPartial();

    public static ShareBonusRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ShareBonusRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ShareBonusRequest ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// With no required fields there is nothing to miss, so BuildParsed never rejects an instance
    /// as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Writes nothing, so the encoded message is zero bytes, in line with SerializedSize returning
    /// 0.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        return 0;
      }
    }

    /// <summary>
    /// Depends on the type alone, so all instances hash the same, which matches Equals treating any
    /// two instances as equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      ShareBonusRequest other = obj as ShareBonusRequest;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    /// <summary>
    /// Whatever fields the input holds go to ParseUnknownField in the builder's tag loop; since
    /// WriteTo writes nothing, none of them is written out again.
    /// </summary>
    public static ShareBonusRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ShareBonusRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ShareBonusRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ShareBonusRequest, Builder> {
      private ShareBonusRequest result = new ShareBonusRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ShareBonusRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new ShareBonusRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ShareBonusRequest DefaultInstanceForType {
        get { return global::Proto.ShareBonusRequest.DefaultInstance; }
      }

      /// <summary>
      /// Hands over the message and nulls result, so calling it twice throws; Clear assigns a new
      /// instance and makes the builder usable again.
      /// </summary>
      public override ShareBonusRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ShareBonusRequest returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// Messages of other types go to the base implementation rather than the typed overload.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ShareBonusRequest) {
          return MergeFrom((ShareBonusRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// There are no fields to copy, so merging another instance changes nothing.
      /// </summary>
      public override Builder MergeFrom(ShareBonusRequest other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns 0 at end of input or an end-group tag closes an enclosing
      /// group; each other tag, whatever its number, goes to ParseUnknownField.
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
