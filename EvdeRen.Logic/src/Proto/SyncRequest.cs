/*
 * Holds one synchronisation request as an immutable protocol-buffer message and converts it to and
 * from the protocol-buffer wire format. Callers fill a SyncRequest.Builder, which writes straight
 * into a private SyncRequest instance held in its result field, and BuildPartial hands that
 * instance out and detaches it so it cannot change afterwards. Decoding takes the reverse path:
 * the static ParseFrom methods create a Builder, feed it bytes through
 * MergeFrom(CodedInputStream), which dispatches each wire tag to a setter, and then finish the
 * message. Every scalar field keeps a has-flag next to its value, and WriteTo, SerializedSize,
 * Equals, GetHashCode and PrintTo all consult those flags, so a field counts as present only once
 * it has been set.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  /// <summary>
  /// Immutable once built. Fields 1 to 3 (session key, version, last sync timestamp) must be
  /// present for IsInitialized to be true. Repeated fields keep the order in which they were added
  /// or parsed.
  /// </summary>
  public sealed class SyncRequest : pb::GeneratedMessageLite<SyncRequest, SyncRequest.Builder> {
    public SyncRequest() { }
    /// <summary>
    /// Created once, through BuildPartial so that no required-field check runs, which means it has
    /// no fields set and its IsInitialized is false. MergeFrom compares against this exact
    /// reference to skip work.
    /// </summary>
    private static readonly SyncRequest defaultInstance = new Builder().BuildPartial();
    public static SyncRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SyncRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override SyncRequest ThisMessage {
      get { return this; }
    }
    
    #region Nested types
    /// <summary>
    /// Mutable companion of SyncRequest. Every setter writes into the result field, so the builder
    /// and the message it will return share one object until BuildPartial detaches it.
    /// </summary>
    public sealed class Builder : pb::GeneratedBuilderLite<SyncRequest, Builder> {
      /// <summary>
      /// This is the message under construction. It is null after BuildPartial and becomes non-null
      /// again only when Clear runs.
      /// </summary>
      SyncRequest result = new SyncRequest();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override SyncRequest MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replaces the detached or partly filled message with a fresh empty one, which is the only
      /// way to use a builder again after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new SyncRequest();
        return this;
      }
      
      /// <summary>
      /// Makes an independent builder by merging the current contents into a new one, so later
      /// setters on either builder do not affect the other's result object.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SyncRequest DefaultInstanceForType {
        get { return global::Proto.SyncRequest.DefaultInstance; }
      }
      /// <summary>
      /// Freezes the message and hands it out. The null check makes a second call throw instead of
      /// returning the same object twice.
      /// </summary>
      public override SyncRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder"); }
        // Each list is made read-only before the message leaves the builder, so adding to or
        // replacing elements of a built message's lists is refused by the PopsicleList.
        result.categories_.MakeReadOnly();
        result.transactions_.MakeReadOnly();
        result.accountsAnalytic_.MakeReadOnly();
        result.accountInfo_.MakeReadOnly();
        result.tags_.MakeReadOnly();
        result.repeatings_.MakeReadOnly();
         // The result field is cleared so the builder can no longer reach the message it handed
         // out, which keeps the returned instance immutable.
         SyncRequest returnMe = result;
         result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Dispatches to the typed overload when the argument is a SyncRequest. For any other message
      /// type, the base class handles it.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SyncRequest) {
          return MergeFrom((SyncRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Folds another message into this builder. Scalars that are set in other overwrite ours,
      /// lists are appended after our existing elements, and Settings is merged field by field. For
      /// example, merging a message with Version 3 and two tags into a builder with Version 2 and
      /// one tag gives Version 3 and three tags.
      /// </summary>
      public override Builder MergeFrom(SyncRequest other) {
        // A reference comparison: merging the shared empty instance can change nothing, so the
        // method returns at once.
        if (other == global::Proto.SyncRequest.DefaultInstance) return this;
        if (other.HasSessionKey) {
          SessionKey = other.SessionKey;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasLastSyncTimestamp) {
          LastSyncTimestamp = other.LastSyncTimestamp;
        }
        // Only non-empty lists are appended, so merging never creates entries. Duplicates are
        // kept: merging the same message twice doubles every list.
        if (other.categories_.Count != 0) {
          base.AddRange(other.categories_, result.categories_);
        }
        if (other.transactions_.Count != 0) {
          base.AddRange(other.transactions_, result.transactions_);
        }
        if (other.HasIsFree) {
          IsFree = other.IsFree;
        }
        // MergeSettings combines the two nested Settings messages rather than replacing ours, so
        // fields set only in our Settings survive the merge.
        if (other.HasSettings) {
          MergeSettings(other.Settings);
        }
        if (other.accountsAnalytic_.Count != 0) {
          base.AddRange(other.accountsAnalytic_, result.accountsAnalytic_);
        }
        if (other.accountInfo_.Count != 0) {
          base.AddRange(other.accountInfo_, result.accountInfo_);
        }
        if (other.HasOperatingSystem) {
          OperatingSystem = other.OperatingSystem;
        }
        if (other.HasApplicationLanguage) {
          ApplicationLanguage = other.ApplicationLanguage;
        }
        if (other.HasSystemLanguage) {
          SystemLanguage = other.SystemLanguage;
        }
        if (other.HasCountry) {
          Country = other.Country;
        }
        if (other.HasCity) {
          City = other.City;
        }
        if (other.HasRegion) {
          Region = other.Region;
        }
        if (other.HasLocation) {
          Location = other.Location;
        }
        if (other.HasAppVersion) {
          AppVersion = other.AppVersion;
        }
        if (other.tags_.Count != 0) {
          base.AddRange(other.tags_, result.tags_);
        }
        if (other.repeatings_.Count != 0) {
          base.AddRange(other.repeatings_, result.repeatings_);
        }
        return this;
      }
      
      /// <summary>
      /// Parses with an empty extension registry, so extension fields are handled as unknown
      /// fields.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tag after tag until the input ends, and each read value overwrites or appends as the
      /// matching setter dictates. A field that appears twice in the bytes therefore keeps the last
      /// scalar value, or adds two list elements.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          // Per the protocol-buffer wire format, each tag is the field number shifted left three
          // bits, combined by OR with the wire type (0 for varint, 2 for length-delimited).
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 when the input is exhausted, which is the normal end of a
            // top-level message.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag closes an enclosing group, so parsing stops here and control
              // returns to the caller that opened it.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Fields this message does not know are passed to ParseUnknownField rather than
              // causing an error, so input written by a newer schema still parses.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 10 is (1 << 3) | 2: field 1, the session key, as a length-delimited string.
            case 10: {
              SessionKey = input.ReadString();
              break;
            }
            // Tag 16 is (2 << 3) | 0: field 2, the version, as a varint.
            case 16: {
              Version = input.ReadInt32();
              break;
            }
            case 24: {
              LastSyncTimestamp = input.ReadInt64();
              break;
            }
            // Tag 34 is field 4 with wire type 2. Each occurrence is one complete category read
            // into a fresh builder and appended, so n occurrences give n categories.
            case 34: {
              // The nested message is finished with BuildPartial, so a category missing its own
              // required fields is still added here. It only makes the outer IsInitialized false.
              global::Proto.CategoryProto.Builder subBuilder = global::Proto.CategoryProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddCategories(subBuilder.BuildPartial());
              break;
            }
            case 42: {
              global::Proto.TransactionProto.Builder subBuilder = global::Proto.TransactionProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddTransactions(subBuilder.BuildPartial());
              break;
            }
            case 48: {
              IsFree = input.ReadBool();
              break;
            }
            // Tag 58 is field 7. Unlike the list fields, the parsed Settings is built on top of
            // any Settings already present, so two Settings records in the input merge into one.
            case 58: {
              global::Proto.SettingsProto.Builder subBuilder = global::Proto.SettingsProto.CreateBuilder();
              if (HasSettings) {
                subBuilder.MergeFrom(Settings);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Settings = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::Proto.AccountsAnalyticProto.Builder subBuilder = global::Proto.AccountsAnalyticProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddAccountsAnalytic(subBuilder.BuildPartial());
              break;
            }
            case 74: {
              global::Proto.AccountInfoProto.Builder subBuilder = global::Proto.AccountInfoProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddAccountInfo(subBuilder.BuildPartial());
              break;
            }
            // Tag 80 is (10 << 3) | 0: field 10, operating system, as a varint.
            case 80: {
              OperatingSystem = input.ReadInt32();
              break;
            }
            case 90: {
              ApplicationLanguage = input.ReadString();
              break;
            }
            case 98: {
              SystemLanguage = input.ReadString();
              break;
            }
            case 106: {
              Country = input.ReadString();
              break;
            }
            case 114: {
              City = input.ReadString();
              break;
            }
            case 122: {
              Region = input.ReadString();
              break;
            }
            // Tag 130 is (16 << 3) | 2. From field 16 upward the tag no longer fits in seven bits,
            // so on the wire it takes two varint bytes instead of one.
            case 130: {
              Location = input.ReadString();
              break;
            }
            case 138: {
              AppVersion = input.ReadString();
              break;
            }
            case 146: {
              global::Proto.TagProto.Builder subBuilder = global::Proto.TagProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddTags(subBuilder.BuildPartial());
              break;
            }
            case 154: {
              global::Proto.RepeatingProto.Builder subBuilder = global::Proto.RepeatingProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddRepeatings(subBuilder.BuildPartial());
              break;
            }
          }
        }
      }
      
      
      #region Properties
      
      /// <summary>
      /// The builder's properties read through to the result object, so they show exactly what
      /// BuildPartial will hand out.
      /// </summary>
      public bool HasSessionKey {
        get { return result.HasSessionKey; }
      }
      public string SessionKey {
        get { return result.SessionKey; }
        set { SetSessionKey(value); }
      }
      /// <summary>
      /// Null is refused before anything is written, so the has-flag is never set alongside a null
      /// value. The same guard protects every string and message setter below.
      /// </summary>
      public Builder SetSessionKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSessionKey = true;
        result.sessionKey_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the has-flag, which removes the field from WriteTo, SerializedSize, Equals
      /// and IsInitialized. After this call, Build-time checks treat the session key as missing
      /// again.
      /// </summary>
      public Builder ClearSessionKey() {
        result.hasSessionKey = false;
        result.sessionKey_ = "";
        return this;
      }
      
      public bool HasVersion {
        get { return result.HasVersion; }
      }
      public int Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }
      /// <summary>
      /// An int cannot be null, so no guard is needed. Setting 0 still marks the field as present
      /// and gets it written.
      /// </summary>
      public Builder SetVersion(int value) {
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }
      
      public bool HasLastSyncTimestamp {
        get { return result.HasLastSyncTimestamp; }
      }
      public long LastSyncTimestamp {
        get { return result.LastSyncTimestamp; }
        set { SetLastSyncTimestamp(value); }
      }
      /// <summary>
      /// Stored as a 64-bit varint (wire tag 24). Any long value, including negative ones, is
      /// accepted.
      /// </summary>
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
      /// Returns the live list of the message under construction, so edits through it change the
      /// pending message directly, until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.CategoryProto> CategoriesList {
        get { return result.categories_; }
      }
      public int CategoriesCount {
        get { return result.CategoriesCount; }
      }
      /// <summary>
      /// Reads through to the message's own indexer, so an index outside 0 to CategoriesCount - 1
      /// fails there.
      /// </summary>
      public global::Proto.CategoryProto GetCategories(int index) {
        return result.GetCategories(index);
      }
      /// <summary>
      /// Replaces an existing element. It cannot grow the list, so the index must already exist.
      /// </summary>
      public Builder SetCategories(int index, global::Proto.CategoryProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.categories_[index] = value;
        return this;
      }
      /// <summary>
      /// Overloads that take a builder call Build on it at this point. Later changes to that
      /// builder do not reach the stored element, because Build detaches its result.
      /// </summary>
      public Builder SetCategories(int index, global::Proto.CategoryProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.categories_[index] = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// Appends at the end. List order is preserved through WriteTo and parsing, and Equals
      /// depends on it.
      /// </summary>
      public Builder AddCategories(global::Proto.CategoryProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.categories_.Add(value);
        return this;
      }
      public Builder AddCategories(global::Proto.CategoryProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.categories_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Adds the values in enumeration order through the base class helper. No duplicate check is
      /// made.
      /// </summary>
      public Builder AddRangeCategories(scg::IEnumerable<global::Proto.CategoryProto> values) {
        base.AddRange(values, result.categories_);
        return this;
      }
      /// <summary>
      /// Empties the list. The list itself is reused, so references already obtained through
      /// CategoriesList observe the change.
      /// </summary>
      public Builder ClearCategories() {
        result.categories_.Clear();
        return this;
      }
      
      /// <summary>
      /// Transactions follow the same live-list, null-guard and append rules as categories, and use
      /// wire field 5.
      /// </summary>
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.transactions_[index] = value;
        return this;
      }
      public Builder SetTransactions(int index, global::Proto.TransactionProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.transactions_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTransactions(global::Proto.TransactionProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.transactions_.Add(value);
        return this;
      }
      public Builder AddTransactions(global::Proto.TransactionProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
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
      
      /// <summary>
      /// IsFree is a varint boolean on field 6. Setting false still marks it present, so it is
      /// written as an explicit false.
      /// </summary>
      public bool HasIsFree {
        get { return result.HasIsFree; }
      }
      public bool IsFree {
        get { return result.IsFree; }
        set { SetIsFree(value); }
      }
      public Builder SetIsFree(bool value) {
        result.hasIsFree = true;
        result.isFree_ = value;
        return this;
      }
      public Builder ClearIsFree() {
        result.hasIsFree = false;
        result.isFree_ = false;
        return this;
      }
      
      public bool HasSettings {
        get { return result.HasSettings; }
      }
      /// <summary>
      /// The getter returns the shared empty SettingsProto instance when Settings has not been set,
      /// never null.
      /// </summary>
      public global::Proto.SettingsProto Settings {
        get { return result.Settings; }
        set { SetSettings(value); }
      }
      /// <summary>
      /// Replaces Settings outright, unlike MergeSettings, which combines it with the existing
      /// value.
      /// </summary>
      public Builder SetSettings(global::Proto.SettingsProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSettings = true;
        result.settings_ = value;
        return this;
      }
      public Builder SetSettings(global::Proto.SettingsProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.hasSettings = true;
        result.settings_ = builderForValue.Build();
        return this;
      }
      /// <summary>
      /// If Settings is already present and is not the shared empty instance, a new SettingsProto
      /// is built from the old value with the new one merged over it. Otherwise the new value is
      /// stored as it is. In both cases the field ends up marked present.
      /// </summary>
      public Builder MergeSettings(global::Proto.SettingsProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        if (result.HasSettings &&
            result.settings_ != global::Proto.SettingsProto.DefaultInstance) {
            result.settings_ = global::Proto.SettingsProto.CreateBuilder(result.settings_).MergeFrom(value).BuildPartial();
        } else {
          result.settings_ = value;
        }
        result.hasSettings = true;
        return this;
      }
      /// <summary>
      /// Restores the shared empty SettingsProto, so the getter still returns a non-null value
      /// after clearing.
      /// </summary>
      public Builder ClearSettings() {
        result.hasSettings = false;
        result.settings_ = global::Proto.SettingsProto.DefaultInstance;
        return this;
      }
      
      /// <summary>
      /// Wire field 8. It has the same list semantics as categories, and every element takes part
      /// in IsInitialized.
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.accountsAnalytic_[index] = value;
        return this;
      }
      public Builder SetAccountsAnalytic(int index, global::Proto.AccountsAnalyticProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.accountsAnalytic_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAccountsAnalytic(global::Proto.AccountsAnalyticProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.accountsAnalytic_.Add(value);
        return this;
      }
      public Builder AddAccountsAnalytic(global::Proto.AccountsAnalyticProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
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
      /// Wire field 9. It has the same list semantics as categories.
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.accountInfo_[index] = value;
        return this;
      }
      public Builder SetAccountInfo(int index, global::Proto.AccountInfoProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.accountInfo_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddAccountInfo(global::Proto.AccountInfoProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.accountInfo_.Add(value);
        return this;
      }
      public Builder AddAccountInfo(global::Proto.AccountInfoProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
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
      /// Stored as a plain int on wire field 10. No range check is made here.
      /// </summary>
      public bool HasOperatingSystem {
        get { return result.HasOperatingSystem; }
      }
      public int OperatingSystem {
        get { return result.OperatingSystem; }
        set { SetOperatingSystem(value); }
      }
      public Builder SetOperatingSystem(int value) {
        result.hasOperatingSystem = true;
        result.operatingSystem_ = value;
        return this;
      }
      public Builder ClearOperatingSystem() {
        result.hasOperatingSystem = false;
        result.operatingSystem_ = 0;
        return this;
      }
      
      /// <summary>
      /// The string fields from 11 to 17 all follow the same pattern: null is refused, setting
      /// marks them present, and clearing removes them from the wire.
      /// </summary>
      public bool HasApplicationLanguage {
        get { return result.HasApplicationLanguage; }
      }
      public string ApplicationLanguage {
        get { return result.ApplicationLanguage; }
        set { SetApplicationLanguage(value); }
      }
      public Builder SetApplicationLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasApplicationLanguage = true;
        result.applicationLanguage_ = value;
        return this;
      }
      public Builder ClearApplicationLanguage() {
        result.hasApplicationLanguage = false;
        result.applicationLanguage_ = "";
        return this;
      }
      
      public bool HasSystemLanguage {
        get { return result.HasSystemLanguage; }
      }
      public string SystemLanguage {
        get { return result.SystemLanguage; }
        set { SetSystemLanguage(value); }
      }
      public Builder SetSystemLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSystemLanguage = true;
        result.systemLanguage_ = value;
        return this;
      }
      public Builder ClearSystemLanguage() {
        result.hasSystemLanguage = false;
        result.systemLanguage_ = "";
        return this;
      }
      
      public bool HasCountry {
        get { return result.HasCountry; }
      }
      public string Country {
        get { return result.Country; }
        set { SetCountry(value); }
      }
      public Builder SetCountry(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCountry = true;
        result.country_ = value;
        return this;
      }
      public Builder ClearCountry() {
        result.hasCountry = false;
        result.country_ = "";
        return this;
      }
      
      public bool HasCity {
        get { return result.HasCity; }
      }
      public string City {
        get { return result.City; }
        set { SetCity(value); }
      }
      public Builder SetCity(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCity = true;
        result.city_ = value;
        return this;
      }
      public Builder ClearCity() {
        result.hasCity = false;
        result.city_ = "";
        return this;
      }
      
      public bool HasRegion {
        get { return result.HasRegion; }
      }
      public string Region {
        get { return result.Region; }
        set { SetRegion(value); }
      }
      public Builder SetRegion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasRegion = true;
        result.region_ = value;
        return this;
      }
      public Builder ClearRegion() {
        result.hasRegion = false;
        result.region_ = "";
        return this;
      }
      
      public bool HasLocation {
        get { return result.HasLocation; }
      }
      public string Location {
        get { return result.Location; }
        set { SetLocation(value); }
      }
      public Builder SetLocation(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLocation = true;
        result.location_ = value;
        return this;
      }
      public Builder ClearLocation() {
        result.hasLocation = false;
        result.location_ = "";
        return this;
      }
      
      public bool HasAppVersion {
        get { return result.HasAppVersion; }
      }
      public string AppVersion {
        get { return result.AppVersion; }
        set { SetAppVersion(value); }
      }
      public Builder SetAppVersion(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasAppVersion = true;
        result.appVersion_ = value;
        return this;
      }
      public Builder ClearAppVersion() {
        result.hasAppVersion = false;
        result.appVersion_ = "";
        return this;
      }
      
      /// <summary>
      /// Wire field 18. It has the same list semantics as categories.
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.tags_[index] = value;
        return this;
      }
      public Builder SetTags(int index, global::Proto.TagProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.tags_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddTags(global::Proto.TagProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.tags_.Add(value);
        return this;
      }
      public Builder AddTags(global::Proto.TagProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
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
      /// Wire field 19. It has the same list semantics as categories.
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.repeatings_[index] = value;
        return this;
      }
      public Builder SetRepeatings(int index, global::Proto.RepeatingProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.repeatings_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddRepeatings(global::Proto.RepeatingProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.repeatings_.Add(value);
        return this;
      }
      public Builder AddRepeatings(global::Proto.RepeatingProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.repeatings_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeRepeatings(scg::IEnumerable<global::Proto.RepeatingProto> values) {
        base.AddRange(values, result.repeatings_);
        return this;
      }
      public Builder ClearRepeatings() {
        result.repeatings_.Clear();
        return this;
      }
      #endregion
    }
    #endregion
    
    /// <summary>
    /// The field-number constants fix each field's identity on the wire. Changing one breaks
    /// compatibility with data already encoded, even if the matching tag in the parser is changed
    /// too.
    /// </summary>
    public const int SessionKeyFieldNumber = 1;
    /// <summary>
    /// Each has-flag records whether its field was set. Presence is tracked separately from the
    /// value, so a field set to 0 or false still counts as present.
    /// </summary>
    private bool hasSessionKey;
    private string sessionKey_ = "";
    
    public const int VersionFieldNumber = 2;
    private bool hasVersion;
    private int version_;
    
    public const int LastSyncTimestampFieldNumber = 3;
    private bool hasLastSyncTimestamp;
    private long lastSyncTimestamp_;
    
    public const int CategoriesFieldNumber = 4;
    /// <summary>
    /// Repeated fields need no has-flag. An empty list means absent, and each element is written as
    /// its own field 4 record.
    /// </summary>
    private pbc::PopsicleList<global::Proto.CategoryProto> categories_ = new pbc::PopsicleList<global::Proto.CategoryProto>();
    
    public const int TransactionsFieldNumber = 5;
    private pbc::PopsicleList<global::Proto.TransactionProto> transactions_ = new pbc::PopsicleList<global::Proto.TransactionProto>();
    
    public const int IsFreeFieldNumber = 6;
    private bool hasIsFree;
    private bool isFree_;
    
    public const int SettingsFieldNumber = 7;
    private bool hasSettings;
    /// <summary>
    /// Starts as the shared empty SettingsProto, so the Settings getter is never null even while
    /// hasSettings is false.
    /// </summary>
    private global::Proto.SettingsProto settings_ = global::Proto.SettingsProto.DefaultInstance;
    
    public const int AccountsAnalyticFieldNumber = 8;
    private pbc::PopsicleList<global::Proto.AccountsAnalyticProto> accountsAnalytic_ = new pbc::PopsicleList<global::Proto.AccountsAnalyticProto>();
    
    public const int AccountInfoFieldNumber = 9;
    private pbc::PopsicleList<global::Proto.AccountInfoProto> accountInfo_ = new pbc::PopsicleList<global::Proto.AccountInfoProto>();
    
    public const int OperatingSystemFieldNumber = 10;
    private bool hasOperatingSystem;
    private int operatingSystem_;
    
    public const int ApplicationLanguageFieldNumber = 11;
    private bool hasApplicationLanguage;
    private string applicationLanguage_ = "";
    
    public const int SystemLanguageFieldNumber = 12;
    private bool hasSystemLanguage;
    private string systemLanguage_ = "";
    
    public const int CountryFieldNumber = 13;
    private bool hasCountry;
    private string country_ = "";
    
    public const int CityFieldNumber = 14;
    private bool hasCity;
    private string city_ = "";
    
    public const int RegionFieldNumber = 15;
    private bool hasRegion;
    private string region_ = "";
    
    public const int LocationFieldNumber = 16;
    private bool hasLocation;
    private string location_ = "";
    
    public const int AppVersionFieldNumber = 17;
    private bool hasAppVersion;
    private string appVersion_ = "";
    
    public const int TagsFieldNumber = 18;
    private pbc::PopsicleList<global::Proto.TagProto> tags_ = new pbc::PopsicleList<global::Proto.TagProto>();
    
    public const int RepeatingsFieldNumber = 19;
    private pbc::PopsicleList<global::Proto.RepeatingProto> repeatings_ = new pbc::PopsicleList<global::Proto.RepeatingProto>();
    
    /// <summary>
    /// The comparison's result is discarded. Its only effect is to read
    /// global::Proto.Files.Sync.Descriptor, which makes the runtime run that class's static
    /// initialisation before this type is used.
    /// </summary>
    static SyncRequest() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    
    
    /// <summary>
    /// The message-side getters only read fields, because the message cannot change once the
    /// builder has released it.
    /// </summary>
    public bool HasSessionKey {
      get { return hasSessionKey; }
    }
    public string SessionKey {
      get { return sessionKey_; }
    }
    
    public bool HasVersion {
      get { return hasVersion; }
    }
    public int Version {
      get { return version_; }
    }
    
    public bool HasLastSyncTimestamp {
      get { return hasLastSyncTimestamp; }
    }
    public long LastSyncTimestamp {
      get { return lastSyncTimestamp_; }
    }
    
    /// <summary>
    /// Exposes the list as IList. After BuildPartial it is read-only, so calling Add through this
    /// reference fails.
    /// </summary>
    public scg::IList<global::Proto.CategoryProto> CategoriesList {
      get { return categories_; }
    }
    public int CategoriesCount {
      get { return categories_.Count; }
    }
    /// <summary>
    /// Indexes straight into the list, so an out-of-range index throws instead of returning null.
    /// </summary>
    public global::Proto.CategoryProto GetCategories(int index) {
      return categories_[index];
    }
    
    public scg::IList<global::Proto.TransactionProto> TransactionsList {
      get { return transactions_; }
    }
    public int TransactionsCount {
      get { return transactions_.Count; }
    }
    public global::Proto.TransactionProto GetTransactions(int index) {
      return transactions_[index];
    }
    
    public bool HasIsFree {
      get { return hasIsFree; }
    }
    public bool IsFree {
      get { return isFree_; }
    }
    
    public bool HasSettings {
      get { return hasSettings; }
    }
    public global::Proto.SettingsProto Settings {
      get { return settings_; }
    }
    
    public scg::IList<global::Proto.AccountsAnalyticProto> AccountsAnalyticList {
      get { return accountsAnalytic_; }
    }
    public int AccountsAnalyticCount {
      get { return accountsAnalytic_.Count; }
    }
    public global::Proto.AccountsAnalyticProto GetAccountsAnalytic(int index) {
      return accountsAnalytic_[index];
    }
    
    public scg::IList<global::Proto.AccountInfoProto> AccountInfoList {
      get { return accountInfo_; }
    }
    public int AccountInfoCount {
      get { return accountInfo_.Count; }
    }
    public global::Proto.AccountInfoProto GetAccountInfo(int index) {
      return accountInfo_[index];
    }
    
    public bool HasOperatingSystem {
      get { return hasOperatingSystem; }
    }
    public int OperatingSystem {
      get { return operatingSystem_; }
    }
    
    public bool HasApplicationLanguage {
      get { return hasApplicationLanguage; }
    }
    public string ApplicationLanguage {
      get { return applicationLanguage_; }
    }
    
    public bool HasSystemLanguage {
      get { return hasSystemLanguage; }
    }
    public string SystemLanguage {
      get { return systemLanguage_; }
    }
    
    public bool HasCountry {
      get { return hasCountry; }
    }
    public string Country {
      get { return country_; }
    }
    
    public bool HasCity {
      get { return hasCity; }
    }
    public string City {
      get { return city_; }
    }
    
    public bool HasRegion {
      get { return hasRegion; }
    }
    public string Region {
      get { return region_; }
    }
    
    public bool HasLocation {
      get { return hasLocation; }
    }
    public string Location {
      get { return location_; }
    }
    
    public bool HasAppVersion {
      get { return hasAppVersion; }
    }
    public string AppVersion {
      get { return appVersion_; }
    }
    
    public scg::IList<global::Proto.TagProto> TagsList {
      get { return tags_; }
    }
    public int TagsCount {
      get { return tags_.Count; }
    }
    public global::Proto.TagProto GetTags(int index) {
      return tags_[index];
    }
    
    public scg::IList<global::Proto.RepeatingProto> RepeatingsList {
      get { return repeatings_; }
    }
    public int RepeatingsCount {
      get { return repeatings_.Count; }
    }
    public global::Proto.RepeatingProto GetRepeatings(int index) {
      return repeatings_[index];
    }
    
    /// <summary>
    /// True only when the three required scalars are present and every element of every repeated
    /// message field reports itself initialised. Settings is not inspected here. One uninitialised
    /// transaction out of a hundred is enough to make the whole request false.
    /// </summary>
    public override bool IsInitialized {
      get {
        // Evaluation stops at the first missing required field, so the later element loops do not
        // run.
        if (!hasSessionKey) return false;
        if (!hasVersion) return false;
        if (!hasLastSyncTimestamp) return false;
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
    /// Writes the set fields in ascending field-number order, and each list element becomes its own
    /// record carrying the list's field number. Unset scalars and empty lists produce no bytes at
    /// all.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasSessionKey) {
        output.WriteString(1, SessionKey);
      }
      if (hasVersion) {
        // For example, Version 2 is written as the tag byte 16 followed by the varint 2, two bytes
        // in total.
        output.WriteInt32(2, Version);
      }
      if (hasLastSyncTimestamp) {
        output.WriteInt64(3, LastSyncTimestamp);
      }
      // Each element is length-prefixed by WriteMessage, which takes the element's size from its
      // own SerializedSize.
      foreach (global::Proto.CategoryProto element in CategoriesList) {
        output.WriteMessage(4, element);
      }
      foreach (global::Proto.TransactionProto element in TransactionsList) {
        output.WriteMessage(5, element);
      }
      if (hasIsFree) {
        output.WriteBool(6, IsFree);
      }
      if (hasSettings) {
        // Written only when hasSettings is true, even though the field always holds a non-null
        // instance.
        output.WriteMessage(7, Settings);
      }
      foreach (global::Proto.AccountsAnalyticProto element in AccountsAnalyticList) {
        output.WriteMessage(8, element);
      }
      foreach (global::Proto.AccountInfoProto element in AccountInfoList) {
        output.WriteMessage(9, element);
      }
      if (hasOperatingSystem) {
        // From here on the named constants are used. They have the same values as the literal
        // numbers used for fields 1 to 9.
        output.WriteInt32(OperatingSystemFieldNumber, OperatingSystem);
      }
      if (hasApplicationLanguage) {
        output.WriteString(ApplicationLanguageFieldNumber, ApplicationLanguage);
      }
      if (hasSystemLanguage) {
        output.WriteString(SystemLanguageFieldNumber, SystemLanguage);
      }
      if (hasCountry) {
        output.WriteString(CountryFieldNumber, Country);
      }
      if (hasCity) {
        output.WriteString(CityFieldNumber, City);
      }
      if (hasRegion) {
        output.WriteString(RegionFieldNumber, Region);
      }
      if (hasLocation) {
        output.WriteString(LocationFieldNumber, Location);
      }
      if (hasAppVersion) {
        output.WriteString(AppVersionFieldNumber, AppVersion);
      }
      foreach (global::Proto.TagProto element in TagsList) {
        output.WriteMessage(TagsFieldNumber, element);
      }
      foreach (global::Proto.RepeatingProto element in RepeatingsList) {
        output.WriteMessage(RepeatingsFieldNumber, element);
      }
    }
    
    /// <summary>
    /// Caches the encoded size. -1 means it has not been computed yet, and since a finished message
    /// cannot change, the first result stays valid.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Must count exactly what WriteTo emits, field by field and with the same conditions, because
    /// length prefixes written by an enclosing message rely on this number.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Any value other than -1 is a previous result, returned without walking the fields again.
        if (size != -1) return size;
        
        size = 0;
        if (hasSessionKey) {
          // For a session key "abc": one tag byte, one length byte and three UTF-8 bytes make five
          // bytes.
          size += pb::CodedOutputStream.ComputeStringSize(1, SessionKey);
        }
        if (hasVersion) {
          size += pb::CodedOutputStream.ComputeInt32Size(2, Version);
        }
        if (hasLastSyncTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(3, LastSyncTimestamp);
        }
        foreach (global::Proto.CategoryProto element in CategoriesList) {
          size += pb::CodedOutputStream.ComputeMessageSize(4, element);
        }
        foreach (global::Proto.TransactionProto element in TransactionsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(5, element);
        }
        if (hasIsFree) {
          size += pb::CodedOutputStream.ComputeBoolSize(6, IsFree);
        }
        if (hasSettings) {
          size += pb::CodedOutputStream.ComputeMessageSize(7, Settings);
        }
        foreach (global::Proto.AccountsAnalyticProto element in AccountsAnalyticList) {
          size += pb::CodedOutputStream.ComputeMessageSize(8, element);
        }
        foreach (global::Proto.AccountInfoProto element in AccountInfoList) {
          size += pb::CodedOutputStream.ComputeMessageSize(9, element);
        }
        if (hasOperatingSystem) {
          size += pb::CodedOutputStream.ComputeInt32Size(OperatingSystemFieldNumber, OperatingSystem);
        }
        if (hasApplicationLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(ApplicationLanguageFieldNumber, ApplicationLanguage);
        }
        if (hasSystemLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(SystemLanguageFieldNumber, SystemLanguage);
        }
        if (hasCountry) {
          size += pb::CodedOutputStream.ComputeStringSize(CountryFieldNumber, Country);
        }
        if (hasCity) {
          size += pb::CodedOutputStream.ComputeStringSize(CityFieldNumber, City);
        }
        if (hasRegion) {
          size += pb::CodedOutputStream.ComputeStringSize(RegionFieldNumber, Region);
        }
        if (hasLocation) {
          size += pb::CodedOutputStream.ComputeStringSize(LocationFieldNumber, Location);
        }
        if (hasAppVersion) {
          size += pb::CodedOutputStream.ComputeStringSize(AppVersionFieldNumber, AppVersion);
        }
        foreach (global::Proto.TagProto element in TagsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(TagsFieldNumber, element);
        }
        foreach (global::Proto.RepeatingProto element in RepeatingsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(RepeatingsFieldNumber, element);
        }
        // Stored only after the full sum is known, so a partly computed value is never returned.
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Starts from the type's hash and combines with XOR only those fields that Equals also
    /// compares, so two messages that are equal always produce equal hashes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasSessionKey) hash ^= sessionKey_.GetHashCode();
      // For example, with only Version 2 set, the result is the type hash XOR 2, because an int
      // hashes to itself.
      if (hasVersion) hash ^= version_.GetHashCode();
      if (hasLastSyncTimestamp) hash ^= lastSyncTimestamp_.GetHashCode();
      // Every list element is folded in with XOR.
      foreach(CategoryProto i in categories_)
        hash ^= i.GetHashCode();
      foreach(TransactionProto i in transactions_)
        hash ^= i.GetHashCode();
      if (hasIsFree) hash ^= isFree_.GetHashCode();
      if (hasSettings) hash ^= settings_.GetHashCode();
      foreach(AccountsAnalyticProto i in accountsAnalytic_)
        hash ^= i.GetHashCode();
      foreach(AccountInfoProto i in accountInfo_)
        hash ^= i.GetHashCode();
      if (hasOperatingSystem) hash ^= operatingSystem_.GetHashCode();
      if (hasApplicationLanguage) hash ^= applicationLanguage_.GetHashCode();
      if (hasSystemLanguage) hash ^= systemLanguage_.GetHashCode();
      if (hasCountry) hash ^= country_.GetHashCode();
      if (hasCity) hash ^= city_.GetHashCode();
      if (hasRegion) hash ^= region_.GetHashCode();
      if (hasLocation) hash ^= location_.GetHashCode();
      if (hasAppVersion) hash ^= appVersion_.GetHashCode();
      foreach(TagProto i in tags_)
        hash ^= i.GetHashCode();
      foreach(RepeatingProto i in repeatings_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only when both objects are SyncRequest instances with the same presence flags, equal
    /// values for present scalars and element-by-element equal lists in the same order.
    /// </summary>
    public override bool Equals(object obj) {
      SyncRequest other = obj as SyncRequest;
      if (other == null) return false;
      // Presence is compared first, so a set field never equals an unset one, even when the stored
      // values happen to match.
      if (hasSessionKey != other.hasSessionKey || (hasSessionKey && !sessionKey_.Equals(other.sessionKey_))) return false;
      if (hasVersion != other.hasVersion || (hasVersion && !version_.Equals(other.version_))) return false;
      if (hasLastSyncTimestamp != other.hasLastSyncTimestamp || (hasLastSyncTimestamp && !lastSyncTimestamp_.Equals(other.lastSyncTimestamp_))) return false;
      // Lists are compared by length first and then by position, so the same tags in a different
      // order make the messages unequal.
      if(categories_.Count != other.categories_.Count) return false;
      for(int ix=0; ix < categories_.Count; ix++)
        if(!categories_[ix].Equals(other.categories_[ix])) return false;
      if(transactions_.Count != other.transactions_.Count) return false;
      for(int ix=0; ix < transactions_.Count; ix++)
        if(!transactions_[ix].Equals(other.transactions_[ix])) return false;
      if (hasIsFree != other.hasIsFree || (hasIsFree && !isFree_.Equals(other.isFree_))) return false;
      if (hasSettings != other.hasSettings || (hasSettings && !settings_.Equals(other.settings_))) return false;
      if(accountsAnalytic_.Count != other.accountsAnalytic_.Count) return false;
      for(int ix=0; ix < accountsAnalytic_.Count; ix++)
        if(!accountsAnalytic_[ix].Equals(other.accountsAnalytic_[ix])) return false;
      if(accountInfo_.Count != other.accountInfo_.Count) return false;
      for(int ix=0; ix < accountInfo_.Count; ix++)
        if(!accountInfo_[ix].Equals(other.accountInfo_[ix])) return false;
      if (hasOperatingSystem != other.hasOperatingSystem || (hasOperatingSystem && !operatingSystem_.Equals(other.operatingSystem_))) return false;
      if (hasApplicationLanguage != other.hasApplicationLanguage || (hasApplicationLanguage && !applicationLanguage_.Equals(other.applicationLanguage_))) return false;
      if (hasSystemLanguage != other.hasSystemLanguage || (hasSystemLanguage && !systemLanguage_.Equals(other.systemLanguage_))) return false;
      if (hasCountry != other.hasCountry || (hasCountry && !country_.Equals(other.country_))) return false;
      if (hasCity != other.hasCity || (hasCity && !city_.Equals(other.city_))) return false;
      if (hasRegion != other.hasRegion || (hasRegion && !region_.Equals(other.region_))) return false;
      if (hasLocation != other.hasLocation || (hasLocation && !location_.Equals(other.location_))) return false;
      if (hasAppVersion != other.hasAppVersion || (hasAppVersion && !appVersion_.Equals(other.appVersion_))) return false;
      if(tags_.Count != other.tags_.Count) return false;
      for(int ix=0; ix < tags_.Count; ix++)
        if(!tags_[ix].Equals(other.tags_[ix])) return false;
      if(repeatings_.Count != other.repeatings_.Count) return false;
      for(int ix=0; ix < repeatings_.Count; ix++)
        if(!repeatings_[ix].Equals(other.repeatings_[ix])) return false;
      return true;
    }
    
    /// <summary>
    /// Writes a text form of the message through the base class PrintField helpers. Scalars pass
    /// their has-flag along with the value, and lists are passed whole.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("SessionKey", hasSessionKey, sessionKey_, writer);
      PrintField("Version", hasVersion, version_, writer);
      PrintField("LastSyncTimestamp", hasLastSyncTimestamp, lastSyncTimestamp_, writer);
      PrintField("Categories", categories_, writer);
      PrintField("Transactions", transactions_, writer);
      PrintField("IsFree", hasIsFree, isFree_, writer);
      PrintField("Settings", hasSettings, settings_, writer);
      PrintField("AccountsAnalytic", accountsAnalytic_, writer);
      PrintField("AccountInfo", accountInfo_, writer);
      PrintField("OperatingSystem", hasOperatingSystem, operatingSystem_, writer);
      PrintField("ApplicationLanguage", hasApplicationLanguage, applicationLanguage_, writer);
      PrintField("SystemLanguage", hasSystemLanguage, systemLanguage_, writer);
      PrintField("Country", hasCountry, country_, writer);
      PrintField("City", hasCity, city_, writer);
      PrintField("Region", hasRegion, region_, writer);
      PrintField("Location", hasLocation, location_, writer);
      PrintField("AppVersion", hasAppVersion, appVersion_, writer);
      PrintField("Tags", tags_, writer);
      PrintField("Repeatings", repeatings_, writer);
    }
    
    
    /// <summary>
    /// Every ParseFrom overload runs the same steps: a new builder, MergeFrom over the input, then
    /// BuildParsed from the base builder to produce the finished message.
    /// </summary>
    public static SyncRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SyncRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SyncRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SyncRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SyncRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SyncRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then parse only that many bytes, so
    /// several messages can follow one another on a single stream.
    /// </summary>
    public static SyncRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SyncRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SyncRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SyncRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Returns a builder holding an empty message, ready for setters.
    /// </summary>
    public static Builder CreateBuilder() {
      return new Builder();
    }
    /// <summary>
    /// Starts a builder from this message's contents. Changes made through it produce a new message
    /// and leave this one untouched.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Merges the prototype into a fresh builder, so only fields set on the prototype are carried
    /// over. Passing the shared empty instance gives an empty builder through the shortcut in
    /// MergeFrom.
    /// </summary>
    public static Builder CreateBuilder(SyncRequest prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
  }
  #endregion
}
