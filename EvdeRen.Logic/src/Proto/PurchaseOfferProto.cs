/*
 * Holds one purchase offer as a read-only protocol-buffer message with eight required fields and
 * converts it to and from the protobuf binary format. The fields are PurchaseId, Category, Name,
 * Description, Price, PromoFlags, GooglePlayProductId and Order. Values are set only through the
 * nested Builder, which fills a private instance and hands it over on BuildPartial. The ParseFrom
 * overloads run bytes through Builder.MergeFrom, whose tag loop calls the same setters. Every
 * field keeps a has-flag beside its value, and writing, sizing, equality and hashing all consult
 * those flags so that unset fields are skipped.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  /// <summary>
  /// Callers only read this message; its private fields are written by the nested Builder, which
  /// can reach them because it is nested inside this class.
  /// </summary>
  public sealed class PurchaseOfferProto : pb::GeneratedMessageLite<PurchaseOfferProto, PurchaseOfferProto.Builder> {
    public PurchaseOfferProto() { }
    /// <summary>
    /// Built with BuildPartial because an empty message has no has-flags set and so fails
    /// IsInitialized; every int reads 0 and every string reads "".
    /// </summary>
    private static readonly PurchaseOfferProto defaultInstance = new Builder().BuildPartial();

    public static PurchaseOfferProto DefaultInstance {
      get { return defaultInstance; }
    }

    override public PurchaseOfferProto DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override PurchaseOfferProto ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reading Purchase.Descriptor makes that type run its static initialization before this
    /// message is used; the comparison result itself is discarded.
    /// </summary>
    static PurchaseOfferProto() {
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }

    /// <summary>
    /// Field numbers feed the wire tag as (number &lt;&lt; 3) | wire type, so field 1 as a varint
    /// gives tag 8 and field 3 as a length-delimited string gives tag 26, matching the cases in
    /// Builder.MergeFrom.
    /// </summary>
    public const int PurchaseIdFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 or "" still counts as set, while
    /// an unset field reads back as 0 or "".
    /// </summary>
    private bool hasPurchaseId;
    private int purchaseId_;
    public bool HasPurchaseId {
      get { return hasPurchaseId; }
    }
    public int PurchaseId {
      get { return purchaseId_; }
    }

    public const int CategoryFieldNumber = 2;
    private bool hasCategory;
    private int category_;
    public bool HasCategory {
      get { return hasCategory; }
    }
    public int Category {
      get { return category_; }
    }

    public const int NameFieldNumber = 3;
    private bool hasName;
    private string name_ = "";
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get { return name_; }
    }

    public const int DescriptionFieldNumber = 4;
    private bool hasDescription;
    private string description_ = "";
    public bool HasDescription {
      get { return hasDescription; }
    }
    public string Description {
      get { return description_; }
    }

    public const int PriceFieldNumber = 5;
    private bool hasPrice;
    private int price_;
    public bool HasPrice {
      get { return hasPrice; }
    }
    public int Price {
      get { return price_; }
    }

    public const int PromoFlagsFieldNumber = 6;
    private bool hasPromoFlags;
    private int promoFlags_;
    public bool HasPromoFlags {
      get { return hasPromoFlags; }
    }
    public int PromoFlags {
      get { return promoFlags_; }
    }

    public const int GooglePlayProductIdFieldNumber = 7;
    private bool hasGooglePlayProductId;
    private string googlePlayProductId_ = "";
    public bool HasGooglePlayProductId {
      get { return hasGooglePlayProductId; }
    }
    public string GooglePlayProductId {
      get { return googlePlayProductId_; }
    }

    public const int OrderFieldNumber = 8;
    private bool hasOrder;
    private int order_;
    public bool HasOrder {
      get { return hasOrder; }
    }
    public int Order {
      get { return order_; }
    }

    /// <summary>
    /// All eight fields are required: a message missing any one of them reports false here,
    /// including the empty DefaultInstance.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasPurchaseId) return false;
        if (!hasCategory) return false;
        if (!hasName) return false;
        if (!hasDescription) return false;
        if (!hasPrice) return false;
        if (!hasPromoFlags) return false;
        if (!hasGooglePlayProductId) return false;
        if (!hasOrder) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order, and only those whose has-flag is set, so
    /// unset fields take no bytes at all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasPurchaseId) {
        output.WriteInt32(1, PurchaseId);
      }
      if (HasCategory) {
        output.WriteInt32(2, Category);
      }
      if (HasName) {
        output.WriteString(3, Name);
      }
      if (HasDescription) {
        output.WriteString(4, Description);
      }
      if (HasPrice) {
        output.WriteInt32(5, Price);
      }
      if (HasPromoFlags) {
        output.WriteInt32(6, PromoFlags);
      }
      if (HasGooglePlayProductId) {
        output.WriteString(7, GooglePlayProductId);
      }
      if (HasOrder) {
        output.WriteInt32(8, Order);
      }
    }
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet; a real size is never negative, so
    /// the marker cannot clash with a stored result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// The first call sums the encoded size of each set field and caches it. For example,
    /// PurchaseId 1 costs 2 bytes (one tag byte and one varint byte) and Name "ab" costs 4 bytes
    /// (tag, length and two characters). A negative int32 is sign-extended to a 10-byte varint.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasPurchaseId) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, PurchaseId);
        }
        if (HasCategory) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Category);
        }
        if (HasName) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Name);
        }
        if (HasDescription) {
          size += pb::CodedOutputStream.ComputeStringSize(4, Description);
        }
        if (HasPrice) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, Price);
        }
        if (HasPromoFlags) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, PromoFlags);
        }
        if (HasGooglePlayProductId) {
          size += pb::CodedOutputStream.ComputeStringSize(7, GooglePlayProductId);
        }
        if (HasOrder) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, Order);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Starts from the type's hash and XORs in each set field's hash, so unset fields leave the
    /// result unchanged. Because XOR is used, equal values in two int fields cancel; for example,
    /// Price 5 and Order 5 together add nothing.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasPurchaseId) hash ^= purchaseId_.GetHashCode();
      if (hasCategory) hash ^= category_.GetHashCode();
      if (hasName) hash ^= name_.GetHashCode();
      if (hasDescription) hash ^= description_.GetHashCode();
      if (hasPrice) hash ^= price_.GetHashCode();
      if (hasPromoFlags) hash ^= promoFlags_.GetHashCode();
      if (hasGooglePlayProductId) hash ^= googlePlayProductId_.GetHashCode();
      if (hasOrder) hash ^= order_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when each field has the same has-flag in both and, where set,
    /// the same value; values behind unset flags are not compared.
    /// </summary>
    public override bool Equals(object obj) {
      PurchaseOfferProto other = obj as PurchaseOfferProto;
      if (other == null) return false;
      if (hasPurchaseId != other.hasPurchaseId || (hasPurchaseId && !purchaseId_.Equals(other.purchaseId_))) return false;
      if (hasCategory != other.hasCategory || (hasCategory && !category_.Equals(other.category_))) return false;
      if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
      if (hasDescription != other.hasDescription || (hasDescription && !description_.Equals(other.description_))) return false;
      if (hasPrice != other.hasPrice || (hasPrice && !price_.Equals(other.price_))) return false;
      if (hasPromoFlags != other.hasPromoFlags || (hasPromoFlags && !promoFlags_.Equals(other.promoFlags_))) return false;
      if (hasGooglePlayProductId != other.hasGooglePlayProductId || (hasGooglePlayProductId && !googlePlayProductId_.Equals(other.googlePlayProductId_))) return false;
      if (hasOrder != other.hasOrder || (hasOrder && !order_.Equals(other.order_))) return false;
      return true;
    }
    
    /// <summary>
    /// Each field is handed to PrintField together with its has-flag, so the printed text can
    /// reflect presence the same way WriteTo does.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("PurchaseId", hasPurchaseId, purchaseId_, writer);
      PrintField("Category", hasCategory, category_, writer);
      PrintField("Name", hasName, name_, writer);
      PrintField("Description", hasDescription, description_, writer);
      PrintField("Price", hasPrice, price_, writer);
      PrintField("PromoFlags", hasPromoFlags, promoFlags_, writer);
      PrintField("GooglePlayProductId", hasGooglePlayProductId, googlePlayProductId_, writer);
      PrintField("Order", hasOrder, order_, writer);
    }
    #region MergeFrom various methods
    /// <summary>
    /// Every ParseFrom overload starts from an empty builder, merges the input, and finishes with
    /// BuildParsed, so incomplete input meets the same IsInitialized check as Build.
    /// </summary>
    public static PurchaseOfferProto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a length prefix first, so several messages can follow one another
    /// on a single stream.
    /// </summary>
    public static PurchaseOfferProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PurchaseOfferProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PurchaseOfferProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    #region Builder
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder starts as a copy of this message's set fields; changing it does not alter
    /// this instance, because the builder works on its own fresh instance.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PurchaseOfferProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    /// <summary>
    /// Holds a single mutable instance in result and writes directly into its private fields. Once
    /// BuildPartial has handed that instance out, the builder keeps no reference to it, so the
    /// returned message cannot be changed through this builder.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<PurchaseOfferProto, Builder> {
      private PurchaseOfferProto result = new PurchaseOfferProto();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override PurchaseOfferProto MessageBeingBuilt {
        get { return result; }
      }

      /// <summary>
      /// Replacing result with a new instance discards all fields and also makes the builder usable
      /// again after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new PurchaseOfferProto();
        return this;
      }
      
      /// <summary>
      /// Copies only the fields whose has-flags are set into a new builder, so the clone and this
      /// builder change independently afterwards.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override PurchaseOfferProto DefaultInstanceForType {
        get { return global::Proto.PurchaseOfferProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the current instance without checking required fields, then sets result to null
      /// so a second call throws instead of returning the same object twice.
      /// </summary>
      public override PurchaseOfferProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        PurchaseOfferProto returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// A message of this exact type takes the typed field-by-field merge below; any other message
      /// type is passed on to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PurchaseOfferProto) {
          return MergeFrom((PurchaseOfferProto) other);
        }
        base.MergeFrom(other);
        return this;
      }
      
      /// <summary>
      /// Merging the shared default instance is skipped by reference comparison, since it has no
      /// fields set. Otherwise only the fields set in other overwrite this builder's values, and
      /// fields unset there are left as they are.
      /// </summary>
      public override Builder MergeFrom(PurchaseOfferProto other) {
        if (other == global::Proto.PurchaseOfferProto.DefaultInstance) return this;
        if (other.HasPurchaseId) {
          PurchaseId = other.PurchaseId;
        }
        if (other.HasCategory) {
          Category = other.Category;
        }
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasDescription) {
          Description = other.Description;
        }
        if (other.HasPrice) {
          Price = other.Price;
        }
        if (other.HasPromoFlags) {
          PromoFlags = other.PromoFlags;
        }
        if (other.HasGooglePlayProductId) {
          GooglePlayProductId = other.GooglePlayProductId;
        }
        if (other.HasOrder) {
          Order = other.Order;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends, which ReadTag reports as 0, or until an end-group tag
      /// closes an enclosing group. A field that appears more than once keeps its last value,
      /// because each case calls the setter again. Tags for unknown fields are handed to
      /// ParseUnknownField instead of causing a failure.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return this;
            }
            default: {
              // Returning here without consuming more input lets a caller that is parsing this
              // message inside a group find its own end marker.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 8 is field 1 with wire type 0 (varint); the same rule gives 16, 40, 48 and 64
            // for the other int fields.
            case 8: {
              PurchaseId = input.ReadInt32();
              break;
            }
            case 16: {
              Category = input.ReadInt32();
              break;
            }
            // Tag 26 is field 3 with wire type 2 (length-delimited); the string fields Description
            // and GooglePlayProductId use 34 and 58 in the same way.
            case 26: {
              Name = input.ReadString();
              break;
            }
            case 34: {
              Description = input.ReadString();
              break;
            }
            case 40: {
              Price = input.ReadInt32();
              break;
            }
            case 48: {
              PromoFlags = input.ReadInt32();
              break;
            }
            case 58: {
              GooglePlayProductId = input.ReadString();
              break;
            }
            case 64: {
              Order = input.ReadInt32();
              break;
            }
          }
        }
      }

      
      public bool HasPurchaseId {
        get { return result.HasPurchaseId; }
      }
      public int PurchaseId {
        get { return result.PurchaseId; }
        set { SetPurchaseId(value); }
      }
      /// <summary>
      /// Sets the value and its has-flag together, so an explicit 0 is still written out and still
      /// counts toward IsInitialized.
      /// </summary>
      public Builder SetPurchaseId(int value) {
        result.hasPurchaseId = true;
        result.purchaseId_ = value;
        return this;
      }
      /// <summary>
      /// Resetting the flag as well as the value drops the field from output and makes
      /// IsInitialized false until it is set again.
      /// </summary>
      public Builder ClearPurchaseId() {
        result.hasPurchaseId = false;
        result.purchaseId_ = 0;
        return this;
      }
      
      public bool HasCategory {
        get { return result.HasCategory; }
      }
      public int Category {
        get { return result.Category; }
        set { SetCategory(value); }
      }
      public Builder SetCategory(int value) {
        result.hasCategory = true;
        result.category_ = value;
        return this;
      }
      public Builder ClearCategory() {
        result.hasCategory = false;
        result.category_ = 0;
        return this;
      }
      
      public bool HasName {
        get { return result.HasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      /// <summary>
      /// Null is rejected before anything changes, so a string field is never left marked as set
      /// while holding null; an empty string is accepted and counts as set.
      /// </summary>
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      /// <summary>
      /// Restores the same "" that an unset string field reads as, and clears its flag so the field
      /// is omitted from output.
      /// </summary>
      public Builder ClearName() {
        result.hasName = false;
        result.name_ = "";
        return this;
      }
      
      public bool HasDescription {
        get { return result.HasDescription; }
      }
      public string Description {
        get { return result.Description; }
        set { SetDescription(value); }
      }
      public Builder SetDescription(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDescription = true;
        result.description_ = value;
        return this;
      }
      public Builder ClearDescription() {
        result.hasDescription = false;
        result.description_ = "";
        return this;
      }
      
      public bool HasPrice {
        get { return result.HasPrice; }
      }
      public int Price {
        get { return result.Price; }
        set { SetPrice(value); }
      }
      public Builder SetPrice(int value) {
        result.hasPrice = true;
        result.price_ = value;
        return this;
      }
      public Builder ClearPrice() {
        result.hasPrice = false;
        result.price_ = 0;
        return this;
      }
      
      public bool HasPromoFlags {
        get { return result.HasPromoFlags; }
      }
      public int PromoFlags {
        get { return result.PromoFlags; }
        set { SetPromoFlags(value); }
      }
      /// <summary>
      /// Stored and written as a plain int32 with no check on which bits are used; any value
      /// round-trips unchanged.
      /// </summary>
      public Builder SetPromoFlags(int value) {
        result.hasPromoFlags = true;
        result.promoFlags_ = value;
        return this;
      }
      public Builder ClearPromoFlags() {
        result.hasPromoFlags = false;
        result.promoFlags_ = 0;
        return this;
      }
      
      public bool HasGooglePlayProductId {
        get { return result.HasGooglePlayProductId; }
      }
      public string GooglePlayProductId {
        get { return result.GooglePlayProductId; }
        set { SetGooglePlayProductId(value); }
      }
      /// <summary>
      /// This is the only string field whose value the shown code passes along as-is to identify a
      /// product elsewhere, so any non-null string, including "", is accepted.
      /// </summary>
      public Builder SetGooglePlayProductId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasGooglePlayProductId = true;
        result.googlePlayProductId_ = value;
        return this;
      }
      public Builder ClearGooglePlayProductId() {
        result.hasGooglePlayProductId = false;
        result.googlePlayProductId_ = "";
        return this;
      }
      
      public bool HasOrder {
        get { return result.HasOrder; }
      }
      public int Order {
        get { return result.Order; }
        set { SetOrder(value); }
      }
      /// <summary>
      /// Order is the last of the eight required fields; IsInitialized becomes true only once this
      /// and the other seven have all been set.
      /// </summary>
      public Builder SetOrder(int value) {
        result.hasOrder = true;
        result.order_ = value;
        return this;
      }
      public Builder ClearOrder() {
        result.hasOrder = false;
        result.order_ = 0;
        return this;
      }
    }
    #endregion
    
  }
  
}

#endregion Designer generated code
