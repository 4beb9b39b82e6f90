/*
 * Defines SelectPatternsResponse, a protocol-buffers lite message that also implements
 * IOperationResult, together with its Builder. It carries a required Result enum (field 1), a
 * repeated list of SmsPatternProto entries (field 2) and a required bank id string (field 3). The
 * Builder mutates one private message instance and appends patterns to its PopsicleList;
 * BuildPartial freezes that list and hands the instance out. Parsing takes the same route and ends
 * in BuildParsed. Serialization, sizing, equality, hashing and printing all walk the three fields
 * in field-number order.
 */
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto {
  #region Messages
  public sealed class SelectPatternsResponse : Google.ProtocolBuffers.GeneratedMessageLite<SelectPatternsResponse, SelectPatternsResponse.Builder>, IOperationResult {
    private static readonly SelectPatternsResponse defaultInstance;

    static SelectPatternsResponse() {
      defaultInstance = new Builder().BuildPartial();
      // Reading the SmsPattern descriptor only forces that class's static initialization; the
      // comparison result is unused.
      object.ReferenceEquals(global::Proto.Files.SmsPattern.Descriptor, null);
    }

    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// Presence is tracked by hasResult, because an enum field always holds some value even when it
    /// was never set.
    /// </summary>
    private global::Proto.Result result_;

    public const int PatternsFieldNumber = 2;
    /// <summary>
    /// Stays mutable while the builder fills it; BuildPartial calls MakeReadOnly, after which the
    /// built message's list refuses changes.
    /// </summary>
    private pbc::PopsicleList<global::Proto.SmsPatternProto> patterns_ = new pbc::PopsicleList<global::Proto.SmsPatternProto>();
    public const int BankIdFieldNumber = 3;
    private bool hasBankId;
    private string bankId_ = "";

    private int memoizedSerializedSize = -1;

    public static SelectPatternsResponse DefaultInstance {
      get { return defaultInstance; }
    }

    public override SelectPatternsResponse DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override SelectPatternsResponse ThisMessage {
      get { return this; }
    }

    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }

    /// <summary>
    /// Exposes the list itself, not a copy; on a built message this list is read-only.
    /// </summary>
    public scg::IList<global::Proto.SmsPatternProto> PatternsList {
      get { return patterns_; }
    }
    public int PatternsCount {
      get { return patterns_.Count; }
    }
    public global::Proto.SmsPatternProto GetPatterns(int index) {
      return patterns_[index];
    }

    public bool HasBankId {
      get { return hasBankId; }
    }
    public string BankId {
      get { return bankId_; }
    }

    /// <summary>
    /// Both scalar fields are required, and every nested pattern must itself be initialized; an
    /// empty pattern list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!HasResult) return false;
        if (!HasBankId) return false;
        foreach (SmsPatternProto element in PatternsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }

    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is written as its integer value in varint form.
        output.WriteEnum(1, (int) Result);
      }
      foreach (global::Proto.SmsPatternProto element in PatternsList) {
        // Each pattern becomes a separate length-delimited field 2 entry, in list order; an empty
        // list writes nothing.
        output.WriteMessage(2, element);
      }
      if (HasBankId) {
        output.WriteString(3, BankId);
      }
    }
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        foreach (global::Proto.SmsPatternProto element in PatternsList) {
          // Each pattern's size covers its tag, length prefix and body, with the body size taken
          // from that pattern's own SerializedSize.
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        if (HasBankId) {
          size += pb::CodedOutputStream.ComputeStringSize(3, BankId);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      // XOR makes the hash ignore pattern order, while Equals compares patterns position by
      // position; equal messages still produce equal hashes.
      foreach(global::Proto.SmsPatternProto i in PatternsList)
        hash ^= i.GetHashCode();
      if (hasBankId) hash ^= bankId_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      SelectPatternsResponse other = obj as SelectPatternsResponse;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      // Lists of different length are unequal at once; otherwise patterns are compared pairwise in
      // order.
      if(patterns_.Count != other.patterns_.Count) return false;
      for(int ix=0; ix < patterns_.Count; ix++)
        if(!patterns_[ix].Equals(other.patterns_[ix])) return false;
      if (hasBankId != other.hasBankId || (hasBankId && !bankId_.Equals(other.bankId_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Patterns", patterns_, writer);
      PrintField("BankId", hasBankId, bankId_, writer);
    }

    public static SelectPatternsResponse ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsResponse ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SelectPatternsResponse ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectPatternsResponse ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SelectPatternsResponse prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<SelectPatternsResponse, Builder> {
      private SelectPatternsResponse result = new SelectPatternsResponse();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override SelectPatternsResponse MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new SelectPatternsResponse();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SelectPatternsResponse DefaultInstanceForType {
        get { return global::Proto.SelectPatternsResponse.DefaultInstance; }
      }

      public override SelectPatternsResponse BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezing the list before handing out the message keeps callers from adding or replacing
        // patterns afterwards.
        result.patterns_.MakeReadOnly();
        SelectPatternsResponse returnMe = result;
        // Nulling result makes a second BuildPartial throw and stops this builder from touching
        // the returned message.
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SelectPatternsResponse) {
          return MergeFrom((SelectPatternsResponse) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(SelectPatternsResponse other) {
        // Merging the shared default instance is a no-op, detected by reference comparison.
        if (other == global::Proto.SelectPatternsResponse.DefaultInstance) return this;
        // Scalar fields that are set in other overwrite this builder's values, while patterns are
        // appended: merging 3 patterns into a builder holding 2 leaves 5.
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.patterns_.Count != 0) {
          base.AddRange(other.patterns_, result.patterns_);
        }
        if (other.HasBankId) {
          BankId = other.BankId;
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
            // ReadTag returns 0 at the end of the input, which ends the merge.
            case 0: {
              return this;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unrecognized fields are handed to ParseUnknownField so that reading continues past
              // them.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 8 is field 1 in varint form: (1 << 3) | 0 = 8.
            case 8: {
              int rawValue = input.ReadEnum();
              // A number not defined in Proto.Result is dropped, and HasResult keeps its prior
              // state; if it was never set, the message stays uninitialized and BuildParsed
              // rejects it.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            // Tag 18 is field 2, length-delimited: (2 << 3) | 2 = 18. Each occurrence reads one
            // nested pattern and appends it.
            case 18: {
              global::Proto.SmsPatternProto.Builder subBuilder = global::Proto.SmsPatternProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial accepts an incomplete nested pattern here; the outer IsInitialized
              // check catches it when BuildParsed finishes the response.
              AddPatterns(subBuilder.BuildPartial());
              break;
            }
            // Tag 26 is field 3, length-delimited: (3 << 3) | 2 = 26. A later occurrence
            // overwrites an earlier one.
            case 26: {
              BankId = input.ReadString();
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
        // No null check is needed for an enum value; setting it marks the field present.
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Clearing stores Result.OK and marks the field absent, so IsInitialized becomes false.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      /// <summary>
      /// Returns the builder's live list, so edits through it change the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.SmsPatternProto> PatternsList {
        get { return result.patterns_; }
      }
      public int PatternsCount {
        get { return result.PatternsCount; }
      }
      public global::Proto.SmsPatternProto GetPatterns(int index) {
        return result.GetPatterns(index);
      }
      /// <summary>
      /// Replaces an existing entry; index must be below PatternsCount, because setting an entry
      /// never grows the list.
      /// </summary>
      public Builder SetPatterns(int index, global::Proto.SmsPatternProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.patterns_[index] = value;
        return this;
      }
      public Builder SetPatterns(int index, global::Proto.SmsPatternProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        // Build, unlike BuildPartial, checks that the nested pattern is initialized, so an
        // incomplete pattern fails here.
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
        result.patterns_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangePatterns(scg::IEnumerable<global::Proto.SmsPatternProto> values) {
        // Appends each value, in enumeration order, to the pattern list.
        base.AddRange(values, result.patterns_);
        return this;
      }
      public Builder ClearPatterns() {
        // Empties the list but keeps the same list instance.
        result.patterns_.Clear();
        return this;
      }

      public bool HasBankId {
        get { return result.HasBankId; }
      }
      public string BankId {
        get { return result.BankId; }
        set { SetBankId(value); }
      }
      public Builder SetBankId(string value) {
        // Null is rejected; ClearBankId instead marks the field absent and resets the value to the
        // empty string.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasBankId = true;
        result.bankId_ = value;
        return this;
      }
      public Builder ClearBankId() {
        result.hasBankId = false;
        result.bankId_ = "";
        return this;
      }
    }
  }
  #endregion

}
#endregion Designer generated code
