/*
 * Holds a record of sixteen numbered fields, each paired with a presence flag, and converts it to
 * and from the protocol-buffer binary wire format. Instances expose only getters. All changes go
 * through the nested Builder, which fills in one private message in place and hands it over on
 * BuildPartial; after that the builder needs Clear before it can be reused. Parsing creates a
 * builder, merges the tags read from the input into it and then finishes it. WriteTo and
 * SerializedSize walk the same present fields in field-number order, and equality, hashing and
 * printing look only at fields whose presence flag is set.
 */
using pb = global::Google.ProtocolBuffers;

namespace Proto {
  public sealed class CategoryProto : Google.ProtocolBuffers.GeneratedMessageLite<CategoryProto, CategoryProto.Builder> {
    /// <summary>
    /// Created from an empty builder, so every presence flag is false, strings are "" and numbers
    /// are 0. IsInitialized is therefore false for this instance. The typed MergeFrom compares
    /// against this object by reference and skips it. As a static field initializer, it runs before
    /// the static constructor body below.
    /// </summary>
    private static readonly CategoryProto defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// Each field number is combined with a wire type to form the tag that MergeFrom switches on:
    /// tag = number &lt;&lt; 3 | wire type. For UId that is 1 &lt;&lt; 3 | 2 (length-delimited) =
    /// 10, which is the case that reads UId.
    /// </summary>
    public const int UIdFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so a field explicitly set to its default still
    /// counts as present and is still written.
    /// </summary>
    private bool hasUId;
    
    public const int NameFieldNumber = 2;
    private bool hasName;
    
    public const int CategoryTypeFieldNumber = 3;
    private bool hasCategoryType;
    /// <summary>
    /// Holds 0 until set. Only hasCategoryType tells an explicit 0 apart from an unset field.
    /// </summary>
    private int categoryType_;    
    
    public const int IconFieldNumber = 4;
    private bool hasIcon;
    
    public const int CreatedDateFieldNumber = 5;
    private bool hasCreatedDate;
    private long createdDate_;    
    
    public const int CurrencyIdFieldNumber = 6;
    private bool hasCurrencyId;
    
    public const int LimitAmountFieldNumber = 7;
    private bool hasLimitAmount;
    /// <summary>
    /// A double field. Equals compares it with double.Equals, so two NaN values count as equal.
    /// </summary>
    private double limitAmount_;    
    
    public const int DeletedFieldNumber = 8;
    private bool hasDeleted;
    /// <summary>
    /// SetDeleted(false) still sets hasDeleted. WriteTo then emits field 8 as two bytes, tag 64
    /// followed by 0, and IsInitialized treats the field as supplied.
    /// </summary>
    private bool deleted_;    
    
    public const int OrderFieldNumber = 9;
    private bool hasOrder;
    private int order_;    
    
    public const int ParentUIdFieldNumber = 10;
    private bool hasParentUId;
      
    public const int TimestampFieldNumber = 11;
    private bool hasTimestamp;
    private long timestamp_;    
    
    public const int GoalClosedFieldNumber = 12;
    private bool hasGoalClosed;
    private bool goalClosed_;    
    
    public const int DeletedWithTransactionsFieldNumber = 13;
    private bool hasDeletedWithTransactions;
    private bool deletedWithTransactions_;    
    
    public const int CreatedTimestampFieldNumber = 14;
    private bool hasCreatedTimestamp;
    private long createdTimestamp_;    
    
    public const int GoalClosedDateFieldNumber = 15;
    private bool hasGoalClosedDate;
    private long goalClosedDate_;    
    
    public const int ExceptFromBalanceFieldNumber = 16;
    private bool hasExceptFromBalance;
    private bool exceptFromBalance_;
    
    /// <summary>
    /// Reading Sync.Descriptor forces that type's static initialization before this type is used.
    /// The comparison result is discarded.
    /// </summary>
    static CategoryProto() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    public static CategoryProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CategoryProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override CategoryProto ThisMessage {
      get { return this; }
    }
    
    public bool HasUId {
      get { return hasUId; }
    }
    /// <summary>
    /// Starts as "" rather than null, so UId returns "" when the field was never set. The string
    /// setters reject null, so the backing field never becomes null through the Builder.
    /// </summary>
    private string uId_ = "";
    public string UId {
      get { return uId_; }
    }
    
    public bool HasName {
      get { return hasName; }
    }
    private string name_ = "";
    public string Name {
      get { return name_; }
    }
    
    public bool HasCategoryType {
      get { return hasCategoryType; }
    }
    /// <summary>
    /// Returns 0 for an unset field. Callers that need to tell "absent" from "zero" must check
    /// HasCategoryType.
    /// </summary>
    public int CategoryType {
      get { return categoryType_; }
    }
    
    public bool HasIcon {
      get { return hasIcon; }
    }
    private string icon_ = "";
    public string Icon {
      get { return icon_; }
    }
    
    public bool HasCreatedDate {
      get { return hasCreatedDate; }
    }
    public long CreatedDate {
      get { return createdDate_; }
    }
    
    public bool HasCurrencyId {
      get { return hasCurrencyId; }
    }
    private string currencyId_ = "";
    public string CurrencyId {
      get { return currencyId_; }
    }
    
    public bool HasLimitAmount {
      get { return hasLimitAmount; }
    }
    public double LimitAmount {
      get { return limitAmount_; }
    }
    
    public bool HasDeleted {
      get { return hasDeleted; }
    }
    public bool Deleted {
      get { return deleted_; }
    }
    
    public bool HasOrder {
      get { return hasOrder; }
    }
    public int Order {
      get { return order_; }
    }
    
    public bool HasParentUId {
      get { return hasParentUId; }
    }
    private string parentUId_ = "";
    public string ParentUId {
      get { return parentUId_; }
    }
    
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }
    
    public bool HasGoalClosed {
      get { return hasGoalClosed; }
    }
    public bool GoalClosed {
      get { return goalClosed_; }
    }
    
    public bool HasDeletedWithTransactions {
      get { return hasDeletedWithTransactions; }
    }
    public bool DeletedWithTransactions {
      get { return deletedWithTransactions_; }
    }
    
    public bool HasCreatedTimestamp {
      get { return hasCreatedTimestamp; }
    }
    public long CreatedTimestamp {
      get { return createdTimestamp_; }
    }
    
    public bool HasGoalClosedDate {
      get { return hasGoalClosedDate; }
    }
    public long GoalClosedDate {
      get { return goalClosedDate_; }
    }
    
    public bool HasExceptFromBalance {
      get { return hasExceptFromBalance; }
    }
    public bool ExceptFromBalance {
      get { return exceptFromBalance_; }
    }
    
    /// <summary>
    /// Nine fields are required: UId, Name, CategoryType, CurrencyId, Deleted, Order, Timestamp,
    /// DeletedWithTransactions and CreatedTimestamp. The other seven may be absent. A missing
    /// required field makes this false no matter what the other fields hold.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUId) return false;
        if (!hasName) return false;
        if (!hasCategoryType) return false;
        if (!hasCurrencyId) return false;
        if (!hasDeleted) return false;
        if (!hasOrder) return false;
        if (!hasTimestamp) return false;
        if (!hasDeletedWithTransactions) return false;
        if (!hasCreatedTimestamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Emits only the fields whose presence flag is set, in ascending field-number order. The
    /// branches here must match SerializedSize exactly, so that the computed size equals the number
    /// of bytes written.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUId) {
        output.WriteString(1, UId);
      }
      if (HasName) {
        output.WriteString(2, Name);
      }
      if (HasCategoryType) {
        output.WriteInt32(3, CategoryType);
      }
      if (HasIcon) {
        output.WriteString(4, Icon);
      }
      if (HasCreatedDate) {
        output.WriteInt64(5, CreatedDate);
      }
      if (HasCurrencyId) {
        output.WriteString(6, CurrencyId);
      }
      if (HasLimitAmount) {
        output.WriteDouble(7, LimitAmount);
      }
      if (HasDeleted) {
        output.WriteBool(8, Deleted);
      }
      if (HasOrder) {
        output.WriteInt32(9, Order);
      }
      if (HasParentUId) {
        // From field 10 on, the named constants are used instead of literal numbers. The two
        // styles carry the same values, so renumbering a field means updating both the literal
        // here and its constant.
        output.WriteString(ParentUIdFieldNumber, ParentUId);
      }
      if (HasTimestamp) {
        output.WriteInt64(TimestampFieldNumber, Timestamp);
      }
      if (HasGoalClosed) {
        output.WriteBool(GoalClosedFieldNumber, GoalClosed);
      }
      if (HasDeletedWithTransactions) {
        output.WriteBool(DeletedWithTransactionsFieldNumber, DeletedWithTransactions);
      }
      if (HasCreatedTimestamp) {
        output.WriteInt64(CreatedTimestampFieldNumber, CreatedTimestamp);
      }
      if (HasGoalClosedDate) {
        output.WriteInt64(GoalClosedDateFieldNumber, GoalClosedDate);
      }
      if (HasExceptFromBalance) {
        output.WriteBool(ExceptFromBalanceFieldNumber, ExceptFromBalance);
      }
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet. Any non-negative value is a cached result.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // As a worked example, UId "ab" adds ComputeStringSize(1, "ab") = 1 tag byte + 1 length
        // byte + 2 data bytes = 4.
        size = 0;
        if (HasUId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, UId);
        }
        if (HasName) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Name);
        }
        if (HasCategoryType) {
          // A negative int32 is encoded as a ten-byte varint, so CategoryType = -1 costs 1 + 10 =
          // 11 bytes.
          size += pb::CodedOutputStream.ComputeInt32Size(3, CategoryType);
        }
        if (HasIcon) {
          size += pb::CodedOutputStream.ComputeStringSize(4, Icon);
        }
        if (HasCreatedDate) {
          size += pb::CodedOutputStream.ComputeInt64Size(5, CreatedDate);
        }
        if (HasCurrencyId) {
          size += pb::CodedOutputStream.ComputeStringSize(6, CurrencyId);
        }
        if (HasLimitAmount) {
          // A double is fixed-width: 1 tag byte (57) plus 8 bytes = 9, whatever the value.
          size += pb::CodedOutputStream.ComputeDoubleSize(7, LimitAmount);
        }
        if (HasDeleted) {
          size += pb::CodedOutputStream.ComputeBoolSize(8, Deleted);
        }
        if (HasOrder) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, Order);
        }
        if (HasParentUId) {
          size += pb::CodedOutputStream.ComputeStringSize(ParentUIdFieldNumber, ParentUId);
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(TimestampFieldNumber, Timestamp);
        }
        if (HasGoalClosed) {
          size += pb::CodedOutputStream.ComputeBoolSize(GoalClosedFieldNumber, GoalClosed);
        }
        if (HasDeletedWithTransactions) {
          size += pb::CodedOutputStream.ComputeBoolSize(DeletedWithTransactionsFieldNumber, DeletedWithTransactions);
        }
        if (HasCreatedTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(CreatedTimestampFieldNumber, CreatedTimestamp);
        }
        if (HasGoalClosedDate) {
          size += pb::CodedOutputStream.ComputeInt64Size(GoalClosedDateFieldNumber, GoalClosedDate);
        }
        if (HasExceptFromBalance) {
          // Field 16 has tag 16 << 3 = 128, which needs a two-byte varint. A bool here therefore
          // costs 2 + 1 = 3 bytes, against 2 bytes for the bool fields 8, 12 and 13.
          size += pb::CodedOutputStream.ComputeBoolSize(ExceptFromBalanceFieldNumber, ExceptFromBalance);
        }
        // The size is computed once and reused on every later read. It stays correct only while
        // the message's fields do not change after that first read.
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in the hash of each present field. Absent fields add
    /// nothing, which keeps the hash consistent with Equals ignoring their values.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUId) hash ^= UId.GetHashCode();
      if (hasName) hash ^= Name.GetHashCode();
      if (hasCategoryType) hash ^= CategoryType.GetHashCode();
      if (hasIcon) hash ^= Icon.GetHashCode();
      if (hasCreatedDate) hash ^= CreatedDate.GetHashCode();
      if (hasCurrencyId) hash ^= CurrencyId.GetHashCode();
      if (hasLimitAmount) hash ^= LimitAmount.GetHashCode();
      if (hasDeleted) hash ^= Deleted.GetHashCode();
      if (hasOrder) hash ^= Order.GetHashCode();
      if (hasParentUId) hash ^= ParentUId.GetHashCode();
      if (hasTimestamp) hash ^= Timestamp.GetHashCode();
      if (hasGoalClosed) hash ^= GoalClosed.GetHashCode();
      if (hasDeletedWithTransactions) hash ^= DeletedWithTransactions.GetHashCode();
      if (hasCreatedTimestamp) hash ^= CreatedTimestamp.GetHashCode();
      if (hasGoalClosedDate) hash ^= GoalClosedDate.GetHashCode();
      if (hasExceptFromBalance) hash ^= ExceptFromBalance.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when they have the same set of present fields and equal values
    /// in each of them. The values of absent fields are never compared, so a cleared field and a
    /// never-set field behave the same.
    /// </summary>
    public override bool Equals(object obj) {
      CategoryProto other = obj as CategoryProto;
      if (other == null) return false;
      // The first operand catches a difference in presence. The second compares values only when
      // both sides have the field.
      if (hasUId != other.hasUId || (hasUId && !UId.Equals(other.UId))) return false;
      if (hasName != other.hasName || (hasName && !Name.Equals(other.Name))) return false;
      if (hasCategoryType != other.hasCategoryType || (hasCategoryType && !CategoryType.Equals(other.CategoryType))) return false;
      if (hasIcon != other.hasIcon || (hasIcon && !Icon.Equals(other.Icon))) return false;
      if (hasCreatedDate != other.hasCreatedDate || (hasCreatedDate && !CreatedDate.Equals(other.CreatedDate))) return false;
      if (hasCurrencyId != other.hasCurrencyId || (hasCurrencyId && !CurrencyId.Equals(other.CurrencyId))) return false;
      if (hasLimitAmount != other.hasLimitAmount || (hasLimitAmount && !LimitAmount.Equals(other.LimitAmount))) return false;
      if (hasDeleted != other.hasDeleted || (hasDeleted && !Deleted.Equals(other.Deleted))) return false;
      if (hasOrder != other.hasOrder || (hasOrder && !Order.Equals(other.Order))) return false;
      if (hasParentUId != other.hasParentUId || (hasParentUId && !ParentUId.Equals(other.ParentUId))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !Timestamp.Equals(other.Timestamp))) return false;
      if (hasGoalClosed != other.hasGoalClosed || (hasGoalClosed && !GoalClosed.Equals(other.GoalClosed))) return false;
      if (hasDeletedWithTransactions != other.hasDeletedWithTransactions || (hasDeletedWithTransactions && !DeletedWithTransactions.Equals(other.DeletedWithTransactions))) return false;
      if (hasCreatedTimestamp != other.hasCreatedTimestamp || (hasCreatedTimestamp && !CreatedTimestamp.Equals(other.CreatedTimestamp))) return false;
      if (hasGoalClosedDate != other.hasGoalClosedDate || (hasGoalClosedDate && !GoalClosedDate.Equals(other.GoalClosedDate))) return false;
      if (hasExceptFromBalance != other.hasExceptFromBalance || (hasExceptFromBalance && !ExceptFromBalance.Equals(other.ExceptFromBalance))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field's name, presence flag and value to PrintField, in field-number order.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UId", hasUId, UId, writer);
      PrintField("Name", hasName, Name, writer);
      PrintField("CategoryType", hasCategoryType, CategoryType, writer);
      PrintField("Icon", hasIcon, Icon, writer);
      PrintField("CreatedDate", hasCreatedDate, CreatedDate, writer);
      PrintField("CurrencyId", hasCurrencyId, CurrencyId, writer);
      PrintField("LimitAmount", hasLimitAmount, LimitAmount, writer);
      PrintField("Deleted", hasDeleted, Deleted, writer);
      PrintField("Order", hasOrder, Order, writer);
      PrintField("ParentUId", hasParentUId, ParentUId, writer);
      PrintField("Timestamp", hasTimestamp, Timestamp, writer);
      PrintField("GoalClosed", hasGoalClosed, GoalClosed, writer);
      PrintField("DeletedWithTransactions", hasDeletedWithTransactions, DeletedWithTransactions, writer);
      PrintField("CreatedTimestamp", hasCreatedTimestamp, CreatedTimestamp, writer);
      PrintField("GoalClosedDate", hasGoalClosedDate, GoalClosedDate, writer);
      PrintField("ExceptFromBalance", hasExceptFromBalance, ExceptFromBalance, writer);
    }
    
    /// <summary>
    /// Each overload creates a new builder, merges the input into it and finishes it with
    /// BuildParsed, so every call returns a new message and leaves no builder behind.
    /// </summary>
    public static CategoryProto ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CategoryProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CategoryProto ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CategoryProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CategoryProto ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CategoryProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix and then that many bytes. This lets several
    /// messages sit back to back in one stream.
    /// </summary>
    public static CategoryProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CategoryProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CategoryProto ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CategoryProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    
    /// <summary>
    /// Returns an empty builder. CreateBuilderForType below does the same thing through the
    /// instance-level override.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message's present fields into a new builder, so edits on the builder never reach
    /// this instance. For DefaultInstance, the early return in MergeFrom simply leaves the builder
    /// empty.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CategoryProto prototype) {
      return new Builder().MergeFrom(prototype);
    }
    /// <summary>
    /// Collects field values into one private message and releases it on BuildPartial. Being
    /// nested, it writes the message's private flags and fields directly.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<CategoryProto, Builder> {
      /// <summary>
      /// The message under construction. It becomes null after BuildPartial; any member that reads
      /// it afterwards, getters and setters included, then dereferences null until Clear assigns a
      /// new one.
      /// </summary>
      private CategoryProto result = new CategoryProto();
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override CategoryProto MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Drops every value set so far by replacing result with a new message. This also makes a
      /// builder usable again after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new CategoryProto();
        return this;
      }
      
      /// <summary>
      /// Copies the present fields into a new builder. The two builders then change independently.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override CategoryProto DefaultInstanceForType {
        get { return global::Proto.CategoryProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the message object itself rather than a copy, then nulls result. Later calls to
      /// this method throw InvalidOperationException, so edits through this builder cannot alter a
      /// message that has already been returned.
      /// </summary>
      public override CategoryProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        CategoryProto returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// A CategoryProto goes to the typed overload below. Any other message type is handed to the
      /// base builder's MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CategoryProto) {
          return MergeFrom((CategoryProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CategoryProto other) {
        // A reference check only. A different instance with no present fields still walks every
        // branch, and none of them fires.
        if (other == global::Proto.CategoryProto.DefaultInstance) return this;
        // Copies only the fields present in other and leaves the rest of this builder untouched.
        // Merging {Name="b"} into a builder holding {UId="a", Name="x"} gives {UId="a", Name="b"}.
        if (other.HasUId) {
          UId = other.UId;
        }
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasCategoryType) {
          CategoryType = other.CategoryType;
        }
        if (other.HasIcon) {
          Icon = other.Icon;
        }
        if (other.HasCreatedDate) {
          CreatedDate = other.CreatedDate;
        }
        if (other.HasCurrencyId) {
          CurrencyId = other.CurrencyId;
        }
        if (other.HasLimitAmount) {
          LimitAmount = other.LimitAmount;
        }
        if (other.HasDeleted) {
          Deleted = other.Deleted;
        }
        if (other.HasOrder) {
          Order = other.Order;
        }
        if (other.HasParentUId) {
          ParentUId = other.ParentUId;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        if (other.HasGoalClosed) {
          GoalClosed = other.GoalClosed;
        }
        if (other.HasDeletedWithTransactions) {
          DeletedWithTransactions = other.DeletedWithTransactions;
        }
        if (other.HasCreatedTimestamp) {
          CreatedTimestamp = other.CreatedTimestamp;
        }
        if (other.HasGoalClosedDate) {
          GoalClosedDate = other.GoalClosedDate;
        }
        if (other.HasExceptFromBalance) {
          ExceptFromBalance = other.ExceptFromBalance;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends, setting one field per tag. A field that appears twice
      /// keeps its last value, because each setter overwrites the previous one.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 at the end of the input, which finishes the merge normally.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag stops the merge here, leaving the rest of the input for the
              // caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // A tag that none of the cases matches is passed to ParseUnknownField, so it does
              // not stop the loop.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tags are computed as number << 3 | wire type. Here 10 = 1 << 3 | 2
            // (length-delimited), and similarly 24 = 3 << 3 | 0 (varint).
            case 10: {
              UId = input.ReadString();
              break;
            }
            case 18: {
              Name = input.ReadString();
              break;
            }
            case 24: {
              CategoryType = input.ReadInt32();
              break;
            }
            case 34: {
              Icon = input.ReadString();
              break;
            }
            case 40: {
              CreatedDate = input.ReadInt64();
              break;
            }
            case 50: {
              CurrencyId = input.ReadString();
              break;
            }
            // 57 = 7 << 3 | 1, the 64-bit fixed wire type used for a double.
            case 57: {
              LimitAmount = input.ReadDouble();
              break;
            }
            case 64: {
              Deleted = input.ReadBool();
              break;
            }
            case 72: {
              Order = input.ReadInt32();
              break;
            }
            case 82: {
              ParentUId = input.ReadString();
              break;
            }
            case 88: {
              Timestamp = input.ReadInt64();
              break;
            }
            case 96: {
              GoalClosed = input.ReadBool();
              break;
            }
            case 104: {
              DeletedWithTransactions = input.ReadBool();
              break;
            }
            case 112: {
              CreatedTimestamp = input.ReadInt64();
              break;
            }
            case 120: {
              GoalClosedDate = input.ReadInt64();
              break;
            }
            // 128 = 16 << 3 | 0, the only tag in this switch that takes two bytes on the wire.
            case 128: {
              ExceptFromBalance = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      public bool HasUId {
        get { return result.HasUId; }
      }
      /// <summary>
      /// The property setter calls SetUId, so assigning through the property gets the same null
      /// check and presence flag as the method call.
      /// </summary>
      public string UId {
        get { return result.UId; }
        set { SetUId(value); }
      }
      /// <summary>
      /// The null check runs before any write. If it throws, neither hasUId nor uId_ has changed.
      /// </summary>
      public Builder SetUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUId = true;
        result.uId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing the flag and restoring "" makes the field look exactly as if it had never been
      /// set, to WriteTo, Equals and GetHashCode alike.
      /// </summary>
      public Builder ClearUId() {
        result.hasUId = false;
        result.uId_ = "";
        return this;
      }
      
      public bool HasName {
        get { return result.HasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      public Builder ClearName() {
        result.hasName = false;
        result.name_ = "";
        return this;
      }
      
      public bool HasCategoryType {
        get { return result.HasCategoryType; }
      }
      public int CategoryType {
        get { return result.CategoryType; }
        set { SetCategoryType(value); }
      }
      /// <summary>
      /// Accepts any int, negatives included. A negative value still serializes, at ten bytes plus
      /// the tag.
      /// </summary>
      public Builder SetCategoryType(int value) {
        result.hasCategoryType = true;
        result.categoryType_ = value;
        return this;
      }
      public Builder ClearCategoryType() {
        result.hasCategoryType = false;
        result.categoryType_ = 0;
        return this;
      }
      
      public bool HasIcon {
        get { return result.HasIcon; }
      }
      public string Icon {
        get { return result.Icon; }
        set { SetIcon(value); }
      }
      public Builder SetIcon(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasIcon = true;
        result.icon_ = value;
        return this;
      }
      public Builder ClearIcon() {
        result.hasIcon = false;
        result.icon_ = "";
        return this;
      }
      
      public bool HasCreatedDate {
        get { return result.HasCreatedDate; }
      }
      public long CreatedDate {
        get { return result.CreatedDate; }
        set { SetCreatedDate(value); }
      }
      public Builder SetCreatedDate(long value) {
        result.hasCreatedDate = true;
        result.createdDate_ = value;
        return this;
      }
      public Builder ClearCreatedDate() {
        result.hasCreatedDate = false;
        result.createdDate_ = 0L;
        return this;
      }
      
      public bool HasCurrencyId {
        get { return result.HasCurrencyId; }
      }
      public string CurrencyId {
        get { return result.CurrencyId; }
        set { SetCurrencyId(value); }
      }
      public Builder SetCurrencyId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCurrencyId = true;
        result.currencyId_ = value;
        return this;
      }
      public Builder ClearCurrencyId() {
        result.hasCurrencyId = false;
        result.currencyId_ = "";
        return this;
      }
      
      public bool HasLimitAmount {
        get { return result.HasLimitAmount; }
      }
      public double LimitAmount {
        get { return result.LimitAmount; }
        set { SetLimitAmount(value); }
      }
      /// <summary>
      /// Accepts any double, including NaN and infinities, and marks the field present.
      /// </summary>
      public Builder SetLimitAmount(double value) {
        result.hasLimitAmount = true;
        result.limitAmount_ = value;
        return this;
      }
      public Builder ClearLimitAmount() {
        result.hasLimitAmount = false;
        result.limitAmount_ = 0D;
        return this;
      }
      
      public bool HasDeleted {
        get { return result.HasDeleted; }
      }
      public bool Deleted {
        get { return result.Deleted; }
        set { SetDeleted(value); }
      }
      /// <summary>
      /// Sets the flag for false as well as for true, so an explicit false is written and satisfies
      /// IsInitialized.
      /// </summary>
      public Builder SetDeleted(bool value) {
        result.hasDeleted = true;
        result.deleted_ = value;
        return this;
      }
      public Builder ClearDeleted() {
        result.hasDeleted = false;
        result.deleted_ = false;
        return this;
      }
      
      public bool HasOrder {
        get { return result.HasOrder; }
      }
      public int Order {
        get { return result.Order; }
        set { SetOrder(value); }
      }
      public Builder SetOrder(int value) {
        result.hasOrder = true;
        result.order_ = value;
        return this;
      }
      public Builder ClearOrder() {
        result.hasOrder = false;
        result.order_ = 0;
        return this;
      }
      
      public bool HasParentUId {
        get { return result.HasParentUId; }
      }
      public string ParentUId {
        get { return result.ParentUId; }
        set { SetParentUId(value); }
      }
      public Builder SetParentUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasParentUId = true;
        result.parentUId_ = value;
        return this;
      }
      public Builder ClearParentUId() {
        result.hasParentUId = false;
        result.parentUId_ = "";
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
      
      public bool HasGoalClosed {
        get { return result.HasGoalClosed; }
      }
      public bool GoalClosed {
        get { return result.GoalClosed; }
        set { SetGoalClosed(value); }
      }
      public Builder SetGoalClosed(bool value) {
        result.hasGoalClosed = true;
        result.goalClosed_ = value;
        return this;
      }
      public Builder ClearGoalClosed() {
        result.hasGoalClosed = false;
        result.goalClosed_ = false;
        return this;
      }
      
      public bool HasDeletedWithTransactions {
        get { return result.HasDeletedWithTransactions; }
      }
      public bool DeletedWithTransactions {
        get { return result.DeletedWithTransactions; }
        set { SetDeletedWithTransactions(value); }
      }
      public Builder SetDeletedWithTransactions(bool value) {
        result.hasDeletedWithTransactions = true;
        result.deletedWithTransactions_ = value;
        return this;
      }
      public Builder ClearDeletedWithTransactions() {
        result.hasDeletedWithTransactions = false;
        result.deletedWithTransactions_ = false;
        return this;
      }
      
      public bool HasCreatedTimestamp {
        get { return result.HasCreatedTimestamp; }
      }
      public long CreatedTimestamp {
        get { return result.CreatedTimestamp; }
        set { SetCreatedTimestamp(value); }
      }
      public Builder SetCreatedTimestamp(long value) {
        result.hasCreatedTimestamp = true;
        result.createdTimestamp_ = value;
        return this;
      }
      public Builder ClearCreatedTimestamp() {
        result.hasCreatedTimestamp = false;
        result.createdTimestamp_ = 0L;
        return this;
      }
      
      public bool HasGoalClosedDate {
        get { return result.HasGoalClosedDate; }
      }
      public long GoalClosedDate {
        get { return result.GoalClosedDate; }
        set { SetGoalClosedDate(value); }
      }
      /// <summary>
      /// Any long is stored unchecked. Presence is the only thing that separates a set 0 from an
      /// unset field.
      /// </summary>
      public Builder SetGoalClosedDate(long value) {
        result.hasGoalClosedDate = true;
        result.goalClosedDate_ = value;
        return this;
      }
      public Builder ClearGoalClosedDate() {
        result.hasGoalClosedDate = false;
        result.goalClosedDate_ = 0L;
        return this;
      }
      
      public bool HasExceptFromBalance {
        get { return result.HasExceptFromBalance; }
      }
      public bool ExceptFromBalance {
        get { return result.ExceptFromBalance; }
        set { SetExceptFromBalance(value); }
      }
      public Builder SetExceptFromBalance(bool value) {
        result.hasExceptFromBalance = true;
        result.exceptFromBalance_ = value;
        return this;
      }
      /// <summary>
      /// Like the other Clear methods, this leaves the builder as if ExceptFromBalance had never
      /// been set, so WriteTo omits field 16.
      /// </summary>
      public Builder ClearExceptFromBalance() {
        result.hasExceptFromBalance = false;
        result.exceptFromBalance_ = false;
        return this;
      }
    }
  }
  
}
