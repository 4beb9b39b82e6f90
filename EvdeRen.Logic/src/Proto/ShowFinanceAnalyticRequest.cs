/*
 * Defines a request message with six required scalar fields and a repeated list of ExpenseProto
 * entries, read-only from outside, plus a Builder that is the only way to set them. A Builder
 * edits a private instance in place, and BuildPartial hands that instance over, freezing the
 * expense list and detaching it from the builder. Parsing runs the other way: ParseFrom creates a
 * builder, its tag loop fills fields from protobuf wire data, and BuildParsed returns the result.
 * WriteTo and SerializedSize walk the fields in number order and emit only present ones, so the
 * has-flags set by the builder decide what reaches the wire.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  public sealed class ShowFinanceAnalyticRequest : pb::GeneratedMessageLite<ShowFinanceAnalyticRequest, ShowFinanceAnalyticRequest.Builder> {
    /// <summary>
    /// Field initializers run before the static constructor body, so this empty instance exists
    /// before the descriptor is touched; it has no has-flag set and an empty expense list.
    /// </summary>
    private static readonly ShowFinanceAnalyticRequest defaultInstance = new Builder().BuildPartial();
    static ShowFinanceAnalyticRequest() {
      // Reading the static Descriptor forces Proto.Files.FinanceAnalytic's type initializer to run
      // when this type is first used; the comparison's result is discarded.
      object.ReferenceEquals(global::Proto.Files.FinanceAnalytic.Descriptor, null);
    }
    
    public ShowFinanceAnalyticRequest() { }
    
    public static ShowFinanceAnalyticRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ShowFinanceAnalyticRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ShowFinanceAnalyticRequest ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Each field number fixes its wire tag as the number shifted left by 3 and ORed with the wire
    /// type, so field 1 as a varint becomes tag 8.
    /// </summary>
    public const int TransactionsCountFieldNumber = 1;
    /// <summary>
    /// Presence flag, set only by the builder, so a TransactionsCount of 0 that was sent can be
    /// told apart from one never sent.
    /// </summary>
    private bool hasTransactionsCount;
    private int transactionsCount_;
    public bool HasTransactionsCount {
      get { return hasTransactionsCount; }
    }
    public int TransactionsCount {
      get { return transactionsCount_; }
    }
    
    public const int ExpensesFieldNumber = 2;
    /// <summary>
    /// Starts out mutable while a builder fills it; BuildPartial freezes it, so a built message's
    /// list can no longer change.
    /// </summary>
    private pbc::PopsicleList<global::Proto.ExpenseProto> expenses_ = new pbc::PopsicleList<global::Proto.ExpenseProto>();
    public scg::IList<global::Proto.ExpenseProto> ExpensesList {
      get { return expenses_; }
    }
    public int ExpensesCount {
      get { return expenses_.Count; }
    }
    public global::Proto.ExpenseProto GetExpenses(int index) {
      return expenses_[index];
    }
    
    public const int PopularTagNameFieldNumber = 3;
    private bool hasPopularTagName;
    /// <summary>
    /// An absent string reads as empty, never null, because the setter refuses null and clearing
    /// restores "".
    /// </summary>
    private string popularTagName_ = "";
    public bool HasPopularTagName {
      get { return hasPopularTagName; }
    }
    public string PopularTagName {
      get { return popularTagName_; }
    }
    
    public const int PopularCategoryNameFieldNumber = 4;
    private bool hasPopularCategoryName;
    private string popularCategoryName_ = "";
    public bool HasPopularCategoryName {
      get { return hasPopularCategoryName; }
    }
    public string PopularCategoryName {
      get { return popularCategoryName_; }
    }
    
    public const int PopularCategoryIconFieldNumber = 5;
    private bool hasPopularCategoryIcon;
    private string popularCategoryIcon_ = "";
    public bool HasPopularCategoryIcon {
      get { return hasPopularCategoryIcon; }
    }
    public string PopularCategoryIcon {
      get { return popularCategoryIcon_; }
    }
    
    public const int IncomeGrowthFieldNumber = 6;
    private bool hasIncomeGrowth;
    private int incomeGrowth_;
    public bool HasIncomeGrowth {
      get { return hasIncomeGrowth; }
    }
    public int IncomeGrowth {
      get { return incomeGrowth_; }
    }
    
    public const int LanguageFieldNumber = 7;
    private bool hasLanguage;
    private string language_ = "";
    public bool HasLanguage {
      get { return hasLanguage; }
    }
    public string Language {
      get { return language_; }
    }
    
    /// <summary>
    /// All six scalar fields are required, so a message missing any of them is incomplete; the
    /// expense list may be empty, but each entry in it must itself be complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasTransactionsCount) return false;
        if (!hasPopularTagName) return false;
        if (!hasPopularCategoryName) return false;
        if (!hasPopularCategoryIcon) return false;
        if (!hasIncomeGrowth) return false;
        if (!hasLanguage) return false;
        foreach (global::Proto.ExpenseProto element in ExpensesList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Fields go out in number order 1 to 7, each only when its has-flag is set; every expense is
    /// written as its own length-prefixed record under field 2, so an empty list writes nothing.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasTransactionsCount) {
        output.WriteInt32(1, TransactionsCount);
      }
      foreach (global::Proto.ExpenseProto element in ExpensesList) {
        output.WriteMessage(2, element);
      }
      if (HasPopularTagName) {
        output.WriteString(3, PopularTagName);
      }
      if (HasPopularCategoryName) {
        output.WriteString(4, PopularCategoryName);
      }
      if (HasPopularCategoryIcon) {
        output.WriteString(5, PopularCategoryIcon);
      }
      if (HasIncomeGrowth) {
        output.WriteInt32(6, IncomeGrowth);
      }
      if (HasLanguage) {
        output.WriteString(7, Language);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; the first read stores the sum and later reads return
    /// it.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Sums tag plus payload for each present field: TransactionsCount 5 costs 2 bytes (tag 8
        // and one varint byte), Language "en" costs 4 (tag, length 2, two characters), and a
        // negative IncomeGrowth costs 11 because negative int32 values are sign-extended to a
        // 10-byte varint.
        size = 0;
        if (HasTransactionsCount) {
          size += pb::CodedOutputStream.ComputeInt32Size(1, TransactionsCount);
        }
        foreach (global::Proto.ExpenseProto element in ExpensesList) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, element);
        }
        if (HasPopularTagName) {
          size += pb::CodedOutputStream.ComputeStringSize(3, PopularTagName);
        }
        if (HasPopularCategoryName) {
          size += pb::CodedOutputStream.ComputeStringSize(4, PopularCategoryName);
        }
        if (HasPopularCategoryIcon) {
          size += pb::CodedOutputStream.ComputeStringSize(5, PopularCategoryIcon);
        }
        if (HasIncomeGrowth) {
          size += pb::CodedOutputStream.ComputeInt32Size(6, IncomeGrowth);
        }
        if (HasLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(7, Language);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Mixes in only fields whose has-flag is set, matching the checks Equals makes.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasTransactionsCount) hash ^= transactionsCount_.GetHashCode();
      foreach(ExpenseProto i in expenses_)
        hash ^= i.GetHashCode();
      if (hasPopularTagName) hash ^= popularTagName_.GetHashCode();
      if (hasPopularCategoryName) hash ^= popularCategoryName_.GetHashCode();
      if (hasPopularCategoryIcon) hash ^= popularCategoryIcon_.GetHashCode();
      if (hasIncomeGrowth) hash ^= incomeGrowth_.GetHashCode();
      if (hasLanguage) hash ^= language_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      ShowFinanceAnalyticRequest other = obj as ShowFinanceAnalyticRequest;
      if (other == null) return false;
      // A field matches only when both sides agree on presence and, if present, on value, so an
      // absent TransactionsCount differs from one set to 0.
      if (hasTransactionsCount != other.hasTransactionsCount || (hasTransactionsCount && !transactionsCount_.Equals(other.transactionsCount_))) return false;
      // Expenses compare by position: the same entries in another order make the messages unequal.
      if(expenses_.Count != other.expenses_.Count) return false;
      for (int ix=0; ix < expenses_.Count; ix++)
        if(!expenses_[ix].Equals(other.expenses_[ix])) return false;
      if (hasPopularTagName != other.hasPopularTagName || (hasPopularTagName && !popularTagName_.Equals(other.popularTagName_))) return false;
      if (hasPopularCategoryName != other.hasPopularCategoryName || (hasPopularCategoryName && !popularCategoryName_.Equals(other.popularCategoryName_))) return false;
      if (hasPopularCategoryIcon != other.hasPopularCategoryIcon || (hasPopularCategoryIcon && !popularCategoryIcon_.Equals(other.popularCategoryIcon_))) return false;
      if (hasIncomeGrowth != other.hasIncomeGrowth || (hasIncomeGrowth && !incomeGrowth_.Equals(other.incomeGrowth_))) return false;
      if (hasLanguage != other.hasLanguage || (hasLanguage && !language_.Equals(other.language_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("TransactionsCount", hasTransactionsCount, transactionsCount_, writer);
      PrintField("Expenses", expenses_, writer);
      PrintField("PopularTagName", hasPopularTagName, popularTagName_, writer);
      PrintField("PopularCategoryName", hasPopularCategoryName, popularCategoryName_, writer);
      PrintField("PopularCategoryIcon", hasPopularCategoryIcon, popularCategoryIcon_, writer);
      PrintField("IncomeGrowth", hasIncomeGrowth, incomeGrowth_, writer);
      PrintField("Language", hasLanguage, language_, writer);
    }
    
    /// <summary>
    /// Every ParseFrom overload finishes with BuildParsed, which checks IsInitialized, so input
    /// lacking any required scalar field fails instead of returning a partial message.
    /// </summary>
    public static ShowFinanceAnalyticRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited form expects a varint length before the message bytes, which lets several
    /// messages share one stream.
    /// </summary>
    public static ShowFinanceAnalyticRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ShowFinanceAnalyticRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies a prototype by merging it into an empty builder, so ToBuilder returns an editable
    /// copy and leaves the original message untouched.
    /// </summary>
    public static Builder CreateBuilder(ShowFinanceAnalyticRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ShowFinanceAnalyticRequest, Builder> {
      /// <summary>
      /// The message under construction; null after BuildPartial until Clear assigns a new one.
      /// </summary>
      private ShowFinanceAnalyticRequest result = new ShowFinanceAnalyticRequest();
      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ShowFinanceAnalyticRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new ShowFinanceAnalyticRequest();
        return this;
      }

      /// <summary>
      /// Merges the in-progress message into a new builder, so the two builders then change
      /// independently.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override ShowFinanceAnalyticRequest DefaultInstanceForType {
        get { return global::Proto.ShowFinanceAnalyticRequest.DefaultInstance; }
      }
      
      public override ShowFinanceAnalyticRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezing the list before handing the message over stops it from growing through a list
        // reference obtained earlier from the builder's ExpensesList.
        result.expenses_.MakeReadOnly();
        ShowFinanceAnalyticRequest returnMe = result;
        // Dropping the reference means this builder can no longer edit the returned message, and a
        // second BuildPartial throws.
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ShowFinanceAnalyticRequest) {
          return MergeFrom((ShowFinanceAnalyticRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ShowFinanceAnalyticRequest other) {
        // The default instance has nothing set, so a reference check skips merging it.
        if (other == global::Proto.ShowFinanceAnalyticRequest.DefaultInstance) return this;
        // Present scalars in other overwrite this builder's values and absent ones leave them
        // alone: Language "en" here and "tr" in other ends as "tr", while a missing IncomeGrowth
        // in other keeps this builder's.
        if (other.HasTransactionsCount) {
          TransactionsCount = other.TransactionsCount;
        }
        // Expenses append rather than replace: 2 here plus 3 from other gives 5, this builder's
        // first.
        if (other.expenses_.Count != 0) {
          base.AddRange(other.expenses_, result.expenses_);
        }
        if (other.HasPopularTagName) {
          PopularTagName = other.PopularTagName;
        }
        if (other.HasPopularCategoryName) {
          PopularCategoryName = other.PopularCategoryName;
        }
        if (other.HasPopularCategoryIcon) {
          PopularCategoryIcon = other.PopularCategoryIcon;
        }
        if (other.HasIncomeGrowth) {
          IncomeGrowth = other.IncomeGrowth;
        }
        if (other.HasLanguage) {
          Language = other.Language;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops over tags until ReadTag returns 0 at end of input or an end-group tag closes an
      /// enclosing group; where default sits among the cases does not affect which case matches.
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
              // Unknown field numbers land here, and so do known numbers with an unexpected wire
              // type, such as field 1 sent length-delimited as tag 10.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag 8 is field 1 with wire type 0 (varint); if the tag repeats, the later value
            // overwrites the earlier.
            case 8: {
              TransactionsCount = input.ReadInt32();
              break;
            }
            // Tag 18 is field 2, length-delimited, and each occurrence adds one expense; the
            // nested entry is taken through BuildPartial, leaving the completeness check to this
            // message's IsInitialized.
            case 18: {
              global::Proto.ExpenseProto.Builder subBuilder = global::Proto.ExpenseProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              AddExpenses(subBuilder.BuildPartial());
              break;
            }
            // Tags 26, 34, 42 and 58 are fields 3, 4, 5 and 7 as length-delimited strings; tag 48
            // is field 6 as a varint.
            case 26: {
              PopularTagName = input.ReadString();
              break;
            }
            case 34: {
              PopularCategoryName = input.ReadString();
              break;
            }
            case 42: {
              PopularCategoryIcon = input.ReadString();
              break;
            }
            case 48: {
              IncomeGrowth = input.ReadInt32();
              break;
            }
            case 58: {
              Language = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      public bool HasTransactionsCount {
        get { return result.HasTransactionsCount; }
      }
      /// <summary>
      /// Assigning the property goes through the setter, so it sets the has-flag too.
      /// </summary>
      public int TransactionsCount {
        get { return result.TransactionsCount; }
        set { SetTransactionsCount(value); }
      }
      public Builder SetTransactionsCount(int value) {
        result.hasTransactionsCount = true;
        result.transactionsCount_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets both flag and value to 0, so the field drops out of WriteTo, Equals and
      /// GetHashCode again.
      /// </summary>
      public Builder ClearTransactionsCount() {
        result.hasTransactionsCount = false;
        result.transactionsCount_ = 0;
        return this;
      }
      
      /// <summary>
      /// Returns the live list of the message under construction; a reference kept past
      /// BuildPartial points at the now-frozen list of the built message.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.ExpenseProto> ExpensesList {
        get { return result.expenses_; }
      }
      public int ExpensesCount {
        get { return result.ExpensesCount; }
      }
      public global::Proto.ExpenseProto GetExpenses(int index) {
        return result.GetExpenses(index);
      }
      /// <summary>
      /// Replaces the entry at index; null is refused before the list is touched.
      /// </summary>
      public Builder SetExpenses(int index, global::Proto.ExpenseProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.expenses_[index] = value;
        return this;
      }
      /// <summary>
      /// Stores the message built from builderForValue, not the builder itself.
      /// </summary>
      public Builder SetExpenses(int index, global::Proto.ExpenseProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.expenses_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddExpenses(global::Proto.ExpenseProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.expenses_.Add(value);
        return this;
      }
      public Builder AddExpenses(global::Proto.ExpenseProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.expenses_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeExpenses(scg::IEnumerable<global::Proto.ExpenseProto> values) {
        base.AddRange(values, result.expenses_);
        return this;
      }
      public Builder ClearExpenses() {
        result.expenses_.Clear();
        return this;
      }
      
      public bool HasPopularTagName {
        get { return result.HasPopularTagName; }
      }
      public string PopularTagName {
        get { return result.PopularTagName; }
        set { SetPopularTagName(value); }
      }
      /// <summary>
      /// Null is refused with an exception, so a present string field is never null; an empty
      /// string is accepted and still counts as present, unlike a cleared field.
      /// </summary>
      public Builder SetPopularTagName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPopularTagName = true;
        result.popularTagName_ = value;
        return this;
      }
      /// <summary>
      /// Restores "" and marks the field absent, so IsInitialized fails until a new value is set.
      /// </summary>
      public Builder ClearPopularTagName() {
        result.hasPopularTagName = false;
        result.popularTagName_ = "";
        return this;
      }
      
      public bool HasPopularCategoryName {
        get { return result.HasPopularCategoryName; }
      }
      public string PopularCategoryName {
        get { return result.PopularCategoryName; }
        set { SetPopularCategoryName(value); }
      }
      public Builder SetPopularCategoryName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPopularCategoryName = true;
        result.popularCategoryName_ = value;
        return this;
      }
      public Builder ClearPopularCategoryName() {
        result.hasPopularCategoryName = false;
        result.popularCategoryName_ = "";
        return this;
      }
      
      public bool HasPopularCategoryIcon {
        get { return result.HasPopularCategoryIcon; }
      }
      public string PopularCategoryIcon {
        get { return result.PopularCategoryIcon; }
        set { SetPopularCategoryIcon(value); }
      }
      public Builder SetPopularCategoryIcon(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPopularCategoryIcon = true;
        result.popularCategoryIcon_ = value;
        return this;
      }
      public Builder ClearPopularCategoryIcon() {
        result.hasPopularCategoryIcon = false;
        result.popularCategoryIcon_ = "";
        return this;
      }
      
      public bool HasIncomeGrowth {
        get { return result.HasIncomeGrowth; }
      }
      public int IncomeGrowth {
        get { return result.IncomeGrowth; }
        set { SetIncomeGrowth(value); }
      }
      /// <summary>
      /// Any int is accepted, negatives included.
      /// </summary>
      public Builder SetIncomeGrowth(int value) {
        result.hasIncomeGrowth = true;
        result.incomeGrowth_ = value;
        return this;
      }
      public Builder ClearIncomeGrowth() {
        result.hasIncomeGrowth = false;
        result.incomeGrowth_ = 0;
        return this;
      }
      
      public bool HasLanguage {
        get { return result.HasLanguage; }
      }
      public string Language {
        get { return result.Language; }
        set { SetLanguage(value); }
      }
      /// <summary>
      /// Language is required like the other scalars; a builder finished without it fails
      /// IsInitialized, though BuildPartial still returns the message.
      /// </summary>
      public Builder SetLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }
      public Builder ClearLanguage() {
        result.hasLanguage = false;
        result.language_ = "";
        return this;
      }
    }
  }
  
}

#endregion
