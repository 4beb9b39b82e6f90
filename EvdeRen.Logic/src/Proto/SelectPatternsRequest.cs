/*
 * Defines SelectPatternsRequest, an immutable protocol-buffers lite message with one required
 * string field, the bank id (field 1), together with its mutable Builder. Callers fill a Builder
 * through SetBankId or a MergeFrom overload, then call BuildPartial, which hands over the
 * builder's single message instance and disarms the builder. The static ParseFrom methods take the
 * same path from bytes, streams or ByteStrings and finish with BuildParsed. Once built, the
 * message is only read, and serialization, equality, hashing and printing depend only on the bank
 * id's presence and value.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;

namespace Proto {
  #region Messages
  public sealed class SelectPatternsRequest : Google.ProtocolBuffers.GeneratedMessageLite<SelectPatternsRequest, SelectPatternsRequest.Builder> {
    private static readonly SelectPatternsRequest defaultInstance;

    /// <summary>
    /// Builds the shared empty default instance, then reads the SmsPattern descriptor only so that
    /// class's static initialization runs; the comparison's result is discarded.
    /// </summary>
    static SelectPatternsRequest() {
      defaultInstance = new Builder().BuildPartial();
      object.ReferenceEquals(global::Proto.Files.SmsPattern.Descriptor, null);
    }

    public const int BankIdFieldNumber = 1;
    private bool hasBankId;
    /// <summary>
    /// Presence is tracked by hasBankId, not by the string's content, so an id explicitly set to
    /// the empty string still counts as present.
    /// </summary>
    private string bankId_ = "";

    /// <summary>
    /// -1 marks the size as not yet computed; SerializedSize fills it on first call and returns the
    /// cached value afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static SelectPatternsRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override SelectPatternsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SelectPatternsRequest ThisMessage {
      get { return this; }
    }

    public bool HasBankId {
      get { return hasBankId; }
    }
    public string BankId {
      get { return bankId_; }
    }

    public override bool IsInitialized {
      get {
        // Field 1 is required: a message without a bank id reports itself uninitialized.
        if (!HasBankId) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasBankId) {
        output.WriteString(1, BankId);
      }
    }
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasBankId) {
          // Counts the tag byte, the length prefix and the UTF-8 bytes; for example, a 3-character
          // ASCII id gives 1 + 1 + 3 = 5.
          size += pb::CodedOutputStream.ComputeStringSize(1, BankId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // An unset id adds nothing to the hash, matching Equals, which treats two messages that both
      // lack a bank id as equal.
      if (hasBankId) hash ^= bankId_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      SelectPatternsRequest other = obj as SelectPatternsRequest;
      if (other == null) return false;
      if (hasBankId != other.hasBankId || (hasBankId && !bankId_.Equals(other.bankId_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("BankId", hasBankId, bankId_, writer);
    }
    
    public static SelectPatternsRequest ParseFrom(pb::ByteString data) {
      // BuildParsed, unlike BuildPartial, checks IsInitialized, so input that never sets field 1
      // fails to parse.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SelectPatternsRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectPatternsRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SelectPatternsRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<SelectPatternsRequest, Builder> {
      /// <summary>
      /// The builder writes straight into this private instance; BuildPartial gives it away and
      /// leaves the field null.
      /// </summary>
      private SelectPatternsRequest result = new SelectPatternsRequest();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override SelectPatternsRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new SelectPatternsRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SelectPatternsRequest DefaultInstanceForType {
        get { return global::Proto.SelectPatternsRequest.DefaultInstance; }
      }

      public override SelectPatternsRequest BuildPartial() {
        // A null result means the message was already handed out; throwing keeps one builder from
        // yielding the same instance twice, until Clear installs a fresh one.
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        SelectPatternsRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SelectPatternsRequest) {
          return MergeFrom((SelectPatternsRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SelectPatternsRequest other) {
        // Merging the shared default instance is a no-op, detected by reference comparison.
        if (other == global::Proto.SelectPatternsRequest.DefaultInstance) return this;
        // Only a set bank id overwrites this builder's value; an unset one leaves the current
        // value in place.
        if (other.HasBankId) {
          BankId = other.BankId;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 at the end of the input, which ends the merge.
            case 0: {
              return this;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unrecognized fields, such as a field 2, are handed to ParseUnknownField so that
              // reading continues past them.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 10 is field 1 with wire type 2 (length-delimited): (1 << 3) | 2 = 10. A repeated
            // field 1 in the input overwrites the earlier value.
            case 10: {
              BankId = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      public bool HasBankId {
        get { return result.HasBankId; }
      }
      public string BankId {
        get { return result.BankId; }
        set { SetBankId(value); }
      }
      public Builder SetBankId(string value) {
        // Null is rejected; to unset the field, use ClearBankId, which also resets the value to
        // the empty string.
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
    }
  }
  #endregion
}

#endregion Designer generated code
