/*
 * Defines three protocol buffer lite message types, each with a nested Builder: one holding three
 * required strings, one holding a single required enum, and one holding a single required string.
 * Messages are read-only from outside. All construction goes through a Builder, whose setters
 * write straight into a private message instance that BuildPartial then hands over and releases.
 * Parsing creates a builder, merges wire-format fields by tag, and builds. Serialization writes
 * only fields whose has-flag is set, in field-number order, and caches the computed size. Each
 * type's static constructor touches the Sync file descriptor so that class is initialized
 * alongside the message.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
#region Messages
namespace Proto {
  /// <summary>
  /// Read-only message with three string fields, each paired with a has-flag so an explicitly set
  /// empty string can be told apart from an unset one; only the nested Builder, through its direct
  /// access to the private fields, can change them.
  /// </summary>
  public sealed class PushRequest : pb::GeneratedMessageLite<PushRequest, PushRequest.Builder> {
    /// <summary>
    /// Built with BuildPartial and no setters, so every has-flag is false and IsInitialized reports
    /// false for it. Builder.MergeFrom compares incoming messages against this exact reference and
    /// returns early when they match.
    /// </summary>
    private static readonly PushRequest defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// The field number combines with wire type 2 (length-delimited) to form the parse tag: 1
    /// shifted left by 3, plus 2, gives the 10 matched in MergeFrom; field 2 gives 18 and field 3
    /// gives 26.
    /// </summary>
    public const int DeviceIdFieldNumber = 1;
    private bool hasDeviceId;

    /// <summary>
    /// The reference comparison's result is discarded; evaluating the descriptor property only
    /// forces that class's static initialization to run whenever this type initializes.
    /// </summary>
    static PushRequest() { object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null); }
    
    /// <summary>
    /// Starts as an empty string, so the getter returns "" rather than null while the field is
    /// unset.
    /// </summary>
    private string deviceId_ = "";
    public const int DeviceTokenFieldNumber = 2;
    private bool hasDeviceToken;
    private string deviceToken_ = "";
    public const int DeviceLanguageFieldNumber = 3;
    private bool hasDeviceLanguage;
    private string deviceLanguage_ = "";
    
    /// <summary>
    /// -1 is the "not computed" sentinel. Real sizes are never negative, so a size of 0 (nothing
    /// set) is cached like any other value.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static PushRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override PushRequest ThisMessage {
      get { return this; }
    }

    public bool HasDeviceId {
      get { return hasDeviceId; }
    }
    public string DeviceId {
      get { return deviceId_; }
    }

    public bool HasDeviceToken {
      get { return hasDeviceToken; }
    }
    public string DeviceToken {
      get { return deviceToken_; }
    }

    public bool HasDeviceLanguage {
      get { return hasDeviceLanguage; }
    }
    public string DeviceLanguage {
      get { return deviceLanguage_; }
    }

    /// <summary>
    /// Only the has-flags are checked, not the contents, so a message with all three fields set to
    /// "" still counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDeviceId) return false;
        if (!hasDeviceToken) return false;
        if (!hasDeviceLanguage) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order and unset fields emit nothing, so the
    /// default instance serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasDeviceId) {
        output.WriteString(1, DeviceId);
      }
      if (HasDeviceToken) {
        output.WriteString(2, DeviceToken);
      }
      if (HasDeviceLanguage) {
        output.WriteString(3, DeviceLanguage);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Returns the cached size once it has been computed; this holds because the built message
        // is not modified afterwards.
        if (size != -1) return size;
        
        size = 0;
        if (HasDeviceId) {
          // Each string costs one tag byte for fields 1 to 15, plus a varint length, plus the
          // UTF-8 bytes; for example, DeviceId "ab" adds 1 + 1 + 2 = 4.
          size += pb::CodedOutputStream.ComputeStringSize(1, DeviceId);
        }
        if (HasDeviceToken) {
          size += pb::CodedOutputStream.ComputeStringSize(2, DeviceToken);
        }
        if (HasDeviceLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(3, DeviceLanguage);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each set field, so unset fields leave it
      // unchanged. Because XOR cancels out, DeviceId "x" and DeviceToken "x" together give back
      // the bare type hash.
      int hash = GetType().GetHashCode();
      if (hasDeviceId) hash ^= DeviceId.GetHashCode();
      if (hasDeviceToken) hash ^= DeviceToken.GetHashCode();
      if (hasDeviceLanguage) hash ^= DeviceLanguage.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Two messages are equal only when each has-flag matches and, for set fields, the strings
    /// compare equal ordinally; an unset field and a field set to "" are therefore unequal.
    /// </summary>
    public override bool Equals(object obj) {
      PushRequest other = obj as PushRequest;
      if (other == null)
        return false;
      if (hasDeviceId != other.hasDeviceId || (hasDeviceId && !DeviceId.Equals(other.DeviceId))) return false;
      if (hasDeviceToken != other.hasDeviceToken || (hasDeviceToken && !DeviceToken.Equals(other.DeviceToken))) return false;
      if (hasDeviceLanguage != other.hasDeviceLanguage || (hasDeviceLanguage && !DeviceLanguage.Equals(other.DeviceLanguage))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Hands each field's name, has-flag and stored value to the base class's PrintField, in
      // field-number order.
      PrintField("DeviceId", hasDeviceId, deviceId_, writer);
      PrintField("DeviceToken", hasDeviceToken, deviceToken_, writer);
      PrintField("DeviceLanguage", hasDeviceLanguage, deviceLanguage_, writer);
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh builder merges the input and
    /// BuildParsed produces the message, so all parsing rules live in
    /// Builder.MergeFrom(CodedInputStream, ExtensionRegistry).
    /// </summary>
    public static PushRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants expect a varint length prefix before the message bytes, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static PushRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PushRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PushRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message's set fields into a new builder; this instance itself is left unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PushRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    /// <summary>
    /// Mutable counterpart of PushRequest. Setters write straight into the private fields of the
    /// message held in result, and that same object is what BuildPartial returns.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<PushRequest, Builder> {
      /// <summary>
      /// The message under construction; it becomes null once BuildPartial has handed it out.
      /// </summary>
      private PushRequest result = new PushRequest();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override PushRequest MessageBeingBuilt {
        get { return result; }
      } 

      /// <summary>
      /// Replaces the message with a fresh one, which also makes a builder usable again after
      /// BuildPartial has run.
      /// </summary>
      public override Builder Clear() {
        result = new PushRequest();
        return this;
      }
      
      /// <summary>
      /// Copies only the set fields into a new builder, so the clone and this builder can then
      /// change independently.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override PushRequest DefaultInstanceForType {
        get { return global::Proto.PushRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the message itself rather than a copy and nulls the reference, so later edits
      /// through this builder cannot alter a message already returned; a second call throws.
      /// </summary>
      public override PushRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        PushRequest returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// A PushRequest goes through the field-wise merge below; any other message type is handed to
      /// the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PushRequest) {
          return MergeFrom((PushRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Fields set in other overwrite this builder's values and unset ones are left alone. For
      /// example, a builder holding DeviceId "a" and DeviceToken "t" that merges a message with
      /// only DeviceId "b" ends with DeviceId "b" and DeviceToken "t".
      /// </summary>
      public override Builder MergeFrom(PushRequest other) {
        if (other == global::Proto.PushRequest.DefaultInstance) return this;
        if (other.HasDeviceId) {
          DeviceId = other.DeviceId;
        }
        if (other.HasDeviceToken) {
          DeviceToken = other.DeviceToken;
        }
        if (other.HasDeviceLanguage) {
          DeviceLanguage = other.DeviceLanguage;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          // ReadTag returns 0 once the input is exhausted, which ends the loop through the first
          // case.
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return this;
            }
            // In C# the default case's position does not change matching, so tags 10, 18 and 26
            // still reach their own cases. An end-group tag stops this message's parse; other
            // unrecognised tags go to ParseUnknownField instead of failing.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // Goes through the property setter, so a repeated field 1 in the input leaves the
              // last value read.
              DeviceId = input.ReadString();
              break;
            }
            case 18: {
              DeviceToken = input.ReadString();
              break;
            }
            case 26: {
              DeviceLanguage = input.ReadString();
              break;
            }
          }
        }
      }
      
      public bool HasDeviceId {
        get { return result.HasDeviceId; }
      }
      public string DeviceId {
        get { return result.DeviceId; }
        set { SetDeviceId(value); }
      }
      public Builder SetDeviceId(string value) {
        // Null is rejected before any state changes, which keeps the "set implies non-null" rule
        // the message's getters and WriteTo rely on.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceId = true;
        result.deviceId_ = value;
        return this;
      }
      public Builder ClearDeviceId() {
        // Clearing resets both the flag and the value, so the message again serializes without
        // this field and reads back as "".
        result.hasDeviceId = false;
        result.deviceId_ = "";
        return this;
      }

      public bool HasDeviceToken {
        get { return result.HasDeviceToken; }
      }
      public string DeviceToken {
        get { return result.DeviceToken; }
        set { SetDeviceToken(value); }
      }
      public Builder SetDeviceToken(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceToken = true;
        result.deviceToken_ = value;
        return this;
      }
      public Builder ClearDeviceToken() {
        result.hasDeviceToken = false;
        result.deviceToken_ = "";
        return this;
      }

      public bool HasDeviceLanguage {
        get { return result.HasDeviceLanguage; }
      }
      public string DeviceLanguage {
        get { return result.DeviceLanguage; }
        set { SetDeviceLanguage(value); }
      }
      public Builder SetDeviceLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceLanguage = true;
        result.deviceLanguage_ = value;
        return this;
      }
      public Builder ClearDeviceLanguage() {
        result.hasDeviceLanguage = false;
        result.deviceLanguage_ = "";
        return this;
      }
    }
  }
  
  /// <summary>
  /// Read-only message with one enum field and its has-flag, built and parsed the same way as
  /// PushRequest.
  /// </summary>
  public sealed class PushResult : pb::GeneratedMessageLite<PushResult, PushResult.Builder>, IOperationResult {
    /// <summary>
    /// Empty shared instance with HasResult false, used as the early-return marker in
    /// Builder.MergeFrom.
    /// </summary>
    private static readonly PushResult defaultInstance = new Builder().BuildPartial();
    public const int ResultFieldNumber = 1;
    private bool hasResult;

    static PushResult() { object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null); }
    
    /// <summary>
    /// Starts at the enum's zero value, whereas ClearResult resets it to Result.OK instead.
    /// </summary>
    private global::Proto.Result result_;
    
    private int memoizedSerializedSize = -1;

    public static PushResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override PushResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override PushResult ThisMessage {
      get { return this; }
    }

    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }

    public override bool IsInitialized {
      get {
        // The one enum field must have been set for the message to count as initialized.
        if (!hasResult) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is cast to its int value and written as a varint under field 1.
        output.WriteEnum(1, (int) Result);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          // One tag byte plus the varint of the value: any value from 0 to 127 gives 2 bytes in
          // total.
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // Same XOR scheme as PushRequest, but with a single field, so the hash is the type hash
      // alone when the field is unset.
      if (hasResult) hash ^= result_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      PushResult other = obj as PushResult;
      if (other == null)
        return false;
      // Equal only when both have or both lack a result, and set values match.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
    }

    public static PushResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PushResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PushResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PushResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PushResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PushResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PushResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Builders are created the same way as for PushRequest; CreateBuilder(prototype) copies the
    /// prototype's set field.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PushResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    /// <summary>
    /// Mutable counterpart of PushResult; BuildPartial hands over the held message and releases it,
    /// exactly as in PushRequest.Builder.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<PushResult, Builder> {
      private PushResult result = new PushResult();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override PushResult MessageBeingBuilt {
        get { return result; }
      } 

      public override Builder Clear() {
        result = new PushResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override PushResult DefaultInstanceForType {
        get { return global::Proto.PushResult.DefaultInstance; }
      }
      
      public override PushResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        PushResult returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PushResult) {
          return MergeFrom((PushResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PushResult other) {
        // A set Result in other replaces this builder's value; an unset one leaves it alone.
        if (other == global::Proto.PushResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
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
            // Tag 8 is field 1 with wire type 0 (varint).
            case 8: {
              int rawValue = input.ReadEnum();
              // A number not defined in Proto.Result is dropped and HasResult is left as it was,
              // so a message whose only field carries such a number stays uninitialized.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                // unknown value.
              } else {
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
      /// <summary>
      /// There is no null check here because the enum is a value type; any cast value, defined or
      /// not, is stored.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to Result.OK and the flag to false, so the field is omitted from output
      /// again.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
    }
  }
  
  /// <summary>
  /// Read-only message with a single string field, built and parsed the same way as PushRequest.
  /// </summary>
  public sealed class WhatIsNewRequest : pb::GeneratedMessageLite<WhatIsNewRequest, WhatIsNewRequest.Builder> {
    private static readonly WhatIsNewRequest defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// Field 1 with wire type 2 gives the tag 10 matched in Builder.MergeFrom.
    /// </summary>
    public const int DeviceLanguageFieldNumber = 1;
    private bool hasDeviceLanguage;

    static WhatIsNewRequest() { object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null); }
    
    private string deviceLanguage_ = "";
    
    private int memoizedSerializedSize = -1;

    public static WhatIsNewRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override WhatIsNewRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override WhatIsNewRequest ThisMessage {
      get { return this; }
    }

    public bool HasDeviceLanguage {
      get { return hasDeviceLanguage; }
    }
    public string DeviceLanguage {
      get { return deviceLanguage_; }
    }

    /// <summary>
    /// Initialized only once DeviceLanguage has been set, even if to "".
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDeviceLanguage) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes nothing for an unset field, so an empty message serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasDeviceLanguage) {
        output.WriteString(1, DeviceLanguage);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        // For example, "en" costs 1 tag byte + 1 length byte + 2 bytes = 4, and that total is
        // cached on first read.
        if (HasDeviceLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(1, DeviceLanguage);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      // The hash is the type hash, XORed with the string's hash only when the field is set.
      if (hasDeviceLanguage) hash ^= DeviceLanguage.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      WhatIsNewRequest other = obj as WhatIsNewRequest;
      if (other == null)
        return false;
      // Matching has-flags are required, so an unset field never equals one set to "".
      if (hasDeviceLanguage != other.hasDeviceLanguage || (hasDeviceLanguage && !DeviceLanguage.Equals(other.DeviceLanguage))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("DeviceLanguage", hasDeviceLanguage, deviceLanguage_, writer);
    }

    public static WhatIsNewRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static WhatIsNewRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WhatIsNewRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(WhatIsNewRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    /// <summary>
    /// Mutable counterpart of WhatIsNewRequest, following the same single-use BuildPartial pattern
    /// as the builders above.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<WhatIsNewRequest, Builder> {
      private WhatIsNewRequest result = new WhatIsNewRequest();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override WhatIsNewRequest MessageBeingBuilt {
        get { return result; }
      } 

      /// <summary>
      /// Starting again from a fresh message also restores a builder after BuildPartial has run.
      /// </summary>
      public override Builder Clear() {
        result = new WhatIsNewRequest();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override WhatIsNewRequest DefaultInstanceForType {
        get { return global::Proto.WhatIsNewRequest.DefaultInstance; }
      }
      
      public override WhatIsNewRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        WhatIsNewRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is WhatIsNewRequest) {
          return MergeFrom((WhatIsNewRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(WhatIsNewRequest other) {
        // Merging the shared default instance is a no-op; otherwise a set DeviceLanguage in other
        // replaces this builder's value.
        if (other == global::Proto.WhatIsNewRequest.DefaultInstance) return this;
        if (other.HasDeviceLanguage) {
          DeviceLanguage = other.DeviceLanguage;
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
              // An end-group tag ends this message's parse; any other unknown tag is passed on to
              // ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // A repeated field 1 overwrites the earlier value, so the last occurrence read wins.
              DeviceLanguage = input.ReadString();
              break;
            }
          }
        }
      }
      
      public bool HasDeviceLanguage {
        get { return result.HasDeviceLanguage; }
      }
      public string DeviceLanguage {
        get { return result.DeviceLanguage; }
        set { SetDeviceLanguage(value); }
      }
      public Builder SetDeviceLanguage(string value) {
        // Rejecting null here keeps the getter and WriteTo from ever meeting a null string.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceLanguage = true;
        result.deviceLanguage_ = value;
        return this;
      }
      /// <summary>
      /// Clears the flag and restores "", matching the field's state on a fresh message.
      /// </summary>
      public Builder ClearDeviceLanguage() {
        result.hasDeviceLanguage = false;
        result.deviceLanguage_ = "";
        return this;
      }
    }
  }

  #endregion
  
}
