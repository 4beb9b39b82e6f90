/*
 * Defines three protocol-buffer lite message types: a verification request with a device
 * identifier and an optional session key, an empty price request, and a price result with three
 * double prices. Each message is immutable once built. Its nested Builder owns one mutable
 * instance, fills it through setters, merges or wire parsing, and hands it over in BuildPartial,
 * after which the builder is spent. Every static ParseFrom helper takes the same path: create a
 * builder, merge from the source, then call BuildParsed. Each type's static constructor reads
 * License.Descriptor so that class is initialized before any message is used.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto
{
  /// <summary>
  /// Message with two string fields. A field counts as present only when its has-flag is set, so a
  /// present value and an absent field differ on the wire and in Equals.
  /// </summary>
  public sealed class VerifyRequest : pb::GeneratedMessageLite<VerifyRequest, VerifyRequest.Builder> {
    /// <summary>
    /// Created with BuildPartial, so it exists with no fields set even though DeviceUId is
    /// required. MergeFrom treats this shared instance as having nothing to copy.
    /// </summary>
    private static readonly VerifyRequest defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// Cache for SerializedSize, where -1 means not yet computed. Caching holds because a built
    /// message no longer has a builder that can change its fields.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Yields a message with no fields set; each builder creates its working instance through this
    /// constructor.
    /// </summary>
    public VerifyRequest() {
    }

    public static VerifyRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override VerifyRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override VerifyRequest ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Field number 1 is combined on the wire with the length-delimited wire type 2 into tag (1
    /// &lt;&lt; 3) | 2 = 10, which the parse loop matches.
    /// </summary>
    public const int DeviceUIdFieldNumber = 1;
    private bool hasDeviceUId;
    public bool HasDeviceUId {
      get { return hasDeviceUId; }
    }
    /// <summary>
    /// Holds the last value set. Read it together with HasDeviceUId, since the getter returns it
    /// whether or not the field is present.
    /// </summary>
    private string deviceUId_ = "";
    public string DeviceUId {
      get { return deviceUId_; }
    }
    
    /// <summary>
    /// Field number 2 gives tag (2 &lt;&lt; 3) | 2 = 18.
    /// </summary>
    public const int SessionKeyFieldNumber = 2;
    private bool hasSessionKey;
    public bool HasSessionKey {
      get { return hasSessionKey; }
    }
    private string sessionKey_ = "";
    public string SessionKey {
      get { return sessionKey_; }
    }
    
    /// <summary>
    /// Only DeviceUId is required. A message with just a SessionKey is not initialized, while one
    /// with DeviceUId and no SessionKey is.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasDeviceUId) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes the present fields in field-number order; absent fields produce no bytes at all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasDeviceUId) {
        output.WriteString(1, DeviceUId);
      }
      if (HasSessionKey) {
        output.WriteString(2, SessionKey);
      }
    }
    /// <summary>
    /// Each present string costs one tag byte, a varint length and its UTF-8 bytes. For example,
    /// DeviceUId "abc" with no SessionKey gives 1 + 1 + 3 = 5.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasDeviceUId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, DeviceUId);
        }
        if (hasSessionKey) {
          size += pb::CodedOutputStream.ComputeStringSize(2, SessionKey);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in each present field. Values behind cleared flags are
    /// left out, which agrees with Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasDeviceUId) hash ^= deviceUId_.GetHashCode();
      if (hasSessionKey) hash ^= sessionKey_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when they agree on which fields are present and, for present
    /// fields, on their values. Stored values of absent fields are ignored.
    /// </summary>
    public override bool Equals(object obj) {
      VerifyRequest other = obj as VerifyRequest;
      if (other == null) return false;
      if (hasDeviceUId != other.hasDeviceUId || (hasDeviceUId && !deviceUId_.Equals(other.deviceUId_))) return false;
      if (hasSessionKey != other.hasSessionKey || (hasSessionKey && !sessionKey_.Equals(other.sessionKey_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("DeviceUId", hasDeviceUId, deviceUId_, writer);
      PrintField("SessionKey", hasSessionKey, sessionKey_, writer);
    }
    
    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the source into it, and returns the
    /// result of BuildParsed.
    /// </summary>
    public static VerifyRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited variants read a varint length prefix first, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static VerifyRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static VerifyRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static VerifyRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message's present fields into a new builder and leaves the message itself
    /// unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(VerifyRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    /// <summary>
    /// Holds the single message under construction. Setters write straight into its fields, and
    /// BuildPartial gives it away and nulls the reference.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<VerifyRequest, Builder> {
      private VerifyRequest result = new VerifyRequest();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override VerifyRequest MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replaces the instance instead of resetting its fields, so a message already handed out by
      /// BuildPartial is never touched.
      /// </summary>
      public override Builder Clear() {
        result = new VerifyRequest();
        return this;
      }
      
      /// <summary>
      /// Copies only the present fields into a new builder, so the clone and this builder then
      /// change independently.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override VerifyRequest DefaultInstanceForType {
        get { return global::Proto.VerifyRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Nulling result makes the builder single-use: any later BuildPartial throws, and the
      /// returned message can no longer be changed through this builder.
      /// </summary>
      public override VerifyRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        VerifyRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Messages of another type go to the base merge; only a VerifyRequest is copied field by
      /// field.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is VerifyRequest) {
          return MergeFrom((VerifyRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields set on other and overwrites this builder's values for them. Fields
      /// absent in other keep what the builder already has. Setting through the properties also
      /// sets the has-flags.
      /// </summary>
      public override Builder MergeFrom(VerifyRequest other) {
        if (other == global::Proto.VerifyRequest.DefaultInstance) return this;
        if (other.HasDeviceUId) {
          DeviceUId = other.DeviceUId;
        }
        if (other.HasSessionKey) {
          SessionKey = other.SessionKey;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends (tag 0) or an end-group tag closes an enclosing group. C#
      /// matches case labels regardless of where the default section sits.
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
              // Tags other than 10 and 18 go to ParseUnknownField, so reading continues past
              // fields this message does not declare.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // A repeated tag 10 overwrites the earlier value, so the last occurrence wins.
              DeviceUId = input.ReadString();
              break;
            }
            case 18: {
              SessionKey = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// These accessors read through to the message under construction, so they throw once
      /// BuildPartial has nulled it.
      /// </summary>
      public bool HasDeviceUId {
        get { return result.HasDeviceUId; }
      }
      public string DeviceUId {
        get { return result.DeviceUId; }
        set { SetDeviceUId(value); }
      }
      /// <summary>
      /// Rejects null through ThrowIfNull. An empty string is accepted and marks the field present.
      /// </summary>
      public Builder SetDeviceUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceUId = true;
        result.deviceUId_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so Equals, the hash and WriteTo all treat the field as
      /// never set.
      /// </summary>
      public Builder ClearDeviceUId() {
        result.hasDeviceUId = false;
        result.deviceUId_ = "";
        return this;
      }
      
      public bool HasSessionKey {
        get { return result.HasSessionKey; }
      }
      public string SessionKey {
        get { return result.SessionKey; }
        set { SetSessionKey(value); }
      }
      public Builder SetSessionKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSessionKey = true;
        result.sessionKey_ = value;
        return this;
      }
      public Builder ClearSessionKey() {
        result.hasSessionKey = false;
        result.sessionKey_ = "";
        return this;
      }
    }
    /// <summary>
    /// Reading License.Descriptor forces that class's static initialization before VerifyRequest is
    /// first used. The comparison result itself is discarded.
    /// </summary>
    static VerifyRequest() {
      object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Message with no fields. Every instance serializes to zero bytes, counts as initialized and
  /// equals every other PriceRequest.
  /// </summary>
  public sealed class PriceRequest : pb::GeneratedMessageLite<PriceRequest, PriceRequest.Builder> {
    private static readonly PriceRequest defaultInstance = new Builder().BuildPartial();
    private int memoizedSerializedSize = -1;

    public PriceRequest() {
    }

    public static PriceRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PriceRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override PriceRequest ThisMessage {
      get { return this; }
    }
    
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// There are no fields, so the encoded form is empty.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Any non-null PriceRequest is equal to this one, and GetHashCode returns only the type's hash
    /// to agree with that.
    /// </summary>
    public override bool Equals(object obj) {
      PriceRequest other = obj as PriceRequest;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    
    public static PriceRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PriceRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PriceRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PriceRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PriceRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PriceRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PriceRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PriceRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PriceRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PriceRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PriceRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<PriceRequest, Builder> {
      private PriceRequest result = new PriceRequest();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override PriceRequest MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new PriceRequest();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override PriceRequest DefaultInstanceForType {
        get { return global::Proto.PriceRequest.DefaultInstance; }
      }
      
      public override PriceRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        PriceRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PriceRequest) {
          return MergeFrom((PriceRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// With no fields there is nothing to copy, whether or not other is the default instance.
      /// </summary>
      public override Builder MergeFrom(PriceRequest other) {
        if (other == global::Proto.PriceRequest.DefaultInstance) return this;
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Every nonzero tag that is not an end-group tag goes to ParseUnknownField, so any fields in
      /// the input are skipped until it ends.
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
          }
        }
      }
      
      
    }
    /// <summary>
    /// Initializes License.Descriptor the same way as the other message types do.
    /// </summary>
    static PriceRequest() {
      object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Message with three double prices, all of them required for IsInitialized.
  /// </summary>
  public sealed class PriceResult : pb::GeneratedMessageLite<PriceResult, PriceResult.Builder> {
    private static readonly PriceResult defaultInstance = new Builder().BuildPartial();
    private int memoizedSerializedSize = -1;

    public PriceResult() {
    }

    public static PriceResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PriceResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override PriceResult ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// A double uses fixed 64-bit wire type 1, so field 1 has tag (1 &lt;&lt; 3) | 1 = 9, and
    /// fields 2 and 3 give 17 and 25.
    /// </summary>
    public const int UnlimitedPriceFieldNumber = 1;
    private bool hasUnlimitedPrice;
    public bool HasUnlimitedPrice {
      get { return hasUnlimitedPrice; }
    }
    /// <summary>
    /// Defaults to 0 until set. A price of 0 with the flag set is a real value and differs from an
    /// absent price in Equals and on the wire.
    /// </summary>
    private double unlimitedPrice_;
    public double UnlimitedPrice {
      get { return unlimitedPrice_; }
    }
    
    public const int MonthPriceFieldNumber = 2;
    private bool hasMonthPrice;
    public bool HasMonthPrice {
      get { return hasMonthPrice; }
    }
    private double monthPrice_;
    public double MonthPrice {
      get { return monthPrice_; }
    }
    
    public const int SixMonthPriceFieldNumber = 3;
    private bool hasSixMonthPrice;
    public bool HasSixMonthPrice {
      get { return hasSixMonthPrice; }
    }
    private double sixMonthPrice_;
    public double SixMonthPrice {
      get { return sixMonthPrice_; }
    }
    
    /// <summary>
    /// All three prices must be present. A message missing any one of them, including the default
    /// instance, is not initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnlimitedPrice) return false;
        if (!hasMonthPrice) return false;
        if (!hasSixMonthPrice) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUnlimitedPrice) {
        output.WriteDouble(1, UnlimitedPrice);
      }
      if (HasMonthPrice) {
        output.WriteDouble(2, MonthPrice);
      }
      if (HasSixMonthPrice) {
        output.WriteDouble(3, SixMonthPrice);
      }
    }
    /// <summary>
    /// Each present double takes one tag byte plus eight value bytes, so a message with all three
    /// prices is 3 × 9 = 27 bytes.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasUnlimitedPrice) {
          size += pb::CodedOutputStream.ComputeDoubleSize(1, UnlimitedPrice);
        }
        if (hasMonthPrice) {
          size += pb::CodedOutputStream.ComputeDoubleSize(2, MonthPrice);
        }
        if (hasSixMonthPrice) {
          size += pb::CodedOutputStream.ComputeDoubleSize(3, SixMonthPrice);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUnlimitedPrice) hash ^= unlimitedPrice_.GetHashCode();
      if (hasMonthPrice) hash ^= monthPrice_.GetHashCode();
      if (hasSixMonthPrice) hash ^= sixMonthPrice_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Compares with double.Equals, under which NaN equals NaN, so two messages holding NaN in the
    /// same present field compare equal.
    /// </summary>
    public override bool Equals(object obj) {
      PriceResult other = obj as PriceResult;
      if (other == null) return false;
      if (hasUnlimitedPrice != other.hasUnlimitedPrice || (hasUnlimitedPrice && !unlimitedPrice_.Equals(other.unlimitedPrice_))) return false;
      if (hasMonthPrice != other.hasMonthPrice || (hasMonthPrice && !monthPrice_.Equals(other.monthPrice_))) return false;
      if (hasSixMonthPrice != other.hasSixMonthPrice || (hasSixMonthPrice && !sixMonthPrice_.Equals(other.sixMonthPrice_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UnlimitedPrice", hasUnlimitedPrice, unlimitedPrice_, writer);
      PrintField("MonthPrice", hasMonthPrice, monthPrice_, writer);
      PrintField("SixMonthPrice", hasSixMonthPrice, sixMonthPrice_, writer);
    }
    
    public static PriceResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PriceResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PriceResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PriceResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PriceResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PriceResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PriceResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PriceResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PriceResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PriceResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(PriceResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<PriceResult, Builder> {
      private PriceResult result = new PriceResult();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override PriceResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new PriceResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override PriceResult DefaultInstanceForType {
        get { return global::Proto.PriceResult.DefaultInstance; }
      }
      
      public override PriceResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        PriceResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PriceResult) {
          return MergeFrom((PriceResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the present prices. A price absent in other leaves the builder's value and
      /// flag as they were.
      /// </summary>
      public override Builder MergeFrom(PriceResult other) {
        if (other == global::Proto.PriceResult.DefaultInstance) return this;
        if (other.HasUnlimitedPrice) {
          UnlimitedPrice = other.UnlimitedPrice;
        }
        if (other.HasMonthPrice) {
          MonthPrice = other.MonthPrice;
        }
        if (other.HasSixMonthPrice) {
          SixMonthPrice = other.SixMonthPrice;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags 9, 17 and 25 as doubles and passes other tags to ParseUnknownField. The loop
      /// ends at tag 0 or at an end-group tag.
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
            case 9: {
              // A repeated tag 9 overwrites the earlier price, so the last occurrence in the input
              // wins.
              UnlimitedPrice = input.ReadDouble();
              break;
            }
            case 17: {
              MonthPrice = input.ReadDouble();
              break;
            }
            case 25: {
              SixMonthPrice = input.ReadDouble();
              break;
            }
          }
        }
      }
      
      
      public bool HasUnlimitedPrice {
        get { return result.HasUnlimitedPrice; }
      }
      public double UnlimitedPrice {
        get { return result.UnlimitedPrice; }
        set { SetUnlimitedPrice(value); }
      }
      /// <summary>
      /// Accepts any double, including NaN and infinities, and marks the field present.
      /// </summary>
      public Builder SetUnlimitedPrice(double value) {
        result.hasUnlimitedPrice = true;
        result.unlimitedPrice_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to 0 and clears the flag, so IsInitialized treats the price as missing
      /// until it is set again.
      /// </summary>
      public Builder ClearUnlimitedPrice() {
        result.hasUnlimitedPrice = false;
        result.unlimitedPrice_ = 0D;
        return this;
      }
      
      public bool HasMonthPrice {
        get { return result.HasMonthPrice; }
      }
      public double MonthPrice {
        get { return result.MonthPrice; }
        set { SetMonthPrice(value); }
      }
      public Builder SetMonthPrice(double value) {
        result.hasMonthPrice = true;
        result.monthPrice_ = value;
        return this;
      }
      public Builder ClearMonthPrice() {
        result.hasMonthPrice = false;
        result.monthPrice_ = 0D;
        return this;
      }
      
      public bool HasSixMonthPrice {
        get { return result.HasSixMonthPrice; }
      }
      public double SixMonthPrice {
        get { return result.SixMonthPrice; }
        set { SetSixMonthPrice(value); }
      }
      public Builder SetSixMonthPrice(double value) {
        result.hasSixMonthPrice = true;
        result.sixMonthPrice_ = value;
        return this;
      }
      public Builder ClearSixMonthPrice() {
        result.hasSixMonthPrice = false;
        result.sixMonthPrice_ = 0D;
        return this;
      }
    }
    /// <summary>
    /// Initializes License.Descriptor the same way as the other message types do.
    /// </summary>
    static PriceResult() {
      object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
    }
  }
  
}
