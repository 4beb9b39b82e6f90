/*
 * Defines CurrencyProto, a protocol buffers lite message holding a currency id string (field 1)
 * and a double value (field 2). IsInitialized needs both fields. A message exposes only getters,
 * and its fields are set through a Builder, which fills a private message and hands it over in
 * BuildPartial. Every ParseFrom overload creates a builder, merges the input and calls
 * BuildParsed. Presence flags record which fields were set, and writing, sizing, hashing, equality
 * and printing follow those flags rather than the field values. Currency carries a null descriptor
 * and registers no extensions.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto.Files {
  public static class Currency {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    static Currency() {
      Descriptor = null;
    }
    public static void RegisterAllExtensions(global::Google.ProtocolBuffers.ExtensionRegistry registry) {
    }
  }
}
namespace Proto {
  #region Messages
  public sealed class CurrencyProto : pb::GeneratedMessageLite<CurrencyProto, CurrencyProto.Builder> {
    /// <summary>
    /// BuildPartial skips the required-field check, so the default instance has neither field set.
    /// </summary>
    private static readonly CurrencyProto defaultInstance = new Builder().BuildPartial();

    static CurrencyProto() {
      // Reading Currency.Descriptor makes the Currency static constructor run first; the result is
      // discarded.
      object.ReferenceEquals(Proto.Files.Currency.Descriptor, null);
    }

    public static CurrencyProto DefaultInstance {
      get { return defaultInstance; }
    }
    public override CurrencyProto DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override CurrencyProto ThisMessage {
      get { return this; }
    }

    public const int CurrencyIdFieldNumber = 1;
    private bool hasCurrencyId;
    private string currencyId_ = "";
    public bool HasCurrencyId {
      get { return hasCurrencyId; }
    }
    public string CurrencyId {
      get { return currencyId_; }
    }

    public const int ValueFieldNumber = 2;
    private bool hasValue;
    private double value_;
    public bool HasValue {
      get { return hasValue; }
    }
    public double Value {
      get { return value_; }
    }

    public override bool IsInitialized {
      get {
        if (!hasCurrencyId) return false;
        if (!hasValue) return false;
        return true;
      }
    }

    /// <summary>
    /// Unset fields are left out of the output, so an empty message writes nothing.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasCurrencyId) {
        output.WriteString(1, CurrencyId);
      }
      if (HasValue) {
        output.WriteDouble(2, Value);
      }
    }

    /// <summary>
    /// -1 means the size is not computed yet. The first read caches the result, and an empty
    /// message caches 0.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasCurrencyId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, CurrencyId);
        }
        if (HasValue) {
          size += pb::CodedOutputStream.ComputeDoubleSize(2, Value);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    /// <summary>
    /// Only set fields are mixed into the type's hash, which keeps equal messages hashing alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasCurrencyId) hash ^= currencyId_.GetHashCode();
      if (hasValue) hash ^= value_.GetHashCode();
      return hash;
    }
    public override bool Equals(object obj) {
      CurrencyProto other = obj as CurrencyProto;
      if (other == null) return false;
      if (hasCurrencyId != other.hasCurrencyId || (hasCurrencyId && !currencyId_.Equals(other.currencyId_))) return false;
      // Double.Equals treats NaN as equal to NaN, so two messages holding NaN compare equal.
      if (hasValue != other.hasValue || (hasValue && !value_.Equals(other.value_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("CurrencyId", hasCurrencyId, currencyId_, writer);
      PrintField("Value", hasValue, value_, writer);
    }

    public static CurrencyProto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CurrencyProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CurrencyProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CurrencyProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies the prototype into a fresh builder, so edits never reach the prototype.
    /// </summary>
    public static Builder CreateBuilder(CurrencyProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<CurrencyProto, Builder> {
      private CurrencyProto result = new CurrencyProto();

      public Builder() {
      }
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override CurrencyProto MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new CurrencyProto();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override CurrencyProto DefaultInstanceForType {
        get { return global::Proto.CurrencyProto.DefaultInstance; }
      }

      public override CurrencyProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        CurrencyProto returnMe = result;
        // Nulling result detaches the returned message, so the builder cannot change it
        // afterwards. A second call throws unless Clear has installed a new message.
        result = null;
        return returnMe;
      }


      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CurrencyProto) {
          return MergeFrom((CurrencyProto) other);
        } else {
          // Messages of another type go to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CurrencyProto other) {
        // Only set fields overwrite. Example: a builder with CurrencyId "X" and Value 1, merged
        // with a message whose only field is Value 2, ends with "X" and 2.
        if (other == global::Proto.CurrencyProto.DefaultInstance) return this;
        if (other.HasCurrencyId) {
          CurrencyId = other.CurrencyId;
        }
        if (other.HasValue) {
          Value = other.Value;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until end of input (tag 0) or an end-group tag. A repeated field overwrites the
      /// earlier value, so the last one wins. The position of default among the cases does not
      /// change matching.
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
              // Tags not handled by the other cases go to ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 10 is field 1 with the length-delimited wire type: 1 shifted left by 3, plus 2.
            case 10: {
              CurrencyId = input.ReadString();
              break;
            }
            // Tag 17 is field 2 with the 64-bit wire type: 2 shifted left by 3, plus 1.
            case 17: {
              Value = input.ReadDouble();
              break;
            }
          }
        }
      }


      public bool HasCurrencyId {
        get { return result.HasCurrencyId; }
      }
      public string CurrencyId {
        get { return result.CurrencyId; }
        set { SetCurrencyId(value); }
      }
      public Builder SetCurrencyId(string value) {
        // Null is rejected here, so a set CurrencyId is never null.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCurrencyId = true;
        result.currencyId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both the presence flag and the stored value, so the field drops out of
      /// writing, equality and hashing.
      /// </summary>
      public Builder ClearCurrencyId() {
        result.hasCurrencyId = false;
        result.currencyId_ = "";
        return this;
      }

      public bool HasValue {
        get { return result.HasValue; }
      }
      public double Value {
        get { return result.Value; }
        set { SetValue(value); }
      }
      public Builder SetValue(double value) {
        result.hasValue = true;
        result.value_ = value;
        return this;
      }
      public Builder ClearValue() {
        result.hasValue = false;
        result.value_ = 0D;
        return this;
      }
    }
  }
  #endregion
}
