/*
 * Defines two immutable protocol buffer messages for an update exchange. The request carries a
 * repeated string list (field 1) and a required int64 timestamp (field 2). The response carries a
 * required enum result (field 1), repeated nested pattern messages (field 2) and a required int64
 * timestamp (field 3). Each message changes only through its nested Builder, which owns one
 * private instance, writes fields into it directly and hands it out from BuildPartial, after which
 * that builder is spent. Every ParseFrom creates a builder, runs the tag-reading MergeFrom loop
 * and finishes with BuildParsed, while WriteTo and SerializedSize emit fields in field-number
 * order.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto {
  #region Messages

  public sealed class GetUpdatesRequest : pb::GeneratedMessageLite<GetUpdatesRequest, GetUpdatesRequest.Builder> {
    /// <summary>
    /// Built with BuildPartial, so no required-field check runs and the shared default has no
    /// fields set; MergeFrom compares against this exact reference to skip merging an empty
    /// message.
    /// </summary>
    private static readonly GetUpdatesRequest defaultInstance = new Builder().BuildPartial();

    static GetUpdatesRequest() {
      // Reading the descriptor property forces the file-level descriptor class to initialize
      // before this type is used; the comparison result is discarded.
      object.ReferenceEquals(global::Proto.Files.SmsPattern.Descriptor, null);
    }

    public GetUpdatesRequest() {}

    public const int BankIdsFieldNumber = 1;
    /// <summary>
    /// Stays mutable while a builder owns the message; BuildPartial freezes it with MakeReadOnly
    /// before the message is released.
    /// </summary>
    private pbc::PopsicleList<string> bankIds_ = new pbc::PopsicleList<string>();
    public scg::IList<string> BankIdsList {
      // Hands out a read-only wrapper, so callers of a built request cannot change its ids.
      get { return pbc::Lists.AsReadOnly(bankIds_); }
    }
    public int BankIdsCount {
      get { return bankIds_.Count; }
    }
    public string GetBankIds(int index) {
      return bankIds_[index];
    }

    public const int TimestampFieldNumber = 2;
    /// <summary>
    /// Presence is tracked apart from the value, so a timestamp explicitly set to 0 still counts as
    /// present.
    /// </summary>
    private bool hasTimestamp;
    private long timestamp_;
    
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    
    public long Timestamp {
      get { return timestamp_; }
    }
    
    public static GetUpdatesRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetUpdatesRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override GetUpdatesRequest ThisMessage {
      get { return this; }
    }

    public override bool IsInitialized {
      get {
        // The timestamp is required: a request without it fails this check, so parsing through
        // BuildParsed rejects it, while BuildPartial does not check.
        if (!hasTimestamp) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Each id is written as its own field-1 entry (no packing), in list order.
      if (bankIds_.Count > 0) {
        foreach (string element in bankIds_) {
          output.WriteString(1, element);
        }
      }
      if (HasTimestamp) {
        output.WriteInt64(2, Timestamp);
      }
    }
    
    /// <summary>
    /// -1 means the size is not computed yet; once computed it is reused on every later call.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          // Worked example: ids "ab" and "xyz" give 1+2 and 1+3 bytes without tags, so dataSize is
          // 7.
          int dataSize = 0;
          foreach (string element in BankIdsList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          // The field-1 tag (10) fits in one byte, so one byte is added per id; the example
          // becomes 7+2 = 9, and a timestamp of 5 adds 2 more for 11 in total.
          size += 1 * bankIds_.Count;
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, Timestamp);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // XOR ignores order, so equal messages, which Equals requires to have the same ids in the
      // same order, always hash alike.
      int hash = GetType().GetHashCode();
      foreach(string i in bankIds_)
        hash ^= i.GetHashCode();
      if(HasTimestamp) hash ^= timestamp_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetUpdatesRequest other = obj as GetUpdatesRequest;
      if (other == null) return false;
      // Ids are compared by count first, then pairwise by position.
      if(bankIds_.Count != other.bankIds_.Count) { return false; }
      for(int ix=0; ix < bankIds_.Count; ix++) {
        if(!bankIds_[ix].Equals(other.bankIds_[ix])) return false;
      }
      // Timestamps count only when both sides have one; two messages with no timestamp match
      // whatever value is stored.
      if(hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("BankIds", bankIds_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
    }
    
    public static GetUpdatesRequest ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows one path: fresh builder, merge the input, then
      // BuildParsed, which checks the required timestamp.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited form reads a varint length prefix first, so several messages can be read one
    /// after another from one stream.
    /// </summary>
    public static GetUpdatesRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GetUpdatesRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetUpdatesRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }  
    
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message into a fresh builder; edits to that builder leave this message
    /// unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetUpdatesRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<GetUpdatesRequest, Builder> {
      /// <summary>
      /// The single in-progress message; setters write straight into its private fields.
      /// </summary>
      private GetUpdatesRequest result = new GetUpdatesRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override GetUpdatesRequest MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        // Replaces the message instead of resetting fields, so a previously frozen list is not
        // reused.
        result = new GetUpdatesRequest();
        return this;
      }
      
      /// <summary>
      /// The copy gets its own message and list, so later edits to either builder do not affect the
      /// other.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override GetUpdatesRequest DefaultInstanceForType {
        get { return global::Proto.GetUpdatesRequest.DefaultInstance; }
      }
      
      public override GetUpdatesRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezes the id list so the released message cannot be changed through the builder's list
        // handle.
        result.bankIds_.MakeReadOnly();
        GetUpdatesRequest returnMe = result;
        // Dropping the reference makes a second BuildPartial throw at the check above, and any
        // later setter would dereference null.
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        // Messages of this type take the field-by-field merge; any other message type goes to the
        // base class.
        if (other is GetUpdatesRequest) {
          return MergeFrom((GetUpdatesRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(GetUpdatesRequest other) {
        // Merging the shared empty default changes nothing, so it returns at once.
        if (other == global::Proto.GetUpdatesRequest.DefaultInstance) return this;
        if (other.bankIds_.Count != 0) {
          // Ids are appended, not replaced: merging ["a"] into ["b"] gives ["b","a"]; the
          // timestamp below is overwritten only if the other message has one.
          base.AddRange(other.bankIds_, result.bankIds_);
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          // ReadTag yields 0 at the end of input, which ends the loop through case 0.
          uint tag = input.ReadTag();
          switch (tag) {
            case 0: {
              return this;
            }
            default: {
              // An end-group tag ends this message's fields; other unrecognized tags go to
              // ParseUnknownField instead of failing. Case order in a C# switch does not affect
              // matching, so default listed first still catches only unmatched tags.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 10 = (field 1 << 3) | wire type 2, a length-delimited string.
            case 10: {
              AddBankIds(input.ReadString());
              break;
            }
            // 16 = (field 2 << 3) | wire type 0, a varint; a repeated timestamp keeps the last
            // value read.
            case 16: {
              Timestamp = input.ReadInt64();
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// Returns the live list of the message being built, so edits through it change that message
      /// directly.
      /// </summary>
      public pbc::IPopsicleList<string> BankIdsList {
        get { return result.bankIds_; }
      }
      public int BankIdsCount {
        get { return result.BankIdsCount; }
      }
      public string GetBankIds(int index) {
        return result.GetBankIds(index);
      }
      public Builder SetBankIds(int index, string value) {
        // Null is refused here because a null id could not be written to the stream.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.bankIds_[index] = value;
        return this;
      }
      public Builder AddBankIds(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.bankIds_.Add(value);
        return this;
      }
      public Builder AddRangeBankIds(scg::IEnumerable<string> values) {
        base.AddRange(values, result.bankIds_);
        return this;
      }
      public Builder ClearBankIds() {
        result.bankIds_.Clear();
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
        // Both the flag and the value are reset, so HasTimestamp turns false and Timestamp reads
        // 0.
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }
    }
  }
  
  public sealed class GetUpdatesResponse : pb::GeneratedMessageLite<GetUpdatesResponse, GetUpdatesResponse.Builder>, IOperationResult {
    /// <summary>
    /// Built with BuildPartial like the request default, so it lacks the required fields and would
    /// fail IsInitialized.
    /// </summary>
    private static readonly GetUpdatesResponse defaultInstance = new Builder().BuildPartial();

    static GetUpdatesResponse() {
      object.ReferenceEquals(global::Proto.Files.SmsPattern.Descriptor, null);
    }

    public GetUpdatesResponse() {}

    public const int ResultFieldNumber = 1;
    private bool hasResult;
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }

    public const int PatternsFieldNumber = 2;
    private pbc::PopsicleList<global::Proto.SmsPatternProto> patterns_ = new pbc::PopsicleList<global::Proto.SmsPatternProto>();
    public scg::IList<global::Proto.SmsPatternProto> PatternsList {
      // Returns the underlying list with no read-only wrapper; a built response is protected only
      // by the freeze applied in BuildPartial.
      get { return patterns_; }
    }
    public int PatternsCount {
      get { return patterns_.Count; }
    }
    public global::Proto.SmsPatternProto GetPatterns(int index) {
      return patterns_[index];
    }

    public const int TimestampFieldNumber = 3;
    private bool hasTimestamp;
    private long timestamp_;
    
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    
    public long Timestamp {
      get { return timestamp_; }
    }
    
    public static GetUpdatesResponse DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override GetUpdatesResponse DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override GetUpdatesResponse ThisMessage {
      get { return this; }
    }

    public override bool IsInitialized {
      get {
        // Valid only with both result and timestamp set and every nested pattern itself
        // initialized, so one incomplete pattern fails the whole response.
        if (!hasResult) return false;
        if (!hasTimestamp) return false;
        foreach (global::Proto.SmsPatternProto element in PatternsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is written as its integer value in a varint.
        output.WriteEnum(1, (int) Result);
      }
      foreach (global::Proto.SmsPatternProto element in PatternsList) {
        output.WriteMessage(2, element);
      }
      if (HasTimestamp) {
        output.WriteInt64(3, Timestamp);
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
        foreach (global::Proto.SmsPatternProto element in PatternsList) {
          // ComputeMessageSize counts the tag, the length prefix and the nested message's own
          // SerializedSize.
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(3, Timestamp);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if(HasResult) hash ^= result_.GetHashCode();
      foreach(global::Proto.SmsPatternProto i in patterns_)
        hash ^= i.GetHashCode();
      if(HasTimestamp) hash ^= timestamp_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      GetUpdatesResponse other = obj as GetUpdatesResponse;
      if (other == null) return false;
      // Results are compared only when both are present, with the same rule as the timestamp
      // below.
      if(hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if(patterns_.Count != other.patterns_.Count) { return false; }
      for(int ix=0; ix < patterns_.Count; ix++) {
        if(!patterns_[ix].Equals(other.patterns_[ix])) return false;
      }
      if(hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Patterns", patterns_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
    }
    
    public static GetUpdatesResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static GetUpdatesResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static GetUpdatesResponse ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }  
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(GetUpdatesResponse prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<GetUpdatesResponse, Builder> {
      private GetUpdatesResponse result = new GetUpdatesResponse();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override GetUpdatesResponse MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new GetUpdatesResponse();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override GetUpdatesResponse DefaultInstanceForType {
        get { return global::Proto.GetUpdatesResponse.DefaultInstance; }
      }
      
      public override GetUpdatesResponse BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezes the pattern list before release; the nested patterns themselves are already
        // built messages.
        result.patterns_.MakeReadOnly();
        GetUpdatesResponse returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GetUpdatesResponse) {
          return MergeFrom((GetUpdatesResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(GetUpdatesResponse other) {
        if (other == global::Proto.GetUpdatesResponse.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.patterns_.Count != 0) {
          // Patterns are appended after any already in this builder, keeping their order.
          base.AddRange(other.patterns_, result.patterns_);
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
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
            // 8 = (field 1 << 3) | varint; 18 = field 2 length-delimited; 24 = field 3 varint.
            case 8: {
              int rawValue = input.ReadEnum();
              // A number with no matching enum member is dropped and Result keeps its earlier
              // state; for example, if no member has the value 99, reading 99 as the only result
              // leaves HasResult false, and BuildParsed then rejects the response.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                
              } else {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              // Each field-2 occurrence is read into a fresh sub-builder and appended;
              // BuildPartial skips the nested check, so the outer IsInitialized covers incomplete
              // patterns.
              global::Proto.SmsPatternProto.Builder subBuilder = global::Proto.SmsPatternProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddPatterns(subBuilder.BuildPartial());
              break;
            }
            case 24: {
              Timestamp = input.ReadInt64();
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
        // Clearing also resets the stored value to Result.OK, the value an unset result reads
        // back.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public pbc::IPopsicleList<global::Proto.SmsPatternProto> PatternsList {
        get { return result.patterns_; }
      }
      public int PatternsCount {
        get { return result.PatternsCount; }
      }
      public global::Proto.SmsPatternProto GetPatterns(int index) {
        return result.GetPatterns(index);
      }
      public Builder SetPatterns(int index, global::Proto.SmsPatternProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.patterns_[index] = value;
        return this;
      }
      public Builder SetPatterns(int index, global::Proto.SmsPatternProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        // Build checks the pattern's required fields and consumes that builder, so it cannot be
        // built again.
        result.patterns_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPatterns(global::Proto.SmsPatternProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.patterns_.Add(value);
        return this;
      }
      public Builder AddPatterns(global::Proto.SmsPatternProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        // As with SetPatterns, the builder is built here and only the finished pattern is stored.
        result.patterns_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangePatterns(scg::IEnumerable<global::Proto.SmsPatternProto> values) {
        // Appends in enumeration order after existing patterns; the base method handles the
        // per-element checks.
        base.AddRange(values, result.patterns_);
        return this;
      }
      public Builder ClearPatterns() {
        result.patterns_.Clear();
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
    }
  }
  
  #endregion
  
}
