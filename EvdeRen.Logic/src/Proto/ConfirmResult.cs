/*
 * Defines a protocol-buffers lite message with two required fields, a transaction id string (field
 * 1) and a confirmation flag (field 2), plus its nested Builder. The message exposes only getters,
 * so its has-flags and values are written solely by the Builder, either through setters or while
 * parsing wire data in MergeFrom. BuildPartial hands out the builder's single result instance and
 * drops its own reference, so a builder yields one message unless it is cleared. Serialization and
 * the cached size cover only fields whose has-flag is set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {

  public sealed class ConfirmResult : pb::GeneratedMessageLite<ConfirmResult, ConfirmResult.Builder> {
    #region Constructors
    static ConfirmResult() {
      // Reading Purchase.Descriptor forces that class's static initialization to run before this
      // type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }

    public ConfirmResult() {
    }

    #endregion

    #region Fields

    #region TransactionId
    /// <summary>
    /// On the wire field 1 is tagged 10, that is (1 &lt;&lt; 3) | 2 for a length-delimited string.
    /// </summary>
    public const int TransactionIdFieldNumber = 1;
    /// <summary>
    /// A separate presence flag is kept because the default empty string cannot show whether the
    /// field was ever set.
    /// </summary>
    private bool hasTransactionId;
    private string transactionId_ = "";

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasTransactionId {
      get { return hasTransactionId; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string TransactionId {
      get { return transactionId_; }
    }
    #endregion

    #region IsConfirmed
    /// <summary>
    /// Field 2 is tagged 16, that is (2 &lt;&lt; 3) | 0 for a varint.
    /// </summary>
    public const int IsConfirmedFieldNumber = 2;
    private bool hasIsConfirmed;
    private bool isConfirmed_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool HasIsConfirmed {
      get { return hasIsConfirmed; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool IsConfirmed {
      get { return isConfirmed_; }
    }
    #endregion


    #endregion

    #region Methods

    /// <summary>
    /// Both fields are required, so the default instance, which has neither flag set, reports false
    /// here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTransactionId) return false;
        if (!hasIsConfirmed) return false;
        return true;
      }
    }

    /// <summary>
    /// Unset fields are omitted entirely, and field 1 is written before field 2.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasTransactionId) {
        output.WriteString(1, TransactionId);
      }
      if (HasIsConfirmed) {
        output.WriteBool(2, IsConfirmed);
      }
    }

    /// <summary>
    /// -1 marks the size as not yet computed; the cache is never reset, so it assumes the fields do
    /// not change after the size is first read.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        // For id "abc" and flag true: the string costs 1 tag byte + 1 length byte + 3 = 5, the
        // bool 1 tag + 1 value = 2, total 7.
        size = 0;
        if (HasTransactionId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, TransactionId);
        }
        if (HasIsConfirmed) {
          size += pb::CodedOutputStream.ComputeBoolSize(2, IsConfirmed);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Unset fields add nothing to the hash, matching Equals, which ignores values whose flag is
    /// clear.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTransactionId) hash ^= TransactionId.GetHashCode();
      if (hasIsConfirmed) hash ^= IsConfirmed.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      ConfirmResult other = obj as ConfirmResult;
      if (other == null) return false;
      // Presence must match on both sides; values are compared only when the field is set.
      if (hasTransactionId != other.hasTransactionId || (hasTransactionId && !TransactionId.Equals(other.TransactionId))) return false;
      if (hasIsConfirmed != other.hasIsConfirmed || (hasIsConfirmed && !IsConfirmed.Equals(other.IsConfirmed))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      // The has-flag is passed with the raw field so PrintField can decide how to render it.
      PrintField("transactionId", hasTransactionId, transactionId_, writer);
      PrintField("isConfirmed", hasIsConfirmed, isConfirmed_, writer);
    }
    #endregion

    #region Static Methods
    /// <summary>
    /// Each overload builds a fresh Builder, merges the input and finishes with BuildParsed.
    /// </summary>
    public static ConfirmResult ParseFrom(pb::ByteString data) {
      return ((Builder)CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ConfirmResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder)CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmResult ParseFrom(byte[] data) {
      return ((Builder)CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static ConfirmResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder)CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder)CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ConfirmResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder)CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder)CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConfirmResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder)CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder)CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static ConfirmResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder)CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder starts with copies of this message's set fields.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    #endregion

    /// <summary>
    /// Built with BuildPartial, which does no initialization check, so this instance has neither
    /// field set.
    /// </summary>
    private static readonly ConfirmResult defaultInstance = new Builder().BuildPartial();
    public static ConfirmResult DefaultInstance {
      get { return defaultInstance; }
    }
    public override ConfirmResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ConfirmResult ThisMessage {
      get { return this; }
    }

    public sealed class Builder : global::Google.ProtocolBuffers.GeneratedBuilderLite<ConfirmResult, Builder> {
      /// <summary>
      /// The instance the setters write into; it becomes null once BuildPartial hands it out.
      /// </summary>
      private ConfirmResult result = new ConfirmResult();

      #region Constructors
      public Builder() { }
      #endregion

      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ConfirmResult MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // A fresh instance makes the builder usable again after a build.
        result = new ConfirmResult();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ConfirmResult DefaultInstanceForType {
        get { return ConfirmResult.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check happens here; a second call throws because result was nulled by the
      /// first.
      /// </summary>
      public override ConfirmResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ConfirmResult returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        // Other message types fall through to the base class merge.
        if (other is ConfirmResult) {
          return MergeFrom((ConfirmResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ConfirmResult other) {
        // Reference check against the default instance, which has no fields set, so merging it
        // would change nothing.
        if (other == global::Proto.ConfirmResult.DefaultInstance)
          return this;
        // Only fields set on other overwrite this builder's values; unset ones leave the current
        // values intact.
        if (other.HasTransactionId) {
          TransactionId = other.TransactionId;
        }
        if (other.HasIsConfirmed) {
          IsConfirmed = other.IsConfirmed;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until tag 0 (end of input) or an end-group tag; a field seen twice keeps its
        // last value.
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
                // Unrecognised tags are handed to ParseUnknownField so parsing can continue past
                // them.
                ParseUnknownField(input, extensionRegistry, tag);
                break;
              }
            // Tag 10 is field 1 as a length-delimited string.
            case 10: {
                TransactionId = input.ReadString();
                break;
              }
            // Tag 16 is field 2 as a varint bool.
            case 16: {
                IsConfirmed = input.ReadBool();
                break;
              }
          }
        }
      }


      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasTransactionId {
        get { return result.HasTransactionId; }
      }
      public string TransactionId {
        get { return result.TransactionId; }
        set { SetTransactionId(value); }
      }
      public Builder SetTransactionId(string value) {
        // Null is rejected, so a set id is never null; ClearTransactionId is the way to unset it.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionId = true;
        result.transactionId_ = value;
        return this;
      }
      public Builder ClearTransactionId() {
        result.hasTransactionId = false;
        // Clearing restores the empty-string default alongside the false flag.
        result.transactionId_ = "";
        return this;
      }

      [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
      public bool HasIsConfirmed {
        get { return result.HasIsConfirmed; }
      }
      public bool IsConfirmed {
        get { return result.IsConfirmed; }
        set { SetIsConfirmed(value); }
      }
      public Builder SetIsConfirmed(bool value) {
        // Setting false still marks the field present, unlike ClearIsConfirmed, which removes it
        // from output and fails IsInitialized.
        result.hasIsConfirmed = true;
        result.isConfirmed_ = value;
        return this;
      }
      public Builder ClearIsConfirmed() {
        result.hasIsConfirmed = false;
        result.isConfirmed_ = false;
        return this;
      }
    }
  }
}
