/*
 * Holds one sync reply as an immutable protocol buffer message with ten fields, and converts it to
 * and from the protobuf wire format. Instances come from the nested Builder, which writes straight
 * into a private SyncResult. BuildPartial then freezes that object's lists and hands it over,
 * leaving the builder holding null until Clear is called. Parsing runs the same path: a static
 * ParseFrom creates a Builder, Builder.MergeFrom reads tagged fields from the input into it, and
 * BuildParsed returns the finished message. WriteTo and SerializedSize walk the fields in the same
 * order, so the computed byte count matches what is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.ProtocolBuffers;
using Google.ProtocolBuffers.Collections;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto
{

  /// <summary>
  /// Field 1 (Result) is the only field whose absence makes the message uninitialized. Scalars and
  /// Settings carry a has-flag, and the six repeated fields are lists that become read-only once
  /// the message is built.
  /// </summary>
  public sealed class SyncResult : GeneratedMessageLite<SyncResult, SyncResult.Builder>, IOperationResult {
    /// <summary>
    /// Starts with every has-flag false and every list empty; the Builder uses such an object as
    /// its working copy.
    /// </summary>
    public SyncResult() { }
    /// <summary>
    /// Shared empty message returned by both DefaultInstance properties. It is made through
    /// BuildPartial so its lists are already frozen and cannot be changed through this shared
    /// reference.
    /// </summary>
    private static readonly SyncResult defaultInstance = new Builder().BuildPartial();
    
    /// <summary>
    /// Reading the Descriptor property forces the static initialization of Proto.Files.Sync before
    /// this type is used; the comparison result is thrown away.
    /// </summary>
    static SyncResult() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    /// <summary>
    /// Lets the generic base class get the concrete type back without a cast.
    /// </summary>
    protected override SyncResult ThisMessage {
      get { return this; }
    }

    public override SyncResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    public static SyncResult DefaultInstance {
      get { return defaultInstance; }
    }

    /// <summary>
    /// Each FieldNumber constant matches the number passed to WriteTo and the tags in
    /// Builder.MergeFrom, where tag = number * 8 + wire type; for example 1 * 8 + 0 (varint) gives
    /// case 8.
    /// </summary>
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an unset Result and one explicitly set to the
    /// enum's default can be told apart; WriteTo, Equals and GetHashCode check the flag first.
    /// </summary>
    private bool hasResult;
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
       get { return result_; }
     }
    
    public const int LastSyncTimestampFieldNumber = 2;
    private bool hasLastSyncTimestamp;
    /// <summary>
    /// An unset timestamp still reads as 0, so callers must use HasLastSyncTimestamp to tell "sent
    /// as 0" from "not sent".
    /// </summary>
    private long lastSyncTimestamp_ = 0L;
    public bool HasLastSyncTimestamp {
      get { return hasLastSyncTimestamp; }
    }
    public long LastSyncTimestamp {
      get { return lastSyncTimestamp_; }
    }
    
    public const int CategoriesFieldNumber = 3;
    /// <summary>
    /// Starts mutable so the Builder can fill it in; BuildPartial calls MakeReadOnly, after which
    /// the list rejects changes.
    /// </summary>
    private PopsicleList<global::Proto.CategoryProto> categories_ = new PopsicleList<global::Proto.CategoryProto>();
    /// <summary>
    /// Returns the list object itself, not a copy, typed as IList; on a built message writes
    /// through it are refused because the list is frozen.
    /// </summary>
    public scg::IList<global::Proto.CategoryProto> CategoriesList
    {
        get { return categories_; }
    }
    public int CategoriesCount {
        get { return categories_.Count; }
    }
    /// <summary>
    /// Plain list indexing, so an index outside 0 to CategoriesCount - 1 throws.
    /// </summary>
    public global::Proto.CategoryProto GetCategories(int index) {
        return categories_[index];
    }
    
    public const int TransactionsFieldNumber = 4;
    private PopsicleList<global::Proto.TransactionProto> transactions_ = new PopsicleList<global::Proto.TransactionProto>();
    public scg::IList<global::Proto.TransactionProto> TransactionsList
    {
        get { return transactions_; }
    }
    public int TransactionsCount {
        get { return transactions_.Count; }
    }
    public global::Proto.TransactionProto GetTransactions(int index) {
        return transactions_[index];
    }
    
    public const int FreeTransactionsLeftFieldNumber = 5;
    private bool hasFreeTransactionsLeft;
    /// <summary>
    /// Reads 0 when unset; HasFreeTransactionsLeft tells whether the value was actually sent.
    /// </summary>
    private int freeTransactionsLeft_ = 0;
    public bool HasFreeTransactionsLeft {
      get { return hasFreeTransactionsLeft; }
    }
    public int FreeTransactionsLeft {
      get { return freeTransactionsLeft_; }
    }
    
    public const int SettingsFieldNumber = 6;
    private bool hasSettings;
    /// <summary>
    /// Starts as SettingsProto.DefaultInstance rather than null, so Settings never returns null;
    /// ClearSettings restores this same value.
    /// </summary>
    private global::Proto.SettingsProto settings_ = global::Proto.SettingsProto.DefaultInstance;
    public bool HasSettings {
      get { return hasSettings; }
    }
    public global::Proto.SettingsProto Settings {
      get { return settings_; }
    }
    
    public const int AccountsAnalyticFieldNumber = 7;
    private PopsicleList<global::Proto.AccountsAnalyticProto> accountsAnalytic_ = new PopsicleList<global::Proto.AccountsAnalyticProto>();
    public scg::IList<global::Proto.AccountsAnalyticProto> AccountsAnalyticList
    {
        get { return accountsAnalytic_; }
    }
    public int AccountsAnalyticCount {
        get { return accountsAnalytic_.Count; }
    }
    public global::Proto.AccountsAnalyticProto GetAccountsAnalytic(int index) {
        return accountsAnalytic_[index];
    }
    
    public const int AccountInfoFieldNumber = 8;
    private PopsicleList<global::Proto.AccountInfoProto> accountInfo_ = new PopsicleList<global::Proto.AccountInfoProto>();
    public scg::IList<global::Proto.AccountInfoProto> AccountInfoList
    {
        get { return accountInfo_; }
    }
    public int AccountInfoCount {
        get { return accountInfo_.Count; }
    }
    public global::Proto.AccountInfoProto GetAccountInfo(int index) {
        return accountInfo_[index];
    }
    
    public const int TagsFieldNumber = 9;
    private PopsicleList<global::Proto.TagProto> tags_ = new PopsicleList<global::Proto.TagProto>();
    public scg::IList<global::Proto.TagProto> TagsList
    {
        get { return tags_; }
    }
    public int TagsCount {
        get { return tags_.Count; }
    }
    public global::Proto.TagProto GetTags(int index) {
        return tags_[index];
    }
    
    public const int RepeatingsFieldNumber = 10;
    private PopsicleList<global::Proto.RepeatingProto> repeatings_ = new PopsicleList<global::Proto.RepeatingProto>();
    public scg::IList<global::Proto.RepeatingProto> RepeatingsList
    {
        get { return repeatings_; }
    }
    public int RepeatingsCount {
        get { return repeatings_.Count; }
    }
    public global::Proto.RepeatingProto GetRepeatings(int index) {
        return repeatings_[index];
    }
    
    /// <summary>
    /// True only when Result is present and every element of every repeated list reports itself
    /// initialized. Settings is not checked here. A message that fails this is rejected by
    /// BuildParsed in the ParseFrom methods.
    /// </summary>
    public override bool IsInitialized {
      get {
        // Result is the only required field; a message with nothing but Result set passes, because
        // empty lists pass their loops trivially.
        if (!hasResult) return false;
        foreach (global::Proto.CategoryProto element in CategoriesList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Proto.TransactionProto element in TransactionsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Proto.AccountsAnalyticProto element in AccountsAnalyticList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Proto.AccountInfoProto element in AccountInfoList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Proto.TagProto element in TagsList) {
          if (!element.IsInitialized) return false;
        }
        foreach (global::Proto.RepeatingProto element in RepeatingsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Writes present fields in ascending field-number order, each with its tag. Unset scalars and
    /// empty lists produce no bytes, so the default instance writes nothing at all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is sent as its integer value with varint encoding under field 1.
        output.WriteEnum(1, (int) Result);
      }
      if (HasLastSyncTimestamp) {
        output.WriteInt64(2, LastSyncTimestamp);
      }
      // Each list element is written as its own length-prefixed field-3 record, not as one packed
      // block; the parser below reads them back one record at a time and appends them.
      foreach (global::Proto.CategoryProto element in CategoriesList) {
        output.WriteMessage(3, element);
      }
      foreach (global::Proto.TransactionProto element in TransactionsList) {
        output.WriteMessage(4, element);
      }
      if (HasFreeTransactionsLeft) {
        output.WriteInt32(5, FreeTransactionsLeft);
      }
      if (HasSettings) {
        output.WriteMessage(6, Settings);
      }
      foreach (global::Proto.AccountsAnalyticProto element in AccountsAnalyticList) {
        output.WriteMessage(7, element);
      }
      foreach (global::Proto.AccountInfoProto element in AccountInfoList) {
        output.WriteMessage(8, element);
      }
      foreach (global::Proto.TagProto element in TagsList) {
        output.WriteMessage(9, element);
      }
      foreach (global::Proto.RepeatingProto element in RepeatingsList) {
        output.WriteMessage(10, element);
      }
    }
    
    /// <summary>
    /// -1 marks "not yet computed". The size is cached on first read and never recomputed, so it is
    /// only correct if read after the message stops changing; Builder setters write into the same
    /// fields without resetting this cache.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Sums the same fields WriteTo writes, under the same presence tests, so the total equals
        // the byte count WriteTo produces.
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasLastSyncTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, LastSyncTimestamp);
        }
        foreach (global::Proto.CategoryProto element in CategoriesList) {
          // ComputeMessageSize counts the tag, the length prefix and the nested message's own
          // SerializedSize.
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
        foreach (global::Proto.TransactionProto element in TransactionsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
        if (HasFreeTransactionsLeft) {
          size += pb::CodedOutputStream.ComputeInt32Size(5, FreeTransactionsLeft);
        }
        if (HasSettings) {
          size += pb::CodedOutputStream.ComputeMessageSize(6, Settings);
        }
        foreach (global::Proto.AccountsAnalyticProto element in AccountsAnalyticList) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, element);
        }
        foreach (global::Proto.AccountInfoProto element in AccountInfoList) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
        foreach (global::Proto.TagProto element in TagsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
        foreach (global::Proto.RepeatingProto element in RepeatingsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(10, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in each present scalar and every list element, so
    /// messages that are equal under Equals get equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasLastSyncTimestamp) hash ^= lastSyncTimestamp_.GetHashCode();
      // XOR ignores order within a list, and two equal elements cancel each other: a list holding
      // the same category twice adds 0 to the hash, the same as an empty list.
      foreach(CategoryProto i in categories_)
        hash ^= i.GetHashCode();
      foreach(TransactionProto i in transactions_)
        hash ^= i.GetHashCode();
      if (hasFreeTransactionsLeft) hash ^= freeTransactionsLeft_.GetHashCode();
      if (hasSettings) hash ^= settings_.GetHashCode();
      foreach(AccountsAnalyticProto i in accountsAnalytic_)
        hash ^= i.GetHashCode();
      foreach(AccountInfoProto i in accountInfo_)
        hash ^= i.GetHashCode();
      foreach(TagProto i in tags_)
        hash ^= i.GetHashCode();
      foreach(RepeatingProto i in repeatings_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only when the other object is a SyncResult with the same has-flags, the same values
    /// for present fields, and lists of equal length with equal elements at each position.
    /// </summary>
    public override bool Equals(object obj) {
      SyncResult other = obj as SyncResult;
      if (other == null) return false;
      // When both flags are false the stored values are not compared, so leftover values behind
      // cleared flags do not affect equality.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasLastSyncTimestamp != other.hasLastSyncTimestamp || (hasLastSyncTimestamp && !lastSyncTimestamp_.Equals(other.lastSyncTimestamp_))) return false;
      // The count check comes before the index loop so that the loop never reads past the end of
      // the shorter list; list order matters, so [a, b] is not equal to [b, a].
      if(categories_.Count != other.categories_.Count) return false;
      for(int ix=0; ix < categories_.Count; ix++)
        if(!categories_[ix].Equals(other.categories_[ix])) return false;
      if(transactions_.Count != other.transactions_.Count) return false;
      for(int ix=0; ix < transactions_.Count; ix++)
        if(!transactions_[ix].Equals(other.transactions_[ix])) return false;
      if (hasFreeTransactionsLeft != other.hasFreeTransactionsLeft || (hasFreeTransactionsLeft && !freeTransactionsLeft_.Equals(other.freeTransactionsLeft_))) return false;
      if (hasSettings != other.hasSettings || (hasSettings && !settings_.Equals(other.settings_))) return false;
      if(accountsAnalytic_.Count != other.accountsAnalytic_.Count) return false;
      for(int ix=0; ix < accountsAnalytic_.Count; ix++)
        if(!accountsAnalytic_[ix].Equals(other.accountsAnalytic_[ix])) return false;
      if(accountInfo_.Count != other.accountInfo_.Count) return false;
      for(int ix=0; ix < accountInfo_.Count; ix++)
        if(!accountInfo_[ix].Equals(other.accountInfo_[ix])) return false;
      if(tags_.Count != other.tags_.Count) return false;
      for(int ix=0; ix < tags_.Count; ix++)
        if(!tags_[ix].Equals(other.tags_[ix])) return false;
      if(repeatings_.Count != other.repeatings_.Count) return false;
      for(int ix=0; ix < repeatings_.Count; ix++)
        if(!repeatings_[ix].Equals(other.repeatings_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Writes a readable text form by handing each field's name, presence and value to the base
    /// class PrintField helpers; scalars use the has-flag overload and lists the list overload.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("LastSyncTimestamp", hasLastSyncTimestamp, lastSyncTimestamp_, writer);
      PrintField("Categories", categories_, writer);
      PrintField("Transactions", transactions_, writer);
      PrintField("FreeTransactionsLeft", hasFreeTransactionsLeft, freeTransactionsLeft_, writer);
      PrintField("Settings", hasSettings, settings_, writer);
      PrintField("AccountsAnalytic", accountsAnalytic_, writer);
      PrintField("AccountInfo", accountInfo_, writer);
      PrintField("Tags", tags_, writer);
      PrintField("Repeatings", repeatings_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// Every ParseFrom overload parses into a new Builder and finishes with BuildParsed, which
    /// requires IsInitialized; input that never sets field 1 is rejected instead of returned.
    /// </summary>
    public static SyncResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SyncResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SyncResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SyncResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SyncResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SyncResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// be read one after another from the same stream.
    /// </summary>
    public static SyncResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static SyncResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static SyncResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SyncResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Returns a new Builder loaded with a copy of this message's fields; the message itself stays
    /// unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Merging into a fresh, empty builder copies every present scalar and appends every list
    /// element, giving a field-for-field copy of the prototype.
    /// </summary>
    public static Builder CreateBuilder(SyncResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    #endregion

    /// <summary>
    /// Mutable front end for SyncResult. Every member below reads or writes result, so after
    /// BuildPartial (which sets it to null) they throw until Clear installs a fresh message.
    /// </summary>
    public sealed class Builder : GeneratedBuilderLite<SyncResult, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {
      }
      /// <summary>
      /// The base class reads the working message through this property when it needs it, for
      /// example in its initialization checks.
      /// </summary>
      sealed protected override SyncResult MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// The working message that setters write into directly; it becomes the built message, with
      /// no final copy.
      /// </summary>
      private SyncResult result = new SyncResult();
      
      /// <summary>
      /// Replaces the working message rather than emptying it. This also makes a builder usable
      /// again after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new SyncResult();
        return this;
      }
      /// <summary>
      /// Copies through MergeFrom, so the clone gets its own message and lists; list elements are
      /// the same immutable message objects.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SyncResult DefaultInstanceForType {
        get { return global::Proto.SyncResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the working message without checking IsInitialized; callers that need the
      /// required-field check use Build or BuildParsed.
      /// </summary>
      public override SyncResult BuildPartial() {
        // A second BuildPartial without an intervening Clear lands here, because the first call
        // set result to null.
        if (result == null) {
          throw new InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezing the lists makes the handed-over message read-only even though this builder
        // filled those same lists.
        result.categories_.MakeReadOnly();
        result.transactions_.MakeReadOnly();
        result.accountsAnalytic_.MakeReadOnly();
        result.accountInfo_.MakeReadOnly();
        result.tags_.MakeReadOnly();
        result.repeatings_.MakeReadOnly();
        SyncResult returnMe = result;
        // Dropping the reference keeps this builder from changing a message that callers now hold.
        result = null;
        return returnMe;
      }
      /// <summary>
      /// Only a SyncResult gets the field-by-field merge below; any other message type goes to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SyncResult) {
          return MergeFrom((SyncResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Scalars present in other overwrite the current values, lists are appended to rather than
      /// replaced, and Settings is merged field by field. For example, merging two categories into
      /// a builder holding three leaves five.
      /// </summary>
      public override Builder MergeFrom(SyncResult other) {
        // Merging the shared empty message would change nothing, so it returns at once.
        if (other == global::Proto.SyncResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasLastSyncTimestamp) {
          LastSyncTimestamp = other.LastSyncTimestamp;
        }
        // The count test skips the AddRange call when there is nothing to append.
        if (other.categories_.Count != 0) {
          base.AddRange(other.categories_, result.categories_);
        }
        if (other.transactions_.Count != 0) {
          base.AddRange(other.transactions_, result.transactions_);
        }
        if (other.HasFreeTransactionsLeft) {
          FreeTransactionsLeft = other.FreeTransactionsLeft;
        }
        if (other.HasSettings) {
          // Goes through MergeSettings, so nested settings fields absent from other keep their
          // current values.
          MergeSettings(other.Settings);
        }
        if (other.accountsAnalytic_.Count != 0) {
          base.AddRange(other.accountsAnalytic_, result.accountsAnalytic_);
        }
        if (other.accountInfo_.Count != 0) {
          base.AddRange(other.accountInfo_, result.accountInfo_);
        }
        if (other.tags_.Count != 0) {
          base.AddRange(other.tags_, result.tags_);
        }
        if (other.repeatings_.Count != 0) {
          base.AddRange(other.repeatings_, result.repeatings_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag and value pairs until the input ends (ReadTag returns 0) or an end-group tag
      /// appears. Each case is a field number times 8 plus its wire type: 0 for varints and 2 for
      /// length-prefixed messages.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          // Stops at an end-group tag so that, when this message is read as a group inside
          // another, the enclosing reader sees where it ends.
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            break;
          }
          switch (tag) {
            default: {
              // Tags this type does not know, including a known field number arriving with an
              // unexpected wire type, are handed to the base class and are not stored in any field
              // here.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Field 1, varint (1 * 8 + 0).
            case 8: {
              int rawValue = input.ReadEnum();
              // An integer with no matching Proto.Result member is read and dropped, so HasResult
              // and Result keep whatever they held before.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            // Field 2, varint (2 * 8 + 0); a later occurrence overwrites an earlier one.
            case 16: {
              LastSyncTimestamp = input.ReadInt64();
              break;
            }
            // Field 3, length-prefixed (3 * 8 + 2 = 26). Each occurrence is parsed into its own
            // sub-builder and appended, so list order follows the order in the input.
            case 26: {
              global::Proto.CategoryProto.Builder subBuilder = global::Proto.CategoryProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial does not require the nested message to be initialized; nested fields
              // are checked once, through this message's IsInitialized, when BuildParsed finishes.
              AddCategories(subBuilder.BuildPartial());
              break;
            }
            case 34: {
              global::Proto.TransactionProto.Builder subBuilder = global::Proto.TransactionProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddTransactions(subBuilder.BuildPartial());
              break;
            }
            // Field 5, varint (5 * 8 + 0 = 40).
            case 40: {
              FreeTransactionsLeft = input.ReadInt32();
              break;
            }
            // Field 6, length-prefixed (6 * 8 + 2 = 50). Unlike the list cases, a repeated
            // occurrence merges into the settings already read instead of replacing them.
            case 50: {
              global::Proto.SettingsProto.Builder subBuilder = global::Proto.SettingsProto.CreateBuilder();
              // Seeding the sub-builder with the current Settings is what makes two field-6
              // records combine: fields in the second overwrite, and fields missing from it keep
              // the first record's values.
              if (HasSettings) {
                subBuilder.MergeFrom(Settings);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Settings = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::Proto.AccountsAnalyticProto.Builder subBuilder = global::Proto.AccountsAnalyticProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddAccountsAnalytic(subBuilder.BuildPartial());
              break;
            }
            case 66: {
              global::Proto.AccountInfoProto.Builder subBuilder = global::Proto.AccountInfoProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddAccountInfo(subBuilder.BuildPartial());
              break;
            }
            case 74: {
              global::Proto.TagProto.Builder subBuilder = global::Proto.TagProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddTags(subBuilder.BuildPartial());
              break;
            }
            case 82: {
              global::Proto.RepeatingProto.Builder subBuilder = global::Proto.RepeatingProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddRepeatings(subBuilder.BuildPartial());
              break;
            }
          }
        }
        
        return this;
      }
      
      /// <summary>
      /// Builder accessors read through to the working message, so they show values set so far,
      /// including unset defaults such as 0.
      /// </summary>
      public bool HasResult {
        get { return result.HasResult; }
      }
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      public Builder SetResult(global::Proto.Result value) {
        // Sets the flag together with the value, so setting Result to OK still counts as present
        // and is written.
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Resets to Proto.Result.OK, the value an unset Result reads as, and clears the flag so
        // that WriteTo skips field 1.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasLastSyncTimestamp {
        get { return result.HasLastSyncTimestamp; }
      }
      public long LastSyncTimestamp {
        get { return result.LastSyncTimestamp; }
        set { SetLastSyncTimestamp(value); }
      }
      public Builder SetLastSyncTimestamp(long value) {
        result.hasLastSyncTimestamp = true;
        result.lastSyncTimestamp_ = value;
        return this;
      }
      public Builder ClearLastSyncTimestamp() {
        result.hasLastSyncTimestamp = false;
        result.lastSyncTimestamp_ = 0L;
        return this;
      }
      
      /// <summary>
      /// Returns the live list of the working message, so adding or removing through it changes
      /// what BuildPartial hands over.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.CategoryProto> CategoriesList {
        get { return result.categories_; }
      }
      public int CategoriesCount {
        get { return result.CategoriesCount; }
      }
      public global::Proto.CategoryProto GetCategories(int index) {
        return result.GetCategories(index);
      }
      /// <summary>
      /// Replaces one element in place. The index must already exist; this never grows the list.
      /// </summary>
      public Builder SetCategories(int index, global::Proto.CategoryProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.categories_[index] = value;
        return this;
      }
      /// <summary>
      /// Calls Build on the given sub-builder and stores the message it returns.
      /// </summary>
      public Builder SetCategories(int index, global::Proto.CategoryProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.categories_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCategories(global::Proto.CategoryProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.categories_.Add(value);
        return this;
      }
      public Builder AddCategories(global::Proto.CategoryProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.categories_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// The base class AddRange appends the values to the list in the order given.
      /// </summary>
      public Builder AddRangeCategories(scg::IEnumerable<global::Proto.CategoryProto> values) {
        base.AddRange(values, result.categories_);
        return this;
      }
      public Builder ClearCategories() {
        result.categories_.Clear();
        return this;
      }
      
      public pbc::IPopsicleList<global::Proto.TransactionProto> TransactionsList {
        get { return result.transactions_; }
      }
      public int TransactionsCount {
        get { return result.TransactionsCount; }
      }
      public global::Proto.TransactionProto GetTransactions(int index) {
        return result.GetTransactions(index);
      }
      public Builder SetTransactions(int index, global::Proto.TransactionProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.transactions_[index] = value;
        return this;
      }
      public Builder SetTransactions(int index, global::Proto.TransactionProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.transactions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTransactions(global::Proto.TransactionProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.transactions_.Add(value);
        return this;
      }
      public Builder AddTransactions(global::Proto.TransactionProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.transactions_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeTransactions(scg::IEnumerable<global::Proto.TransactionProto> values) {
        base.AddRange(values, result.transactions_);
        return this;
      }
      public Builder ClearTransactions() {
        result.transactions_.Clear();
        return this;
      }
      
      public bool HasFreeTransactionsLeft {
        get { return result.HasFreeTransactionsLeft; }
      }
      public int FreeTransactionsLeft {
        get { return result.FreeTransactionsLeft; }
        set { SetFreeTransactionsLeft(value); }
      }
      public Builder SetFreeTransactionsLeft(int value) {
        result.hasFreeTransactionsLeft = true;
        result.freeTransactionsLeft_ = value;
        return this;
      }
      public Builder ClearFreeTransactionsLeft() {
        result.hasFreeTransactionsLeft = false;
        result.freeTransactionsLeft_ = 0;
        return this;
      }
      
      public bool HasSettings {
        get { return result.HasSettings; }
      }
      public global::Proto.SettingsProto Settings {
        get { return result.Settings; }
        set { SetSettings(value); }
      }
      /// <summary>
      /// Replaces Settings outright; MergeSettings keeps existing nested fields instead.
      /// </summary>
      public Builder SetSettings(global::Proto.SettingsProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.hasSettings = true;
        result.settings_ = value;
        return this;
      }
      /// <summary>
      /// Stores the message returned by the sub-builder's Build and marks Settings as present.
      /// </summary>
      public Builder SetSettings(global::Proto.SettingsProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.hasSettings = true;
        result.settings_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// When Settings is already present and not the shared default, combines the two with the
      /// incoming fields winning; otherwise stores value as it is. Example: current {a set},
      /// incoming {b set} gives {a, b}.
      /// </summary>
      public Builder MergeSettings(global::Proto.SettingsProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        // Comparing with DefaultInstance avoids building a merged copy when there is nothing to
        // keep; the value is used directly instead.
        if (result.HasSettings &&
            result.settings_ != global::Proto.SettingsProto.DefaultInstance) {
          result.settings_ =
            global::Proto.SettingsProto.CreateBuilder(result.settings_).MergeFrom(value).BuildPartial();
        } else {
          result.settings_ = value;
        }
        result.hasSettings = true;
        return this;
      }
      /// <summary>
      /// Restores the default instance rather than null, so the Settings getter still returns an
      /// object after clearing.
      /// </summary>
      public Builder ClearSettings() {
        result.hasSettings = false;
        result.settings_ = global::Proto.SettingsProto.DefaultInstance;
        return this;
      }
      
      /// <summary>
      /// Live list of analytics entries, with the same index, add and clear rules as the category
      /// list.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.AccountsAnalyticProto> AccountsAnalyticList {
        get { return result.accountsAnalytic_; }
      }
      public int AccountsAnalyticCount {
        get { return result.AccountsAnalyticCount; }
      }
      public global::Proto.AccountsAnalyticProto GetAccountsAnalytic(int index) {
        return result.GetAccountsAnalytic(index);
      }
      public Builder SetAccountsAnalytic(int index, global::Proto.AccountsAnalyticProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.accountsAnalytic_[index] = value;
        return this;
      }
      public Builder SetAccountsAnalytic(int index, global::Proto.AccountsAnalyticProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.accountsAnalytic_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAccountsAnalytic(global::Proto.AccountsAnalyticProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.accountsAnalytic_.Add(value);
        return this;
      }
      public Builder AddAccountsAnalytic(global::Proto.AccountsAnalyticProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.accountsAnalytic_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAccountsAnalytic(scg::IEnumerable<global::Proto.AccountsAnalyticProto> values) {
        base.AddRange(values, result.accountsAnalytic_);
        return this;
      }
      public Builder ClearAccountsAnalytic() {
        result.accountsAnalytic_.Clear();
        return this;
      }
      
      /// <summary>
      /// Live list of account info entries; same rules as the category list.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.AccountInfoProto> AccountInfoList {
        get { return result.accountInfo_; }
      }
      public int AccountInfoCount {
        get { return result.AccountInfoCount; }
      }
      public global::Proto.AccountInfoProto GetAccountInfo(int index) {
        return result.GetAccountInfo(index);
      }
      public Builder SetAccountInfo(int index, global::Proto.AccountInfoProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.accountInfo_[index] = value;
        return this;
      }
      public Builder SetAccountInfo(int index, global::Proto.AccountInfoProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.accountInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAccountInfo(global::Proto.AccountInfoProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.accountInfo_.Add(value);
        return this;
      }
      public Builder AddAccountInfo(global::Proto.AccountInfoProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.accountInfo_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeAccountInfo(scg::IEnumerable<global::Proto.AccountInfoProto> values) {
        base.AddRange(values, result.accountInfo_);
        return this;
      }
      public Builder ClearAccountInfo() {
        result.accountInfo_.Clear();
        return this;
      }
      
      /// <summary>
      /// Live list of tags; same rules as the category list.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.TagProto> TagsList {
        get { return result.tags_; }
      }
      public int TagsCount {
        get { return result.TagsCount; }
      }
      public global::Proto.TagProto GetTags(int index) {
        return result.GetTags(index);
      }
      public Builder SetTags(int index, global::Proto.TagProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.tags_[index] = value;
        return this;
      }
      public Builder SetTags(int index, global::Proto.TagProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.tags_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTags(global::Proto.TagProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.tags_.Add(value);
        return this;
      }
      public Builder AddTags(global::Proto.TagProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.tags_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeTags(scg::IEnumerable<global::Proto.TagProto> values) {
        base.AddRange(values, result.tags_);
        return this;
      }
      public Builder ClearTags() {
        result.tags_.Clear();
        return this;
      }
      
      /// <summary>
      /// Live list of repeating entries; same rules as the category list.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.RepeatingProto> RepeatingsList {
        get { return result.repeatings_; }
      }
      public int RepeatingsCount {
        get { return result.RepeatingsCount; }
      }
      public global::Proto.RepeatingProto GetRepeatings(int index) {
        return result.GetRepeatings(index);
      }
      public Builder SetRepeatings(int index, global::Proto.RepeatingProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.repeatings_[index] = value;
        return this;
      }
      public Builder SetRepeatings(int index, global::Proto.RepeatingProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.repeatings_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRepeatings(global::Proto.RepeatingProto value) {
        ThrowHelper.ThrowIfNull(value, "value");
        result.repeatings_.Add(value);
        return this;
      }
      public Builder AddRepeatings(global::Proto.RepeatingProto.Builder builderForValue) {
        ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.repeatings_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeRepeatings(scg::IEnumerable<global::Proto.RepeatingProto> values) {
        base.AddRange(values, result.repeatings_);
        return this;
      }
      /// <summary>
      /// Empties the list on the working message; this is only possible before BuildPartial freezes
      /// it.
      /// </summary>
      public Builder ClearRepeatings() {
        result.repeatings_.Clear();
        return this;
      }
    }
  }
  
}
