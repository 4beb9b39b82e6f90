// One expense of ShowFinanceAnalyticRequest: a category name and its share in percent.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class ExpenseProto : pb::GeneratedMessageLite<ExpenseProto, ExpenseProto.Builder> {
    /// <summary>
    /// Built from a fresh builder, so neither flag is set, Name is "" and Value is 0;
    /// DefaultInstance and both DefaultInstanceForType getters return this one object.
    /// </summary>
    private static readonly ExpenseProto defaultInstance = new Builder().BuildPartial();
    public const int NameFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a name of "" or a value of 0 that was set
    /// explicitly is still written and compared, unlike an unset field holding the same default.
    /// </summary>
    private bool hasName;
    private string name_ = "";
    public const int ValueFieldNumber = 2;
    private bool hasValue;
    private int value_ = 0;
    /// <summary>
    /// -1 means not yet computed; SerializedSize stores its first result here and returns it on
    /// later reads.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static ExpenseProto DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExpenseProto DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ExpenseProto ThisMessage {
      get { return this; }
    }

    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public bool HasValue {
      get { return hasValue; }
    }
    public int Value {
      get { return value_; }
    }

    /// <summary>
    /// No field is required, so a message with neither name nor value still counts as complete when
    /// built or parsed.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Only present fields are written, name first as field 1, then value as field 2, so an empty
    /// message writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasName) {
        output.WriteString(NameFieldNumber, Name);
      }
      if (hasValue) {
        output.WriteInt32(ValueFieldNumber, Value);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        // Example: Name "Food" costs 1 tag byte, 1 length byte and 4 text bytes, 6 in all, and
        // Value 30 costs 1 tag byte and 1 varint byte, giving 8; a negative Value is a 10-byte
        // varint.
        size = 0;
        if (hasName) {
          size += pb::CodedOutputStream.ComputeStringSize(NameFieldNumber, Name);
        }
        if (hasValue) {
          size += pb::CodedOutputStream.ComputeInt32Size(ValueFieldNumber, Value);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // Only present fields are XORed into the type's hash, which keeps the hash in line with what
      // Equals compares.
      int hash = GetType().GetHashCode();
      if (hasName) hash ^= name_.GetHashCode();
      if (hasValue) hash ^= value_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      ExpenseProto other = obj as ExpenseProto;
      if (other == null) return false;
      // A field must be present in both or absent in both, and its value is compared only when
      // present; null or another class gives false.
      if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
      if (hasValue != other.hasValue || (hasValue && !value_.Equals(other.value_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Name", hasName, name_, writer);
      PrintField("Value", hasValue, value_, writer);
    }

    public static ExpenseProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ExpenseProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies only the prototype's present fields into a new builder, so ToBuilder gives an
    /// editable copy and the original stays as it was.
    /// </summary>
    public static Builder CreateBuilder(ExpenseProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ExpenseProto, Builder> {
      /// <summary>
      /// Setters change this object in place until BuildPartial hands it out and sets the field to
      /// null.
      /// </summary>
      private ExpenseProto result = new ExpenseProto();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ExpenseProto MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // A new message replaces the old one, which also makes the builder usable again after
        // BuildPartial.
        result = new ExpenseProto();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ExpenseProto DefaultInstanceForType {
        get { return global::Proto.ExpenseProto.DefaultInstance; }
      }

      public override ExpenseProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // The builder drops its reference, so its setters can no longer change the built message,
        // and a second call throws.
        ExpenseProto returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ExpenseProto) {
          return MergeFrom((ExpenseProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ExpenseProto other) {
        // Only fields present in other are copied; a field absent there keeps this builder's
        // current value.
        if (other.HasName) {
          SetName(other.Name);
        }
        if (other.HasValue) {
          SetValue(other.Value);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until 0, the end of input, or an end-group tag; a field seen twice keeps its
        // last value, and unknown tags are skipped.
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
            // Tag 10 is field 1 with the length-delimited wire type ((1 << 3) | 2); tag 16 is
            // field 2 as a varint ((2 << 3) | 0).
            case 10: {
              SetName(input.ReadString());
              break;
            }
            case 16: {
              SetValue(input.ReadInt32());
              break;
            }
          }
        }
      }

      public Builder SetName(string value) {
        // A null name throws; an empty string is accepted and still marks the name present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasName = true;
        result.name_ = value;
        return this;
      }

      /// <summary>
      /// Any int is accepted, negatives included, with no range check.
      /// </summary>
      public Builder SetValue(int value) {
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
    }
  }
}
