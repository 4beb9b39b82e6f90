/*
 * Holds a protocol buffer message of seven required string fields and one optional bool, each with
 * its own presence flag, and converts it to and from the wire format. Values get in only through
 * the nested Builder: its setters, typed merge and stream parser write into a private message
 * instance, and BuildPartial hands that instance out and detaches it. After that the builder no
 * longer touches the message. The static ParseFrom and ParseDelimitedFrom helpers wrap that path.
 * WriteTo, SerializedSize, Equals and GetHashCode all read the same presence flags, so they treat
 * absent fields the same way. The static constructor creates one empty default instance, which is
 * shared.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  public sealed class ConfirmAppleRequest : Google.ProtocolBuffers.GeneratedMessageLite<ConfirmAppleRequest, ConfirmAppleRequest.Builder> {
    /// <summary>
    /// Shared empty message, assigned once in the static constructor; every Has flag is false and
    /// every string is empty.
    /// </summary>
    private static readonly ConfirmAppleRequest defaultInstance;
    /// <summary>
    /// Creates a message with all fields absent; the Builder fills its private instance through
    /// this constructor.
    /// </summary>
    public ConfirmAppleRequest() {
      
    }
    public static ConfirmAppleRequest DefaultInstance {
      get {
        return defaultInstance;
      }
    }
    
    public override ConfirmAppleRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override ConfirmAppleRequest ThisMessage {
      get { return this; }
    }
    

    /// <summary>
    /// Each field keeps a constant field number, a presence flag and a value. The flag, not the
    /// value, decides whether the field is written, hashed or compared, so a field set to an empty
    /// string still counts as present.
    /// </summary>
    public const int TransactionIdFieldNumber = 1;
    private bool hasTransactionId;
    private string transactionId_ = string.Empty;
    public bool HasTransactionId {
      get { return hasTransactionId; }
    }
    public string TransactionId {
      get { return transactionId_; }
    }

    public const int PaymentMethodFieldNumber = 2;
    private bool hasPaymentMethod;
    private string paymentMethod_ = string.Empty;
    public bool HasPaymentMethod {
      get { return hasPaymentMethod; }
    }
    public string PaymentMethod {
      get { return paymentMethod_; }
    }

    public const int MetaInfoFieldNumber = 3;
    private bool hasMetaInfo;
    private string metaInfo_ = string.Empty;
    public bool HasMetaInfo {
      get { return hasMetaInfo; }
    }
    public string MetaInfo {
      get { return metaInfo_; }
    }

    public const int PaymentDateFieldNumber = 4;
    private bool hasPaymentDate;
    private string paymentDate_ = string.Empty;
    public bool HasPaymentDate {
      get { return hasPaymentDate; }
    }
    public string PaymentDate {
      get { return paymentDate_; }
    }

    public const int EmailFieldNumber = 5;
    private bool hasEmail;
    private string email_ = string.Empty;
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }

    public const int ProductIdFieldNumber = 6;
    private bool hasProductId;
    private string productId_ = string.Empty;
    public bool HasProductId {
      get { return hasProductId; }
    }
    public string ProductId {
      get { return productId_; }
    }

    public const int DeviceIdFieldNumber = 7;
    private bool hasDeviceId;
    private string deviceId_ = string.Empty;
    public bool HasDeviceId {
      get { return hasDeviceId; }
    }
    public string DeviceId {
      get { return deviceId_; }
    }

    /// <summary>
    /// The only non-string field and the only one that IsInitialized does not require.
    /// </summary>
    public const int RenewableFieldNumber = 8;
    private bool hasRenewable;
    private bool renewable_;
    public bool HasRenewable {
      get { return hasRenewable; }
    }
    public bool Renewable {
      get { return renewable_; }
    }
    
    /// <summary>
    /// Reports true only when fields 1 through 7 are all present, whatever their values; Renewable
    /// may be absent. A message holding just TransactionId and Renewable returns false at the
    /// PaymentMethod check.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTransactionId) return false;
        if (!hasPaymentMethod) return false;
        if (!hasMetaInfo) return false;
        if (!hasPaymentDate) return false;
        if (!hasEmail) return false;
        if (!hasProductId) return false;
        if (!hasDeviceId) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only present fields, in ascending field-number order. A present Renewable of false is
    /// still written, because presence rather than value decides.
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
      if (HasProductId) {
        output.WriteString(6, ProductId);
      }
      if (HasDeviceId) {
        output.WriteString(7, DeviceId);
      }
      if (HasRenewable) {
        output.WriteBool(8, Renewable);
      }
    }
    
    /// <summary>
    /// Minus one marks the size as not yet computed. The cached value stays correct only because a
    /// message stops changing once its builder has detached it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds the encoded size of each present field and caches the total. For example, TransactionId
    /// "abc" costs one tag byte, one length byte and three data bytes, which is 5. A present
    /// Renewable costs one tag byte plus one value byte, which is 2.
    /// </summary>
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
        if (HasProductId) {
          size += pb::CodedOutputStream.ComputeStringSize(6, ProductId);
        }
        if (HasDeviceId) {
          size += pb::CodedOutputStream.ComputeStringSize(7, DeviceId);
        }
        if (HasRenewable) {
          size += pb::CodedOutputStream.ComputeBoolSize(8, Renewable);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each present field. It uses the same
    /// fields and flags as Equals, so messages that compare equal get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTransactionId) hash ^= transactionId_.GetHashCode();
      if (hasPaymentMethod) hash ^= paymentMethod_.GetHashCode();
      if (hasMetaInfo) hash ^= metaInfo_.GetHashCode();
      if (hasPaymentDate) hash ^= paymentDate_.GetHashCode();
      if (hasEmail) hash ^= email_.GetHashCode();
      if (hasProductId) hash ^= productId_.GetHashCode();
      if (hasDeviceId) hash ^= deviceId_.GetHashCode();
      if (hasRenewable) hash ^= renewable_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Returns false for null or for any other type. Two messages are equal when each field has the
    /// same presence flag and, where present, an equal value. Absent fields are never compared by
    /// value.
    /// </summary>
    public override bool Equals(object obj) {
      ConfirmAppleRequest other = obj as ConfirmAppleRequest; 
      if (other == null) return false;
      if (hasTransactionId != other.hasTransactionId || (hasTransactionId && !transactionId_.Equals(other.transactionId_))) return false;
      if (hasPaymentMethod != other.hasPaymentMethod || (hasPaymentMethod && !paymentMethod_.Equals(other.paymentMethod_))) return false;
      if (hasMetaInfo != other.hasMetaInfo || (hasMetaInfo && !metaInfo_.Equals(other.metaInfo_))) return false;
      if (hasPaymentDate != other.hasPaymentDate || (hasPaymentDate && !paymentDate_.Equals(other.paymentDate_))) return false;
      if (hasEmail != other.hasEmail || (hasEmail && !email_.Equals(other.email_))) return false;
      if (hasProductId != other.hasProductId || (hasProductId && !productId_.Equals(other.productId_))) return false;
      if (hasDeviceId != other.hasDeviceId || (hasDeviceId && !deviceId_.Equals(other.deviceId_))) return false;
      if (hasRenewable != other.hasRenewable || (hasRenewable && !renewable_.Equals(other.renewable_))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field's name, presence flag and value to the shared PrintField helper, in
    /// field-number order.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("transactionId", hasTransactionId, transactionId_, writer);
      PrintField("paymentMethod", hasPaymentMethod, paymentMethod_, writer);
      PrintField("metaInfo", hasMetaInfo, metaInfo_, writer);
      PrintField("paymentDate", hasPaymentDate, paymentDate_, writer);
      PrintField("email", hasEmail, email_, writer);
      PrintField("productId", hasProductId, productId_, writer);
      PrintField("deviceId", hasDeviceId, deviceId_, writer);
      PrintField("renewable", hasRenewable, renewable_, writer);
    }

    /// <summary>
    /// Each ParseFrom overload starts a fresh builder, merges the whole input into it and finishes
    /// with BuildParsed. The overloads that take a registry pass it down to the merge.
    /// </summary>
    public static ConfirmAppleRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited input begins with a length prefix, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static ConfirmAppleRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConfirmAppleRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ConfirmAppleRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// ToBuilder and CreateBuilder(prototype) start a builder that already holds the prototype's
    /// present fields. Later changes to that builder go to its own instance and leave the prototype
    /// as it was.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmAppleRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    /// <summary>
    /// Mutable side of the message. It writes straight into the private fields of its result
    /// instance until BuildPartial detaches it.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<ConfirmAppleRequest, Builder> {
      /// <summary>
      /// Owned by this builder until BuildPartial; null afterwards, until Clear installs a fresh
      /// instance.
      /// </summary>
      private ConfirmAppleRequest result = new ConfirmAppleRequest();
      
      public Builder() {}
      
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ConfirmAppleRequest MessageBeingBuilt {
        get { return result; }
      }
      /// <summary>
      /// Replaces the instance instead of resetting it. A message already handed out is left
      /// untouched, and the builder becomes usable again after a build.
      /// </summary>
      public override Builder Clear() {
        result = new ConfirmAppleRequest();
        return this;
      }

      /// <summary>
      /// Copies only the fields whose presence flag is set into a new builder. Later changes to
      /// either builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ConfirmAppleRequest DefaultInstanceForType {
        get { return global::Proto.ConfirmAppleRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message without checking IsInitialized and gives up ownership of it. A second
      /// call throws InvalidOperationException because result is now null.
      /// </summary>
      public override ConfirmAppleRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ConfirmAppleRequest returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// Sends a message of this type to the typed overload; any other message goes to the base
      /// implementation.
      /// </summary>
      override public Builder MergeFrom(pb::IMessageLite other) {
        if (other is ConfirmAppleRequest) {;
          return MergeFrom ((ConfirmAppleRequest) other);
        }
        base.MergeFrom(other);
        return this;
      }

      /// <summary>
      /// Overwrites this builder's field with each field that is present in other and keeps the
      /// rest. Merging {TransactionId "a"} into {TransactionId "b", Email "x"} gives {TransactionId
      /// "a", Email "x"}. The shared default instance has nothing set, so it returns at once.
      /// </summary>
      public override Builder MergeFrom(ConfirmAppleRequest other) {
        if (other == global::Proto.ConfirmAppleRequest.DefaultInstance) return this;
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
        if (other.HasProductId) {
          ProductId = other.ProductId;
        }
        if (other.HasDeviceId) {
          DeviceId = other.DeviceId;
        }
        if (other.HasRenewable) {
          Renewable = other.Renewable;
        }
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input) { return MergeFrom(input, pb::ExtensionRegistry.Empty); }
      /// <summary>
      /// Reads tags until the input ends or an end-group tag arrives. Each tag is the field number
      /// shifted left three bits, ORed with the wire type. If a field appears more than once, the
      /// last value wins.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // A tag of zero means the input is exhausted, so parsing stops with what has been
            // merged so far.
            case 0: {
              return this;
            }
            // An end-group tag ends this message when it is nested as a group. Any other
            // unrecognised tag goes to ParseUnknownField, so unknown fields do not stop parsing.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // The string fields use wire type 2 (length-delimited): field 1 is 1<<3|2 = 10, and so
            // on up to field 7 at 58.
            case 10: {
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
              ProductId = input.ReadString();
              break;
            }
            case 58: {
              DeviceId = input.ReadString();
              break;
            }
            // Field 8 uses wire type 0 (varint): 8<<3|0 = 64.
            case 64: {
              Renewable = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// The Has and getter properties read through to the instance being built.
      /// </summary>
      public bool HasTransactionId {
        get { return result.HasTransactionId; }
      }
      public string TransactionId {
        get { return result.TransactionId; }
        set { SetTransactionId(value); }
      }
      /// <summary>
      /// Rejects null through ThrowHelper before touching the message, so a failed call leaves the
      /// field unchanged. Returns the builder so calls can be chained.
      /// </summary>
      public Builder SetTransactionId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionId = true;
        result.transactionId_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so a cleared field is skipped on write and compares
      /// equal to one that was never set.
      /// </summary>
      public Builder ClearTransactionId() {
        result.hasTransactionId = false;
        result.transactionId_ = string.Empty;
        return this;
      }
      
      public bool HasPaymentMethod {
        get { return result.HasPaymentMethod; }
      }
      public string PaymentMethod {
        get { return result.PaymentMethod; }
        set { SetPaymentMethod(value); }
      }
      public Builder SetPaymentMethod(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPaymentMethod = true;
        result.paymentMethod_ = value;
        return this;
      }
      public Builder ClearPaymentMethod() {
        result.hasPaymentMethod = false;
        result.paymentMethod_ = string.Empty;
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
        result.metaInfo_ = string.Empty;
        return this;
      }
      
      public bool HasPaymentDate {
        get { return result.HasPaymentDate; }
      }
      public string PaymentDate {
        get { return result.PaymentDate; }
        set { SetPaymentDate(value); }
      }
      public Builder SetPaymentDate(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPaymentDate = true;
        result.paymentDate_ = value;
        return this;
      }
      public Builder ClearPaymentDate() {
        result.hasPaymentDate = false;
        result.paymentDate_ = string.Empty;
        return this;
      }
      
      public bool HasEmail {
        get { return result.HasEmail; }
      }
      public string Email {
        get { return result.Email; }
        set { SetEmail(value); }
      }
      public Builder SetEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      public Builder ClearEmail() {
        result.hasEmail = false;
        result.email_ = string.Empty;
        return this;
      }
      
      public bool HasProductId {
        get { return result.HasProductId; }
      }
      public string ProductId {
        get { return result.ProductId; }
        set { SetProductId(value); }
      }
      public Builder SetProductId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasProductId = true;
        result.productId_ = value;
        return this;
      }
      public Builder ClearProductId() {
        result.hasProductId = false;
        result.productId_ = string.Empty;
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
        result.deviceId_ = string.Empty;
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
      /// Needs no null check because the value is a bool; false is stored as present, not treated
      /// as absent.
      /// </summary>
      public Builder SetRenewable(bool value) {
        result.hasRenewable = true;
        result.renewable_ = value;
        return this;
      }
      /// <summary>
      /// Restores false along with the flag.
      /// </summary>
      public Builder ClearRenewable() {
        result.hasRenewable = false;
        result.renewable_ = false;
        return this;
      }
    }
    /// <summary>
    /// Builds the default instance from an empty builder, so it holds no fields.
    /// </summary>
    static ConfirmAppleRequest() {
      defaultInstance = new Builder().BuildPartial();
      // Reading the descriptor makes the runtime initialize the Purchase type as part of this
      // type's static setup.
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
  }
  
}
