/*
 * Defines two protocol buffer lite messages with mutable nested builders: a request carrying a
 * device identifier string and a start timestamp, and a result carrying a status enum, a byte
 * payload and a server timestamp. Each message exposes read-only properties; its nested Builder
 * owns one private message instance, writes that instance's private fields directly, and
 * BuildPartial hands the instance over and drops its own reference. The static ParseFrom overloads
 * create a builder, merge wire data through a tag switch, and finish with BuildParsed.
 * Serialization writes only fields whose has-flag is set, in field-number order, and caches the
 * computed size on the message.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  #region Messages
  public sealed class TrialRequest : pb::GeneratedMessageLite<TrialRequest, TrialRequest.Builder> {
    /// <summary>
    /// Built from an empty builder, so every has-flag is false; the builders' MergeFrom compares
    /// against this exact reference to skip merging it.
    /// </summary>
    private static readonly TrialRequest defaultInstance = new Builder().BuildPartial();
    public const int DeviceUIdFieldNumber = 1;
    public const int StartTimestampFieldNumber = 2;

    static TrialRequest() {
      // Reading the descriptor property makes the runtime initialize Proto.Files.License before
      // this message type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
    }

    public TrialRequest() { }

    public static TrialRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override TrialRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override TrialRequest ThisMessage {
      get { return this; }
    }

    public sealed class Builder : pb::GeneratedBuilderLite<TrialRequest, Builder> {
      /// <summary>
      /// The message under construction; setters mutate it in place, and it becomes null once
      /// BuildPartial has returned it.
      /// </summary>
      private TrialRequest result = new TrialRequest();

      public Builder() { }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override TrialRequest MessageBeingBuilt {
        get { return result; }
      }

      /// <summary>
      /// Swapping in a fresh instance resets every field and also makes a builder usable again
      /// after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new TrialRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override TrialRequest DefaultInstanceForType {
        get { return global::Proto.TrialRequest.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check happens here, so the returned message may lack required fields.
      /// </summary>
      public override global::Proto.TrialRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        global::Proto.TrialRequest returnMe = result;
        // Dropping the reference stops this builder from mutating a message already handed out;
        // any later build or setter call fails until Clear.
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is global::Proto.TrialRequest) {
          return MergeFrom((global::Proto.TrialRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set on other are copied, so they overwrite this builder's values while unset
      /// ones keep them: a builder holding DeviceUId "a" and StartTimestamp 5, merged with a
      /// message setting only StartTimestamp 9, ends with "a" and 9.
      /// </summary>
      public override Builder MergeFrom(global::Proto.TrialRequest other) {
        if (other == global::Proto.TrialRequest.DefaultInstance) return this;
        if (other.HasDeviceUId) {
          DeviceUId = other.DeviceUId;
        }
        if (other.HasStartTimestamp) {
          StartTimestamp = other.StartTimestamp;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Each tag is field number shifted left by three, ORed with the wire type; the loop runs
      /// until ReadTag returns 0 at end of input.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return this;
            }
            default: {
              // An end-group tag ends this message when it is nested inside a group; any other
              // unrecognized tag goes to ParseUnknownField.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 10 = field 1 << 3 | wire type 2 (length-delimited string).
            case 10: {
              DeviceUId = input.ReadString();
              break;
            }
            // 16 = field 2 << 3 | wire type 0 (varint); if the field repeats in the input, the
            // last value read wins.
            case 16: {
              StartTimestamp = input.ReadInt64();
              break;
            }
          }
        }
      }


      #region Properties
      public bool HasDeviceUId {
        get { return result.HasDeviceUId; }
      }
      public string DeviceUId {
        get { return result.DeviceUId; }
        set { SetDeviceUId(value); }
      }
      
      public Builder SetDeviceUId(string value) {
        // A null string is rejected before any field changes; ClearDeviceUId is the way to unset
        // the field, resetting it to "".
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceUId = true;
        result.deviceUId_ = value;
        return this;
      }
      public Builder ClearDeviceUId() {
        result.hasDeviceUId = false;
        result.deviceUId_ = "";
        return this;
      }

      public bool HasStartTimestamp {
        get { return result.HasStartTimestamp; }
      }
      public long StartTimestamp {
        get { return result.StartTimestamp; }
        set { SetStartTimestamp(value); }
      }
      
      /// <summary>
      /// Any long is accepted, with no range check; setting 0 still marks the field present.
      /// </summary>
      public Builder SetStartTimestamp(long value) {
        result.hasStartTimestamp = true;
        result.startTimestamp_ = value;
        return this;
      }
      public Builder ClearStartTimestamp() {
        result.hasStartTimestamp = false;
        result.startTimestamp_ = 0L;
        return this;
      }
      #endregion
    }

    #region Fields
    public bool HasDeviceUId {
      get { return hasDeviceUId; }
    }
    private bool hasDeviceUId;
    private string deviceUId_ = "";
    public string DeviceUId {
      get { return deviceUId_; }
    }

    public bool HasStartTimestamp {
      get { return hasStartTimestamp; }
    }
    private bool hasStartTimestamp;
    private long startTimestamp_ = 0L;
    public long StartTimestamp {
      get { return startTimestamp_; }
    }
    #endregion

    /// <summary>
    /// Both fields are required, so a message from BuildPartial can report false here when a setter
    /// was skipped.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDeviceUId) return false;
        if (!hasStartTimestamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// A field set explicitly to its default is still written: SetStartTimestamp(0) produces tag
    /// byte 16 followed by a zero varint byte.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasDeviceUId) {
        output.WriteString(1, DeviceUId);
      }
      if (HasStartTimestamp) {
        output.WriteInt64(2, StartTimestamp);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; a real size is never negative.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// With DeviceUId "ab" and StartTimestamp 5, the string costs 1 tag byte + 1 length byte + 2
    /// data bytes = 4 and the int64 costs 1 tag byte + 1 varint byte = 2, giving 6.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasDeviceUId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, DeviceUId);
        }
        if (HasStartTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, StartTimestamp);
        }
        
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // XORing the type hash with hashes of set fields only keeps this consistent with Equals,
      // which also ignores values of unset fields.
      int hash = GetType().GetHashCode();
      if (hasDeviceUId) hash ^= DeviceUId.GetHashCode();
      if (hasStartTimestamp) hash ^= StartTimestamp.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      TrialRequest other = obj as TrialRequest;
      if (other == null) return false;
      // A field matches only when both sides agree on its has-flag and, if set, on its value.
      if (hasDeviceUId != other.hasDeviceUId || (hasDeviceUId && !DeviceUId.Equals(other.DeviceUId))) return false;
      if (hasStartTimestamp != other.hasStartTimestamp || (hasStartTimestamp && !StartTimestamp.Equals(other.StartTimestamp))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      // PrintField receives the has-flag so unset fields are handled differently from set ones.
      PrintField("DeviceUId", hasDeviceUId, DeviceUId, writer);
      PrintField("StartTimestamp", hasStartTimestamp, StartTimestamp, writer);
    }

    /// <summary>
    /// Every parse overload follows the same path: new builder, merge the input, then BuildParsed
    /// on the builder.
    /// </summary>
    public static TrialRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TrialRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TrialRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static TrialRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static TrialRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TrialRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a varint length prefix before the message bytes, so several
    /// messages can share one stream.
    /// </summary>
    public static TrialRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static TrialRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static TrialRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static TrialRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// The new builder owns a separate message, so edits made through ToBuilder leave the prototype
    /// unchanged.
    /// </summary>
    public static Builder CreateBuilder(TrialRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
  }
  /// <summary>
  /// Response message; only Result is required, while the byte payload and server timestamp are
  /// optional.
  /// </summary>
  public sealed class LicenseResult : pb::GeneratedMessageLite<LicenseResult, LicenseResult.Builder>, IOperationResult {
    private static readonly LicenseResult defaultInstance = new Builder().BuildPartial();
    public const int ResultFieldNumber = 1;
    public const int LicenseFieldNumber = 2;
    public const int ServerTimestampFieldNumber = 3;

    static LicenseResult() {
      object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
    }

    public LicenseResult() { }

    public static LicenseResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override LicenseResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override LicenseResult ThisMessage {
      get { return this; }
    }

    #region Fields
    public bool HasResult {
      get { return hasResult; }
    }
    private bool hasResult;
    /// <summary>
    /// When hasResult is false, Result still reads as Proto.Result.OK, so callers that must tell
    /// absence from OK have to check HasResult.
    /// </summary>
    private global::Proto.Result result_ = global::Proto.Result.OK;
    public global::Proto.Result Result {
      get { return result_; }
    }

    public bool HasLicense {
      get { return hasLicense; }
    }
    private bool hasLicense;
    /// <summary>
    /// Defaults to ByteString.Empty, so License is never null whether or not it was set.
    /// </summary>
    private pb::ByteString license_ = pb::ByteString.Empty;
    public pb::ByteString License {
      get { return license_; }
    }

    public bool HasServerTimestamp {
      get { return hasServerTimestamp; }
    }
    private bool hasServerTimestamp;
    private long serverTimestamp_ = 0L;
    public long ServerTimestamp {
      get { return serverTimestamp_; }
    }
    #endregion

    /// <summary>
    /// Only Result is required; License and ServerTimestamp may be absent in a message that still
    /// counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is written by its integer value as a varint under field 1.
        output.WriteEnum(1, (int) Result);
      }
      if (HasLicense) {
        output.WriteBytes(2, License);
      }
      if (HasServerTimestamp) {
        output.WriteInt64(3, ServerTimestamp);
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
        if (HasLicense) {
          size += pb::CodedOutputStream.ComputeBytesSize(2, License);
        }
        if (HasServerTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(3, ServerTimestamp);
        }
        
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= Result.GetHashCode();
      if (hasLicense) hash ^= License.GetHashCode();
      if (hasServerTimestamp) hash ^= ServerTimestamp.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      LicenseResult other = obj as LicenseResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !Result.Equals(other.Result))) return false;
      if (hasLicense != other.hasLicense || (hasLicense && !License.Equals(other.License))) return false;
      if (hasServerTimestamp != other.hasServerTimestamp || (hasServerTimestamp && !ServerTimestamp.Equals(other.ServerTimestamp))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, Result, writer);
      PrintField("License", hasLicense, License, writer);
      PrintField("ServerTimestamp", hasServerTimestamp, ServerTimestamp, writer);
    }

    public static LicenseResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static LicenseResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static LicenseResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static LicenseResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static LicenseResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static LicenseResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static LicenseResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static LicenseResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static LicenseResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static LicenseResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LicenseResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<LicenseResult, Builder> {
      private LicenseResult result = new LicenseResult();

      public Builder() { }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override LicenseResult MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new LicenseResult();
        return this;
      }

      public override Builder Clone() {
        // The clone gets its own message filled through MergeFrom, so later changes on either
        // builder do not affect the other.
        return new Builder().MergeFrom(result);
      }

      public override LicenseResult DefaultInstanceForType {
        get { return global::Proto.LicenseResult.DefaultInstance; }
      }

      public override global::Proto.LicenseResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        global::Proto.LicenseResult returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is global::Proto.LicenseResult) {
          return MergeFrom((global::Proto.LicenseResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(global::Proto.LicenseResult other) {
        // Same overwrite rule as the request builder: fields set on other replace this builder's
        // values and the rest stay as they were.
        if (other == global::Proto.LicenseResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasLicense) {
          License = other.License;
        }
        if (other.HasServerTimestamp) {
          ServerTimestamp = other.ServerTimestamp;
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry)
      {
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
            // 8 = field 1 << 3 | wire type 0 (varint enum).
            case 8: {
              int rawValue = input.ReadEnum();
              // A number not defined in Proto.Result is dropped: HasResult and Result keep
              // whatever they held before, for example 99 leaves an unset field unset.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
              } else {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            // 18 = field 2 << 3 | wire type 2 (length-delimited bytes).
            case 18: {
              License = input.ReadBytes();
              break;
            }
            // 24 = field 3 << 3 | wire type 0 (varint int64).
            case 24: {
              ServerTimestamp = input.ReadInt64();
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
      
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets to Proto.Result.OK, the same value an unset field reads as.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }

      public bool HasLicense {
        get { return result.HasLicense; }
      }
      public pb::ByteString License {
        get { return result.License; }
        set { SetLicense(value); }
      }
      
      public Builder SetLicense(pb::ByteString value) {
        // A null ByteString is rejected; use ClearLicense to unset the field, which restores
        // ByteString.Empty.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLicense = true;
        result.license_ = value;
        return this;
      }
      public Builder ClearLicense() {
        result.hasLicense = false;
        result.license_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasServerTimestamp {
        get { return result.HasServerTimestamp; }
      }
      public long ServerTimestamp {
        get { return result.ServerTimestamp; }
        set { SetServerTimestamp(value); }
      }
      
      /// <summary>
      /// Any long is accepted and marks the field present, including 0, which WriteTo then writes.
      /// </summary>
      public Builder SetServerTimestamp(long value) {
        result.hasServerTimestamp = true;
        result.serverTimestamp_ = value;
        return this;
      }
      public Builder ClearServerTimestamp() {
        result.hasServerTimestamp = false;
        result.serverTimestamp_ = 0L;
        return this;
      }
      #endregion
    }
  }

  #endregion
  
}
