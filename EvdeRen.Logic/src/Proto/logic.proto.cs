using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RestoreRequest : pb::GeneratedMessageLite<RestoreRequest, RestoreRequest.Builder> {
    /// <summary>
    /// Built with BuildPartial, so no required-field check runs; every field is unset, and
    /// DefaultInstance and DefaultInstanceForType hand out this one shared object.
    /// </summary>
    private static readonly RestoreRequest defaultInstance = new Builder().BuildPartial();
    static RestoreRequest() {
      // The comparison result is thrown away; its only effect is to touch
      // Proto.Files.Sync.Descriptor, which makes that type's static initializer run before this
      // type is used.
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    /// <summary>
    /// On the wire Email is field 1 with length-delimited encoding, giving tag (1 &lt;&lt; 3) | 2 =
    /// 10, the value MergeFrom matches.
    /// </summary>
    public const int EmailFieldNumber = 1;
    /// <summary>
    /// Presence flag kept apart from the value, so an Email set to "" still counts as present and
    /// is written, compared and hashed.
    /// </summary>
    private bool hasEmail;
    private string email_ = "";

    /// <summary>
    /// Field 2 with length-delimited encoding gives tag (2 &lt;&lt; 3) | 2 = 18.
    /// </summary>
    public const int LangFieldNumber = 2;
    private bool hasLang;
    private string lang_ = "";

    /// <summary>
    /// Field 3 with varint encoding gives tag (3 &lt;&lt; 3) | 0 = 24.
    /// </summary>
    public const int VersionFieldNumber = 3;
    private bool hasVersion;
    private int version_;

    /// <summary>
    /// -1 means the size has not been computed yet; SerializedSize fills this once and never resets
    /// it, and no setter on the message clears it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public RestoreRequest() {}
    
    public static RestoreRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RestoreRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override RestoreRequest ThisMessage {
      get { return this; }
    }
    
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }

    public bool HasLang {
      get { return hasLang; }
    }
    public string Lang {
      get { return lang_; }
    }

    public bool HasVersion {
      get { return hasVersion; }
    }
    public int Version {
      get { return version_; }
    }

    /// <summary>
    /// Email and Lang are both required for the message to count as initialized; Version is
    /// optional and may stay unset.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasEmail) return false;
        if (!hasLang) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose flag is set, in field-number order, so an unset Version adds no
    /// bytes at all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasEmail) {
        output.WriteString(1, Email);
      }
      if (HasLang) {
        output.WriteString(2, Lang);
      }
      if (HasVersion) {
        output.WriteInt32(3, Version);
      }
    }
    
    /// <summary>
    /// Sums tag plus payload for each set field. For example, Email "a@b" costs 1 tag byte + 1
    /// length byte + 3 bytes = 5, and Version 3 costs 1 + 1 = 2, giving 7. A negative Version takes
    /// a 10-byte varint, since int32 values are sign-extended to 64 bits.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Email);
        }
        if (HasLang) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Lang);
        }
        if (HasVersion) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Version);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in only the set fields, so unset fields never change
    /// the hash, matching Equals, which ignores their values.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasEmail) hash ^= Email.GetHashCode();
      if (hasLang) hash ^= Lang.GetHashCode();
      if (hasVersion) hash ^= Version.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence must match before values are compared, so an unset Email and an Email set to ""
    /// make two messages unequal.
    /// </summary>
    public override bool Equals(object obj) {
      RestoreRequest other = obj as RestoreRequest;
      if (other == null) return false;
      if (hasEmail != other.hasEmail || (hasEmail && !Email.Equals(other.Email))) return false;
      if (hasLang != other.hasLang || (hasLang && !Lang.Equals(other.Lang))) return false;
      if (hasVersion != other.hasVersion || (hasVersion && !Version.Equals(other.Version))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Email", hasEmail, Email, writer);
      PrintField("Lang", hasLang, Lang, writer);
      PrintField("Version", hasVersion, Version, writer);
    }
    #region MessageLite methods
    
    
    /// <summary>
    /// Each ParseFrom overload follows the same path: a fresh Builder, MergeFrom over the input,
    /// then BuildParsed to produce the message.
    /// </summary>
    public static RestoreRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Unlike ParseFrom, the delimited forms read a length prefix first and merge only that many
    /// bytes, so several messages can follow one another on one stream.
    /// </summary>
    public static RestoreRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static RestoreRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RestoreRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies only the fields set on the prototype into a new builder; the prototype itself is not
    /// changed.
    /// </summary>
    public static Builder CreateBuilder(RestoreRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RestoreRequest, Builder> {
      /// <summary>
      /// The message under construction; the builder writes its private fields directly, and
      /// BuildPartial later hands this very instance out.
      /// </summary>
      private RestoreRequest result = new RestoreRequest();
      
      public Builder() { }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override RestoreRequest MessageBeingBuilt {
        get { return result; }
      }

      /// <summary>
      /// Replaces the instance rather than clearing fields, which also makes the builder usable
      /// again after BuildPartial has set result to null.
      /// </summary>
      public override Builder Clear() {
        result = new RestoreRequest();
        return this;
      }
      
      /// <summary>
      /// Copies through MergeFrom, so the clone gets the same set fields in a separate
      /// RestoreRequest.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override RestoreRequest DefaultInstanceForType {
        get { return global::Proto.RestoreRequest.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the instance itself and drops the builder's reference, so later edits through
      /// this builder cannot reach the returned message. A second call throws, and setters called
      /// afterward fail on the null result until Clear runs.
      /// </summary>
      public override RestoreRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        RestoreRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Dispatches to the typed overload when the argument is a RestoreRequest; any other message
      /// goes to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RestoreRequest) {
          return MergeFrom((RestoreRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The default instance is skipped by reference, since it has no fields set. Otherwise only
      /// set fields overwrite, so unset fields in other leave this builder's values alone.
      /// </summary>
      public override Builder MergeFrom(RestoreRequest other) {
        if (other == global::Proto.RestoreRequest.DefaultInstance) return this;
        if (other.HasEmail) {
          Email = other.Email;
        }
        if (other.HasLang) {
          Lang = other.Lang;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until input ends. A tag of 0 means no more data, and an end-group tag ends a
      /// nested group. A field that appears more than once keeps the last value read. Any tag other
      /// than 10, 18 or 24 goes to ParseUnknownField. The default label's position in the switch
      /// does not affect which case matches.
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
              Email = input.ReadString();
              break;
            }
            case 18: {
              Lang = input.ReadString();
              break;
            }
            case 24: {
              Version = input.ReadInt32();
              break;
            }
          }
        }
      }
      
      
      public bool HasEmail {
        get { return result.HasEmail; }
      }
      public string Email {
        get { return result.Email; }
        set { SetEmail(value); }
      }
      /// <summary>
      /// Null is rejected here, so Email never holds null; use ClearEmail to unset the field.
      /// </summary>
      public Builder SetEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and restores "", so a cleared field matches a fresh message in both
      /// presence and value.
      /// </summary>
      public Builder ClearEmail() {
        result.hasEmail = false;
        result.email_ = "";
        return this;
      }
      
      public bool HasLang {
        get { return result.HasLang; }
      }
      public string Lang {
        get { return result.Lang; }
        set { SetLang(value); }
      }
      public Builder SetLang(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLang = true;
        result.lang_ = value;
        return this;
      }
      public Builder ClearLang() {
        result.hasLang = false;
        result.lang_ = "";
        return this;
      }
      
      public bool HasVersion {
        get { return result.HasVersion; }
      }
      public int Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      /// <summary>
      /// No null check is needed for an int; any value, including 0 or a negative number, marks
      /// Version as present.
      /// </summary>
      public Builder SetVersion(int value) {
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }
      
    }
  }
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RestoreResult : pb::GeneratedMessageLite<RestoreResult, RestoreResult.Builder>, IOperationResult {
    private static readonly RestoreResult defaultInstance = new Builder().BuildPartial();
    static RestoreResult() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// Holds the enum's default value until SetResult runs; HasResult, not this value, tells
    /// whether a result was received.
    /// </summary>
    private global::Proto.Result result_;

    private int memoizedSerializedSize = -1;
    
    public RestoreResult() {}
    
    public static RestoreResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RestoreResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override RestoreResult ThisMessage {
      get { return this; }
    }
    
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }

    /// <summary>
    /// An instance without Result fails this check, including DefaultInstance, whose field is never
    /// set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Enums go on the wire as their int value.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
    }
    
    /// <summary>
    /// Computed once and cached in memoizedSerializedSize, like RestoreRequest. An enum whose int
    /// value is below 128 fits one varint byte, giving 2 bytes with the tag.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= Result.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence flags must match first; values are compared only when both messages have Result
    /// set.
    /// </summary>
    public override bool Equals(object obj) {
      RestoreResult other = obj as RestoreResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !Result.Equals(other.Result))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, Result, writer);
    }
    #region MessageLite methods
    
    
    public static RestoreResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RestoreResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RestoreResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static RestoreResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static RestoreResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RestoreResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix before the message body, like RestoreRequest.ParseDelimitedFrom.
    /// </summary>
    public static RestoreResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static RestoreResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static RestoreResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static RestoreResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(RestoreResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RestoreResult, Builder> {
      private RestoreResult result = new RestoreResult();
      
      public Builder() { }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override RestoreResult MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new RestoreResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override RestoreResult DefaultInstanceForType {
        get { return global::Proto.RestoreResult.DefaultInstance; }
      }

      /// <summary>
      /// Same hand-off as RestoreRequest.Builder: the instance is returned and the builder's
      /// reference is nulled, so only Clear makes it reusable.
      /// </summary>
      public override RestoreResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        RestoreResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RestoreResult) {
          return MergeFrom((RestoreResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Skips the shared default instance by reference; otherwise copies Result only when other
      /// has it set.
      /// </summary>
      public override Builder MergeFrom(RestoreResult other) {
        if (other == global::Proto.RestoreResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Same loop as RestoreRequest's parser, but only tag 8 is known here; every other tag goes
      /// to ParseUnknownField.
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
              // A number not defined in Proto.Result is read and dropped, so the field keeps its
              // earlier state. If Result was not already set, IsInitialized is then false.
              int rawValue = input.ReadEnum();
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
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
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to Result.OK along with the flag, so a cleared builder holds the same
      /// value as a new message.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
    }
  }
  
  #endregion
  
}
