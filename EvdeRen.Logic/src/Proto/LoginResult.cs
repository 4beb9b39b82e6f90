/*
 * Defines an immutable protocol buffers lite message with three fields: a required enum outcome
 * and two optional strings, each tracked by its own presence flag. All mutation goes through the
 * nested Builder, which writes straight into a private message instance and hands that same
 * instance over on BuildPartial. The static ParseFrom overloads each create a builder, merge the
 * input into it, then call BuildParsed. Serialization, size, hashing, equality and printing each
 * look only at fields whose presence flag is set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  public sealed class LoginResult : Google.ProtocolBuffers.GeneratedMessageLite<LoginResult, LoginResult.Builder> , Proto.IOperationResult {
    /// <summary>
    /// Built with BuildPartial from an empty builder, so no field is present and IsInitialized is
    /// false for this instance.
    /// </summary>
    private static readonly LoginResult defaultInstance = new Builder().BuildPartial();

    static LoginResult() {
      // Reading a static member of Proto.Files.Sync forces that class's static initialization
      // before this type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    public static LoginResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LoginResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override LoginResult ThisMessage {
      get { return this; }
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
    
    public const int SessionKeyFieldNumber = 2;
    private bool hasSessionKey;
    private string sessionKey_ = "";
    public bool HasSessionKey {
      get { return hasSessionKey; }
    }
    public string SessionKey {
      get { return sessionKey_; }
    }
    
    public const int AccountKeyFieldNumber = 3;
    private bool hasAccountKey;
    private string accountKey_ = "";
    public bool HasAccountKey {
      get { return hasAccountKey; }
    }
    public string AccountKey {
      get { return accountKey_; }
    }
    /// <summary>
    /// Only the first field is required; a message missing either string still counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        return true;
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; any real size is zero or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Fields are written in field-number order, and absent fields produce no bytes at all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasSessionKey) {
        output.WriteString(2, SessionKey);
      }
      if (HasAccountKey) {
        output.WriteString(3, AccountKey);
      }
    }
    
    /// <summary>
    /// Caches the first computed size, so later calls return the cached value without
    /// recalculating.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasSessionKey) {
          size += pb::CodedOutputStream.ComputeStringSize(2, SessionKey);
        }
        if (HasAccountKey) {
          size += pb::CodedOutputStream.ComputeStringSize(3, AccountKey);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    
    /// <summary>
    /// XORs the type's hash with the hash of each present field, so absent fields do not affect the
    /// result.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasSessionKey) hash ^= sessionKey_.GetHashCode();
      if (hasAccountKey) hash ^= accountKey_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only if their presence flags match, and the values match where a
    /// field is present; stored values of absent fields are ignored.
    /// </summary>
    public override bool Equals(object obj) {
      LoginResult other = obj as LoginResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasSessionKey != other.hasSessionKey || (hasSessionKey && !sessionKey_.Equals(other.sessionKey_))) return false;
      if (hasAccountKey != other.hasAccountKey || (hasAccountKey && !accountKey_.Equals(other.accountKey_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("SessionKey", hasSessionKey, sessionKey_, writer);
      PrintField("AccountKey", hasAccountKey, accountKey_, writer);
    }
    #region Parsing Overrides
    public static LoginResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LoginResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LoginResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LoginResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LoginResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LoginResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static LoginResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static LoginResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static LoginResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LoginResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    /// <summary>
    /// CreateBuilder(this) copies only the fields that are present, so ToBuilder gives a separate,
    /// editable copy.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LoginResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<LoginResult, Builder> {
      /// <summary>
      /// The builder writes into this instance directly; it becomes the built message, so the
      /// builder gives it up on build.
      /// </summary>
      LoginResult result = new LoginResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder { get { return this; } }
      protected override LoginResult MessageBeingBuilt {
        get {
          return result;
        }
      }
      
      /// <summary>
      /// Replacing the instance is also how a builder becomes usable again after BuildPartial has
      /// set it to null.
      /// </summary>
      public override Builder Clear() {
        result = new LoginResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override global::Proto.LoginResult DefaultInstanceForType {
        get { return global::Proto.LoginResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the live instance without copying it, then drops its own reference so later
      /// edits cannot change a message already returned; a second call throws, and other members
      /// then fail on the null field until Clear is called.
      /// </summary>
      public override global::Proto.LoginResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        global::Proto.LoginResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is LoginResult) {
          return MergeFrom((LoginResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(LoginResult other) {
        // A reference check against the shared default instance skips merging, since that instance
        // has no fields present.
        if (other == global::Proto.LoginResult.DefaultInstance) return this;
        // Only fields present in other overwrite this builder's values; absent ones leave the
        // current values as they are.
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasSessionKey) {
          SessionKey = other.SessionKey;
        }
        if (other.HasAccountKey) {
          AccountKey = other.AccountKey;
        }
        return this;
      }
      
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until end of input or an end-group tag. Each tag is field number shifted left
      /// three bits, joined with the wire type: 8 is field 1 as a varint (1&lt;&lt;3|0), 18 is
      /// field 2 length-delimited (2&lt;&lt;3|2), 26 is field 3 (3&lt;&lt;3|2).
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 when the input is used up, which ends the merge.
            case 0: {
              return this;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Tags for other fields are handed to ParseUnknownField instead of being treated as
              // errors.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              int rawValue = input.ReadEnum();
              // A number that is not a member of Result is skipped, so Result and its presence
              // flag keep their previous state.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              SessionKey = input.ReadString();
              break;
            }
            case 26: {
              AccountKey = input.ReadString();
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
      /// Sets the private fields of the message under construction directly, which the nested class
      /// can do as a member of the outer type.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets the stored value to OK as well as clearing the flag, so the getter returns OK when
      /// the field is absent.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasSessionKey {
        get { return result.HasSessionKey; }
      }
      public string SessionKey {
        get { return result.SessionKey; }
        set { SetSessionKey(value); }
      }
      /// <summary>
      /// Rejects null before touching any state, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetSessionKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSessionKey = true;
        result.sessionKey_ = value;
        return this;
      }
      /// <summary>
      /// Restores the empty-string default, the same value the field starts with.
      /// </summary>
      public Builder ClearSessionKey() {
        result.hasSessionKey = false;
        result.sessionKey_ = "";
        return this;
      }
      
      public bool HasAccountKey {
        get { return result.HasAccountKey; }
      }
      public string AccountKey {
        get { return result.AccountKey; }
        set { SetAccountKey(value); }
      }
      /// <summary>
      /// Same null check as SetSessionKey, applied to the third field.
      /// </summary>
      public Builder SetAccountKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasAccountKey = true;
        result.accountKey_ = value;
        return this;
      }
      public Builder ClearAccountKey() {
        result.hasAccountKey = false;
        result.accountKey_ = "";
        return this;
      }
      #endregion
    }
  }
  
}
