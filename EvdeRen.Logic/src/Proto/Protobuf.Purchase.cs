/*
 * Defines two protobuf-lite messages for a purchase-offer query. The request carries a user email,
 * a locale and an optional integer category. The result carries a status enum and a repeated list
 * of offers. Each message is read-only to callers, and its nested Builder writes straight into a
 * private instance that BuildPartial hands over and then drops. The static ParseFrom overloads
 * create a builder, merge the input tag by tag and finish with BuildParsed, while WriteTo and
 * SerializedSize emit only fields whose has-flag is set.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
#line hidden
namespace Proto {
  #region Messages
  public sealed class GetAvailablePurchaseOffersRequest : pb::GeneratedMessageLite<GetAvailablePurchaseOffersRequest, GetAvailablePurchaseOffersRequest.Builder> {
    /// <summary>
    /// Built with no fields set, so every has-flag is false and both strings stay empty; MergeFrom
    /// compares against this exact reference to skip merging an empty message.
    /// </summary>
    private static readonly GetAvailablePurchaseOffersRequest defaultInstance = new GetAvailablePurchaseOffersRequest.Builder().BuildPartial();
    
    public const int UserEmailFieldNumber = 1;
    /// <summary>
    /// Each field keeps a separate has-flag because a string set to "" or a category set to 0 still
    /// counts as present on the wire and in Equals.
    /// </summary>
    private bool hasUserEmail;
    
    public const int LocaleFieldNumber = 2;
    private bool hasLocale;
    
    public const int CategoryFieldNumber = 3;
    private bool hasCategory;
    private int category_;
    
    public GetAvailablePurchaseOffersRequest() {
    }
    
    public static GetAvailablePurchaseOffersRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetAvailablePurchaseOffersRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override GetAvailablePurchaseOffersRequest ThisMessage {
      get { return this; }
    }
    
    public bool HasUserEmail {
      get { return hasUserEmail; }
    }

    /// <summary>
    /// Starts as "" rather than null, so UserEmail never returns null even when HasUserEmail is
    /// false.
    /// </summary>
    private string userEmail_ = "";
    public string UserEmail {
      get { return userEmail_; }
    }

    public bool HasLocale {
      get { return hasLocale; }
    }

    private string locale_ = "";
    public string Locale {
      get { return locale_; }
    }

    public bool HasCategory {
      get { return hasCategory; }
    }
    public int Category {
      get { return category_; }
    }
    
    /// <summary>
    /// Only email and locale are required; a request without a category still counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserEmail) return false;
        if (!hasLocale) return false;
        
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order, each only when its has-flag is set, so an unset
    /// category adds no bytes to the output.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUserEmail) {
        output.WriteString(1, UserEmail);
      }
      if (HasLocale) {
        output.WriteString(2, Locale);
      }
      if (HasCategory) {
        output.WriteInt32(3, Category);
      }
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; a real size is never negative, so the first read computes and
    /// caches it and later reads return the cache.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasUserEmail) {
          // ComputeStringSize counts the tag byte, the length prefix and the string's encoded
          // bytes; for a five-character ASCII email that is 1 + 1 + 5 = 7 bytes.
          size += pb::CodedOutputStream.ComputeStringSize(1, UserEmail);
        }
        if (HasLocale) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Locale);
        }
        if (HasCategory) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Category);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // Seeds with the type's hash and XORs in each present field, so two requests that differ
      // only in which fields are set still tend to hash apart.
      int hash = GetType().GetHashCode();
      if (hasUserEmail) hash ^= userEmail_.GetHashCode();
      if (hasLocale) hash ^= locale_.GetHashCode();
      if (hasCategory) hash ^= category_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      GetAvailablePurchaseOffersRequest other = obj as GetAvailablePurchaseOffersRequest;
      if (other == null) return false;
      // The has-flags must match before values are compared, so a category explicitly set to 0 is
      // not equal to one left unset.
      if (hasUserEmail != other.hasUserEmail || (hasUserEmail && !userEmail_.Equals(other.userEmail_))) return false;
      if (hasLocale != other.hasLocale || (hasLocale && !locale_.Equals(other.locale_))) return false;
      if (hasCategory != other.hasCategory || (hasCategory && !category_.Equals(other.category_))) return false;
      return true;
    }

    /// <summary>
    /// Passes each field with its has-flag so the printer can tell which fields are present.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UserEmail", hasUserEmail, userEmail_, writer);
      PrintField("Locale", hasLocale, locale_, writer);
      PrintField("Category", hasCategory, category_, writer);
    }
    #region MessageLite methods
    public static GetAvailablePurchaseOffersRequest ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload takes the same route: a fresh builder, a merge of the input, then
      // BuildParsed to produce the finished message.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static GetAvailablePurchaseOffersRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// ToBuilder copies the set fields of this message into a new builder, so changes made through
    /// it never touch the original.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetAvailablePurchaseOffersRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    #endregion
    public sealed class Builder : pb::GeneratedBuilderLite<GetAvailablePurchaseOffersRequest, Builder> {
      /// <summary>
      /// The builder writes into this instance directly; no copy is made when it is finally
      /// returned.
      /// </summary>
      private GetAvailablePurchaseOffersRequest result = new GetAvailablePurchaseOffersRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override GetAvailablePurchaseOffersRequest MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Swaps in a fresh empty message, which also makes a builder usable again after BuildPartial
      /// has set result to null.
      /// </summary>
      public override Builder Clear() {
        result = new GetAvailablePurchaseOffersRequest();
        return this;
      }
      
      /// <summary>
      /// Copies only the fields marked present into a new builder, so the clone and the original
      /// can change independently.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override GetAvailablePurchaseOffersRequest DefaultInstanceForType {
        get { return global::Proto.GetAvailablePurchaseOffersRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the instance being built and nulls the reference, so a second build on the same
      /// builder throws instead of returning a message that later setter calls could still change.
      /// </summary>
      public override GetAvailablePurchaseOffersRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        GetAvailablePurchaseOffersRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetAvailablePurchaseOffersRequest) {
          return MergeFrom((GetAvailablePurchaseOffersRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields present in other and overwrites any value already set here; the
      /// reference check skips the empty default instance at no cost.
      /// </summary>
      public override Builder MergeFrom(GetAvailablePurchaseOffersRequest other) {
        if (other == global::Proto.GetAvailablePurchaseOffersRequest.DefaultInstance) return this;
        if (other.HasUserEmail) {
          UserEmail = other.UserEmail;
        }
        if (other.HasLocale) {
          Locale = other.Locale;
        }
        if (other.HasCategory) {
          Category = other.Category;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends. A tag is the field number shifted left three bits OR'd
      /// with the wire type, so 10 = (1&lt;&lt;3)|2 for the email string, 18 = (2&lt;&lt;3)|2 for
      /// the locale and 24 = (3&lt;&lt;3)|0 for the varint category.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag yields 0 at the end of the input, which ends the merge normally.
            case 0: {
              
              return this;
            }
            default: {
              // An end-group tag means this message was nested inside a group, so control returns
              // to the enclosing parser; any other unrecognized tag is handed to
              // ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // A repeated tag overwrites the earlier value, so the last occurrence in the input
              // wins.
              UserEmail = input.ReadString();
              break;
            }
            case 18: {
              Locale = input.ReadString();
              break;
            }
            case 24: {
              Category = input.ReadInt32();
              break;
            }
          }
        }
      }

      public bool HasUserEmail {
        get { return result.HasUserEmail; }
      }
      public string UserEmail {
        get { return result.UserEmail; }
        set { SetUserEmail(value); }
      }
      /// <summary>
      /// Null is rejected here, so the non-null invariant on userEmail_ holds however the field is
      /// set.
      /// </summary>
      public Builder SetUserEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUserEmail = true;
        result.userEmail_ = value;
        return this;
      }
      /// <summary>
      /// Resets the string to "" rather than null, so the getter stays non-null after clearing.
      /// </summary>
      public Builder ClearUserEmail() {
        result.hasUserEmail = false;
        result.userEmail_ = "";
        return this;
      }
      
      public bool HasLocale {
        get { return result.HasLocale; }
      }
      public string Locale {
        get { return result.Locale; }
        set { SetLocale(value); }
      }
      public Builder SetLocale(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLocale = true;
        result.locale_ = value;
        return this;
      }
      public Builder ClearLocale() {
        result.hasLocale = false;
        result.locale_ = "";
        return this;
      }
      
      public bool HasCategory {
        get { return result.HasCategory; }
      }
      public int Category {
        get { return result.Category; }
        set { SetCategory(value); }
      }
      /// <summary>
      /// Takes any int, including 0 and negatives; it is not a string field, so there is no null
      /// check.
      /// </summary>
      public Builder SetCategory(int value) {
        result.hasCategory = true;
        result.category_ = value;
        return this;
      }
      /// <summary>
      /// Clearing stores 0 and drops the has-flag, so the category is left out of the output and
      /// out of Equals comparisons.
      /// </summary>
      public Builder ClearCategory() {
        result.hasCategory = false;
        result.category_ = 0;
        return this;
      }
    }
    /// <summary>
    /// Reading the Descriptor property forces the Proto.Files.Purchase class to initialize before
    /// this type is first used; the comparison result itself is discarded.
    /// </summary>
    static GetAvailablePurchaseOffersRequest() {
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
  }
  
  public sealed class GetAvailablePurchaseOffersResult : pb::GeneratedMessageLite<GetAvailablePurchaseOffersResult, GetAvailablePurchaseOffersResult.Builder>, IOperationResult {
    /// <summary>
    /// The default instance has no status and an empty, read-only offers list, since BuildPartial
    /// freezes the list.
    /// </summary>
    private static readonly GetAvailablePurchaseOffersResult defaultInstance = new GetAvailablePurchaseOffersResult.Builder().BuildPartial();
    
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    private global::Proto.Result result_;
    
    public const int OffersFieldNumber = 2;
    /// <summary>
    /// A PopsicleList stays mutable while the builder fills it and becomes read-only once
    /// BuildPartial calls MakeReadOnly.
    /// </summary>
    private pbc::PopsicleList<global::Proto.PurchaseOfferProto> offers_ = new pbc::PopsicleList<global::Proto.PurchaseOfferProto>();
    
    public GetAvailablePurchaseOffersResult() {
    }
    
    public static GetAvailablePurchaseOffersResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetAvailablePurchaseOffersResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override GetAvailablePurchaseOffersResult ThisMessage {
      get { return this; }
    }
    
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    /// <summary>
    /// Returns the list itself rather than a copy; on a built message it is frozen, so callers
    /// cannot change it.
    /// </summary>
    public scg::IList<global::Proto.PurchaseOfferProto> OffersList {
      get { return offers_; }
    }
    public int OffersCount {
      get { return offers_.Count; }
    }
    public global::Proto.PurchaseOfferProto GetOffers(int index) {
      return offers_[index];
    }
    
    /// <summary>
    /// Requires a status and also checks each offer in turn, so a single incomplete offer makes the
    /// whole result uninitialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        foreach (global::Proto.PurchaseOfferProto element in OffersList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is cast to its integer value and written as a varint under field 1.
        output.WriteEnum(1, (int) Result);
      }
      // Each offer is written as a length-delimited sub-message under field 2, in list order, so
      // the order of offers survives a round trip.
      foreach (global::Proto.PurchaseOfferProto element in OffersList) {
        output.WriteMessage(2, element);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        foreach (global::Proto.PurchaseOfferProto element in OffersList) {
          // ComputeMessageSize adds the tag and the length prefix to each offer's own
          // SerializedSize; three offers of 20 bytes each come to 3 × (1 + 1 + 20) = 66 bytes.
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      // XOR ignores order, so the same offers in a different order give the same hash, and two
      // equal offers XOR to zero and leave the hash unchanged; Equals still compares positions one
      // by one.
      foreach(PurchaseOfferProto i in OffersList)
        hash ^= i.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      GetAvailablePurchaseOffersResult other = obj as GetAvailablePurchaseOffersResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      // The lengths are compared first so the indexed loop below never reads past the end of the
      // shorter list.
      if(offers_.Count != other.offers_.Count) return false;
      for(int ix=0; ix < offers_.Count; ix++)
        if(!offers_[ix].Equals(other.offers_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      // This PrintField overload takes the whole list, so each offer is printed as its own entry.
      PrintField("Offers", offers_, writer);
    }
    #region MessageLite methods
    public static GetAvailablePurchaseOffersResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static GetAvailablePurchaseOffersResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetAvailablePurchaseOffersResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    #endregion
    public sealed class Builder : pb::GeneratedBuilderLite<GetAvailablePurchaseOffersResult, Builder> {
      private GetAvailablePurchaseOffersResult result = new GetAvailablePurchaseOffersResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override GetAvailablePurchaseOffersResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new GetAvailablePurchaseOffersResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override GetAvailablePurchaseOffersResult DefaultInstanceForType {
        get { return global::Proto.GetAvailablePurchaseOffersResult.DefaultInstance; }
      }
      
      /// <summary>
      /// The offers list is frozen before hand-off, so an OffersList reference taken from this
      /// builder earlier can no longer change the returned message.
      /// </summary>
      public override GetAvailablePurchaseOffersResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.offers_.MakeReadOnly();
        GetAvailablePurchaseOffersResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetAvailablePurchaseOffersResult) {
          return MergeFrom((GetAvailablePurchaseOffersResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites the status when other has one, and appends other's offers after any already
      /// present rather than replacing them; merging [A] into a builder holding [B] gives [B, A].
      /// </summary>
      public override Builder MergeFrom(GetAvailablePurchaseOffersResult other) {
        if (other == global::Proto.GetAvailablePurchaseOffersResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.offers_.Count != 0) {
          base.AddRange(other.offers_, result.offers_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Tag 8 = (1&lt;&lt;3)|0 is the varint status and 18 = (2&lt;&lt;3)|2 is a length-delimited
      /// offer; 0 ends the input.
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
            case 8: {
              int rawValue = input.ReadEnum();
              // A numeric status not defined in Proto.Result is skipped, which leaves Result as it
              // was before, or unset if it had never been set.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              // Each offer is parsed into its own builder and then appended, so repeated field-2
              // entries add up into the list in the order they were read.
              global::Proto.PurchaseOfferProto.Builder subBuilder = global::Proto.PurchaseOfferProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddOffers(subBuilder.BuildPartial());
              break;
            }
          }
        }
      }

      
      public bool HasResult {
        get { return result.HasResult; }
      }
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      /// <summary>
      /// Stores any enum value without a range check, including values cast from integers that are
      /// not defined in the enum.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Clearing resets the stored value to Result.OK while marking it absent, so Result reads
        // OK even though HasResult is false.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      /// <summary>
      /// Gives the live list of the message being built, so additions made through it land in the
      /// result directly.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.PurchaseOfferProto> OffersList {
        get { return result.offers_; }
      }
      public int OffersCount {
        get { return result.OffersCount; }
      }
      public global::Proto.PurchaseOfferProto GetOffers(int index) {
        return result.GetOffers(index);
      }
      /// <summary>
      /// Replaces the offer at an existing index; an index outside the current count is rejected by
      /// the list rather than extending it.
      /// </summary>
      public Builder SetOffers(int index, global::Proto.PurchaseOfferProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.offers_[index] = value;
        return this;
      }
      /// <summary>
      /// Builds the given builder at once and stores the finished offer, so later changes to that
      /// builder do not reach this list.
      /// </summary>
      public Builder SetOffers(int index, global::Proto.PurchaseOfferProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.offers_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddOffers(global::Proto.PurchaseOfferProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.offers_.Add(value);
        return this;
      }
      public Builder AddOffers(global::Proto.PurchaseOfferProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.offers_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends through the base AddRange, which adds each value from the sequence to the offers
      /// list in order.
      /// </summary>
      public Builder AddRangeOffers(scg::IEnumerable<global::Proto.PurchaseOfferProto> values) {
        base.AddRange(values, result.offers_);
        return this;
      }
      /// <summary>
      /// Empties the list in place; the has-style state for Result is left untouched.
      /// </summary>
      public Builder ClearOffers() {
        result.offers_.Clear();
        return this;
      }
    }
    /// <summary>
    /// Reading the Descriptor property forces the Proto.Files.Purchase class to initialize before
    /// this type is first used, the same as in the request class.
    /// </summary>
    static GetAvailablePurchaseOffersResult() {
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
  }
  
  #endregion
  
}
#endregion Designer generated code
