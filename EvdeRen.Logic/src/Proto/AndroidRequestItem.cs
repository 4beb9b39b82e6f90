/*
 * Defines an immutable purchase-request message with eleven string fields, each paired with a
 * presence flag, and a mutable Builder that fills it. Callers either use the Builder's setters or
 * call the static ParseFrom overloads. Those create a Builder, feed the input through MergeFrom
 * and finish with BuildParsed. The Builder owns one private message in result and writes straight
 * into that message's fields. BuildPartial hands that instance out and nulls result, so each
 * Builder yields one message until Clear is called. Equality, hashing, printing, sizing and
 * writing all skip fields whose presence flag is false.
 */
using System;
using System.IO;
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  #region Messages
  public sealed class AndroidRequestItem : GeneratedMessageLite<AndroidRequestItem, AndroidRequestItem.Builder> {
    /// <summary>
    /// Shared empty message in which every presence flag is false and every string is empty.
    /// MergeFrom(AndroidRequestItem) compares against this exact reference to skip a merge that
    /// would change nothing.
    /// </summary>
    private static readonly AndroidRequestItem defaultInstance = new Builder().BuildPartial();
    static AndroidRequestItem() {
      // Reading this property forces the static initialization of the Purchase file class before
      // this type is used. The result of the comparison is discarded.
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
    /// <summary>
    /// Left empty because the Builder creates instances with it and then fills their private fields
    /// directly.
    /// </summary>
    public AndroidRequestItem() {
    }
    public static AndroidRequestItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override AndroidRequestItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override AndroidRequestItem ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Returns a fresh empty Builder, not a copy of this message. ToBuilder starts from this
    /// message's values instead.
    /// </summary>
    public override AndroidRequestItem.Builder CreateBuilderForType() {
      return new Builder();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies only the fields that the prototype has set, so a default prototype leaves the new
    /// builder empty.
    /// </summary>
    public static Builder CreateBuilder(AndroidRequestItem prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : GeneratedBuilderLite<AndroidRequestItem, Builder> {
      /// <summary>
      /// The message under construction. BuildPartial sets it to null, and Clear assigns a new
      /// instance, which makes the builder usable again.
      /// </summary>
      private AndroidRequestItem result = new AndroidRequestItem();

      public Builder() {
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override AndroidRequestItem MessageBeingBuilt {
        get { return result; }
      }

      /// <summary>
      /// Replaces the message instead of resetting its flags, so a message already returned by
      /// BuildPartial is left untouched.
      /// </summary>
      public override Builder Clear() {
        result = new AndroidRequestItem();
        return this;
      }

      /// <summary>
      /// Copies by merging the current state into a new builder. Only set fields carry over, and
      /// the two builders then hold separate message instances.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override AndroidRequestItem DefaultInstanceForType {
        get { return global::Proto.AndroidRequestItem.DefaultInstance; }
      }

      /// <summary>
      /// Returns the message without checking IsInitialized and detaches it by nulling result, so
      /// later setter calls cannot alter a message a caller already holds. A second call without
      /// Clear finds result null and throws InvalidOperationException.
      /// </summary>
      public override AndroidRequestItem BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        AndroidRequestItem returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// Dispatches on the runtime type. Another AndroidRequestItem gets the field-by-field merge
      /// below; any other message goes to the base class's merge.
      /// </summary>
      public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
        if (other is AndroidRequestItem) {
          return MergeFrom((AndroidRequestItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A field set in other overwrites this builder's value, and a field unset in other leaves
      /// this builder's value alone. Example: merging a message with only Currency set into a
      /// builder holding Currency and Amount replaces Currency and keeps Amount.
      /// </summary>
      public override Builder MergeFrom(AndroidRequestItem other) {
        // This is a reference check. A distinct but empty message falls through and still changes
        // nothing, because none of its flags is set.
        if (other == global::Proto.AndroidRequestItem.DefaultInstance) return this;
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
        if (other.HasImei) {
          Imei = other.Imei;
        }
        if (other.HasPhoneNumber) {
          PhoneNumber = other.PhoneNumber;
        }
        if (other.HasProductId) {
          ProductId = other.ProductId;
        }
        if (other.HasCurrency) {
          Currency = other.Currency;
        }
        if (other.HasAmount) {
          Amount = other.Amount;
        }
        if (other.HasTransactionData) {
          TransactionData = other.TransactionData;
        }
        if (other.HasSignature) {
          Signature = other.Signature;
        }
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each tag is the field number
      /// shifted left three bits plus the wire type. All eleven fields are length-delimited strings
      /// (wire type 2), so field 1 arrives as 1*8+2 = 10 and field 11 as 11*8+2 = 90. A repeated
      /// tag overwrites the earlier value, because each case just calls the setter.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag yields 0 at the end of the input, which ends the message.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag means this message sits inside a group whose end has been
              // reached. Control returns to the enclosing parser.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Any other tag goes to the base class's ParseUnknownField. This includes a known
              // field number arriving with an unexpected wire type, since its tag value then
              // matches no case.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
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
              Imei = input.ReadString();
              break;
            }
            case 50: {
              PhoneNumber = input.ReadString();
              break;
            }
            case 58: {
              ProductId = input.ReadString();
              break;
            }
            case 66: {
              Currency = input.ReadString();
              break;
            }
            // Amount is kept as the raw string read from the wire; no numeric parsing happens
            // here.
            case 74: {
              Amount = input.ReadString();
              break;
            }
            case 82: {
              TransactionData = input.ReadString();
              break;
            }
            // Field 11: 11*8+2 = 90, the highest tag this parser recognizes.
            case 90: {
              Signature = input.ReadString();
              break;
            }
          }
        }
      }
      #region TransactionId

      /// <summary>
      /// Every field region below follows the same pattern. Getters read through to result, and the
      /// setter rejects null and sets the presence flag. Clear drops the flag and restores the
      /// empty default. An empty string set through the setter still counts as present, so it is
      /// written and satisfies IsInitialized.
      /// </summary>
      public bool HasTransactionId {
        get { return result.HasTransactionId; }
      }
      public string TransactionId {
        get { return result.TransactionId; }
        set { SetTransactionId(value); }
      }
      /// <summary>
      /// ThrowIfNull throws ArgumentNullException before any state changes, so a rejected value
      /// leaves the field as it was.
      /// </summary>
      public Builder SetTransactionId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionId = true;
        result.transactionId_ = value;
        return this;
      }
      /// <summary>
      /// After this call HasTransactionId is false. The field is then left out of WriteTo, Equals
      /// and GetHashCode, and IsInitialized reports false.
      /// </summary>
      public Builder ClearTransactionId() {
        result.hasTransactionId = false;
        result.transactionId_ = "";
        return this;
      }
      #endregion
      #region PaymentMethod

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
        result.paymentMethod_ = "";
        return this;
      }
      #endregion
      #region MetaInfo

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
      #endregion
      #region PaymentDate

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
        result.paymentDate_ = "";
        return this;
      }
      #endregion
      #region Imei

      public bool HasImei {
        get { return result.HasImei; }
      }
      public string Imei {
        get { return result.Imei; }
        set { SetImei(value); }
      }
      public Builder SetImei(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasImei = true;
        result.imei_ = value;
        return this;
      }
      public Builder ClearImei() {
        result.hasImei = false;
        result.imei_ = "";
        return this;
      }
      #endregion
      #region PhoneNumber

      public bool HasPhoneNumber {
        get { return result.HasPhoneNumber; }
      }
      public string PhoneNumber {
        get { return result.PhoneNumber; }
        set { SetPhoneNumber(value); }
      }
      public Builder SetPhoneNumber(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPhoneNumber = true;
        result.phoneNumber_ = value;
        return this;
      }
      public Builder ClearPhoneNumber() {
        result.hasPhoneNumber = false;
        result.phoneNumber_ = "";
        return this;
      }
      #endregion
      #region ProductId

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
        result.productId_ = "";
        return this;
      }
      #endregion
      #region Currency

      public bool HasCurrency {
        get { return result.HasCurrency; }
      }
      public string Currency {
        get { return result.Currency; }
        set { SetCurrency(value); }
      }
      public Builder SetCurrency(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCurrency = true;
        result.currency_ = value;
        return this;
      }
      public Builder ClearCurrency() {
        result.hasCurrency = false;
        result.currency_ = "";
        return this;
      }
      #endregion
      #region Amount

      public bool HasAmount {
        get { return result.HasAmount; }
      }
      public string Amount {
        get { return result.Amount; }
        set { SetAmount(value); }
      }
      public Builder SetAmount(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasAmount = true;
        result.amount_ = value;
        return this;
      }
      public Builder ClearAmount() {
        result.hasAmount = false;
        result.amount_ = "";
        return this;
      }
      #endregion
      #region TransactionData

      public bool HasTransactionData {
        get { return result.HasTransactionData; }
      }
      public string TransactionData {
        get { return result.TransactionData; }
        set { SetTransactionData(value); }
      }
      public Builder SetTransactionData(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionData = true;
        result.transactionData_ = value;
        return this;
      }
      public Builder ClearTransactionData() {
        result.hasTransactionData = false;
        result.transactionData_ = "";
        return this;
      }
      #endregion
      #region Signature

      public bool HasSignature {
        get { return result.HasSignature; }
      }
      public string Signature {
        get { return result.Signature; }
        set { SetSignature(value); }
      }
      public Builder SetSignature(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSignature = true;
        result.signature_ = value;
        return this;
      }
      public Builder ClearSignature() {
        result.hasSignature = false;
        result.signature_ = "";
        return this;
      }
      #endregion
    }
    #region Lite runtime methods
    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each set field. Unset fields contribute
    /// nothing, so a field that was set and then cleared hashes as if it had never been set, which
    /// matches Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTransactionId) hash ^= transactionId_.GetHashCode();
      if (hasPaymentMethod) hash ^= paymentMethod_.GetHashCode();
      if (hasMetaInfo) hash ^= metaInfo_.GetHashCode();
      if (hasPaymentDate) hash ^= paymentDate_.GetHashCode();
      if (hasImei) hash ^= imei_.GetHashCode();
      if (hasPhoneNumber) hash ^= phoneNumber_.GetHashCode();
      if (hasProductId) hash ^= productId_.GetHashCode();
      if (hasCurrency) hash ^= currency_.GetHashCode();
      if (hasAmount) hash ^= amount_.GetHashCode();
      if (hasTransactionData) hash ^= transactionData_.GetHashCode();
      if (hasSignature) hash ^= signature_.GetHashCode();
      return hash;
    }

    /// <summary>
    /// A null argument or an object of another type gives false. Otherwise two messages are equal
    /// when every field has the same presence flag and, where present, an equal string under
    /// ordinal comparison. Values stored in unset fields are never compared.
    /// </summary>
    public override bool Equals(object obj) {
      AndroidRequestItem other = obj as AndroidRequestItem;
      if (other == null) return false;
      if (hasTransactionId != other.hasTransactionId || (hasTransactionId && !transactionId_.Equals(other.transactionId_))) return false;
      if (hasPaymentMethod != other.hasPaymentMethod || (hasPaymentMethod && !paymentMethod_.Equals(other.paymentMethod_))) return false;
      if (hasMetaInfo != other.hasMetaInfo || (hasMetaInfo && !metaInfo_.Equals(other.metaInfo_))) return false;
      if (hasPaymentDate != other.hasPaymentDate || (hasPaymentDate && !paymentDate_.Equals(other.paymentDate_))) return false;
      if (hasImei != other.hasImei || (hasImei && !imei_.Equals(other.imei_))) return false;
      if (hasPhoneNumber != other.hasPhoneNumber || (hasPhoneNumber && !phoneNumber_.Equals(other.phoneNumber_))) return false;
      if (hasProductId != other.hasProductId || (hasProductId && !productId_.Equals(other.productId_))) return false;
      if (hasCurrency != other.hasCurrency || (hasCurrency && !currency_.Equals(other.currency_))) return false;
      if (hasAmount != other.hasAmount || (hasAmount && !amount_.Equals(other.amount_))) return false;
      if (hasTransactionData != other.hasTransactionData || (hasTransactionData && !transactionData_.Equals(other.transactionData_))) return false;
      if (hasSignature != other.hasSignature || (hasSignature && !signature_.Equals(other.signature_))) return false;
      return true;
    }

    /// <summary>
    /// Passes each field's presence flag along with its value. The order of these calls fixes the
    /// printed order, which follows field numbers.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("transactionId", hasTransactionId, transactionId_, writer);
      PrintField("paymentMethod", hasPaymentMethod, paymentMethod_, writer);
      PrintField("metaInfo", hasMetaInfo, metaInfo_, writer);
      PrintField("paymentDate", hasPaymentDate, paymentDate_, writer);
      PrintField("imei", hasImei, imei_, writer);
      PrintField("phoneNumber", hasPhoneNumber, phoneNumber_, writer);
      PrintField("productId", hasProductId, productId_, writer);
      PrintField("currency", hasCurrency, currency_, writer);
      PrintField("amount", hasAmount, amount_, writer);
      PrintField("transactionData", hasTransactionData, transactionData_, writer);
      PrintField("signature", hasSignature, signature_, writer);
    }
    #endregion

    /// <summary>
    /// Each ParseFrom and ParseDelimitedFrom overload takes the same path: a fresh builder, a
    /// MergeFrom over the input, then BuildParsed. BuildParsed checks IsInitialized, so input
    /// missing any of the eleven fields is rejected instead of returned.
    /// </summary>
    public static AndroidRequestItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix before the message body, so several messages can
    /// follow one another in a stream. Each call consumes one of them.
    /// </summary>
    public static AndroidRequestItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static AndroidRequestItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static AndroidRequestItem ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Starts a builder pre-filled with this message's set fields. The message itself stays
    /// unchanged because the builder works on its own instance.
    /// </summary>
    public override AndroidRequestItem.Builder ToBuilder() { return CreateBuilder(this); }

    /// <summary>
    /// Field numbers used on the wire. They must stay in step with the tags in
    /// MergeFrom(CodedInputStream), which are these numbers times eight plus two, and with the
    /// numbers used in WriteTo and SerializedSize.
    /// </summary>
    public const int TransactionIdFieldNumber = 1;
    private bool hasTransactionId;
    /// <summary>
    /// Each value starts as an empty string rather than null, so the getter of an unset field
    /// returns an empty string.
    /// </summary>
    private string transactionId_ = "";
    public const int PaymentMethodFieldNumber = 2;
    private bool hasPaymentMethod;
    private string paymentMethod_ = "";
    public const int MetaInfoFieldNumber = 3;
    private bool hasMetaInfo;
    private string metaInfo_ = "";
    public const int PaymentDateFieldNumber = 4;
    private bool hasPaymentDate;
    private string paymentDate_ = "";
    public const int ImeiFieldNumber = 5;
    private bool hasImei;
    private string imei_ = "";
    public const int PhoneNumberFieldNumber = 6;
    private bool hasPhoneNumber;
    private string phoneNumber_ = "";
    public const int ProductIdFieldNumber = 7;
    private bool hasProductId;
    private string productId_ = "";
    public const int CurrencyFieldNumber = 8;
    private bool hasCurrency;
    private string currency_ = "";
    public const int AmountFieldNumber = 9;
    private bool hasAmount;
    private string amount_ = "";
    public const int TransactionDataFieldNumber = 10;
    private bool hasTransactionData;
    private string transactionData_ = "";
    public const int SignatureFieldNumber = 11;
    private bool hasSignature;
    private string signature_ = "";

    /// <summary>
    /// These properties are read-only on the message. Only the nested Builder writes the fields,
    /// and it detaches the message before handing it out.
    /// </summary>
    public bool HasTransactionId {
      get { return hasTransactionId; }
    }
    public string TransactionId {
      get { return transactionId_; }
    }

    public bool HasPaymentMethod {
      get { return hasPaymentMethod; }
    }
    public string PaymentMethod {
      get { return paymentMethod_; }
    }

    public bool HasMetaInfo {
      get { return hasMetaInfo; }
    }
    public string MetaInfo {
      get { return metaInfo_; }
    }

    public bool HasPaymentDate {
      get { return hasPaymentDate; }
    }
    public string PaymentDate {
      get { return paymentDate_; }
    }

    public bool HasImei {
      get { return hasImei; }
    }
    public string Imei {
      get { return imei_; }
    }

    public bool HasPhoneNumber {
      get { return hasPhoneNumber; }
    }
    public string PhoneNumber {
      get { return phoneNumber_; }
    }

    public bool HasProductId {
      get { return hasProductId; }
    }
    public string ProductId {
      get { return productId_; }
    }

    public bool HasCurrency {
      get { return hasCurrency; }
    }
    public string Currency {
      get { return currency_; }
    }

    public bool HasAmount {
      get { return hasAmount; }
    }
    public string Amount {
      get { return amount_; }
    }

    public bool HasTransactionData {
      get { return hasTransactionData; }
    }
    public string TransactionData {
      get { return transactionData_; }
    }

    public bool HasSignature {
      get { return hasSignature; }
    }
    public string Signature {
      get { return signature_; }
    }

    /// <summary>
    /// All eleven fields are required, and a single missing flag makes the message uninitialized.
    /// Example: a message with every field set except Signature passes ten checks, returns false at
    /// the last one, and is rejected by ParseFrom.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTransactionId) return false;
        if (!hasPaymentMethod) return false;
        if (!hasMetaInfo) return false;
        if (!hasPaymentDate) return false;
        if (!hasImei) return false;
        if (!hasPhoneNumber) return false;
        if (!hasProductId) return false;
        if (!hasCurrency) return false;
        if (!hasAmount) return false;
        if (!hasTransactionData) return false;
        if (!hasSignature) return false;
        return true;
      }
    }
    /// <summary>
    /// Writes the set fields in ascending field-number order; unset fields produce no bytes. This
    /// method does not check IsInitialized, so a message from BuildPartial with missing fields is
    /// written as it stands.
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
      if (HasImei) {
        output.WriteString(5, Imei);
      }
      if (HasPhoneNumber) {
        output.WriteString(6, PhoneNumber);
      }
      if (HasProductId) {
        output.WriteString(7, ProductId);
      }
      if (HasCurrency) {
        output.WriteString(8, Currency);
      }
      if (HasAmount) {
        output.WriteString(9, Amount);
      }
      if (HasTransactionData) {
      	// TransactionDataFieldNumber is 10, which yields the same tag, 82, that MergeFrom reads
      	// for this field.
      	output.WriteString(TransactionDataFieldNumber, TransactionData);
      }
      if (HasSignature) {
      	output.WriteString(SignatureFieldNumber, Signature);
      }
    }
    /// <summary>
    /// Cached byte count of WriteTo's output, where -1 means not yet computed. The cache stays
    /// valid because a message's fields are not changed once the builder hands it out.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// For each set field, adds the tag size, the length-prefix size and the UTF-8 byte count, as
    /// computed by ComputeStringSize. Example: TransactionId "abc" alone costs 1 tag byte + 1
    /// length byte + 3 bytes = 5. A present but empty field still costs 2 bytes.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // A message with no set fields computes 0, which is cached like any other size; only the
        // -1 marker triggers recomputation.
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
        if (HasImei) {
          size += pb::CodedOutputStream.ComputeStringSize(5, Imei);
        }
        if (HasPhoneNumber) {
          size += pb::CodedOutputStream.ComputeStringSize(6, PhoneNumber);
        }
        if (HasProductId) {
          size += pb::CodedOutputStream.ComputeStringSize(7, ProductId);
        }
        if (HasCurrency) {
          size += pb::CodedOutputStream.ComputeStringSize(8, Currency);
        }
        if (HasAmount) {
          size += pb::CodedOutputStream.ComputeStringSize(9, Amount);
        }
        if (HasTransactionData) {
          size += pb::CodedOutputStream.ComputeStringSize(TransactionDataFieldNumber, TransactionData);
        }
        if (HasSignature) {
          size += pb::CodedOutputStream.ComputeStringSize(SignatureFieldNumber, Signature);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
  }
  #endregion

}
