/*
 * Holds seven string fields, numbered 1 to 7, and a bool Renewable as field 8, each with its own
 * has-flag that records whether it was set. Values enter only through the Builder: its setters
 * write into a private result message and raise the matching flag, and its Clear methods lower the
 * flag and restore the default. Encoding, sizing, hashing, equality and printing all look at the
 * flags, so a field set to its default still counts as present. IsInitialized demands all seven
 * strings but not Renewable. Parsing runs the Builder's tag loop and then BuildParsed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed partial class ConfirmPurchaseRequest : pb::GeneratedMessageLite<ConfirmPurchaseRequest, ConfirmPurchaseRequest.Builder> {
    /// <summary>
    /// In the default instance every flag is false, every string is "" and Renewable is false.
    /// Builder.MergeFrom compares by reference with it to skip useless merges.
    /// </summary>
    private static readonly ConfirmPurchaseRequest defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// Reading the Purchase descriptor makes that class's static set-up run before this type is
    /// used; the comparison result is thrown away.
    /// </summary>
    static ConfirmPurchaseRequest() {
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
    public ConfirmPurchaseRequest() {}
    
    public static ConfirmPurchaseRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ConfirmPurchaseRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override ConfirmPurchaseRequest ThisMessage {
      get { return this; }
    }
    
    public const int TransactionIdFieldNumber = 1;
    /// <summary>
    /// The flag is kept apart from the value because "" is both the default and a legal value.
    /// After SetTransactionId("") the flag is true, and field 1 is written as tag 10 plus a zero
    /// length byte, 2 bytes in all.
    /// </summary>
    private bool hasTransactionId;
    private string transactionId_ = "";
    public bool HasTransactionId {
      get { return hasTransactionId; }
    }
    /// <summary>
    /// This returns "" when the field was never set, so HasTransactionId is the only way to tell
    /// unset from empty.
    /// </summary>
    public string TransactionId {
      get { return transactionId_; }
    }
    
    public const int PaymentMethodFieldNumber = 2;
    private bool hasPaymentMethod;
    private string paymentMethod_ = "";
    public bool HasPaymentMethod {
      get { return hasPaymentMethod; }
    }
    public string PaymentMethod {
      get { return paymentMethod_; }
    }
    
    public const int MetaInfoFieldNumber = 3;
    private bool hasMetaInfo;
    private string metaInfo_ = "";
    public bool HasMetaInfo {
      get { return hasMetaInfo; }
    }
    public string MetaInfo {
      get { return metaInfo_; }
    }
    
    public const int PaymentDateFieldNumber = 4;
    private bool hasPaymentDate;
    private string paymentDate_ = "";
    public bool HasPaymentDate {
      get { return hasPaymentDate; }
    }
    public string PaymentDate {
      get { return paymentDate_; }
    }
    
    public const int EmailFieldNumber = 5;
    private bool hasEmail;
    private string email_ = "";
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }
    
    public const int DeviceIdFieldNumber = 6;
    private bool hasDeviceId;
    private string deviceId_ = "";
    public bool HasDeviceId {
      get { return hasDeviceId; }
    }
    public string DeviceId {
      get { return deviceId_; }
    }
    
    public const int ProductIdFieldNumber = 7;
    private bool hasProductId;
    private string productId_ = "";
    public bool HasProductId {
      get { return hasProductId; }
    }
    public string ProductId {
      get { return productId_; }
    }
    
    public const int RenewableFieldNumber = 8;
    private bool hasRenewable;
    /// <summary>
    /// Unset reads as false, the same as an explicit false; only HasRenewable tells the two apart.
    /// </summary>
    private bool renewable_;
    public bool HasRenewable {
      get { return hasRenewable; }
    }
    public bool Renewable {
      get { return renewable_; }
    }
    
    /// <summary>
    /// Each of the seven string flags must be set, whatever the string's content; Renewable is
    /// optional. A message lacking only Email is therefore incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTransactionId) return false;
        if (!hasPaymentMethod) return false;
        if (!hasMetaInfo) return false;
        if (!hasPaymentDate) return false;
        if (!hasEmail) return false;
        if (!hasDeviceId) return false;
        if (!hasProductId) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Only flagged fields are written, in field-number order, so a field set to "" is still
    /// written while an unset field is left out.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasTransactionId) {
        output.WriteString(1, TransactionId);
      }
      if (HasPaymentMethod) {
        output.WriteString(2, PaymentMethod);
      }
      if (HasMetaInfo) {
        output.WriteString(3, MetaInfo);
      }
      if (HasPaymentDate) {
        output.WriteString(4, PaymentDate);
      }
      if (HasEmail) {
        output.WriteString(5, Email);
      }
      if (HasDeviceId) {
        output.WriteString(6, DeviceId);
      }
      if (HasProductId) {
        output.WriteString(7, ProductId);
      }
      if (HasRenewable) {
        output.WriteBool(8, Renewable);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed. Example: only TransactionId "abc" plus Renewable set
    /// gives 1+1+3 for the string and 1+1 for the bool, so 7 is cached.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasTransactionId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, TransactionId);
        }
        if (HasPaymentMethod) {
          size += pb::CodedOutputStream.ComputeStringSize(2, PaymentMethod);
        }
        if (HasMetaInfo) {
          size += pb::CodedOutputStream.ComputeStringSize(3, MetaInfo);
        }
        if (HasPaymentDate) {
          size += pb::CodedOutputStream.ComputeStringSize(4, PaymentDate);
        }
        if (HasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(5, Email);
        }
        if (HasDeviceId) {
          size += pb::CodedOutputStream.ComputeStringSize(6, DeviceId);
        }
        if (HasProductId) {
          size += pb::CodedOutputStream.ComputeStringSize(7, ProductId);
        }
        if (HasRenewable) {
          size += pb::CodedOutputStream.ComputeBoolSize(8, Renewable);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// The type hash is XORed with the hash of every flagged field; unset fields add nothing,
    /// whatever their stored value.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTransactionId) hash ^= TransactionId.GetHashCode();
      if (hasPaymentMethod) hash ^= PaymentMethod.GetHashCode();
      if (hasMetaInfo) hash ^= MetaInfo.GetHashCode();
      if (hasPaymentDate) hash ^= PaymentDate.GetHashCode();
      if (hasEmail) hash ^= Email.GetHashCode();
      if (hasDeviceId) hash ^= DeviceId.GetHashCode();
      if (hasProductId) hash ^= ProductId.GetHashCode();
      if (hasRenewable) hash ^= Renewable.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// For each field the flags must match, and when set the values must too; a field set to ""
    /// therefore differs from one never set.
    /// </summary>
    public override bool Equals(object obj) {
      ConfirmPurchaseRequest other = obj as ConfirmPurchaseRequest;
      if (other == null) return false;
      if (hasTransactionId != other.hasTransactionId || (hasTransactionId && !TransactionId.Equals(other.TransactionId))) return false;
      if (hasPaymentMethod != other.hasPaymentMethod || (hasPaymentMethod && !PaymentMethod.Equals(other.PaymentMethod))) return false;
      if (hasMetaInfo != other.hasMetaInfo || (hasMetaInfo && !MetaInfo.Equals(other.MetaInfo))) return false;
      if (hasPaymentDate != other.hasPaymentDate || (hasPaymentDate && !PaymentDate.Equals(other.PaymentDate))) return false;
      if (hasEmail != other.hasEmail || (hasEmail && !Email.Equals(other.Email))) return false;
      if (hasDeviceId != other.hasDeviceId || (hasDeviceId && !DeviceId.Equals(other.DeviceId))) return false;
      if (hasProductId != other.hasProductId || (hasProductId && !ProductId.Equals(other.ProductId))) return false;
      if (hasRenewable != other.hasRenewable || (hasRenewable && !Renewable.Equals(other.Renewable))) return false;
      return true;
    }
    
    /// <summary>
    /// Each field is printed under its lower-camel name together with its has-flag.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("transactionId", hasTransactionId, TransactionId, writer);
      PrintField("paymentMethod", hasPaymentMethod, PaymentMethod, writer);
      PrintField("metaInfo", hasMetaInfo, MetaInfo, writer);
      PrintField("paymentDate", hasPaymentDate, PaymentDate, writer);
      PrintField("email", hasEmail, Email, writer);
      PrintField("deviceId", hasDeviceId, DeviceId, writer);
      PrintField("productId", hasProductId, ProductId, writer);
      PrintField("renewable", hasRenewable, Renewable, writer);
    }
    
    /// <summary>
    /// Every overload merges into a fresh Builder and then calls BuildParsed, so each parse starts
    /// from an empty message.
    /// </summary>
    public static ConfirmPurchaseRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first and then parse only that many bytes, so
    /// several messages can follow one another in one stream.
    /// </summary>
    public static ConfirmPurchaseRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ConfirmPurchaseRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmPurchaseRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed partial class Builder : pb::GeneratedBuilderLite<ConfirmPurchaseRequest, Builder> {
      /// <summary>
      /// Every setter writes into this message. BuildPartial hands it out and nulls this reference,
      /// and Clear replaces it.
      /// </summary>
      private ConfirmPurchaseRequest result = new ConfirmPurchaseRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ConfirmPurchaseRequest MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new ConfirmPurchaseRequest();
        return this;
      }
      
      /// <summary>
      /// The copy is made through MergeFrom, which copies only flagged fields; because it copies
      /// the flags as well, the clone equals the original.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override ConfirmPurchaseRequest DefaultInstanceForType {
        get { return global::Proto.ConfirmPurchaseRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Unlike BuildParsed, this does no IsInitialized check, so it returns messages that lack
      /// required fields. After it, the builder cannot build again until Clear assigns a new
      /// result.
      /// </summary>
      public override ConfirmPurchaseRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ConfirmPurchaseRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ConfirmPurchaseRequest) {
          return MergeFrom((ConfirmPurchaseRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields flagged in the other message overwrite this builder's values; the rest stay as
      /// they are. Example: a builder with Email "a", merged with a message holding only ProductId
      /// "p", ends with both set. An explicitly set Renewable false overwrites true.
      /// </summary>
      public override Builder MergeFrom(ConfirmPurchaseRequest other) {
        if (other == global::Proto.ConfirmPurchaseRequest.DefaultInstance) return this;
        if (other.HasTransactionId) {
          TransactionId = other.TransactionId;
        }
        if (other.HasPaymentMethod) {
          PaymentMethod = other.PaymentMethod;
        }
        if (other.HasMetaInfo) {
          MetaInfo = other.MetaInfo;
        }
        if (other.HasPaymentDate) {
          PaymentDate = other.PaymentDate;
        }
        if (other.HasEmail) {
          Email = other.Email;
        }
        if (other.HasDeviceId) {
          DeviceId = other.DeviceId;
        }
        if (other.HasProductId) {
          ProductId = other.ProductId;
        }
        if (other.HasRenewable) {
          Renewable = other.Renewable;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      /// <summary>
      /// Each tag is the field number shifted left by 3, ORed with the wire type. Tags 10, 18, 26,
      /// 34, 42, 50 and 58 are fields 1 to 7 with wire type 2 (length-delimited), and 64 is field 8
      /// as a varint (8&lt;&lt;3|0). A field that appears twice keeps its later value.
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
            case 10: {
              // Assigning through the property routes to SetTransactionId, so a parsed value
              // raises the has-flag exactly as a manual set would.
              TransactionId = input.ReadString();
              break;
            }
            case 18: {
              PaymentMethod = input.ReadString();
              break;
            }
            case 26: {
              MetaInfo = input.ReadString();
              break;
            }
            case 34: {
              PaymentDate = input.ReadString();
              break;
            }
            case 42: {
              Email = input.ReadString();
              break;
            }
            case 50: {
              DeviceId = input.ReadString();
              break;
            }
            case 58: {
              ProductId = input.ReadString();
              break;
            }
            case 64: {
              Renewable = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// The Builder's Has and value properties read straight from result, so they show what has
      /// been set so far.
      /// </summary>
      public bool HasTransactionId {
        get { return result.HasTransactionId; }
      }
      /// <summary>
      /// The setter delegates to SetTransactionId, which keeps the null check and flag update in
      /// one place for property assignment, parsing and merging.
      /// </summary>
      public string TransactionId {
        get { return result.TransactionId; }
        set { SetTransactionId(value); }
      }
      /// <summary>
      /// A null string is rejected before anything changes; otherwise the flag is raised and the
      /// value stored, so even "" marks the field present.
      /// </summary>
      public Builder SetTransactionId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionId = true;
        result.transactionId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing lowers the flag and restores "", so the field is no longer written, hashed or
      /// compared, and IsInitialized fails again.
      /// </summary>
      public Builder ClearTransactionId() {
        result.hasTransactionId = false;
        result.transactionId_ = "";
        return this;
      }
      
      public bool HasPaymentMethod {
        get { return result.HasPaymentMethod; }
      }
      public string PaymentMethod {
        get { return result.PaymentMethod; }
        set { SetPaymentMethod(value); }
      }
      /// <summary>
      /// Works like SetTransactionId, but for field 2; since the field is required, skipping this
      /// call leaves the message incomplete.
      /// </summary>
      public Builder SetPaymentMethod(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPaymentMethod = true;
        result.paymentMethod_ = value;
        return this;
      }
      public Builder ClearPaymentMethod() {
        result.hasPaymentMethod = false;
        result.paymentMethod_ = "";
        return this;
      }
      
      public bool HasMetaInfo {
        get { return result.HasMetaInfo; }
      }
      public string MetaInfo {
        get { return result.MetaInfo; }
        set { SetMetaInfo(value); }
      }
      public Builder SetMetaInfo(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasMetaInfo = true;
        result.metaInfo_ = value;
        return this;
      }
      public Builder ClearMetaInfo() {
        result.hasMetaInfo = false;
        result.metaInfo_ = "";
        return this;
      }
      
      public bool HasPaymentDate {
        get { return result.HasPaymentDate; }
      }
      public string PaymentDate {
        get { return result.PaymentDate; }
        set { SetPaymentDate(value); }
      }
      /// <summary>
      /// The date is kept as a plain string; nothing here checks its format.
      /// </summary>
      public Builder SetPaymentDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPaymentDate = true;
        result.paymentDate_ = value;
        return this;
      }
      public Builder ClearPaymentDate() {
        result.hasPaymentDate = false;
        result.paymentDate_ = "";
        return this;
      }
      
      public bool HasEmail {
        get { return result.HasEmail; }
      }
      public string Email {
        get { return result.Email; }
        set { SetEmail(value); }
      }
      /// <summary>
      /// Works like the other string setters, for field 5.
      /// </summary>
      public Builder SetEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      public Builder ClearEmail() {
        result.hasEmail = false;
        result.email_ = "";
        return this;
      }
      
      public bool HasDeviceId {
        get { return result.HasDeviceId; }
      }
      public string DeviceId {
        get { return result.DeviceId; }
        set { SetDeviceId(value); }
      }
      public Builder SetDeviceId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceId = true;
        result.deviceId_ = value;
        return this;
      }
      public Builder ClearDeviceId() {
        result.hasDeviceId = false;
        result.deviceId_ = "";
        return this;
      }
      
      public bool HasProductId {
        get { return result.HasProductId; }
      }
      public string ProductId {
        get { return result.ProductId; }
        set { SetProductId(value); }
      }
      /// <summary>
      /// ProductId is the last of the seven required strings; after this and the six before it are
      /// set, IsInitialized returns true.
      /// </summary>
      public Builder SetProductId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasProductId = true;
        result.productId_ = value;
        return this;
      }
      public Builder ClearProductId() {
        result.hasProductId = false;
        result.productId_ = "";
        return this;
      }
      
      public bool HasRenewable {
        get { return result.HasRenewable; }
      }
      public bool Renewable {
        get { return result.Renewable; }
        set { SetRenewable(value); }
      }
      /// <summary>
      /// No null check is needed for a bool. Setting false still raises the flag, so field 8 is
      /// written as 2 bytes.
      /// </summary>
      public Builder SetRenewable(bool value) {
        result.hasRenewable = true;
        result.renewable_ = value;
        return this;
      }
      /// <summary>
      /// Clearing lowers the flag and resets the value to false; Renewable then reads the same as
      /// an explicit false, but the field is left out when written.
      /// </summary>
      public Builder ClearRenewable() {
        result.hasRenewable = false;
        result.renewable_ = false;
        return this;
      }
    }
  }
  
  #endregion
  #region Services
  #endregion
}

#endregion Designer generated code
