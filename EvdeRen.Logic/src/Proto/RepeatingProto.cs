/*
 * Carries one repeating item as a protocol buffer message with ten fields: an Id string, three
 * int32 values, three int64 values, two JSON text fields and a Deleted flag. All ten are required,
 * so IsInitialized holds only when every has-flag is set. Input flows through ParseFrom into a
 * Builder whose tag loop fills a private message via the property setters, and BuildPartial hands
 * that message out once. WriteTo and SerializedSize emit set fields in field-number order, while
 * Equals, GetHashCode and PrintTo consider only set fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  /// <summary>
  /// Marks the type as non-user code, so a debugger using Just My Code steps over it.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed class RepeatingProto : pb::GeneratedMessageLite<RepeatingProto, RepeatingProto.Builder> {
    /// <summary>
    /// An empty message with every flag false; BuildPartial skips IsInitialized, so this instance
    /// exists although it fails the required-field check.
    /// </summary>
    private static readonly RepeatingProto defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// Reading the descriptor of Proto.Files.Sync makes that type's static initialization run
    /// before this message is first used; the comparison result is discarded.
    /// </summary>
    static RepeatingProto() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    public static RepeatingProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RepeatingProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override RepeatingProto ThisMessage {
      get { return this; }
    }
    
    public const int IdFieldNumber = 1;
    private bool hasId;
    /// <summary>
    /// id_ starts empty and is set only through SetId after its null check or reset to empty by
    /// ClearId, so Id never returns null; the two JSON fields follow the same rule.
    /// </summary>
    private string id_ = "";
    public bool HasId {
      get { return hasId; }
    }
    public string Id {
      get { return id_; }
    }
    
    public const int FrequencyFieldNumber = 2;
    private bool hasFrequency;
    /// <summary>
    /// With no initializer, this int reads as 0 until set; hasFrequency tells a set 0 from an unset
    /// field, and the same goes for the other numeric fields and Deleted.
    /// </summary>
    private int frequency_;
    public bool HasFrequency {
      get { return hasFrequency; }
    }
    public int Frequency {
      get { return frequency_; }
    }
    
    public const int CounterFieldNumber = 3;
    private bool hasCounter;
    private int counter_;
    public bool HasCounter {
      get { return hasCounter; }
    }
    public int Counter {
      get { return counter_; }
    }
    
    public const int TimestampFieldNumber = 4;
    private bool hasTimestamp;
    private long timestamp_;
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }
    
    public const int TransactionJsonFieldNumber = 5;
    private bool hasTransactionJson;
    private string transactionJson_ = "";
    public bool HasTransactionJson {
      get { return hasTransactionJson; }
    }
    public string TransactionJson {
      get { return transactionJson_; }
    }
    
    public const int DaysJsonFieldNumber = 6;
    private bool hasDaysJson;
    private string daysJson_ = "";
    public bool HasDaysJson {
      get { return hasDaysJson; }
    }
    public string DaysJson {
      get { return daysJson_; }
    }
    
    public const int PeriodFieldNumber = 7;
    private bool hasPeriod;
    private int period_;
    public bool HasPeriod {
      get { return hasPeriod; }
    }
    public int Period {
      get { return period_; }
    }
    
    public const int LastRepeatDateFieldNumber = 8;
    private bool hasLastRepeatDate;
    private long lastRepeatDate_;
    public bool HasLastRepeatDate {
      get { return hasLastRepeatDate; }
    }
    public long LastRepeatDate {
      get { return lastRepeatDate_; }
    }
    
    public const int RepeatUntilFieldNumber = 9;
    private bool hasRepeatUntil;
    private long repeatUntil_;
    public bool HasRepeatUntil {
      get { return hasRepeatUntil; }
    }
    public long RepeatUntil {
      get { return repeatUntil_; }
    }
    
    public const int DeletedFieldNumber = 10;
    private bool hasDeleted;
    private bool deleted_;
    public bool HasDeleted {
      get { return hasDeleted; }
    }
    public bool Deleted {
      get { return deleted_; }
    }
    
    /// <summary>
    /// All ten fields are required, so a message missing any one of them, Deleted included, reports
    /// false, even though WriteTo would still write the rest.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasId) return false;
        if (!hasFrequency) return false;
        if (!hasCounter) return false;
        if (!hasTimestamp) return false;
        if (!hasTransactionJson) return false;
        if (!hasDaysJson) return false;
        if (!hasPeriod) return false;
        if (!hasLastRepeatDate) return false;
        if (!hasRepeatUntil) return false;
        if (!hasDeleted) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Each field is written only when its flag is set, in order 1 to 10; the ints and longs use
    /// varint encoding and the strings a length prefix.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasId) {
        output.WriteString(1, Id);
      }
      if (HasFrequency) {
        output.WriteInt32(2, Frequency);
      }
      if (HasCounter) {
        output.WriteInt32(3, Counter);
      }
      if (HasTimestamp) {
        output.WriteInt64(4, Timestamp);
      }
      if (HasTransactionJson) {
        output.WriteString(5, TransactionJson);
      }
      if (HasDaysJson) {
        output.WriteString(6, DaysJson);
      }
      if (HasPeriod) {
        output.WriteInt32(7, Period);
      }
      if (HasLastRepeatDate) {
        output.WriteInt64(8, LastRepeatDate);
      }
      if (HasRepeatUntil) {
        output.WriteInt64(9, RepeatUntil);
      }
      if (HasDeleted) {
        output.WriteBool(DeletedFieldNumber, Deleted);
      }
    }
    
    /// <summary>
    /// -1 means the size isn't computed yet; any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Worked sizes: a negative int32 such as Frequency -1 is sign-extended to a 10-byte
        // varint, so 1 + 10 = 11 bytes; Timestamp 1,000,000,000,000 needs 40 bits, so six 7-bit
        // groups and 1 + 6 = 7 bytes; Deleted takes 1 + 1 = 2 bytes.
        size = 0;
        if (HasId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Id);
        }
        if (HasFrequency) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Frequency);
        }
        if (HasCounter) {
          size += pb::CodedOutputStream.ComputeInt32Size(3, Counter);
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(4, Timestamp);
        }
        if (HasTransactionJson) {
          size += pb::CodedOutputStream.ComputeStringSize(5, TransactionJson);
        }
        if (HasDaysJson) {
          size += pb::CodedOutputStream.ComputeStringSize(6, DaysJson);
        }
        if (HasPeriod) {
          size += pb::CodedOutputStream.ComputeInt32Size(7, Period);
        }
        if (HasLastRepeatDate) {
          size += pb::CodedOutputStream.ComputeInt64Size(8, LastRepeatDate);
        }
        if (HasRepeatUntil) {
          size += pb::CodedOutputStream.ComputeInt64Size(9, RepeatUntil);
        }
        if (HasDeleted) {
          size += pb::CodedOutputStream.ComputeBoolSize(DeletedFieldNumber, Deleted);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // XORs the type's hash with each set field's hash; unset fields add nothing, matching
      // Equals.
      int hash = GetType().GetHashCode();
      if (hasId) hash ^= Id.GetHashCode();
      if (hasFrequency) hash ^= Frequency.GetHashCode();
      if (hasCounter) hash ^= Counter.GetHashCode();
      if (hasTimestamp) hash ^= Timestamp.GetHashCode();
      if (hasTransactionJson) hash ^= TransactionJson.GetHashCode();
      if (hasDaysJson) hash ^= DaysJson.GetHashCode();
      if (hasPeriod) hash ^= Period.GetHashCode();
      if (hasLastRepeatDate) hash ^= LastRepeatDate.GetHashCode();
      if (hasRepeatUntil) hash ^= RepeatUntil.GetHashCode();
      if (hasDeleted) hash ^= Deleted.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      RepeatingProto other = obj as RepeatingProto;
      if (other == null) return false;
      // Fields compare only when both sides have them set, and must match then; strings compare
      // ordinally.
      if (hasId != other.hasId || (hasId && !Id.Equals(other.Id))) return false;
      if (hasFrequency != other.hasFrequency || (hasFrequency && !Frequency.Equals(other.Frequency))) return false;
      if (hasCounter != other.hasCounter || (hasCounter && !Counter.Equals(other.Counter))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !Timestamp.Equals(other.Timestamp))) return false;
      if (hasTransactionJson != other.hasTransactionJson || (hasTransactionJson && !TransactionJson.Equals(other.TransactionJson))) return false;
      if (hasDaysJson != other.hasDaysJson || (hasDaysJson && !DaysJson.Equals(other.DaysJson))) return false;
      if (hasPeriod != other.hasPeriod || (hasPeriod && !Period.Equals(other.Period))) return false;
      if (hasLastRepeatDate != other.hasLastRepeatDate || (hasLastRepeatDate && !LastRepeatDate.Equals(other.LastRepeatDate))) return false;
      if (hasRepeatUntil != other.hasRepeatUntil || (hasRepeatUntil && !RepeatUntil.Equals(other.RepeatUntil))) return false;
      if (hasDeleted != other.hasDeleted || (hasDeleted && !Deleted.Equals(other.Deleted))) return false;
      
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Writes every field through PrintField with its has-flag, so the base can tell set from
      // unset values.
      PrintField("Id", hasId, Id, writer);
      PrintField("Frequency", hasFrequency, Frequency, writer);
      PrintField("Counter", hasCounter, Counter, writer);
      PrintField("Timestamp", hasTimestamp, Timestamp, writer);
      PrintField("TransactionJson", hasTransactionJson, TransactionJson, writer);
      PrintField("DaysJson", hasDaysJson, DaysJson, writer);
      PrintField("Period", hasPeriod, Period, writer);
      PrintField("LastRepeatDate", hasLastRepeatDate, LastRepeatDate, writer);
      PrintField("RepeatUntil", hasRepeatUntil, RepeatUntil, writer);
      PrintField("Deleted", hasDeleted, Deleted, writer);
    }
    
    /// <summary>
    /// Each overload fills a new Builder from its input and ends with BuildParsed.
    /// </summary>
    public static RepeatingProto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    /// <summary>
    /// The Delimited forms read a length prefix first and consume only that many bytes, so messages
    /// can be stored back to back in one stream.
    /// </summary>
    public static RepeatingProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static RepeatingProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    
    public static RepeatingProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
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
    /// Copies the set fields of prototype into a fresh builder; ToBuilder relies on this, so
    /// builder edits leave the source message unchanged.
    /// </summary>
    public static Builder CreateBuilder(RepeatingProto prototype) {
      return (Builder)new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<RepeatingProto, Builder> {
      /// <summary>
      /// The message under construction; the setters write its private fields directly.
      /// BuildPartial hands it out and nulls this field.
      /// </summary>
      private RepeatingProto result = new RepeatingProto();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override RepeatingProto MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// A new empty message replaces the old one, which also makes the builder usable again after
      /// a build.
      /// </summary>
      public override Builder Clear() {
        result = new RepeatingProto();
        return this;
      }
      
      /// <summary>
      /// The copy comes from merging the current message's set fields into a new builder.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override RepeatingProto DefaultInstanceForType {
        get { return global::Proto.RepeatingProto.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check is made, so an incomplete message can be built here; a second call
      /// throws because result is already null.
      /// </summary>
      public override RepeatingProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        RepeatingProto returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RepeatingProto) {
          return MergeFrom((RepeatingProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Each set field of other overwrites the builder's value through the property setters, which
      /// run the same null checks as the Set methods; unset fields in other leave the builder as it
      /// was.
      /// </summary>
      public override Builder MergeFrom(RepeatingProto other) {
        // The default instance has no field set, so merging it could change nothing.
        if (other == global::Proto.RepeatingProto.DefaultInstance) return this;
        if (other.HasId) {
          Id = other.Id;
        }
        if (other.HasFrequency) {
          Frequency = other.Frequency;
        }
        if (other.HasCounter) {
          Counter = other.Counter;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        if (other.HasTransactionJson) {
          TransactionJson = other.TransactionJson;
        }
        if (other.HasDaysJson) {
          DaysJson = other.DaysJson;
        }
        if (other.HasPeriod) {
          Period = other.Period;
        }
        if (other.HasLastRepeatDate) {
          LastRepeatDate = other.LastRepeatDate;
        }
        if (other.HasRepeatUntil) {
          RepeatUntil = other.RepeatUntil;
        }
        if (other.HasDeleted) {
          Deleted = other.Deleted;
        }
        return this;
      }
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// A tag is number×8 plus wire type: 10, 42 and 50 are fields 1, 5 and 6 as length-delimited
      /// strings, and 16 to 80 in steps of 8 (skipping 40 and 48) are the varint fields 2, 3, 4, 7,
      /// 8, 9 and 10. A field repeated in the input overwrites its earlier value; tag 0 ends the
      /// loop at the end of input.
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
              // A known field number sent with another wire type, say field 2 as tag 18, matches
              // no case and lands here with the unknown fields.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              Id = input.ReadString();
              break;
            }
            case 16: {
              Frequency = input.ReadInt32();
              break;
            }
            case 24: {
              Counter = input.ReadInt32();
              break;
            }
            case 32: {
              Timestamp = input.ReadInt64();
              break;
            }
            case 42: {
              TransactionJson = input.ReadString();
              break;
            }
            case 50: {
              DaysJson = input.ReadString();
              break;
            }
            case 56: {
              Period = input.ReadInt32();
              break;
            }
            case 64: {
              LastRepeatDate = input.ReadInt64();
              break;
            }
            case 72: {
              RepeatUntil = input.ReadInt64();
              break;
            }
            case 80: {
              Deleted = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      #region Properties
      public bool HasId {
        get { return result.HasId; }
      }
      public string Id {
        get { return result.Id; }
        set { SetId(value); }
      }
      public Builder SetId(string value) {
        // Null is refused before the flag is set, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasId = true;
        result.id_ = value;
        return this;
      }
      public Builder ClearId() {
        result.hasId = false;
        // Clearing drops the flag and resets the value, so the field is no longer written and
        // IsInitialized turns false until it is set again.
        result.id_ = "";
        return this;
      }
      
      public bool HasFrequency {
        get { return result.HasFrequency; }
      }
      public int Frequency {
        get { return result.Frequency; }
        set { SetFrequency(value); }
      }
      public Builder SetFrequency(int value) {
        // No range check: 0 and negative values are kept, and a negative one costs 10 bytes on the
        // wire.
        result.hasFrequency = true;
        result.frequency_ = value;
        return this;
      }
      public Builder ClearFrequency() {
        result.hasFrequency = false;
        result.frequency_ = 0;
        return this;
      }
      
      public bool HasCounter {
        get { return result.HasCounter; }
      }
      public int Counter {
        get { return result.Counter; }
        set { SetCounter(value); }
      }
      public Builder SetCounter(int value) {
        result.hasCounter = true;
        result.counter_ = value;
        return this;
      }
      public Builder ClearCounter() {
        result.hasCounter = false;
        result.counter_ = 0;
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
        // Any long is accepted; the encoded size grows with the value, 1 to 10 varint bytes.
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
      public Builder ClearTimestamp() {
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }
      
      public bool HasTransactionJson {
        get { return result.HasTransactionJson; }
      }
      public string TransactionJson {
        get { return result.TransactionJson; }
        set { SetTransactionJson(value); }
      }
      public Builder SetTransactionJson(string value) {
        // The text is stored as given; nothing here checks that it is valid JSON.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTransactionJson = true;
        result.transactionJson_ = value;
        return this;
      }
      public Builder ClearTransactionJson() {
        result.hasTransactionJson = false;
        result.transactionJson_ = "";
        return this;
      }
      
      public bool HasDaysJson {
        get { return result.HasDaysJson; }
      }
      public string DaysJson {
        get { return result.DaysJson; }
        set { SetDaysJson(value); }
      }
      public Builder SetDaysJson(string value) {
        // Stored as given, without any check that the text is valid JSON.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDaysJson = true;
        result.daysJson_ = value;
        return this;
      }
      public Builder ClearDaysJson() {
        result.hasDaysJson = false;
        result.daysJson_ = "";
        return this;
      }
      
      public bool HasPeriod {
        get { return result.HasPeriod; }
      }
      public int Period {
        get { return result.Period; }
        set { SetPeriod(value); }
      }
      public Builder SetPeriod(int value) {
        // As with Frequency and Counter, any int is kept, and a negative value takes the full
        // 10-byte varint.
        result.hasPeriod = true;
        result.period_ = value;
        return this;
      }
      public Builder ClearPeriod() {
        result.hasPeriod = false;
        result.period_ = 0;
        return this;
      }
      
      public bool HasLastRepeatDate {
        get { return result.HasLastRepeatDate; }
      }
      public long LastRepeatDate {
        get { return result.LastRepeatDate; }
        set { SetLastRepeatDate(value); }
      }
      public Builder SetLastRepeatDate(long value) {
        result.hasLastRepeatDate = true;
        result.lastRepeatDate_ = value;
        return this;
      }
      public Builder ClearLastRepeatDate() {
        result.hasLastRepeatDate = false;
        result.lastRepeatDate_ = 0L;
        return this;
      }
      
      public bool HasRepeatUntil {
        get { return result.HasRepeatUntil; }
      }
      public long RepeatUntil {
        get { return result.RepeatUntil; }
        set { SetRepeatUntil(value); }
      }
      public Builder SetRepeatUntil(long value) {
        // Any long is accepted; nothing here compares it with Timestamp or LastRepeatDate.
        result.hasRepeatUntil = true;
        result.repeatUntil_ = value;
        return this;
      }
      public Builder ClearRepeatUntil() {
        result.hasRepeatUntil = false;
        result.repeatUntil_ = 0L;
        return this;
      }
      
      public bool HasDeleted {
        get { return result.HasDeleted; }
      }
      public bool Deleted {
        get { return result.Deleted; }
        set { SetDeleted(value); }
      }
      public Builder SetDeleted(bool value) {
        // Setting false still marks the field as present, so it is written and counts toward
        // IsInitialized.
        result.hasDeleted = true;
        result.deleted_ = value;
        return this;
      }
      public Builder ClearDeleted() {
        // Unlike SetDeleted(false), this drops the flag, so the field isn't written and
        // IsInitialized turns false.
        result.hasDeleted = false;
        result.deleted_ = false;
        return this;
      }
      #endregion
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
