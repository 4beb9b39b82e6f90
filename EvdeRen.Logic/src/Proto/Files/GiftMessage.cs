/*
 * Defines GiftProto, a protocol buffers lite message with three required fields (a string Code and
 * two int32 values, Duration and TimeUnit), and the mutable Builder that produces it. Messages are
 * made by setting fields on a Builder, whose private result instance is handed out by
 * BuildPartial, after which that builder holds no message. The static ParseFrom overloads create a
 * fresh Builder, merge wire data into it through MergeFrom and finish with BuildParsed. Each field
 * pairs a value with a has-flag, and serialization, size, equality, hashing and printing all
 * consult those flags, so an unset field is treated as absent rather than as its default value.
 */
using Google.ProtocolBuffers;
using System;
using System.IO;
using pb = global::Google.ProtocolBuffers;
namespace Proto.Files {
  /// <summary>
  /// Holds file-level static state; GiftProto's static constructor reads Descriptor so that this
  /// class is initialized before any GiftProto default instance is used.
  /// </summary>
  public static class Gift {
    #region Static variables
    internal static readonly object Descriptor;
    #endregion
    #region Extensions
    /// <summary>
    /// No extensions are declared for these messages, so calling this leaves the registry
    /// unchanged.
    /// </summary>
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
  }
}
namespace Proto {
  #region Messages
  /// <summary>
  /// Outside code can only read the fields; they are written solely by the nested Builder, which
  /// reaches the private fields of its result instance directly.
  /// </summary>
  public sealed class GiftProto : GeneratedMessageLite<GiftProto, GiftProto.Builder> {
    public GiftProto () {
    }
    /// <summary>
    /// Built with no field set, so all three has-flags are false and IsInitialized is false for it;
    /// Builder.MergeFrom compares against it by reference to skip merging.
    /// </summary>
    private static readonly GiftProto defaultInstance
         = new Builder().BuildPartial();
    static GiftProto() {
      object.ReferenceEquals(global::Proto.Files.Gift.Descriptor, null);  // Force static initialization before DefaultInstance used.
    }

    public static GiftProto DefaultInstance {
      get { return defaultInstance; }
    }

    public override GiftProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override GiftProto ThisMessage {
      get { return this; }
    }
    
    public const int CodeFieldNumber = 1;
    private bool hasCode;
    /// <summary>
    /// Starts as the empty string so Code never returns null, even while HasCode is false.
    /// </summary>
    private string code_ = "";
    public bool HasCode {
      get { return hasCode; }
    }
    public string Code {
      get { return code_; }
    }
    
    public const int DurationFieldNumber = 2;
    private bool hasDuration;
    private int duration_;
    public bool HasDuration {
      get { return hasDuration; }
    }
    public int Duration {
      get { return duration_; }
    }
    
    public const int TimeUnitFieldNumber = 3;
    private bool hasTimeUnit;
    private int timeUnit_;
    public bool HasTimeUnit {
      get { return hasTimeUnit; }
    }
    public int TimeUnit {
      get { return timeUnit_; }
    }
    
    /// <summary>
    /// All three fields are required: a message with only Code and Duration set reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasCode) return false;
        if (!hasDuration) return false;
        if (!hasTimeUnit) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose has-flag is set, in field-number order; a field explicitly set to 0
    /// is still written because presence comes from the flag, not the value.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasCode) {
        output.WriteString(1, Code);
      }
      if (HasDuration) {
        output.WriteInt32(2, Duration);
      }
      if (HasTimeUnit) {
        output.WriteInt32(3, TimeUnit);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; the first read of SerializedSize stores the sum here and later
    /// reads return it without recomputing.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Example: Code "ab", Duration 5, TimeUnit 1 gives 1 tag byte + 1 length byte + 2 bytes =
        // 4 for the string and 1 tag byte + 1 varint byte = 2 for each int32, so 8 in all.
        size = 0;
        if (HasCode) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Code);
        }
        if (HasDuration) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Duration);
        }
        if (HasTimeUnit) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, TimeUnit);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in only present fields; absent fields contribute
      // nothing, matching Equals, which treats presence as part of the value.
      int hash = GetType().GetHashCode();
      if (hasCode) hash ^= Code.GetHashCode();
      if (hasDuration) hash ^= duration_.GetHashCode();
      if (hasTimeUnit) hash ^= timeUnit_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      GiftProto other = obj as GiftProto;
      if (other == null) return false;
      // A field differs when presence differs, or when both have it and the values differ; two
      // messages both lacking Code compare equal whatever code_ holds.
      if (hasCode != other.hasCode || (hasCode && !code_.Equals(other.code_))) return false;
      if (hasDuration != other.hasDuration || (hasDuration && !duration_.Equals(other.duration_))) return false;
      if (hasTimeUnit != other.hasTimeUnit || (hasTimeUnit && !timeUnit_.Equals(other.timeUnit_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Code", hasCode, code_, writer);
      PrintField("Duration", hasDuration, duration_, writer);
      PrintField("TimeUnit", hasTimeUnit, timeUnit_, writer);
    }
    
    /// <summary>
    /// Every overload follows the same path: a new Builder, a merge of the input, then BuildParsed;
    /// the variants taking a registry pass it on to MergeFrom.
    /// </summary>
    public static GiftProto ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static GiftProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GiftProto ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static GiftProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static GiftProto ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static GiftProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Delimited variants read a length prefix before the message, so several messages can be read
    /// one after another from the same stream.
    /// </summary>
    public static GiftProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static GiftProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static GiftProto ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static GiftProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    public static Builder CreateBuilder() {
      return new Builder();
    }
    /// <summary>
    /// Copies the present fields into a new builder, so later edits on that builder do not touch
    /// this message.
    /// </summary>
    public override Builder ToBuilder() {
      return CreateBuilder(this);
    }
    public override Builder CreateBuilderForType() {
      return new Builder();
    }
    
    public static Builder CreateBuilder(GiftProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    
    public sealed class Builder : GeneratedBuilderLite<GiftProto, Builder> {
      /// <summary>
      /// The message under construction; setters write its private fields directly, and it becomes
      /// null once BuildPartial has run.
      /// </summary>
      private GiftProto result = new GiftProto();
      public Builder() {
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override GiftProto MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        // Replacing result with a fresh message also makes the builder usable again after
        // BuildPartial.
        result = new GiftProto();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      public override GiftProto DefaultInstanceForType {
        get { return global::Proto.GiftProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Returns the very instance being filled rather than a copy, then drops the reference so
      /// builder writes cannot alter the returned message; a second call throws
      /// InvalidOperationException.
      /// </summary>
      public override GiftProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        GiftProto returnMe = result;
        result = null;
        return returnMe;
      }
      /// <summary>
      /// Messages of any other type fall back to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is GiftProto) {
          return MergeFrom((GiftProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(GiftProto other) {
        // Only present fields overwrite: merging a message holding only Duration 7 into a builder
        // holding Code "x" leaves Code "x" and Duration 7.
        if (other == global::Proto.GiftProto.DefaultInstance) return this;
        if (other.HasCode) {
          Code = other.Code;
        }
        if (other.HasDuration) {
          Duration = other.Duration;
        }
        if (other.HasTimeUnit) {
          TimeUnit = other.TimeUnit;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tag by tag until tag 0 (end of input) or an end-group tag. A tag is (field number
        // << 3) | wire type: 10 is field 1 length-delimited, 16 and 24 are fields 2 and 3 as
        // varints. Any other tag, including a known field with another wire type, goes to
        // ParseUnknownField; a field seen twice keeps its last value.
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
              Code = input.ReadString();
              break;
            }
            case 16: {
              Duration = input.ReadInt32();
              break;
            }
            case 24: {
              TimeUnit = input.ReadInt32();
              break;
            }
          }
        }
      }
      
      
      public bool HasCode {
        get { return result.HasCode; }
      }
      public string Code {
        get { return result.Code; }
        set { SetCode(value); }
      }
      public Builder SetCode(string value) {
        // Null is rejected; ClearCode is the way to mark Code absent.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCode = true;
        result.code_ = value;
        return this;
      }
      public Builder ClearCode() {
        result.hasCode = false;
        // Restores the starting defaults, so a cleared field matches one that was never set.
        result.code_ = "";
        return this;
      }
      
      public bool HasDuration {
        get { return result.HasDuration; }
      }
      public int Duration {
        get { return result.Duration; }
        set { SetDuration(value); }
      }
      /// <summary>
      /// Any int32 is accepted, including zero and negatives; setting 0 still marks the field
      /// present.
      /// </summary>
      public Builder SetDuration(int value) {
        result.hasDuration = true;
        result.duration_ = value;
        return this;
      }
      public Builder ClearDuration() {
        result.hasDuration = false;
        result.duration_ = 0;
        return this;
      }
      
      public bool HasTimeUnit {
        get { return result.HasTimeUnit; }
      }
      public int TimeUnit {
        get { return result.TimeUnit; }
        set { SetTimeUnit(value); }
      }
      /// <summary>
      /// Like SetDuration, this sets presence along with the value, so TimeUnit 0 counts toward
      /// IsInitialized.
      /// </summary>
      public Builder SetTimeUnit(int value) {
        result.hasTimeUnit = true;
        result.timeUnit_ = value;
        return this;
      }
      public Builder ClearTimeUnit() {
        result.hasTimeUnit = false;
        result.timeUnit_ = 0;
        return this;
      }
    }
    
  }
  
  #endregion
  
}
