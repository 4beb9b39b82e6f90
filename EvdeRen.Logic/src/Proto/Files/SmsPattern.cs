/*
 * Holds the protocol-buffers lite message for one SMS pattern, together with its builder. The
 * message is read-only: its six fields, each with a presence flag, are written only by the
 * Builder, which fills a private instance and hands it over on BuildPartial. Parsing goes through
 * a fresh Builder that reads tagged fields from the wire, and serialization writes back only the
 * fields whose flags are set. Equality, hashing, size and printing all follow those flags, so an
 * unset field differs from one set to its default value. SmsPattern is a holder whose static
 * initializer is triggered by the message's static constructor.
 */
using pb = global::Google.ProtocolBuffers;
namespace Proto.Files {
  /// <summary>
  /// Has no extensions to register; its Descriptor field is read only to make this static
  /// initializer run.
  /// </summary>
  public static class SmsPattern {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static SmsPattern() {
      Descriptor = null;
    }
    #region Extensions
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
namespace Proto {
  #region Messages
  #region SmsPatternProto
  /// <summary>
  /// Sealed and without public setters; instances change only through Builder, which writes the
  /// private fields directly.
  /// </summary>
  public sealed class SmsPatternProto : pb::GeneratedMessageLite<SmsPatternProto, global::Proto.SmsPatternProto.Builder> {
    public SmsPatternProto() { }
    /// <summary>
    /// Built from an empty builder, so every presence flag is false and IsInitialized reports false
    /// for it. MergeFrom treats this exact instance as nothing to merge.
    /// </summary>
    private static readonly SmsPatternProto defaultInstance = new Builder().BuildPartial();

    /// <summary>
    /// Field numbers match the wire tags read below: a tag is the field number shifted left three
    /// bits, plus the wire type.
    /// </summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Each field pairs a presence flag with its value. The value starts at its default ("", 0 or
    /// false), and the flag, not the value, records whether the field was set.
    /// </summary>
    private bool hasId;
    private string id_ = "";
    public const int PatternFieldNumber = 2;
    private bool hasPattern;
    private string pattern_ = "";
    public const int BankIdFieldNumber = 3;
    private bool hasBankId;
    private string bankId_ = "";
    public const int PurposeFieldNumber = 4;
    private bool hasPurpose;
    private int purpose_;
    public const int TimestampFieldNumber = 5;
    private bool hasTimestamp;
    private long timestamp_;
    public const int DeletedFieldNumber = 6;
    private bool hasDeleted;
    private bool deleted_;

    public static SmsPatternProto DefaultInstance {
      get { return defaultInstance; }
    }

    public override SmsPatternProto DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override SmsPatternProto ThisMessage {
      get { return this; }
    }

    public bool HasId {
      get { return hasId; }
    }
    public string Id {
      get { return id_; }
    }

    public bool HasPattern {
      get { return hasPattern; }
    }
    public string Pattern {
      get { return pattern_; }
    }

    public bool HasBankId {
      get { return hasBankId; }
    }
    public string BankId {
      get { return bankId_; }
    }

    public bool HasPurpose {
      get { return hasPurpose; }
    }
    public int Purpose {
      get { return purpose_; }
    }

    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }

    public bool HasDeleted {
      get { return hasDeleted; }
    }
    public bool Deleted {
      get { return deleted_; }
    }

    /// <summary>
    /// All six fields are required: any single unset flag makes the message uninitialized, even if
    /// the value equals the default.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasId) return false;
        if (!hasPattern) return false;
        if (!hasBankId) return false;
        if (!hasPurpose) return false;
        if (!hasTimestamp) return false;
        if (!hasDeleted) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose flag is set, in field-number order; an unset field adds nothing to
    /// the output.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasId) {
        output.WriteString(1, Id);
      }
      if (HasPattern) {
        output.WriteString(2, Pattern);
      }
      if (HasBankId) {
        output.WriteString(3, BankId);
      }
      if (HasPurpose) {
        output.WriteInt32(4, Purpose);
      }
      if (HasTimestamp) {
        output.WriteInt64(5, Timestamp);
      }
      if (HasDeleted) {
        output.WriteBool(6, Deleted);
      }
    }

    /// <summary>
    /// -1 means "not computed yet". The size is computed once and reused, which holds because the
    /// message has no setters of its own.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Sums the encoded size of each present field using the same presence tests as WriteTo, so
        // the result matches what WriteTo emits.
        size = 0;
        if (HasId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Id);
        }
        if (HasPattern) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Pattern);
        }
        if (HasBankId) {
          size += pb::CodedOutputStream.ComputeStringSize(3, BankId);
        }
        if (HasPurpose) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Purpose);
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(5, Timestamp);
        }
        if (HasDeleted) {
          size += pb::CodedOutputStream.ComputeBoolSize(6, Deleted);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each present field; absent fields leave the hash
      // unchanged.
      int hash = GetType().GetHashCode();
      if (hasId) hash ^= Id.GetHashCode();
      if (hasPattern) hash ^= Pattern.GetHashCode();
      if (hasBankId) hash ^= BankId.GetHashCode();
      if (hasPurpose) hash ^= Purpose.GetHashCode();
      if (hasTimestamp) hash ^= Timestamp.GetHashCode();
      if (hasDeleted) hash ^= Deleted.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      SmsPatternProto other = obj as SmsPatternProto;
      if (other == null) return false;
      // Presence must match before values are compared: a message with Id explicitly set to ""
      // differs from one where Id was never set.
      if (hasId != other.hasId || (hasId && !Id.Equals(other.Id))) return false;
      if (hasPattern != other.hasPattern || (hasPattern && !Pattern.Equals(other.Pattern))) return false;
      if (hasBankId != other.hasBankId || (hasBankId && !BankId.Equals(other.BankId))) return false;
      if (hasPurpose != other.hasPurpose || (hasPurpose && !Purpose.Equals(other.Purpose))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !Timestamp.Equals(other.Timestamp))) return false;
      if (hasDeleted != other.hasDeleted || (hasDeleted && !Deleted.Equals(other.Deleted))) return false;
      return true;
    }

    /// <summary>
    /// Each field goes to PrintField together with its presence flag, in field-number order.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Id", hasId, id_, writer);
      PrintField("Pattern", hasPattern, pattern_, writer);
      PrintField("BankId", hasBankId, bankId_, writer);
      PrintField("Purpose", hasPurpose, purpose_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
      PrintField("Deleted", hasDeleted, deleted_, writer);
    }
    #region MessageLite Methods
    public static SmsPatternProto ParseFrom(pb::ByteString data) {
      // Each overload starts from a new builder, merges the input and finishes with BuildParsed,
      // so parses never share a builder.
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited variant expects a length prefix before the message, so several messages can
    /// sit one after another in a stream.
    /// </summary>
    public static SmsPatternProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static SmsPatternProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static SmsPatternProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies only the prototype's present fields into a new builder. ToBuilder goes through here,
    /// so editing the builder leaves the original message untouched.
    /// </summary>
    public static Builder CreateBuilder(SmsPatternProto prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<SmsPatternProto, Builder> {
      /// <summary>
      /// The builder owns this instance until BuildPartial hands it over; after that the field is
      /// null and the builder is spent.
      /// </summary>
      private SmsPatternProto result = new SmsPatternProto();

      public Builder() { }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override SmsPatternProto MessageBeingBuilt {
        get { return result; }
      }

      /// <summary>
      /// Replaces the instance instead of clearing flags, which also makes the builder usable again
      /// after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new SmsPatternProto();
        return this;
      }

      /// <summary>
      /// The copy goes through MergeFrom, so only present fields carry over to the new builder.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override SmsPatternProto DefaultInstanceForType {
        get { return global::Proto.SmsPatternProto.DefaultInstance; }
      }

      /// <summary>
      /// Returns the instance without checking IsInitialized and nulls the reference, so the
      /// builder is single-use and a second call throws InvalidOperationException.
      /// </summary>
      public override SmsPatternProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        SmsPatternProto returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        // Any other message type falls back to the base class merge.
        if (other is SmsPatternProto) {
          return MergeFrom((SmsPatternProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SmsPatternProto other) {
        // A reference comparison, so merging the shared empty instance does nothing. Fields absent
        // in other keep this builder's current values; present ones overwrite them.
        if (other == global::Proto.SmsPatternProto.DefaultInstance) return this;
        if (other.HasId) {
          Id = other.Id;
        }
        if (other.HasPattern) {
          Pattern = other.Pattern;
        }
        if (other.HasBankId) {
          BankId = other.BankId;
        }
        if (other.HasPurpose) {
          Purpose = other.Purpose;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        if (other.HasDeleted) {
          Deleted = other.Deleted;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tag by tag until end of input (tag 0) or an end-group tag. Unknown tags are
        // skipped through ParseUnknownField, and a field seen twice keeps its last value.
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
            // 10 is field 1 shifted left three bits, OR wire type 2 (length-delimited); likewise
            // 18 and 26 for fields 2 and 3.
            case 10: {
              Id = input.ReadString();
              break;
            }
            case 18: {
              Pattern = input.ReadString();
              break;
            }
            case 26: {
              BankId = input.ReadString();
              break;
            }
            // 32, 40 and 48 are fields 4, 5 and 6 with wire type 0 (varint).
            case 32: {
              Purpose = input.ReadInt32();
              break;
            }
            case 40: {
              Timestamp = input.ReadInt64();
              break;
            }
            case 48: {
              Deleted = input.ReadBool();
              break;
            }
          }
        }
      }
      

      public bool HasId {
        get { return result.HasId; }
      }
      public string Id {
        get { return result.Id; }
        set { SetId(value); }
      }
      public Builder SetId(string value) {
        // Null is rejected here, so a present string field is never null; the int, long and bool
        // setters below need no such check.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasId = true;
        result.id_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both flag and value, so the field reads as "" again and is left out of
      /// WriteTo, Equals and the size.
      /// </summary>
      public Builder ClearId() {
        result.hasId = false;
        result.id_ = "";
        return this;
      }

      public bool HasPattern {
        get { return result.HasPattern; }
      }
      public string Pattern {
        get { return result.Pattern; }
        set { SetPattern(value); }
      }
      public Builder SetPattern(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPattern = true;
        result.pattern_ = value;
        return this;
      }
      public Builder ClearPattern() {
        result.hasPattern = false;
        result.pattern_ = "";
        return this;
      }

      public bool HasBankId {
        get { return result.HasBankId; }
      }
      public string BankId {
        get { return result.BankId; }
        set { SetBankId(value); }
      }
      public Builder SetBankId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasBankId = true;
        result.bankId_ = value;
        return this;
      }
      public Builder ClearBankId() {
        result.hasBankId = false;
        result.bankId_ = "";
        return this;
      }

      public bool HasPurpose {
        get { return result.HasPurpose; }
      }
      public int Purpose {
        get { return result.Purpose; }
        set { SetPurpose(value); }
      }
      /// <summary>
      /// Any int is accepted; nothing here limits it to particular purpose values.
      /// </summary>
      public Builder SetPurpose(int value) {
        result.hasPurpose = true;
        result.purpose_ = value;
        return this;
      }
      public Builder ClearPurpose() {
        result.hasPurpose = false;
        result.purpose_ = 0;
        return this;
      }

      public bool HasTimestamp {
        get { return result.HasTimestamp; }
      }
      public long Timestamp {
        get { return result.Timestamp; }
        set { SetTimestamp(value); }
      }
      public Builder SetTimestamp(long value) {
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
      public Builder ClearTimestamp() {
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }

      public bool HasDeleted {
        get { return result.HasDeleted; }
      }
      public bool Deleted {
        get { return result.Deleted; }
        set { SetDeleted(value); }
      }
      public Builder SetDeleted(bool value) {
        result.hasDeleted = true;
        result.deleted_ = value;
        return this;
      }
      public Builder ClearDeleted() {
        result.hasDeleted = false;
        result.deleted_ = false;
        return this;
      }
    }
    /// <summary>
    /// Reading a static field of SmsPattern makes its static constructor run before this type is
    /// used; the comparison result itself is discarded.
    /// </summary>
    static SmsPatternProto() {
      object.ReferenceEquals(global::Proto.Files.SmsPattern.Descriptor, null);
    }
  }
  #endregion
  
  #endregion
  
}
