/*
 * Holds a user's budgeting settings as four optional protocol buffer fields and converts them to
 * and from the wire format. Each field keeps its value beside a has-flag, and only fields whose
 * flag is set are written, sized, hashed, compared or copied. Because of this, an unset field and
 * a field set to zero stay distinct. Values go in through the nested Builder, which fills one
 * private message and hands it over when built. Parsing always creates a fresh Builder, merges the
 * input into it, and then calls BuildParsed.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed class SettingsProto : pb::GeneratedMessageLite<SettingsProto, SettingsProto.Builder> {
    /// <summary>
    /// Shared empty message with every has-flag false. MergeFrom recognises it by reference and
    /// skips it.
    /// </summary>
    private static readonly SettingsProto defaultInstance = new Builder().BuildPartial();
    
    /// <summary>
    /// Each has-flag records whether its field was set, since the value field alone cannot tell an
    /// explicit 0 from an absent one.
    /// </summary>
    private bool hasDurationOfPeriod;
    public const int DurationOfPeriodFieldNumber = 1;
    private int durationOfPeriod_;
    public bool HasDurationOfPeriod {
      get { return hasDurationOfPeriod; }
    }
    public int DurationOfPeriod {
      get { return durationOfPeriod_; }
    }
    
    private bool hasPeriodStartsAt;
    public const int PeriodStartsAtFieldNumber = 2;
    private long periodStartsAt_;
    public bool HasPeriodStartsAt {
      get { return hasPeriodStartsAt; }
    }
    public long PeriodStartsAt {
      get { return periodStartsAt_; }
    }
    
    private bool hasPeriodForStatistics;
    public const int PeriodForStatisticsFieldNumber = 3;
    private int periodForStatistics_;
    public bool HasPeriodForStatistics {
      get { return hasPeriodForStatistics; }
    }
    public int PeriodForStatistics {
      get { return periodForStatistics_; }
    }
    
    private bool hasDefaultCurrency;
    public const int DefaultCurrencyFieldNumber = 4;
    private string defaultCurrency_ = "";
    public bool HasDefaultCurrency {
      get { return hasDefaultCurrency; }
    }
    public string DefaultCurrency {
      get { return defaultCurrency_; }
    }
    
    /// <summary>
    /// No field is required, so every mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    

    /// <summary>
    /// Fields are written in field-number order, each tagged with its number. Unset fields produce
    /// no bytes, so a default message serializes to zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasDurationOfPeriod) {
        output.WriteInt32(1, DurationOfPeriod);
      }
      if (HasPeriodStartsAt) {
        output.WriteInt64(2, PeriodStartsAt);
      }
      if (HasPeriodForStatistics) {
        output.WriteInt32(3, PeriodForStatistics);
      }
      if (HasDefaultCurrency) {
        output.WriteString(4, DefaultCurrency);
      }
    }
    public override int SerializedSize {
      get { return CalculateSize(); }
    }
    
    /// <summary>
    /// -1 means not yet computed. After the first request the size is cached and reused, so the
    /// fields must be final before the size is first asked for.
    /// </summary>
    private int memoizedSerializedSize = -1;
    private int CalculateSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;
      
      size = 0;
      // Example: DurationOfPeriod 30 costs one tag byte plus one varint byte, 2 in all.
      // PeriodStartsAt 1000 costs 1 + 2 = 3, and DefaultCurrency "USD" costs tag, length and three
      // bytes, 5, for a total of 10. A negative int32 is sign-extended to a ten-byte varint, so -1
      // costs 11.
      if (HasDurationOfPeriod) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DurationOfPeriod);
      }
      if (HasPeriodStartsAt) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, PeriodStartsAt);
      }
      if (HasPeriodForStatistics) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, PeriodForStatistics);
      }
      if (HasDefaultCurrency) {
        size += pb::CodedOutputStream.ComputeStringSize(4, DefaultCurrency);
      }
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Starts from the type's hash and XORs in each set field's hash. Unset fields leave the hash
    /// unchanged, so equal messages hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasDurationOfPeriod) hash ^= durationOfPeriod_.GetHashCode();
      if (hasPeriodStartsAt) hash ^= periodStartsAt_.GetHashCode();
      if (hasPeriodForStatistics) hash ^= periodForStatistics_.GetHashCode();
      if (hasDefaultCurrency) hash ^= defaultCurrency_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      SettingsProto other = obj as SettingsProto;
      if (other == null) return false;
      // A field must be set in both messages or in neither, and if set the values must match. So
      // DurationOfPeriod set to 0 is not equal to DurationOfPeriod unset.
      if (hasDurationOfPeriod != other.hasDurationOfPeriod || (hasDurationOfPeriod && !durationOfPeriod_.Equals(other.durationOfPeriod_))) return false;
      if (hasPeriodStartsAt != other.hasPeriodStartsAt || (hasPeriodStartsAt && !periodStartsAt_.Equals(other.periodStartsAt_))) return false;
      if (hasPeriodForStatistics != other.hasPeriodForStatistics || (hasPeriodForStatistics && !periodForStatistics_.Equals(other.periodForStatistics_))) return false;
      // This string comparison is ordinal and case-sensitive, so "usd" and "USD" differ.
      if (hasDefaultCurrency != other.hasDefaultCurrency || (hasDefaultCurrency && !defaultCurrency_.Equals(other.defaultCurrency_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("DurationOfPeriod", hasDurationOfPeriod, durationOfPeriod_, writer);
      PrintField("PeriodStartsAt", hasPeriodStartsAt, periodStartsAt_, writer);
      PrintField("PeriodForStatistics", hasPeriodForStatistics, periodForStatistics_, writer);
      PrintField("DefaultCurrency", hasDefaultCurrency, defaultCurrency_, writer);
    }

    /// <summary>
    /// When a field number appears more than once in the input, the last value read wins, because
    /// each read simply overwrites the field.
    /// </summary>
    public static SettingsProto ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SettingsProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SettingsProto ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static SettingsProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static SettingsProto ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SettingsProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix, then exactly that many bytes as the message, so several
    /// messages can follow one another on one stream.
    /// </summary>
    public static SettingsProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SettingsProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SettingsProto ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static SettingsProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static SettingsProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SettingsProto DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override SettingsProto ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Reading the Sync descriptor forces that class's static initialization to run before this
    /// type is first used. The comparison result is discarded.
    /// </summary>
    static SettingsProto() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SettingsProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<SettingsProto, Builder> {
      /// <summary>
      /// The message under construction. Setters write straight into it, and it becomes null once
      /// built.
      /// </summary>
      private SettingsProto result = new SettingsProto();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override SettingsProto MessageBeingBuilt {
        get { return result; }
      }
            
      /// <summary>
      /// Replaces the message with a new empty one, which also makes the builder usable again after
      /// a build.
      /// </summary>
      public override Builder Clear() {
        result = new SettingsProto();
        return this;
      }
      
      /// <summary>
      /// Copies only set fields, so the clone's unset fields stay unset rather than becoming
      /// explicit defaults.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SettingsProto DefaultInstanceForType {
        get { return global::Proto.SettingsProto.DefaultInstance; }
      }
      
      public override SettingsProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        SettingsProto returnMe = result;
        // Dropping the reference means later builder calls cannot alter the returned message. A
        // second build without Clear hits the null check and throws.
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// A SettingsProto takes the typed field-by-field path below; any other message type goes to
      /// the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SettingsProto) {
          return MergeFrom((SettingsProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder's values. Example: a builder holding
      /// DurationOfPeriod 7 and DefaultCurrency "EUR", merged with a message that sets only
      /// DurationOfPeriod 14, ends with 14 and "EUR".
      /// </summary>
      public override Builder MergeFrom(SettingsProto other) {
        if (other == global::Proto.SettingsProto.DefaultInstance) return this;
        if (other.HasDurationOfPeriod) {
          DurationOfPeriod = other.DurationOfPeriod;
        }
        if (other.HasPeriodStartsAt) {
          PeriodStartsAt = other.PeriodStartsAt;
        }
        if (other.HasPeriodForStatistics) {
          PeriodForStatistics = other.PeriodForStatistics;
        }
        if (other.HasDefaultCurrency) {
          DefaultCurrency = other.DefaultCurrency;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until the input ends or a group closes. Each tag is the field number shifted left
      /// three bits, combined with the wire type.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag gives 0 at the end of the input, which ends the merge normally.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag means this message sat inside a group whose content is now
              // finished.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Any tag not matched below goes to ParseUnknownField with the extension registry.
              // This includes a known field number arriving with an unexpected wire type.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 8 is field 1 with wire type 0 (varint); 16 and 24 are fields 2 and 3 with the same
            // wire type.
            case 8: {
              DurationOfPeriod = input.ReadInt32();
              break;
            }
            case 16: {
              PeriodStartsAt = input.ReadInt64();
              break;
            }
            case 24: {
              PeriodForStatistics = input.ReadInt32();
              break;
            }
            // 34 is field 4 with wire type 2, a length-prefixed UTF-8 string.
            case 34: {
              DefaultCurrency = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      public bool HasDurationOfPeriod {
        get { return result.HasDurationOfPeriod; }
      }
      public int DurationOfPeriod {
        get { return result.DurationOfPeriod; }
        set { SetDurationOfPeriod(value); }
      }
      /// <summary>
      /// Setting marks the field present even when the value is 0, so it will be written and
      /// compared.
      /// </summary>
      public Builder SetDurationOfPeriod(int value) {
        result.hasDurationOfPeriod = true;
        result.durationOfPeriod_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so the field drops out of serialization, hashing and
      /// equality.
      /// </summary>
      public Builder ClearDurationOfPeriod() {
        result.hasDurationOfPeriod = false;
        result.durationOfPeriod_ = 0;
        return this;
      }
      
      public bool HasPeriodStartsAt {
        get { return result.HasPeriodStartsAt; }
      }
      public long PeriodStartsAt {
        get { return result.PeriodStartsAt; }
        set { SetPeriodStartsAt(value); }
      }
      public Builder SetPeriodStartsAt(long value) {
        result.hasPeriodStartsAt = true;
        result.periodStartsAt_ = value;
        return this;
      }
      public Builder ClearPeriodStartsAt() {
        result.hasPeriodStartsAt = false;
        result.periodStartsAt_ = 0L;
        return this;
      }
      
      public bool HasPeriodForStatistics {
        get { return result.HasPeriodForStatistics; }
      }
      public int PeriodForStatistics {
        get { return result.PeriodForStatistics; }
        set { SetPeriodForStatistics(value); }
      }
      public Builder SetPeriodForStatistics(int value) {
        result.hasPeriodForStatistics = true;
        result.periodForStatistics_ = value;
        return this;
      }
      public Builder ClearPeriodForStatistics() {
        result.hasPeriodForStatistics = false;
        result.periodForStatistics_ = 0;
        return this;
      }
      
      public bool HasDefaultCurrency {
        get { return result.HasDefaultCurrency; }
      }
      public string DefaultCurrency {
        get { return result.DefaultCurrency; }
        set { SetDefaultCurrency(value); }
      }
      public Builder SetDefaultCurrency(string value) {
        // A null currency is rejected before the has-flag is set, so the message never holds null.
        // The DefaultCurrency property setter also goes through here.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDefaultCurrency = true;
        result.defaultCurrency_ = value;
        return this;
      }
      public Builder ClearDefaultCurrency() {
        result.hasDefaultCurrency = false;
        result.defaultCurrency_ = "";
        return this;
      }
    }
  }
  
  #endregion
  
}
