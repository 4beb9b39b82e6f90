// One item of ConfirmAndroidResult; nothing in the app reads a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  /// <summary>
  /// A message with no fields. Every instance serializes to zero bytes, counts as complete and
  /// equals any other AndroidResultItem.
  /// </summary>
  public sealed class AndroidResultItem : pb::GeneratedMessageLite<AndroidResultItem, AndroidResultItem.Builder> {
    /// <summary>
    /// Built through an empty Builder, this one shared instance is what both DefaultInstance
    /// properties return.
    /// </summary>
    private static readonly AndroidResultItem defaultInstance = new Builder().BuildPartial();

    public static AndroidResultItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override AndroidResultItem DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override AndroidResultItem ThisMessage {
      get { return this; }
    }

    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Writes nothing, which agrees with the constant SerializedSize of 0.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }

    public override int SerializedSize {
      get {
        return 0;
      }
    }

    /// <summary>
    /// Hashes only the runtime type, so all instances share one hash, which matches Equals treating
    /// any two of them as equal.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      AndroidResultItem other = obj as AndroidResultItem;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    /// <summary>
    /// Both parse overloads create a Builder, merge the input into it and call BuildParsed. No
    /// field read from the input can set anything on the result.
    /// </summary>
    public static AndroidResultItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AndroidResultItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(AndroidResultItem prototype) {
      return new Builder().MergeFrom(prototype);
    }

    /// <summary>
    /// The Builder keeps one private message in result and edits it until BuildPartial hands it
    /// over.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<AndroidResultItem, Builder> {
      private AndroidResultItem result = new AndroidResultItem();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override AndroidResultItem MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new AndroidResultItem();
        return this;
      }

      /// <summary>
      /// There are no fields, so nothing is copied and the clone starts from a new empty message.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override AndroidResultItem DefaultInstanceForType {
        get { return global::Proto.AndroidResultItem.DefaultInstance; }
      }

      /// <summary>
      /// Returns the edited message itself and nulls the field. A second call therefore throws
      /// until Clear puts in a new message.
      /// </summary>
      public override AndroidResultItem BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        AndroidResultItem returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is AndroidResultItem) {
          return MergeFrom((AndroidResultItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Returns at once, because the source has no fields to copy.
      /// </summary>
      public override Builder MergeFrom(AndroidResultItem other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until tag 0 or an end-group tag. No field numbers are known, so every other tag
      /// goes to ParseUnknownField and nothing on result is set.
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
