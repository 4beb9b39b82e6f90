/*
 * Defines a lite protocol-buffer message with a string transaction id (field 1) and a boolean
 * confirmation flag (field 2), plus its Builder. Each field keeps a has-flag beside its value, and
 * writing, sizing, hashing, equality and printing only look at fields whose flag is set. Instances
 * are filled only through Builder: set or merge values, then BuildPartial hands over the internal
 * instance and leaves the builder spent. The static ParseFrom overloads create a builder, merge
 * the input into it and finish with BuildParsed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed class ConfirmPurchaseResult : pb::GeneratedMessageLite<ConfirmPurchaseResult, ConfirmPurchaseResult.Builder> {
    /// <summary>
    /// Shared empty instance, built with BuildPartial so no required-field check runs;
    /// Builder.MergeFrom compares against it by reference to skip empty merges.
    /// </summary>
    private static readonly ConfirmPurchaseResult defaultInstance = new ConfirmPurchaseResult.Builder().BuildPartial();
    static ConfirmPurchaseResult() {
      // Reading a static member of Proto.Files.Purchase runs that class's static initializer
      // before this type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
    
    #region Nested types
    public static class Types {
    }
    #endregion
    
    public const int TransactionIdFieldNumber = 1;
    /// <summary>
    /// Has-flags separate an unset field from one set to its default value, such as an empty id or
    /// false.
    /// </summary>
    private bool hasTransactionId;
    private string transactionId_ = "";
    
    public const int IsConfirmedFieldNumber = 2;
    private bool hasIsConfirmed;
    private bool isConfirmed_;
    
    /// <summary>
    /// -1 means the size has not been computed yet; SerializedSize fills it on first use and
    /// returns the cached value afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public ConfirmPurchaseResult() {}
    
    public static ConfirmPurchaseResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConfirmPurchaseResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override ConfirmPurchaseResult ThisMessage {
      get { return this; }
    }
    
    public bool HasTransactionId {
      get { return hasTransactionId; }
    }
    public string TransactionId {
      get { return transactionId_; }
    }
    
    public bool HasIsConfirmed {
      get { return hasIsConfirmed; }
    }
    public bool IsConfirmed {
      get { return isConfirmed_; }
    }
    
    /// <summary>
    /// Both fields are required, so a message missing either one reports false here, even though
    /// BuildPartial still returns it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTransactionId) return false;
        if (!hasIsConfirmed) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order and unset fields are omitted entirely, so the
    /// default instance writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasTransactionId) {
        output.WriteString(1, TransactionId);
      }
      if (HasIsConfirmed) {
        output.WriteBool(2, IsConfirmed);
      }
    }
    
    public override int SerializedSize {
      get {
        // Example: id "ab" plus a set flag gives 1 tag byte, 1 length byte and 2 text bytes for
        // the id, then 1 tag byte and 1 value byte for the bool, so 6.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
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
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // XORs the set fields' hashes into the type's hash; unset fields add nothing, which keeps
      // this consistent with Equals ignoring unset values.
      if (hasTransactionId) hash ^= TransactionId.GetHashCode();
      if (hasIsConfirmed) hash ^= IsConfirmed.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ConfirmPurchaseResult other = obj as ConfirmPurchaseResult;
      if (other == null) return false;
      // Two messages match only when the same fields are set and every set field holds an equal
      // value; values behind unset flags are ignored.
      if (hasTransactionId != other.hasTransactionId || (hasTransactionId && !TransactionId.Equals(other.TransactionId))) return false;
      if (hasIsConfirmed != other.hasIsConfirmed || (hasIsConfirmed && !IsConfirmed.Equals(other.IsConfirmed))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("transactionId", hasTransactionId, TransactionId, writer);
      PrintField("isConfirmed", hasIsConfirmed, IsConfirmed, writer);
    }
    #region MergeFrom methods
    
    /// <summary>
    /// Every overload follows the same path: a fresh builder, a merge of the input, then
    /// BuildParsed from the base class.
    /// </summary>
    public static ConfirmPurchaseResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited variants read a length prefix before the message bytes, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static ConfirmPurchaseResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConfirmPurchaseResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// ToBuilder merges only the set fields into a new builder, so editing that builder does not
    /// touch this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmPurchaseResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<ConfirmPurchaseResult, Builder> {
      /// <summary>
      /// The message under construction; setters write its fields directly, and BuildPartial
      /// replaces it with null to mark the builder as spent.
      /// </summary>
      private ConfirmPurchaseResult result = new ConfirmPurchaseResult();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ConfirmPurchaseResult MessageBeingBuilt {
        get { return result; }
      }
      #region Constructors
      
      public Builder() {}
      #endregion
      
      public override Builder Clear() {
        result = new ConfirmPurchaseResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override ConfirmPurchaseResult DefaultInstanceForType {
        get { return global::Proto.ConfirmPurchaseResult.DefaultInstance; }
      }
      
      public override ConfirmPurchaseResult BuildPartial() {
        // A second build on the same builder throws, because the first build already gave away the
        // only instance.
        if (result == null) {
          throw new global::System.InvalidOperationException(
            "build() has already been called on this Builder");
        }

        global::Proto.ConfirmPurchaseResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ConfirmPurchaseResult) {
          return MergeFrom((ConfirmPurchaseResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ConfirmPurchaseResult other) {
        // Merging the shared default instance changes nothing; otherwise each set field in other
        // overwrites the value here, and fields unset in other keep their current values.
        if (other == global::Proto.ConfirmPurchaseResult.DefaultInstance) return this;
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
        while (true) {
          // Each tag packs field number and wire type as number * 8 + type: 10 is field 1 with
          // length-delimited type 2, and 16 is field 2 with varint type 0.
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 at the end of the input, which ends the merge.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; any other
              // unrecognised tag is passed to ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // A field that appears more than once in the input is overwritten each time, so the
              // last value wins.
              TransactionId = input.ReadString();
              break;
            }
            case 16: {
              IsConfirmed = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      public bool HasTransactionId {
        get { return result.HasTransactionId; }
      }
      public string TransactionId {
        get { return result.TransactionId; }
        set { SetTransactionId(value); }
      }
      public Builder SetTransactionId(string value) {
        // Null is refused here; ClearTransactionId is the way to unset the field, and it restores
        // the empty string.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionId = true;
        result.transactionId_ = value;
        return this;
      }
      public Builder ClearTransactionId() {
        result.hasTransactionId = false;
        result.transactionId_ = "";
        return this;
      }
      
      public bool HasIsConfirmed {
        get { return result.HasIsConfirmed; }
      }
      public bool IsConfirmed {
        get { return result.IsConfirmed; }
        set { SetIsConfirmed(value); }
      }
      public Builder SetIsConfirmed(bool value) {
        // Setting false still marks the field as present, so it is written out and counts toward
        // IsInitialized.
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
  
  #endregion
  
}
