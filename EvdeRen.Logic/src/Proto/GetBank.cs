/*
 * Defines the GetBankResponse protocol-buffer message, which pairs a Result status with a nested
 * Bank message, its Builder, and a client that requests it asynchronously. The message and its
 * builder follow the lite pattern: a builder fills one private message instance, and BuildPartial
 * hands that instance out. BankCenterServiceClient.GetBankAsync sends a GetBankRequest through
 * CallAsync under the method name "GetBank". Deserialize maps that name to
 * GetBankResponse.ParseFrom for reading the reply. OnGetBankCompleted wraps the finished CallState
 * in GetBankCompletedEventArgs and raises GetBankCompleted.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public sealed class GetBankResponse : pb::GeneratedMessageLite<GetBankResponse, GetBankResponse.Builder>, IOperationResult {
    public GetBankResponse() { }
    private static readonly GetBankResponse defaultInstance = new Builder().BuildPartial();

    /// <summary>
    /// Field 1 is an enum sent as a varint (tag 8), and field 2 is a length-delimited nested
    /// message (tag 18).
    /// </summary>
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// This holds a value even when the field is unset, so only hasResult tells whether the field
    /// was set.
    /// </summary>
    private global::Proto.Result result_;
    public const int BankFieldNumber = 2;
    private bool hasBank;
    /// <summary>
    /// Starts as Bank's default instance rather than null, and the setters reject null, so the Bank
    /// getter never returns null.
    /// </summary>
    private global::Proto.Bank bank_ = global::Proto.Bank.DefaultInstance;

    /// <summary>
    /// The comparison's result is discarded; reading Proto.Files.Bank.Descriptor forces that class
    /// to initialize before this type is used.
    /// </summary>
    static GetBankResponse() {
      object.ReferenceEquals(global::Proto.Files.Bank.Descriptor, null);
    }
    
    public static GetBankResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override GetBankResponse DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override GetBankResponse ThisMessage {
      get { return this; }
    }
    
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public bool HasBank {
      get { return hasBank; }
    }
    public global::Proto.Bank Bank {
      get { return bank_; }
    }
    
    /// <summary>
    /// Both fields are required, and the nested Bank must itself be initialized, so a missing
    /// required field inside Bank makes this message incomplete as well.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasBank) return false;
        if (!Bank.IsInitialized) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasBank) {
        output.WriteMessage(2, Bank);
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
        if (HasBank) {
          // Counts the tag, the length prefix and the nested message's own size, matching what
          // WriteMessage emits.
          size += pb::CodedOutputStream.ComputeMessageSize(2, Bank);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // XORs the type hash with the hash of each set field, so unset fields contribute nothing.
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasBank) hash ^= bank_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      GetBankResponse other = obj as GetBankResponse;
      if (other == null) return false;
      // Each field must be set on both sides or on neither side, and the two Banks are compared
      // with Bank's own Equals.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasBank != other.hasBank || (hasBank && !bank_.Equals(other.bank_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Bank", hasBank, bank_, writer);
    }

    public static GetBankResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetBankResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GetBankResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetBankResponse ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetBankResponse prototype) {
      return new Builder().MergeFrom(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
    public sealed class Builder : pb::GeneratedBuilderLite<GetBankResponse, Builder> {
      private GetBankResponse result = new GetBankResponse();

      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override GetBankResponse MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new GetBankResponse();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override GetBankResponse DefaultInstanceForType {
        get { return global::Proto.GetBankResponse.DefaultInstance; }
      }
      
      /// <summary>
      /// There is no list to freeze here, so the message is just detached; a second call throws.
      /// </summary>
      public override GetBankResponse BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        GetBankResponse returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetBankResponse) {
          return MergeFrom((GetBankResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      public override Builder MergeFrom(GetBankResponse other) {
        // Skips the default instance by reference. Otherwise a set Result overwrites the current
        // one, while a set Bank is merged into the current Bank through MergeBank.
        if (other == global::Proto.GetBankResponse.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasBank) {
          MergeBank(other.Bank);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      /// <summary>
      /// Loops over tags until the input ends (tag 0) or an end-group tag is read; unknown tags are
      /// consumed by ParseUnknownField.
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
              // Numbers that Proto.Result does not define are dropped, and the field keeps its
              // previous value and presence. On a fresh builder, a reply with an unrecognized
              // status therefore reads as if the field were absent.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                // unknown value - ignore.
              } else {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              // Seeding the sub-builder with the current Bank means that a second field-2 entry
              // merges into the Bank already read, instead of replacing it.
              global::Proto.Bank.Builder subBuilder = global::Proto.Bank.CreateBuilder();
              if (HasBank) {
                subBuilder.MergeFrom(Bank);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Bank = subBuilder.BuildPartial();
              break;
            }
          }
        }
      }


      public bool HasResult {
        get { return result.HasResult; }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      /// <summary>
      /// No null check is needed, because the enum is a value type.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Clearing stores Result.OK, but with HasResult false that value stays out of WriteTo,
        // Equals and the hash.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasBank {
         get { return result.HasBank; }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public global::Proto.Bank Bank {
        get { return result.Bank; }
        set { SetBank(value); }
      }
      public Builder SetBank(global::Proto.Bank value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasBank = true;
        result.bank_ = value;
        return this;
      }
      public Builder SetBank(global::Proto.Bank.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.hasBank = true;
        result.bank_ = builderForValue.Build();
        return this;
      }
      public Builder MergeBank(global::Proto.Bank value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // An unset Bank, or one that still equals the default instance, is replaced outright by
        // value. Otherwise a new builder copies the current Bank and merges value on top of it.
        if (result.HasBank &&
            result.bank_ != global::Proto.Bank.DefaultInstance) {
            result.bank_ = global::Proto.Bank.CreateBuilder(result.bank_).MergeFrom(value).BuildPartial();
        } else {
          result.bank_ = value;
        }
        result.hasBank = true;
        return this;
      }
      public Builder ClearBank() {
        result.hasBank = false;
        result.bank_ = global::Proto.Bank.DefaultInstance;
        return this;
      }
    }
  }
  
  /// <summary>
  /// Event payload for a finished GetBank call; it keeps its own typed reference to the response
  /// alongside the one passed to the base class.
  /// </summary>
  public class GetBankCompletedEventArgs : CallCompletedEventArgs {
    private GetBankResponse response;
    public GetBankCompletedEventArgs(GetBankResponse response, System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
      this.response = response;
    }

    public GetBankResponse Response {
      get {
        // Response calls base.RaiseExceptionIfNecessary before returning; HasResponse only tests
        // for null and does not make that call.
        base.RaiseExceptionIfNecessary();
        return this.response; 
      }
    }

    public override bool HasResponse {
      get { return response != null; }
    }
  }

  public class BankCenterServiceClient : ServiceClientBase<BankCenterServiceClient> {
    public event System.EventHandler<GetBankCompletedEventArgs> GetBankCompleted;
    
    /// <summary>
    /// Created on the first call and reused for every later call, so each call passes the same
    /// callback instance.
    /// </summary>
    private System.Threading.SendOrPostCallback onGetBankCompletedDelegate;

    public BankCenterServiceClient() {
    }
    /// <summary>
    /// Does nothing when no handler is subscribed. The state must be a CallState, and a response of
    /// any other type becomes null through the as cast, which makes HasResponse report false.
    /// </summary>
    private void OnGetBankCompleted(object state) {
      if (GetBankCompleted != null) {
        CallState callState = state as CallState;
        GetBankCompleted(this, new GetBankCompletedEventArgs(callState.Response as GetBankResponse, callState.Error, callState.Cancelled, callState.UserState));
      }
    }
    public void GetBankAsync(GetBankRequest request) {
      // Same as the two-argument overload, with no user state.
      GetBankAsync(request, null);
    }
    public void GetBankAsync(GetBankRequest request, object userState) {
      if (onGetBankCompletedDelegate == null) {
        onGetBankCompletedDelegate = new System.Threading.SendOrPostCallback(OnGetBankCompleted);
      }
      CallAsync("GetBank", request, userState, onGetBankCompletedDelegate);
    }

    protected override Google.ProtocolBuffers.IMessageLite Deserialize(System.IO.Stream input, string method) {
      // Matching ignores case: "GetBank" and "GETBANK" both lower to "getbank" and parse a
      // GetBankResponse, while any other method name yields null.
      switch (method.ToLowerInvariant()) {
        case "getbank":
          return GetBankResponse.ParseFrom(input);
        default:
          return null;
      }
    }
  }
}
