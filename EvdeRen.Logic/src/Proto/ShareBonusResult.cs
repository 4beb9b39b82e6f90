// Response of License/UseShareBonus; nothing in the app reads a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class ShareBonusResult : pb::GeneratedMessageLite<ShareBonusResult, ShareBonusResult.Builder> {
    /// <summary>
    /// Created once from an empty builder at type load; with no fields to differ, every instance
    /// equals this one.
    /// </summary>
    private static readonly ShareBonusResult defaultInstance = new Builder().BuildPartial();

    public static ShareBonusResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ShareBonusResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ShareBonusResult ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// No field is required, so an instance is always complete and BuildParsed never refuses it for
    /// missing fields.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Emits no bytes, which agrees with SerializedSize reporting 0.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        return 0;
      }
    }

    /// <summary>
    /// Uses only the type, so every instance gets the same hash, consistent with Equals returning
    /// true for any two instances.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      ShareBonusResult other = obj as ShareBonusResult;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    /// <summary>
    /// Fields present in the data are passed to ParseUnknownField by the builder's loop, and
    /// because WriteTo emits nothing they are not written back out.
    /// </summary>
    public static ShareBonusResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ShareBonusResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ShareBonusResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ShareBonusResult, Builder> {
      private ShareBonusResult result = new ShareBonusResult();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ShareBonusResult MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new ShareBonusResult();
        return this;
      }

      /// <summary>
      /// Merges the in-progress message into a new builder, which leaves the copy as empty as this
      /// one.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ShareBonusResult DefaultInstanceForType {
        get { return global::Proto.ShareBonusResult.DefaultInstance; }
      }

      /// <summary>
      /// Gives up the message and sets result to null, so a second call throws until Clear installs
      /// a new instance.
      /// </summary>
      public override ShareBonusResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ShareBonusResult returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// Non-matching message types fall through to the base class's MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ShareBonusResult) {
          return MergeFrom((ShareBonusResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merging is a no-op since the type carries no fields.
      /// </summary>
      public override Builder MergeFrom(ShareBonusResult other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag yields 0 at end of input or an end-group tag ends an enclosing group;
      /// every other tag is handed to ParseUnknownField, since no field number is known here.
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
