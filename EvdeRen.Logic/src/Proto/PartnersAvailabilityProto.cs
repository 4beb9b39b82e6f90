/*
 * Carries one partner identifier and an availability flag as an immutable message that is produced
 * only through its nested Builder. The Builder fills a private message instance through setters,
 * merging from another message or parsing wire data, and BuildPartial hands that same instance
 * over and detaches it. Each field pairs its value with a has-flag, and writing, size computation,
 * equality, hashing and printing all consult those flags. A message is initialized only when both
 * fields have been set. The static ParseFrom overloads run a fresh Builder over the input and
 * finish with BuildParsed.
 */
namespace Proto {
  public sealed class PartnersAvailabilityProto : Google.ProtocolBuffers.GeneratedMessageLite<PartnersAvailabilityProto, PartnersAvailabilityProto.Builder> {
    /// <summary>
    /// Built with no fields set, so both has-flags are false and the values hold their defaults;
    /// MergeFrom relies on reference identity with this instance to skip merging.
    /// </summary>
    private static readonly PartnersAvailabilityProto defaultInstance = new Builder().BuildPartial();
    static PartnersAvailabilityProto() {
      // Touches the file-level descriptor so its type's static initialization runs before this
      // message is used; the comparison result is discarded.
      object.ReferenceEquals(Proto.Files.Partner.Descriptor, null);
    }

    public const int PartnerFieldNumber = 1;
    private bool hasPartner;
    private string partner_ = "";
    public const int IsAvailibaleFieldNumber = 2;
    private bool hasIsAvailibale;
    private bool isAvailibale_;
    /// <summary>
    /// Holds -1 until SerializedSize first runs, then caches the computed byte count for every
    /// later call.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public PartnersAvailabilityProto() { }

    public static PartnersAvailabilityProto DefaultInstance {
      get { return defaultInstance; }
    }

    public override PartnersAvailabilityProto DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override PartnersAvailabilityProto ThisMessage {
      get { return this; }
    }

    public bool HasPartner {
      get { return hasPartner; }
    }
    public string Partner {
      get { return partner_; }
    }

    public bool HasIsAvailibale {
      get { return hasIsAvailibale; }
    }
    public bool IsAvailibale {
      get { return isAvailibale_; }
    }

    /// <summary>
    /// Both fields are required, so a message lacking either one reports false, even when the
    /// flag's value equals its default.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPartner) return false;
        if (!hasIsAvailibale) return false;
        return true;
      }
    }

    /// <summary>
    /// Only fields whose has-flag is set are written, in field-number order, so an unset field
    /// costs no bytes on the wire.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      if (HasPartner) {
        output.WriteString(1, Partner);
      }
      if (HasIsAvailibale) {
        output.WriteBool(2, IsAvailibale);
      }
    }

    /// <summary>
    /// For example, Partner "abc" costs 1 tag byte plus 1 length byte plus 3 characters, which is
    /// 5, and the flag costs 1 tag byte plus 1 value byte, which is 2, for 7 in total.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasPartner) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, Partner);
        }
        if (HasIsAvailibale) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeBoolSize(2, IsAvailibale);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Starts from the type's hash and XORs in only the fields that are set, so two messages that
    /// Equals treats as equal always hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasPartner) hash ^= Partner.GetHashCode();
      if (hasIsAvailibale) hash ^= IsAvailibale.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      PartnersAvailabilityProto other = obj as PartnersAvailabilityProto;
      if (other == null) return false;

      // A field that is set never matches one that is unset, even when the stored values agree,
      // for example a flag set to false against an unset flag.
      if (hasPartner != other.hasPartner || (hasPartner && !Partner.Equals(other.Partner))) return false;
      if (hasIsAvailibale != other.hasIsAvailibale || (hasIsAvailibale && !IsAvailibale.Equals(other.IsAvailibale))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Partner", hasPartner, partner_, writer);
      PrintField("IsAvailibale", hasIsAvailibale, isAvailibale_, writer);
    }

    public static PartnersAvailabilityProto ParseFrom(Google.ProtocolBuffers.ByteString data) {
      // Every overload follows the same path: a new Builder merges the input and BuildParsed
      // returns the resulting message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on a single stream.
    /// </summary>
    public static PartnersAvailabilityProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseDelimitedFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(Google.ProtocolBuffers.CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PartnersAvailabilityProto ParseFrom(Google.ProtocolBuffers.CodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies only the fields that are set on the prototype, so the new builder's has-flags match
    /// those of the prototype.
    /// </summary>
    public static Builder CreateBuilder(PartnersAvailabilityProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<PartnersAvailabilityProto, Builder> {
      /// <summary>
      /// The builder fills this instance in place; it becomes null once BuildPartial has handed it
      /// over.
      /// </summary>
      private PartnersAvailabilityProto result = new PartnersAvailabilityProto();

      public Builder() { }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override PartnersAvailabilityProto MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new PartnersAvailabilityProto();
        return this;
      }

      /// <summary>
      /// Copies through MergeFrom, so the clone owns a separate instance and later changes to
      /// either builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override PartnersAvailabilityProto DefaultInstanceForType {
        get { return global::Proto.PartnersAvailabilityProto.DefaultInstance; }
      }
      
      public override PartnersAvailabilityProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Handing over the same object without copying is why result is cleared; a second call
        // then hits the exception above.
        PartnersAvailabilityProto returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
        if (other is PartnersAvailabilityProto) {
          return MergeFrom((PartnersAvailabilityProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PartnersAvailabilityProto other) {
        // The default instance has no fields set, so merging it would change nothing.
        if (other == global::Proto.PartnersAvailabilityProto.DefaultInstance) return this;
        // Merging overwrites only those fields that are set on the other message and leaves the
        // rest of this builder as it was.
        if (other.HasPartner) {
          Partner = other.Partner;
        }
        if (other.HasIsAvailibale) {
          IsAvailibale = other.IsAvailibale;
        }
        return this;
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.CodedInputStream input) {
        return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(Google.ProtocolBuffers.CodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
        while (true) {
          // Each tag packs the field number with the wire type, as (number << 3) | type, so field
          // 1 as a length-delimited string reads as 10 and field 2 as a varint reads as 16.
          uint tag = input.ReadTag();
          switch (tag) {
            // A tag of 0 means the input has run out, so parsing stops here.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag ends this message inside an enclosing group, so control returns
              // to the caller, which goes on parsing.
              if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                
                return this;
              }
              // Tags that match neither field are handed to ParseUnknownField, so data from fields
              // this class does not define does not stop the parse.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              Partner = input.ReadString();
              break;
            }
            case 16: {
              IsAvailibale = input.ReadBool();
              break;
            }
          }
        }
      }
      

      public bool HasPartner {
        get { return result.HasPartner; }
      }
      public string Partner {
        get { return result.Partner; }
        set { SetPartner(value); }
      }
      public Builder SetPartner(string value) {
        // A null Partner is rejected here, which keeps partner_ non-null for the Equals and
        // GetHashCode calls made on it.
        Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
        result.hasPartner = true;
        result.partner_ = value;
        return this;
      }
      public Builder ClearPartner() {
        result.hasPartner = false;
        // Restores the same values that a new message starts with, so a cleared field compares
        // equal to one that was never set.
        result.partner_ = "";
        return this;
      }

      public bool HasIsAvailibale {
        get { return result.HasIsAvailibale; }
      }
      public bool IsAvailibale {
        get { return result.IsAvailibale; }
        set { SetIsAvailibale(value); }
      }
      public Builder SetIsAvailibale(bool value) {
        result.hasIsAvailibale = true;
        result.isAvailibale_ = value;
        return this;
      }
      public Builder ClearIsAvailibale() {
        result.hasIsAvailibale = false;
        // Resets the value as well as the flag, so Equals and the printed output match those of a
        // fresh message.
        result.isAvailibale_ = false;
        return this;
      }
    }
  }
}
