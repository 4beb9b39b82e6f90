/*
 * Defines two protocol buffer lite messages, each with a nested Builder. The request carries an
 * email and a language string. The result carries a Result enum and an email. A Builder owns a
 * private mutable message and fills it from setters, from another message or from a
 * CodedInputStream. It hands the message over once through BuildPartial, after which the message's
 * public members are read-only. Each message writes and sizes only the fields whose presence flag
 * is set, caches its encoded size, and counts as initialized only when both of its fields are set.
 * All static ParseFrom overloads run their input through a new Builder.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  /// <summary>
  /// Request message with field 1 as Email and field 2 as Language, both strings. Each field is
  /// paired with a has-flag, so an explicitly set empty string differs from an unset field.
  /// </summary>
  public sealed class SubscribeRequest : Google.ProtocolBuffers.GeneratedMessageLite<SubscribeRequest, SubscribeRequest.Builder> {
    /// <summary>
    /// Shared empty instance built from a fresh builder with no fields set, so its IsInitialized is
    /// false. Builder.MergeFrom compares against it by reference to skip merges that would change
    /// nothing.
    /// </summary>
    private static readonly SubscribeRequest defaultInstance = new Builder().BuildPartial();
    
    static SubscribeRequest() {
      // Reading EmailsCollection's static field forces that class's static initialization to run;
      // the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.EmailsCollection.Descriptor, null);
    }
    
    
    /// <summary>
    /// These field numbers are the protobuf field numbers that WriteTo emits and that the Builder's
    /// MergeFrom decodes from tags.
    /// </summary>
    public const int EmailFieldNumber = 1;
    /// <summary>
    /// Presence flags and values are set only through the Builder's members. The backing strings
    /// start empty and the setters reject null, so the getters never return null.
    /// </summary>
    private bool hasEmail;
    private string email_ = "";
    public const int LanguageFieldNumber = 2;
    private bool hasLanguage;
    private string language_ = "";
    public SubscribeRequest() {
    }
    
    /// <summary>
    /// The same instance is returned every time, so callers share it and must not expect a fresh
    /// message.
    /// </summary>
    public static SubscribeRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SubscribeRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override SubscribeRequest ThisMessage {
      get { return this; }
    }
    
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }
    
    public bool HasLanguage {
      get { return hasLanguage; }
    }
    public string Language {
      get { return language_; }
    }
    
    /// <summary>
    /// Both fields are required. For example, a message built with only SetEmail reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasEmail) return false;
        if (!hasLanguage) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in field-number order and skips unset ones, so a message with no fields set
    /// writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasEmail) {
        output.WriteString(1, Email);
      }
      if (HasLanguage) {
        output.WriteString(2, Language);
      }
    }
    
    // Computes the message size if it has not been computed.
    // Call SerializedSize whenever the size of the message is needed (write to the
    // CodedOutputStream, compute the size of a containing message, etc.).
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Uses -1 as the not-yet-computed marker. The first read sums the tagged string sizes of set
    /// fields and stores the total, so the cached value is correct only while the fields stay
    /// unchanged after that first read.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Email);
        }
        if (HasLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Language);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in only the set fields. Messages that are Equal
    /// therefore hash alike, since Equals also ignores the values of unset fields.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasEmail) hash ^= Email.GetHashCode();
      if (hasLanguage) hash ^= Language.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence flags must match before values are compared. An unset Email therefore equals only
    /// another unset Email, even though both getters return an empty string.
    /// </summary>
    public override bool Equals(object obj) {
      SubscribeRequest other = obj as SubscribeRequest;
      if (other == null) return false;
      if (hasEmail != other.hasEmail || (hasEmail && !Email.Equals(other.Email))) return false;
      if (hasLanguage != other.hasLanguage || (hasLanguage && !Language.Equals(other.Language))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field's presence flag along with its value, leaving it to PrintField whether an
    /// unset field is shown.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Email", hasEmail, Email, writer);
      PrintField("Language", hasLanguage, Language, writer);
    }
    
    /// <summary>
    /// Each ParseFrom overload creates a fresh Builder, merges the input into it and finishes with
    /// BuildParsed. The overloads that take an extension registry pass it on for fields this
    /// message doesn't know.
    /// </summary>
    public static SubscribeRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants expect a varint length prefix before the message bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static SubscribeRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SubscribeRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SubscribeRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() {
      return new Builder();
    }
    /// <summary>
    /// Returns a new Builder pre-filled with this message's set fields. The builder copies them
    /// into its own message, so this instance stays unchanged.
    /// </summary>
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }
    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    public static Builder CreateBuilder(SubscribeRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    /// <summary>
    /// Mutates its private message directly through the message's private fields. The message
    /// becomes the caller's only when BuildPartial detaches it.
    /// </summary>
    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<SubscribeRequest, Builder> {
      private SubscribeRequest result = new SubscribeRequest();
      public Builder() {
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override SubscribeRequest MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replaces the message being built with a new empty one, which also makes the builder usable
      /// again after BuildPartial has nulled it.
      /// </summary>
      public override Builder Clear() {
        result = new SubscribeRequest();
        return this;
      }
      
      /// <summary>
      /// Copies only the set fields into a new builder, so later changes to either builder do not
      /// affect the other.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SubscribeRequest DefaultInstanceForType {
        get { return global::Proto.SubscribeRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message itself, not a copy, and nulls the field so this builder can no longer
      /// alter it. A second call throws InvalidOperationException.
      /// </summary>
      public override SubscribeRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        
        SubscribeRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// A message of the same type is merged field by field; any other message type is handed to
      /// the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SubscribeRequest) {
          return MergeFrom((SubscribeRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Only fields set on other overwrite this builder's values. For example, merging {Email="a"}
      /// into {Email="b", Language="en"} gives {Email="a", Language="en"}. The default instance has
      /// no fields set, so it is skipped by reference.
      /// </summary>
      public override Builder MergeFrom(SubscribeRequest other) {
        if (other == global::Proto.SubscribeRequest.DefaultInstance) return this;
        if (other.HasEmail) {
          Email = other.Email;
        }
        if (other.HasLanguage) {
          Language = other.Language;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the end of input, where ReadTag returns 0, or until an end-group tag that
      /// closes an enclosing group. A tag is (field number &lt;&lt; 3) | wire type, so 10 is field
      /// 1 and 18 is field 2, both length-delimited. A repeated tag overwrites the earlier value.
      /// Any other tag goes to ParseUnknownField.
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
              Language = input.ReadString();
              break;
            }
          }
        }
        
      }
      
      
      /// <summary>
      /// Reads through to the message under construction, so it reflects every setter and merge
      /// made so far.
      /// </summary>
      public bool HasEmail {
        get { return result.HasEmail; }
      }
      public string Email {
        get { return result.Email; }
        set { SetEmail(value); }
      }
      /// <summary>
      /// Null throws through ThrowHelper, so a set Email is never null. An empty string still marks
      /// the field present.
      /// </summary>
      public Builder SetEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      /// <summary>
      /// Clears presence and restores the empty default, so HasEmail becomes false and Email
      /// returns an empty string.
      /// </summary>
      public Builder ClearEmail() {
        result.hasEmail = false;
        result.email_ = "";
        return this;
      }
      
      public bool HasLanguage {
        get { return result.HasLanguage; }
      }
      public string Language {
        get { return result.Language; }
        set { SetLanguage(value); }
      }
      /// <summary>
      /// Follows the same rules as SetEmail: null throws, and any other value, even an empty
      /// string, marks Language present.
      /// </summary>
      public Builder SetLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }
      /// <summary>
      /// Afterwards HasLanguage is false and Language is empty, so the message fails IsInitialized
      /// until the field is set again.
      /// </summary>
      public Builder ClearLanguage() {
        result.hasLanguage = false;
        result.language_ = "";
        return this;
      }
    }
  }
  
  /// <summary>
  /// Result message in which field 1 is a Proto.Result enum encoded as a varint and field 2 is an
  /// email string. It also implements IOperationResult.
  /// </summary>
  public sealed class SubscribeResult : Google.ProtocolBuffers.GeneratedMessageLite<SubscribeResult, SubscribeResult.Builder>, global::Proto.IOperationResult {
    private static readonly SubscribeResult defaultInstance = new Builder().BuildPartial();
    
    static SubscribeResult() {
      // Forces EmailsCollection's static initialization, as SubscribeRequest's static constructor
      // does.
      object.ReferenceEquals(global::Proto.Files.EmailsCollection.Descriptor, null);
    }
    
    
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// Has no initializer, so until SetResult runs it holds the enum's default value. That value
    /// carries meaning only while hasResult is true.
    /// </summary>
    private global::Proto.Result result_;
    public const int EmailFieldNumber = 2;
    private bool hasEmail;
    private string email_ = "";
    public SubscribeResult() {
    }
    
    public static SubscribeResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SubscribeResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override SubscribeResult ThisMessage {
      get { return this; }
    }
    
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }
    
    /// <summary>
    /// Both fields are required. A result decoded with an undefined enum value never gets Result
    /// set, so it reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasEmail) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes the enum as its integer value under field 1.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasEmail) {
        output.WriteString(2, Email);
      }
    }
    
    // Computes the message size if it has not been computed.
    // Call SerializedSize whenever the size of the message is needed (write to the
    // CodedOutputStream, compute the size of a containing message, etc.).
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Caches the size with the same -1 marker as SubscribeRequest. The enum contributes the varint
    /// size of its integer value plus its tag.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Email);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XORs in only the set fields, so a result with neither field set hashes to the type's own
    /// hash.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasEmail) hash ^= Email.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Presence flags must match first; the enum values and emails are compared only where both
    /// messages have them set.
    /// </summary>
    public override bool Equals(object obj) {
      SubscribeResult other = obj as SubscribeResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasEmail != other.hasEmail || (hasEmail && !Email.Equals(other.Email))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Email", hasEmail, Email, writer);
    }
    
    public static SubscribeResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SubscribeResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SubscribeResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SubscribeResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() {
      return new Builder();
    }
    /// <summary>
    /// The new builder copies only the set fields, so this instance stays unchanged.
    /// </summary>
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }
    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    public static Builder CreateBuilder(SubscribeResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<SubscribeResult, Builder> {
      private SubscribeResult result = new SubscribeResult();
      public Builder() {
      }
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override SubscribeResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new SubscribeResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SubscribeResult DefaultInstanceForType {
        get { return global::Proto.SubscribeResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the message itself and nulls the field. A second call throws until Clear gives the
      /// builder a new message.
      /// </summary>
      public override SubscribeResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        
        SubscribeResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SubscribeResult) {
          return MergeFrom((SubscribeResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields set on other. The shared default instance has none, so it is
      /// skipped by reference.
      /// </summary>
      public override Builder MergeFrom(SubscribeResult other) {
        if (other == global::Proto.SubscribeResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasEmail) {
          Email = other.Email;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Tag 8 is field 1 as a varint, (1 &lt;&lt; 3) | 0, and 18 is field 2 length-delimited, (2
      /// &lt;&lt; 3) | 2. Tag 0 or an end-group tag ends parsing, and any other tag goes to
      /// ParseUnknownField.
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
              // An integer not defined in Proto.Result is dropped, so Result keeps its earlier
              // state. In a fresh builder that state is unset, and the built message then fails
              // IsInitialized.
              int rawValue = input.ReadEnum();
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                // unknown value. Just continue
              }
              else {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              Email = input.ReadString();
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
      /// Has no null check, since an enum value can't be null. Any value cast to Proto.Result is
      /// stored here, unlike parsing, which checks Enum.IsDefined.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets presence and stores Result.OK. Result still returns that value, but HasResult is
      /// false.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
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
      /// Null throws; an empty string still marks Email present.
      /// </summary>
      public Builder SetEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      /// <summary>
      /// Afterwards HasEmail is false and Email is empty, so the message fails IsInitialized.
      /// </summary>
      public Builder ClearEmail() {
        result.hasEmail = false;
        result.email_ = "";
        return this;
      }
    }
  }
  
}
