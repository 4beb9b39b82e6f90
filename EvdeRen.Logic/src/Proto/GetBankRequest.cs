// Request of SmsPattern/GetBank: the sender number of a bank SMS.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class GetBankRequest : pb::GeneratedMessageLite<GetBankRequest, GetBankRequest.Builder> {
    /// <summary>
    /// A fresh builder's message: HasPhoneNumber is false and PhoneNumber is "", the same object
    /// DefaultInstance and DefaultInstanceForType return.
    /// </summary>
    private static readonly GetBankRequest defaultInstance = new Builder().BuildPartial();
    public const int PhoneNumberFieldNumber = 1;
    /// <summary>
    /// Set only by SetPhoneNumber; it decides whether the number is serialized, hashed and
    /// compared, so an explicitly set "" differs from an unset field.
    /// </summary>
    private bool hasPhoneNumber;
    private string phoneNumber_ = "";
    /// <summary>
    /// Holds -1 until SerializedSize first runs, then the cached byte count.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static GetBankRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override GetBankRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override GetBankRequest ThisMessage {
      get { return this; }
    }

    public bool HasPhoneNumber {
      get { return hasPhoneNumber; }
    }
    public string PhoneNumber {
      get { return phoneNumber_; }
    }

    /// <summary>
    /// The one field is optional, so a request without a phone number still builds and parses.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// An unset number writes nothing, giving an empty body; a set one is written as field 1.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasPhoneNumber) {
        output.WriteString(PhoneNumberFieldNumber, PhoneNumber);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        // Example: a 12-character ASCII number takes 1 tag byte, 1 length byte and 12 text bytes,
        // 14 in all; an unset number gives 0.
        size = 0;
        if (hasPhoneNumber) {
          size += pb::CodedOutputStream.ComputeStringSize(PhoneNumberFieldNumber, PhoneNumber);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // The number's hash counts only when present, so equal requests hash alike.
      if (hasPhoneNumber) hash ^= phoneNumber_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      GetBankRequest other = obj as GetBankRequest;
      if (other == null) return false;
      // Requests match when both lack the number or both hold the same string; ordinal string
      // equality is used, so case and spacing matter.
      if (hasPhoneNumber != other.hasPhoneNumber || (hasPhoneNumber && !phoneNumber_.Equals(other.phoneNumber_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("PhoneNumber", hasPhoneNumber, phoneNumber_, writer);
    }

    /// <summary>
    /// Fills a new builder from the bytes and builds it; fields other than field 1 are skipped.
    /// </summary>
    public static GetBankRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetBankRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies the number only if the prototype has one; ToBuilder relies on this for an editable
    /// copy.
    /// </summary>
    public static Builder CreateBuilder(GetBankRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<GetBankRequest, Builder> {
      private GetBankRequest result = new GetBankRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override GetBankRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // Swapping in a new message clears the number and revives a builder that was already
        // built.
        result = new GetBankRequest();
        return this;
      }

      public override Builder Clone() {
        // The clone owns a separate message, so its edits do not reach this builder.
        return new Builder().MergeFrom(result);
      }

      public override GetBankRequest DefaultInstanceForType {
        get { return global::Proto.GetBankRequest.DefaultInstance; }
      }

      public override GetBankRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Handing the message out and nulling result stops later edits to it through this builder;
        // a repeat call throws.
        GetBankRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetBankRequest) {
          return MergeFrom((GetBankRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(GetBankRequest other) {
        // An unset number in other leaves this builder's number as it was.
        if (other.HasPhoneNumber) {
          SetPhoneNumber(other.PhoneNumber);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Loops until ReadTag returns 0 at end of input or an end-group tag; a repeated field 1
        // overwrites the earlier number.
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
            // 10 is field 1 with the length-delimited wire type, (1 << 3) | 2.
            case 10: {
              SetPhoneNumber(input.ReadString());
              break;
            }
          }
        }
      }

      public Builder SetPhoneNumber(string value) {
        // Null throws; "" is stored and marks the number present.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPhoneNumber = true;
        result.phoneNumber_ = value;
        return this;
      }
    }
  }
}
