/*
 * Defines a protocol-buffers lite message holding a repeated list of gift messages (field 1) and
 * an optional Result enum (field 2), together with the builder that fills it. The static ParseFrom
 * overloads merge wire data into a Builder. Its tag loop routes each field to AddAvailableGifts or
 * the Result setter, and BuildPartial then freezes the gift list and hands the message over.
 * WriteTo and SerializedSize serialize the message and must emit and count the same fields in the
 * same order. The builder writes straight into the message's list and hasResult flag, so every
 * change has to happen before building.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  public sealed class SelectAvailableGiftResult : pb::GeneratedMessageLite<SelectAvailableGiftResult, SelectAvailableGiftResult.Builder>, Proto.IOperationResult {
    /// <summary>
    /// Shared empty instance. MergeFrom returns at once when given this very object.
    /// </summary>
    private static readonly SelectAvailableGiftResult defaultInstance = new Builder().BuildPartial();
    static SelectAvailableGiftResult() {
      object.ReferenceEquals(global::Proto.Files.Gift.Descriptor, null);
    }
    
    /// <summary>
    /// Stays -1 until first computed, and every later read reuses the cached value. The message
    /// must therefore not change once SerializedSize has been taken.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public static SelectAvailableGiftResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override SelectAvailableGiftResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override SelectAvailableGiftResult ThisMessage {
      get { return this; }
    }
    
    public const int AvailableGiftsFieldNumber = 1;
    /// <summary>
    /// Filled only through the Builder. BuildPartial freezes it, so the list that
    /// AvailableGiftsList returns on a built message cannot be altered.
    /// </summary>
    private pbc::PopsicleList<global::Proto.GiftProto> availableGifts_ = new pbc::PopsicleList<global::Proto.GiftProto>();
    public scg::IList<global::Proto.GiftProto> AvailableGiftsList {
      get { return availableGifts_; }
    }
    public int AvailableGiftsCount {
      get { return availableGifts_.Count; }
    }
    public global::Proto.GiftProto GetAvailableGifts(int index) {
      return availableGifts_[index];
    }
    
    public const int ResultFieldNumber = 2;
    /// <summary>
    /// Records whether Result was set, because result_ alone cannot tell an unset field from one
    /// set to its default value.
    /// </summary>
    private bool hasResult;
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    /// <summary>
    /// Complete only when Result has been set and every gift reports itself complete. An empty gift
    /// list is allowed.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        foreach (global::Proto.GiftProto element in AvailableGiftsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes the gifts first, each as a length-delimited field 1, then Result as a varint field 2.
    /// Result is written only when set; otherwise nothing is written for it.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      foreach (global::Proto.GiftProto element in AvailableGiftsList) {
        output.WriteMessage(1, element);
      }
      if (HasResult) {
        output.WriteEnum(2, (int) Result);
      }
    }
    
    public override int SerializedSize {
      get {
        int __size = memoizedSerializedSize;
        if (__size != -1) return __size;
        
        __size = 0;
        // Sums the same fields WriteTo emits. For example, with two gifts and Result set, the
        // total is two message sizes plus one enum size.
        foreach (global::Proto.GiftProto element in AvailableGiftsList) {
          __size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        if (HasResult) {
          __size += pb::CodedOutputStream.ComputeEnumSize(2, (int) Result);
        }
        memoizedSerializedSize = __size;
        return __size;
      }
    }
    
    #region Lite runtime methods
    /// <summary>
    /// XOR of the type hash, every gift's hash and the Result hash when set. The order of the gifts
    /// does not change it, which stays consistent with Equals because equal messages hold the same
    /// gifts.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach (global::Proto.GiftProto i in availableGifts_)
        hash ^= i.GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      SelectAvailableGiftResult other = obj as SelectAvailableGiftResult;
      if (other == null) return false;
      // Gift lists must match in length and element by element in order. Result counts only when
      // both sides have it set, and set versus unset is a difference.
      if (availableGifts_.Count != other.availableGifts_.Count) return false;
      for (int ix=0; ix < availableGifts_.Count; ix++) {
        if (!availableGifts_[ix].Equals(other.availableGifts_[ix])) return false;
      }
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("AvailableGifts", availableGifts_, writer);
      PrintField("Result", hasResult, result_, writer);
    }
    #endregion
    
    #region MessageLite methods
    #endregion
    
    #region Static methods
    public static SelectAvailableGiftResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectAvailableGiftResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SelectAvailableGiftResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<SelectAvailableGiftResult, Builder> {
      private SelectAvailableGiftResult result = new SelectAvailableGiftResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override SelectAvailableGiftResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new SelectAvailableGiftResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SelectAvailableGiftResult DefaultInstanceForType {
        get { return global::Proto.SelectAvailableGiftResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the gift list, then hands over the message and drops the builder's reference to
      /// it. A second call throws InvalidOperationException until Clear supplies a new message.
      /// </summary>
      public override SelectAvailableGiftResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.availableGifts_.MakeReadOnly();
        SelectAvailableGiftResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SelectAvailableGiftResult) {
          return MergeFrom((SelectAvailableGiftResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SelectAvailableGiftResult other) {
        // Gifts from other are appended after any already here, while Result is overwritten only
        // when other has it set. The default instance has nothing to add.
        if (other == global::Proto.SelectAvailableGiftResult.DefaultInstance) return this;
        if (other.availableGifts_.Count != 0) {
          base.AddRange(other.availableGifts_, result.availableGifts_);
        }
        if (other.HasResult) {
          Result = other.Result;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// ReadTag returns 0 at the end of input. A tag is the field number times 8 plus the wire
      /// type. So 10 is field 1 with type 2 (a length-delimited gift), and 16 is field 2 with type
      /// 0 (a varint enum).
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
              // Unknown field numbers go to ParseUnknownField, and so do the known numbers when
              // they arrive with a different wire type, because their tag then matches neither
              // case.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              global::Proto.GiftProto.Builder subBuilder = global::Proto.GiftProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial keeps a gift even if it is incomplete, leaving the completeness check
              // to IsInitialized.
              AddAvailableGifts(subBuilder.BuildPartial());
              break;
            }
            case 16: {
              int rawValue = input.ReadEnum();
              // A number outside the Result enum is dropped and Result keeps its old value. For
              // example, an unrecognized value read after Result was already set does not clear
              // it.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// Returns the live list of the message being built, so changes made through it appear in the
      /// built message until BuildPartial freezes the list.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.GiftProto> AvailableGiftsList {
        get { return result.availableGifts_; }
      }
      public int AvailableGiftsCount {
        get { return result.AvailableGiftsCount; }
      }
      public global::Proto.GiftProto GetAvailableGifts(int index) {
        return result.GetAvailableGifts(index);
      }
      public Builder SetAvailableGifts(int index, global::Proto.GiftProto value) {
        // Rejects null; index must lie within the current list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.availableGifts_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the sub-builder's Build() output, unlike the parse path, which uses BuildPartial.
      /// </summary>
      public Builder SetAvailableGifts(int index, global::Proto.GiftProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.availableGifts_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAvailableGifts(global::Proto.GiftProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.availableGifts_.Add(value);
        return this;
      }
      public Builder AddAvailableGifts(global::Proto.GiftProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.availableGifts_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends through the base AddRange helper, the same one MergeFrom uses for another
      /// message's gifts.
      /// </summary>
      public Builder AddRangeAvailableGifts(scg::IEnumerable<global::Proto.GiftProto> values) {
        base.AddRange(values, result.availableGifts_);
        return this;
      }
      public Builder ClearAvailableGifts() {
        result.availableGifts_.Clear();
        return this;
      }
      
      public bool HasResult {
        get { return result.HasResult; }
      }
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      /// <summary>
      /// Setting any value, even OK, marks the field present, so WriteTo will emit it.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Marks Result unset and resets it to Result.OK. Result then reads OK while HasResult is
      /// false, and WriteTo leaves it out.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
    }
  }
  
}
