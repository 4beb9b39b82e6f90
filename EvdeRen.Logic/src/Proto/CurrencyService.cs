/*
 * Defines two protocol buffer lite messages for a currency lookup and a client that sends one and
 * parses the other. CurrencyRequest carries a required 64-bit TimeStamp as field 1. CurrencyResult
 * carries a required Result enum as field 1 and a repeated list of CurrencyProto entries as field
 * 2. Neither message has public setters: values go onto its nested Builder, and BuildPartial hands
 * over the instance and leaves the builder empty until Clear. CurrencyServiceClient.GetAsync sends
 * a request under the method name "Get". Deserialize turns the reply stream into a CurrencyResult,
 * and OnGetCompleted raises GetCompleted with it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CurrencyRequest : pb::GeneratedMessageLite<CurrencyRequest, CurrencyRequest.Builder> {
    /// <summary>
    /// Shared empty instance, built once. MergeFrom treats a reference to it as having nothing to
    /// merge.
    /// </summary>
    private static readonly CurrencyRequest defaultInstance = new Builder().BuildPartial();
    
    /// <summary>
    /// Reads the file holder's Descriptor only to run that class's static initializer before this
    /// type is used; the comparison result is discarded.
    /// </summary>
    static CurrencyRequest() {
      object.ReferenceEquals(global::Proto.Files.Currency.Descriptor, null);
    }
    /// <summary>
    /// TimeStamp is the only requirement: a message without it reports false here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTimeStamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Emits field 1 as a varint-encoded int64 only when it was set; an unset TimeStamp writes no
    /// bytes at all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasTimeStamp) {
        output.WriteInt64(1, TimeStamp);
      }
    }

    public const int TimeStampFieldNumber = 1;
    private bool hasTimeStamp;
    private long timeStamp_;
    public bool HasTimeStamp {
      get { return hasTimeStamp; }
    }
    public long TimeStamp {
      get { return timeStamp_; }
    }
    
    public static CurrencyRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CurrencyRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CurrencyRequest ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; 0 is a valid cached size for a message without
    /// TimeStamp.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Computed once and then served from the cache. For example, TimeStamp = 1 gives one tag byte
    /// plus one varint byte, a size of 2.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasTimeStamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(1, TimeStamp);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in the value only when it is present. This matches
    /// Equals, which ignores timeStamp_ for an unset field.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTimeStamp) hash ^= timeStamp_.GetHashCode();
      
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal when both lack TimeStamp or both have it with the same value. A null
    /// argument or one of another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      CurrencyRequest other = obj as CurrencyRequest;
      if (other == null) return false;
      
      if (hasTimeStamp != other.hasTimeStamp ||
          (hasTimeStamp && !timeStamp_.Equals(other.timeStamp_))) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("TimeStamp", hasTimeStamp, timeStamp_, writer);
    }
    #region MessageLite Parsing
    
    /// <summary>
    /// Every ParseFrom and ParseDelimitedFrom overload takes the same path: a fresh Builder merges
    /// the input, then BuildParsed produces the message. The Delimited forms first read a varint
    /// length prefix that bounds the message.
    /// </summary>
    public static CurrencyRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CurrencyRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CurrencyRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CurrencyRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message's set fields into a new builder; this instance is left untouched.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CurrencyRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    /// <summary>
    /// Writes straight into the private fields of one CurrencyRequest instance, which BuildPartial
    /// then hands out as the finished message.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<CurrencyRequest, Builder> {
      private CurrencyRequest result = new CurrencyRequest();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override CurrencyRequest MessageBeingBuilt {
        get { return result; }
      }
      /// <summary>
      /// Replaces the instance instead of resetting its fields, which also gives the builder a
      /// fresh instance after BuildPartial has taken the old one.
      /// </summary>
      public override Builder Clear() {
        result = new CurrencyRequest();
        return this;
      }
      
      /// <summary>
      /// The new builder receives only the fields that are set in the current instance.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override CurrencyRequest DefaultInstanceForType {
        get { return global::Proto.CurrencyRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the instance and nulls the reference, so a second call throws
      /// InvalidOperationException.
      /// </summary>
      public override CurrencyRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        CurrencyRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Messages of any other type go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CurrencyRequest) {
          return MergeFrom((CurrencyRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Merging the shared default instance is a no-op. Otherwise a present TimeStamp overwrites
      /// this builder's value, and an absent one leaves it alone.
      /// </summary>
      public override Builder MergeFrom(CurrencyRequest other) {
        if (other == global::Proto.CurrencyRequest.DefaultInstance) return this;
        if (other.HasTimeStamp) {
          TimeStamp = other.TimeStamp;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until one ends the message: 0 marks the end of input, and an end-group tag
      /// hands control back to an enclosing group parse.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return this;
            }
            // Any other tag, including field 1 with an unexpected wire type, goes to
            // ParseUnknownField.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // A tag is the field number shifted left by 3, OR the wire type, so field 1 as a
            // varint (type 0) is 8. If field 1 repeats, the last value wins.
            case 8: {
              TimeStamp = input.ReadInt64();
              break;
            }
          }
        }
      }
      
      
      #region Properties
      public bool HasTimeStamp {
        get { return result.HasTimeStamp; }
      }
      /// <summary>
      /// The setter goes through SetTimeStamp so that the presence flag is set along with the
      /// value.
      /// </summary>
      public long TimeStamp {
        get { return result.TimeStamp; }
        set { SetTimeStamp(value); }
      }
      #endregion
      
      
      public Builder SetTimeStamp(long value) {
        result.hasTimeStamp = true;
        result.timeStamp_ = value;
        return this;
      }
      
      /// <summary>
      /// Resets both the flag and the value to 0, so the builder looks as if TimeStamp was never
      /// set.
      /// </summary>
      public Builder ClearTimeStamp() {
        result.hasTimeStamp = false;
        result.timeStamp_ = 0L;
        return this;
      }
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class CurrencyResult : pb::GeneratedMessageLite<CurrencyResult, CurrencyResult.Builder>, IOperationResult {
    private static readonly CurrencyResult defaultInstance = new Builder().BuildPartial();
    
    static CurrencyResult() {
      object.ReferenceEquals(global::Proto.Files.Currency.Descriptor, null);
    }
    /// <summary>
    /// Needs Result to be set and every contained currency to be initialized itself; an empty list
    /// passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        foreach (global::Proto.CurrencyProto element in CurrenciesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes Result as enum field 1, then each currency as length-delimited field 2 in list order,
    /// so entry order survives a round trip.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      foreach (global::Proto.CurrencyProto element in CurrenciesList) {
        output.WriteMessage(2, element);
      }
    }

    public const int ResultFieldNumber = 1;
    private bool hasResult;
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public const int CurrenciesFieldNumber = 2;
    /// <summary>
    /// Mutable while the builder fills it; BuildPartial makes it read-only.
    /// </summary>
    private pbc::PopsicleList<global::Proto.CurrencyProto> currencies_ = new pbc::PopsicleList<global::Proto.CurrencyProto>();
    public scg::IList<global::Proto.CurrencyProto> CurrenciesList {
      get { return currencies_; }
    }
    public int CurrenciesCount {
      get { return currencies_.Count; }
    }
    public global::Proto.CurrencyProto GetCurrencies(int index) {
      return currencies_[index];
    }
    
    public static CurrencyResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CurrencyResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CurrencyResult ThisMessage {
      get { return this; }
    }
    
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Uses the same -1 caching as CurrencyRequest. Each currency adds its tag, a length prefix and
    /// its own serialized size.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        foreach (global::Proto.CurrencyProto element in CurrenciesList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XOR makes the hash independent of list order, and two equal entries cancel each other out.
    /// Equals stays order-sensitive, so equal messages still get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      foreach(global::Proto.CurrencyProto i in currencies_)
        hash ^= i.GetHashCode();
      
      return hash;
    }
    
    /// <summary>
    /// Compares Result presence and value, then the two lists element by element in order, so [A,
    /// B] and [B, A] are not equal.
    /// </summary>
    public override bool Equals(object obj) {
      CurrencyResult other = obj as CurrencyResult;
      if (other == null) return false;
      
      if (hasResult != other.hasResult ||
          (hasResult && !result_.Equals(other.result_))) return false;
      if(currencies_.Count != other.currencies_.Count) { return false; }
      for(int ix=0; ix < currencies_.Count; ix++) {
        if(!object.Equals(currencies_[ix], other.currencies_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Currencies", currencies_, writer);
    }
    #region MessageLite Parsing
    
    /// <summary>
    /// Same path as the CurrencyRequest parsers: builder, merge, then BuildParsed.
    /// </summary>
    public static CurrencyResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CurrencyResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CurrencyResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CurrencyResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CurrencyResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    /// <summary>
    /// Fills one CurrencyResult instance in place, including its still-mutable currency list.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<CurrencyResult, Builder> {
      private CurrencyResult result = new CurrencyResult();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override CurrencyResult MessageBeingBuilt {
        get { return result; }
      }
      public override Builder Clear() {
        result = new CurrencyResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override CurrencyResult DefaultInstanceForType {
        get { return global::Proto.CurrencyResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Makes the currency list read-only before handing over the instance. A second call finds no
      /// instance and throws.
      /// </summary>
      public override CurrencyResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.currencies_.MakeReadOnly();
        CurrencyResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CurrencyResult) {
          return MergeFrom((CurrencyResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Result is overwritten when present, while currencies are appended. For example, a builder
      /// holding [A] merged with [B, C] ends with [A, B, C].
      /// </summary>
      public override Builder MergeFrom(CurrencyResult other) {
        if (other == global::Proto.CurrencyResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.currencies_.Count != 0) {
          base.AddRange(other.currencies_, result.currencies_);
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
            // Values that Proto.Result does not define are dropped, so Result keeps its earlier
            // value instead of holding an out-of-range enum.
            case 8: {
              int rawValue = input.ReadEnum();
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            // Field 2 with wire type 2 (length-delimited) gives (2 << 3) | 2 = 18. Each occurrence
            // parses one nested message and appends it.
            case 18: {
              global::Proto.CurrencyProto.Builder subBuilder = global::Proto.CurrencyProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial takes the sub-message without an initialization check. An incomplete
              // entry only shows up later, when the outer IsInitialized returns false.
              AddCurrencies(subBuilder.BuildPartial());
              break;
            }
          }
        }
      }
      
      
      #region Properties
      public bool HasResult {
        get { return result.HasResult; }
      }
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      
      /// <summary>
      /// Returns the live list of the instance being built, so changes made through it go straight
      /// into that message.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.CurrencyProto> CurrenciesList {
        get { return result.currencies_; }
      }
      public int CurrenciesCount {
        get { return result.CurrenciesCount; }
      }
      public global::Proto.CurrencyProto GetCurrencies(int index) {
        return result.GetCurrencies(index);
      }
      /// <summary>
      /// Replaces the entry at an existing index; a null value throws before the list is touched.
      /// </summary>
      public Builder SetCurrencies(int index, global::Proto.CurrencyProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.currencies_[index] = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the supplied builder and stores what it produces at the given index.
      /// </summary>
      public Builder SetCurrencies(int index, global::Proto.CurrencyProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.currencies_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end; ThrowHelper rejects null.
      /// </summary>
      public Builder AddCurrencies(global::Proto.CurrencyProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.currencies_.Add(value);
        return this;
      }
      public Builder AddCurrencies(global::Proto.CurrencyProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.currencies_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends all values through the base helper and keeps the existing entries.
      /// </summary>
      public Builder AddRangeCurrencies(scg::IEnumerable<global::Proto.CurrencyProto> values) {
        base.AddRange(values, result.currencies_);
        return this;
      }
      public Builder ClearCurrencies() {
        result.currencies_.Clear();
        return this;
      }
      #endregion
      
      
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      
      /// <summary>
      /// Drops the flag and sets the value to OK, so Result reads OK after clearing; only HasResult
      /// tells this apart from an explicit OK.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
    }
  }
  
  #endregion
  
  #region Services
  /// <summary>
  /// Completion data for one Get call, holding the reply typed as CurrencyResult.
  /// </summary>
  public class GetCompletedEventArgs : CallCompletedEventArgs {
    private CurrencyResult response;
    public GetCompletedEventArgs (CurrencyResult response, global::System.Exception exception, bool cancelled, object userState)
    : base(response, exception, cancelled, userState) {
      this.response = response;
    }
    
    /// <summary>
    /// Runs the base class's RaiseExceptionIfNecessary check before handing out the response.
    /// </summary>
    public CurrencyResult Response {
      get {
        RaiseExceptionIfNecessary();
        return response;
      }
    }
    
    /// <summary>
    /// Unlike Response, this does not run that check; it only tests whether a reply object exists.
    /// </summary>
    public override bool HasResponse {
      get { return !(response == null); }
    }
  }
  
  /// <summary>
  /// Client for the single Get method; each request goes through the base class's CallAsync.
  /// </summary>
  public class CurrencyServiceClient : ServiceClientBase<CurrencyServiceClient> {
    public CurrencyServiceClient() {}
    public event global::System.EventHandler<GetCompletedEventArgs> GetCompleted;
    /// <summary>
    /// Created on the first GetAsync call and reused for every later one.
    /// </summary>
    private global::System.Threading.SendOrPostCallback onGetCompletedDelegate;
    /// <summary>
    /// Does nothing without subscribers. Otherwise it unpacks CallState and casts its Response with
    /// as, so a reply of any other type arrives as a null Response.
    /// </summary>
    private void OnGetCompleted(object state) {
      if (GetCompleted != null) {
        CallState stateInfo = state as CallState;
        GetCompleted(this, new GetCompletedEventArgs(stateInfo.Response as CurrencyResult, stateInfo.Error, stateInfo.Cancelled, stateInfo.UserState));
      }
    }
    
    public void GetAsync(global::Proto.CurrencyRequest request) {
      GetAsync(request, null);
    }
    /// <summary>
    /// userState goes to CallAsync. OnGetCompleted later passes CallState.UserState on to the event
    /// args.
    /// </summary>
    public void GetAsync(global::Proto.CurrencyRequest request, object userState) {
      if (onGetCompletedDelegate == null) {
        onGetCompletedDelegate = new global::System.Threading.SendOrPostCallback(OnGetCompleted);
      }
      base.CallAsync("Get", request, userState, onGetCompletedDelegate);
    }

    /// <summary>
    /// Method names are compared after ToLowerInvariant, so the "Get" sent by GetAsync becomes
    /// "get" and yields a parsed CurrencyResult. Any other name gives null.
    /// </summary>
    protected override pb::IMessageLite Deserialize(global::System.IO.Stream input, string method) {
       switch (method.ToLowerInvariant()) {
        case "get":
          return CurrencyResult.ParseFrom(input);
        default:
          return null;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
