// Request of Purchase/ConfirmAndroid; nothing in the app sets a field of it.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  /// <summary>
  /// Every instance has the same empty content, because the message declares no fields; the shared
  /// default is built through the Builder like any other instance.
  /// </summary>
  public sealed class ConfirmAndroidRequest : pb::GeneratedMessageLite<ConfirmAndroidRequest, ConfirmAndroidRequest.Builder> {
    private static readonly ConfirmAndroidRequest defaultInstance = new Builder().BuildPartial();

    public static ConfirmAndroidRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ConfirmAndroidRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ConfirmAndroidRequest ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// With no required fields there is nothing to check, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Nothing is written, because an empty message encodes as zero bytes; SerializedSize returns 0
    /// to match.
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
    /// Any two instances compare equal, since there is no field that could differ; this agrees with
    /// GetHashCode, which uses only the type.
    /// </summary>
    public override bool Equals(object obj) {
      ConfirmAndroidRequest other = obj as ConfirmAndroidRequest;
      if (other == null) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
    }

    public static ConfirmAndroidRequest ParseFrom(byte[] data) {
      // Any well-formed input parses to the empty message, because the Builder's tag loop reads
      // past every field it meets.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfirmAndroidRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmAndroidRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ConfirmAndroidRequest, Builder> {
      /// <summary>
      /// The message being filled. BuildPartial hands it out and nulls this reference, so a second
      /// build throws unless Clear first supplies a fresh message.
      /// </summary>
      private ConfirmAndroidRequest result = new ConfirmAndroidRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ConfirmAndroidRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new ConfirmAndroidRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ConfirmAndroidRequest DefaultInstanceForType {
        get { return global::Proto.ConfirmAndroidRequest.DefaultInstance; }
      }

      public override ConfirmAndroidRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ConfirmAndroidRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ConfirmAndroidRequest) {
          return MergeFrom((ConfirmAndroidRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// There are no fields to copy, so merging another instance leaves the builder as it was.
      /// </summary>
      public override Builder MergeFrom(ConfirmAndroidRequest other) {
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// The loop ends at tag 0 (end of input) or at an end-group tag (when read inside a group).
      /// ParseUnknownField consumes the value of every other tag, so the loop moves on to the next
      /// tag.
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
