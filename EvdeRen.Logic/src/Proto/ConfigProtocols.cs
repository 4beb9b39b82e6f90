/*
 * Defines the request and response messages for fetching remote configuration updates, their
 * builders, and a client that sends the request and raises an event with the decoded response.
 * Each message is immutable once built: its fields are set only through its nested Builder, whose
 * BuildPartial hands the message over and leaves the builder unusable. Presence is tracked by a
 * has-flag beside each scalar value, and equality, hashing, size and serialization all consult
 * those flags. The client passes a method name to CallAsync, and Deserialize later maps that name
 * back to GetRemoteConfigResponse.ParseFrom.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto {
  /// <summary>
  /// Request message holding a single required int64 Timestamp as field 1; IsInitialized stays
  /// false until it has been set.
  /// </summary>
  public sealed class GetRemoteConfigRequest : pb::GeneratedMessageLite<GetRemoteConfigRequest, GetRemoteConfigRequest.Builder> {
    /// <summary>
    /// Empty instance with no field set, created in the static constructor; the builder's MergeFrom
    /// treats a reference to it as having nothing to copy.
    /// </summary>
    private static readonly GetRemoteConfigRequest defaultInstance;
    public GetRemoteConfigRequest() {
    }
    public static GetRemoteConfigRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetRemoteConfigRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override GetRemoteConfigRequest ThisMessage {
      get { return this; }
    }
    
    public const int TimestampFieldNumber = 1;
    /// <summary>
    /// Presence is kept apart from the value, so a timestamp explicitly set to 0 still counts as
    /// set and is written, unlike one never set.
    /// </summary>
    private bool hasTimestamp;
    private long timestamp_ = 0L;
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }
    public override bool IsInitialized {
      get {
        if (!hasTimestamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose presence flag is set; tag and varint encoding come from
    /// CodedOutputStream.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasTimestamp) {
        output.WriteInt64(1, Timestamp);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; the cached value stays valid because a built
    /// message's fields no longer change.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasTimestamp) {
          // Tag plus varint: a Timestamp of 300 takes 1 tag byte plus 2 value bytes, so 3; any
          // negative value takes 10 varint bytes, giving 11.
          size += pb::CodedOutputStream.ComputeInt64Size(1, Timestamp);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // Starts from the type's hash and folds in the timestamp only when it is set, matching
      // Equals, which ignores timestamp_ when unset.
      int hash = GetType().GetHashCode();
      if (hasTimestamp) hash ^= timestamp_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetRemoteConfigRequest other = obj as GetRemoteConfigRequest;
      if (other == null) return false;
      // Two messages match only when both lack the field or both carry the same value.
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
    }
    public static GetRemoteConfigRequest ParseFrom(pb::ByteString data) {
      // BuildParsed reports a message lacking the required Timestamp as a parse error instead of
      // returning it.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on one stream.
    /// </summary>
    public static GetRemoteConfigRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetRemoteConfigRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() {
      return new Builder();
    }
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }

    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    
    /// <summary>
    /// Copies the prototype's set fields into a fresh builder, giving an editable copy of an
    /// already built message.
    /// </summary>
    public static Builder CreateBuilder(GetRemoteConfigRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<GetRemoteConfigRequest, Builder> {
      /// <summary>
      /// The message under construction; the builder writes straight into its private fields, and
      /// BuildPartial hands it over and sets this to null.
      /// </summary>
      private GetRemoteConfigRequest result = new GetRemoteConfigRequest();
      
      public Builder() {
      }
      
      protected override GetRemoteConfigRequest.Builder ThisBuilder {
        get {
          return this;
        }
      }
      
      protected override GetRemoteConfigRequest MessageBeingBuilt {
        get {
          return result;
        }
      }
      
      public override Builder Clear() {
        result = new GetRemoteConfigRequest();
        return this;
      }
      
      /// <summary>
      /// The copy goes through MergeFrom into a new builder, so the clone and this builder do not
      /// share one message.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override GetRemoteConfigRequest DefaultInstanceForType {
        get { return GetRemoteConfigRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Skips the IsInitialized check, so it may return a message missing Timestamp; a second call
      /// on the same builder throws InvalidOperationException because result is already null.
      /// </summary>
      public override GetRemoteConfigRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        GetRemoteConfigRequest returnMe = result;
        result = null;
        return returnMe;
      }
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetRemoteConfigRequest) {
          return MergeFrom((GetRemoteConfigRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(GetRemoteConfigRequest other) {
        // Reference check against the empty default instance: merging it changes nothing, so it
        // returns at once.
        if (other == global::Proto.GetRemoteConfigRequest.DefaultInstance) return this;
        // Only set fields overwrite; an unset Timestamp in other leaves this builder's value as it
        // is.
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Loops over tagged fields until the input ends, where ReadTag gives 0, or an end-group
        // tag closes an enclosing group.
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
              // Fields this message does not know are consumed and skipped, so the fields after
              // them are still read correctly.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 8 is field 1 with varint wire type: (1 << 3) | 0 = 8. A repeated occurrence
            // overwrites the earlier value.
            case 8: {
              Timestamp = input.ReadInt64();
              break;
            }
          }
        }
      }
      
      public bool HasTimestamp {
        get { return result.HasTimestamp; }
      }
      public long Timestamp {
        get { return result.Timestamp; }
        set { SetTimestamp(value); }
      }
      /// <summary>
      /// Sets both value and presence flag; ClearTimestamp below resets both, returning the field
      /// to the unset state.
      /// </summary>
      public Builder SetTimestamp(long value) {
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
      public Builder ClearTimestamp() {
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }
    }
    /// <summary>
    /// Runs before first use of the type; the builder's result is a new empty instance, so
    /// DefaultInstance has no field set.
    /// </summary>
    static GetRemoteConfigRequest() {
      defaultInstance = new Builder().BuildPartial();
      // Reads Proto.Files.Config.Descriptor only so that type's static initialization runs; the
      // comparison's result is discarded.
      object.ReferenceEquals(global::Proto.Files.Config.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Response message: a required Result enum as field 1, a required int64 Timestamp as field 2 and
  /// a repeated list of RemoteConfigProto settings as field 3.
  /// </summary>
  public sealed class GetRemoteConfigResponse : pb::GeneratedMessageLite<GetRemoteConfigResponse, GetRemoteConfigResponse.Builder>, IOperationResult {
    private static readonly GetRemoteConfigResponse defaultInstance;
    public GetRemoteConfigResponse() {
    }
    public static GetRemoteConfigResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetRemoteConfigResponse DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override GetRemoteConfigResponse ThisMessage {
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
    public const int TimestampFieldNumber = 2;
    private bool hasTimestamp;
    private long timestamp_ = 0L;
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }
    
    public const int SettingsFieldNumber = 3;
    /// <summary>
    /// The list stays writable while the builder fills it and is frozen by BuildPartial, so a built
    /// response's SettingsList rejects changes.
    /// </summary>
    private pbc::PopsicleList<global::Proto.RemoteConfigProto> settings_ = new pbc::PopsicleList<global::Proto.RemoteConfigProto>();
    public scg::IList<global::Proto.RemoteConfigProto> SettingsList {
      get { return settings_; }
    }
    public int SettingsCount {
      get { return settings_.Count; }
    }
    public global::Proto.RemoteConfigProto GetSettings(int index) {
      return settings_[index];
    }
    /// <summary>
    /// Besides both required scalars, every nested setting must itself be initialized; an empty
    /// settings list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasTimestamp) return false;
        foreach (global::Proto.RemoteConfigProto element in SettingsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum goes on the wire as its integer value.
        output.WriteEnum(1, (int) Result);
      }
      if (HasTimestamp) {
        output.WriteInt64(2, Timestamp);
      }
      // Each setting is written as its own length-delimited field 3 in list order; the wire
      // carries no separate count.
      foreach (global::Proto.RemoteConfigProto element in SettingsList) {
        output.WriteMessage(3, element);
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
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, Timestamp);
        }
        foreach (global::Proto.RemoteConfigProto element in SettingsList) {
          // ComputeMessageSize counts the tag and the length prefix as well as each setting's own
          // encoded size.
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasTimestamp) hash ^= timestamp_.GetHashCode();
      // XOR makes the hash independent of settings order, while Equals compares settings position
      // by position; equal messages still hash alike.
      foreach(global::Proto.RemoteConfigProto i in settings_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetRemoteConfigResponse other = obj as GetRemoteConfigResponse;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
      // Lists must match in length and then element by element in the same order.
      if(settings_.Count != other.settings_.Count) return false;
      for(int ix=0; ix < settings_.Count; ix++)
        if(!settings_[ix].Equals(other.settings_[ix])) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
      PrintField("Settings", settings_, writer);
    }
    public static GetRemoteConfigResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetRemoteConfigResponse ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() {
      return new Builder();
    }
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }

    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    
    public static Builder CreateBuilder(GetRemoteConfigResponse prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<GetRemoteConfigResponse, Builder> {
      private GetRemoteConfigResponse result = new GetRemoteConfigResponse();
      
      public Builder() {
      }
      
      protected override GetRemoteConfigResponse.Builder ThisBuilder {
        get {
          return this;
        }
      }
      
      protected override GetRemoteConfigResponse MessageBeingBuilt {
        get {
          return result;
        }
      }
      
      public override Builder Clear() {
        result = new GetRemoteConfigResponse();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override GetRemoteConfigResponse DefaultInstanceForType {
        get { return GetRemoteConfigResponse.DefaultInstance; }
      }
      
      public override GetRemoteConfigResponse BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezes the settings list before handing the message over, so later Add calls through
        // the message's SettingsList cannot alter it.
        result.settings_.MakeReadOnly();
        GetRemoteConfigResponse returnMe = result;
        result = null;
        return returnMe;
      }
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetRemoteConfigResponse) {
          return MergeFrom((GetRemoteConfigResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(GetRemoteConfigResponse other) {
        // Scalars set in other overwrite this builder's; settings from other are appended after
        // existing ones, so 2 settings here merged with 3 from other gives 5.
        if (other == global::Proto.GetRemoteConfigResponse.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        if (other.settings_.Count != 0) {
          base.AddRange(other.settings_, result.settings_);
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
            case 8: {
              // Tag 8 is field 1 as a varint. A raw value not defined in Proto.Result is dropped
              // here: Result and its flag stay as they were, so a response carrying only such a
              // value fails IsInitialized.
              int rawValue = input.ReadEnum();
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
              } else {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            // Tag 16 is field 2 as a varint: (2 << 3) | 0 = 16.
            case 16: {
              Timestamp = input.ReadInt64();
              break;
            }
            // Tag 26 is field 3 with length-delimited wire type: (3 << 3) | 2 = 26; each
            // occurrence adds one setting.
            case 26: {
              global::Proto.RemoteConfigProto.Builder subBuilder = global::Proto.RemoteConfigProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial does not check the setting's own required fields; the response-level
              // IsInitialized covers that afterwards.
              AddSettings(subBuilder.BuildPartial());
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
      public Builder ClearResult() {
        result.hasResult = false;
        // Clearing stores OK as the value while marking the field unset, so HasResult then reports
        // false.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasTimestamp {
        get { return result.HasTimestamp; }
      }
      public long Timestamp {
        get { return result.Timestamp; }
        set { SetTimestamp(value); }
      }
      public Builder SetTimestamp(long value) {
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
      public Builder ClearTimestamp() {
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }
      
      /// <summary>
      /// Exposes the builder's live list, so changes through it go straight into the message being
      /// built.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.RemoteConfigProto> SettingsList {
        get { return result.settings_; }
      }
      public int SettingsCount {
        get { return result.SettingsCount; }
      }
      public global::Proto.RemoteConfigProto GetSettings(int index) {
        return result.GetSettings(index);
      }
      /// <summary>
      /// The value must not be null and index must already exist in the list; this replaces an
      /// element and never appends.
      /// </summary>
      public Builder SetSettings(int index, global::Proto.RemoteConfigProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.settings_[index] = value;
        return this;
      }
      public Builder SetSettings(int index, global::Proto.RemoteConfigProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        // Build, unlike BuildPartial, checks the setting's required fields before it is stored.
        result.settings_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddSettings(global::Proto.RemoteConfigProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.settings_.Add(value);
        return this;
      }
      public Builder AddSettings(global::Proto.RemoteConfigProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.settings_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeSettings(scg::IEnumerable<global::Proto.RemoteConfigProto> values) {
        base.AddRange(values, result.settings_);
        return this;
      }
      public Builder ClearSettings() {
        result.settings_.Clear();
        return this;
      }
    }
    static GetRemoteConfigResponse() {
      defaultInstance = new Builder().BuildPartial();
      object.ReferenceEquals(global::Proto.Files.Config.Descriptor, null);
    }
  }
  
  /// <summary>
  /// Completion arguments for one call; response is null when the call produced no response or one
  /// of another type, since the client casts it with as.
  /// </summary>
  public class GetRemoteConfigUpdatesCompletedEventArgs : CallCompletedEventArgs {
    private GetRemoteConfigResponse response;
    public GetRemoteConfigUpdatesCompletedEventArgs(GetRemoteConfigResponse response, global::System.Exception exception, bool cancelled, object userState) : base(response, exception, cancelled, userState) {
      this.response = response;
    }
    
    public GetRemoteConfigResponse Response {
      get { 
        // Response first calls RaiseExceptionIfNecessary from the base class, while HasResponse
        // below does not, so HasResponse tests for a response without that call.
        RaiseExceptionIfNecessary();
        return response;
      }
    }
    public override bool HasResponse {
      get {
        // ReferenceEquals compares the reference directly, bypassing any == overload.
        return !object.ReferenceEquals(response, null);
      }
    }
  }
  
  public class RemoteConfigServiceClient : global::Proto.ServiceClientBase<RemoteConfigServiceClient> {
    public RemoteConfigServiceClient() {
    }
    public event global::System.EventHandler<GetRemoteConfigUpdatesCompletedEventArgs> GetRemoteConfigUpdatesCompleted;
    /// <summary>
    /// Does nothing when no handler is subscribed; otherwise wraps the CallState's response, error,
    /// cancel flag and user state in the event arguments.
    /// </summary>
    private void OnGetRemoteConfigUpdatesCompleted(object state) {
      if (GetRemoteConfigUpdatesCompleted != null) {
        CallState callState = state as CallState;
        GetRemoteConfigUpdatesCompleted(this, new GetRemoteConfigUpdatesCompletedEventArgs(callState.Response as GetRemoteConfigResponse, callState.Error, callState.Cancelled, callState.UserState));
      }
    }
    /// <summary>
    /// Created on the first call and reused by every later call on this client.
    /// </summary>
    private global::System.Threading.SendOrPostCallback onGetRemoteConfigUpdatesCompletedDelegate;
    /// <summary>
    /// Passes no user state, so RemoteConfigProtocol's handler returns without invoking any
    /// callback for calls made this way.
    /// </summary>
    public void GetRemoteConfigUpdatesAsync(global::Proto.GetRemoteConfigRequest request) {
      GetRemoteConfigUpdatesAsync(request, null);
    }
    public void GetRemoteConfigUpdatesAsync(global::Proto.GetRemoteConfigRequest request, object userState) {
      if (onGetRemoteConfigUpdatesCompletedDelegate == null) {
        onGetRemoteConfigUpdatesCompletedDelegate = new global::System.Threading.SendOrPostCallback(OnGetRemoteConfigUpdatesCompleted);
      }
      // The method name given here is the one Deserialize later receives to pick the response
      // parser.
      CallAsync("GetRemoteConfigUpdates", request, userState, onGetRemoteConfigUpdatesCompletedDelegate);
    }
    
    protected override pb::IMessageLite Deserialize(global::System.IO.Stream input, string method) {
      // Matching ignores case: "GetRemoteConfigUpdates" lowercases to "getremoteconfigupdates";
      // any other name yields null.
      switch (method.ToLowerInvariant()) {
      case "getremoteconfigupdates":
        return global::Proto.GetRemoteConfigResponse.ParseFrom(input);
      }
      return null;
    }
  }
  
}
