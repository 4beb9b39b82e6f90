// A bank known to the server, the Bank field of GetBankResponse.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  /// <summary>
  /// IsInitialized is always true, so a Bank with none of its four fields set still counts as
  /// complete. Each field keeps its own presence flag, so in WriteTo, Equals and GetHashCode an
  /// unset field differs from one set to "" or 0.
  /// </summary>
  public sealed class Bank : pb::GeneratedMessageLite<Bank, Bank.Builder> {
    private static readonly Bank defaultInstance = new Builder().BuildPartial();
    public const int IdFieldNumber = 1;
    private bool hasId;
    private string id_ = "";
    public const int NameFieldNumber = 2;
    private bool hasName;
    private string name_ = "";
    public const int PhoneNumberFieldNumber = 3;
    private bool hasPhoneNumber;
    private string phoneNumber_ = "";
    public const int TimestampFieldNumber = 4;
    private bool hasTimestamp;
    private long timestamp_ = 0L;
    /// <summary>
    /// -1 marks the size as not yet computed. 0 can't serve for this, since a Bank with no fields
    /// set really has size 0.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static Bank DefaultInstance {
      get { return defaultInstance; }
    }

    public override Bank DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override Bank ThisMessage {
      get { return this; }
    }

    public bool HasId {
      get { return hasId; }
    }
    public string Id {
      get { return id_; }
    }

    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public bool HasPhoneNumber {
      get { return hasPhoneNumber; }
    }
    public string PhoneNumber {
      get { return phoneNumber_; }
    }

    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }

    /// <summary>
    /// No field is required, so a missing Id, Name, PhoneNumber or Timestamp never makes the
    /// message count as incomplete.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Fields are written in ascending field number order, each one only when its flag is set. A
    /// Bank with nothing set writes no bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasId) {
        output.WriteString(IdFieldNumber, Id);
      }
      if (hasName) {
        output.WriteString(NameFieldNumber, Name);
      }
      if (hasPhoneNumber) {
        output.WriteString(PhoneNumberFieldNumber, PhoneNumber);
      }
      if (hasTimestamp) {
        output.WriteInt64(TimestampFieldNumber, Timestamp);
      }
    }

    /// <summary>
    /// Each set field adds a one-byte tag plus its payload, and the total is cached. For example,
    /// Name = "abc" costs 1 tag byte + 1 length byte + 3 bytes = 5, and Timestamp = 5 costs 1 + 1 =
    /// 2.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (hasId) {
          size += pb::CodedOutputStream.ComputeStringSize(IdFieldNumber, Id);
        }
        if (hasName) {
          size += pb::CodedOutputStream.ComputeStringSize(NameFieldNumber, Name);
        }
        if (hasPhoneNumber) {
          size += pb::CodedOutputStream.ComputeStringSize(PhoneNumberFieldNumber, PhoneNumber);
        }
        if (hasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(TimestampFieldNumber, Timestamp);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Starts from the type's hash and XORs in only the fields that are set, so unset fields leave
    /// it unchanged, which matches Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasId) hash ^= id_.GetHashCode();
      if (hasName) hash ^= name_.GetHashCode();
      if (hasPhoneNumber) hash ^= phoneNumber_.GetHashCode();
      if (hasTimestamp) hash ^= timestamp_.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Both messages must agree on every presence flag and on the value of each field they both
    /// set. For example, Id set to "" is not equal to Id left unset.
    /// </summary>
    public override bool Equals(object obj) {
      Bank other = obj as Bank;
      if (other == null) return false;
      if (hasId != other.hasId || (hasId && !id_.Equals(other.id_))) return false;
      if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
      if (hasPhoneNumber != other.hasPhoneNumber || (hasPhoneNumber && !phoneNumber_.Equals(other.phoneNumber_))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Id", hasId, id_, writer);
      PrintField("Name", hasName, name_, writer);
      PrintField("PhoneNumber", hasPhoneNumber, phoneNumber_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
    }

    /// <summary>
    /// Both overloads create a fresh Builder, merge the input into it and finish with BuildParsed.
    /// </summary>
    public static Bank ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static Bank ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Gives a new Builder holding this Bank's set field values through the typed MergeFrom, so
    /// later edits to it leave this Bank alone.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(Bank prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<Bank, Builder> {
      private Bank result = new Bank();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override Bank MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new Bank();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override Bank DefaultInstanceForType {
        get { return global::Proto.Bank.DefaultInstance; }
      }

      /// <summary>
      /// Hands over the message itself rather than a copy and sets result to null. Calling it again
      /// therefore throws until Clear puts in a new Bank.
      /// </summary>
      public override Bank BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        Bank returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// A Bank goes to the typed merge, and any other message type falls back to the base class
      /// merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is Bank) {
          return MergeFrom((Bank) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields set in other, through the setters, and overwrites current values.
      /// Merging {Name="B"} into {Id="1", Name="A"} gives {Id="1", Name="B"}.
      /// </summary>
      public override Builder MergeFrom(Bank other) {
        if (other.HasId) {
          SetId(other.Id);
        }
        if (other.HasName) {
          SetName(other.Name);
        }
        if (other.HasPhoneNumber) {
          SetPhoneNumber(other.PhoneNumber);
        }
        if (other.HasTimestamp) {
          SetTimestamp(other.Timestamp);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until tag 0 or an end-group tag. A tag is the field number shifted left 3, OR
      /// the wire type. So 10, 18 and 26 are fields 1 to 3 as length-delimited strings, and 32 is
      /// field 4 as a varint. Any other tag goes to ParseUnknownField.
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
            // If a field occurs more than once in the input, the last value read wins, because
            // each setter overwrites.
            case 10: {
              SetId(input.ReadString());
              break;
            }
            case 18: {
              SetName(input.ReadString());
              break;
            }
            case 26: {
              SetPhoneNumber(input.ReadString());
              break;
            }
            case 32: {
              SetTimestamp(input.ReadInt64());
              break;
            }
          }
        }
      }

      /// <summary>
      /// A null string throws before any state changes. An empty string is accepted and marks Id as
      /// present. SetName and SetPhoneNumber keep the same rule.
      /// </summary>
      public Builder SetId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasId = true;
        result.id_ = value;
        return this;
      }

      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasName = true;
        result.name_ = value;
        return this;
      }

      public Builder SetPhoneNumber(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPhoneNumber = true;
        result.phoneNumber_ = value;
        return this;
      }

      /// <summary>
      /// Any long, including 0 and negatives, marks Timestamp as present. A negative value costs a
      /// full 10-byte varint in SerializedSize.
      /// </summary>
      public Builder SetTimestamp(long value) {
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
    }
  }
}
