/*
 * Defines an immutable analytics message with four required fields (a string UId, a long Date, a
 * string Locale and a long Timestamp) and a Builder that fills it in. The message turns itself
 * into protocol buffer bytes, and the ParseFrom methods read them back. Each field keeps its own
 * presence flag, so an unset field is told apart from one set to "" or 0. The Builder edits one
 * private message in place and then hands it over from BuildPartial, after which that Builder
 * cannot build again until Clear is called. The parse methods create a Builder, merge the input
 * into it, and build the result.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014:MarkAssembliesWithClsCompliant")]
  [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
  public sealed class AccountsAnalyticProto : pb::GeneratedMessageLite<AccountsAnalyticProto, AccountsAnalyticProto.Builder> {
    /// <summary>
    /// Built from an empty Builder, so all four presence flags are false, the strings are "" and
    /// the longs are 0. Typed MergeFrom treats this exact instance as having nothing to copy.
    /// </summary>
    private static readonly AccountsAnalyticProto defaultInstance = new Builder().BuildPartial();
    public const int UIdFieldNumber = 1;
    private bool hasUId;
    private string uId_ = "";

    public const int DateFieldNumber = 2;
    private bool hasDate;
    private long date_;

    public const int LocaleFieldNumber = 3;
    private bool hasLocale;
    private string locale_ = "";

    public const int TimestampFieldNumber = 4;
    private bool hasTimestamp;
    private long timestamp_;

    /// <summary>
    /// A value of -1 means the size has not been computed yet. This cannot be 0, because a message
    /// with no fields set is a valid size of 0.
    /// </summary>
    private int memoizedSerializedSize = -1;

    static AccountsAnalyticProto() {
      // Reading the descriptor only forces the static initialization of Proto.Files.Sync before
      // this type is used. The comparison result is thrown away.
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }

    public AccountsAnalyticProto() {}
    
    public static AccountsAnalyticProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override AccountsAnalyticProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override AccountsAnalyticProto ThisMessage {
      get { return this; }
    }
    
    public bool HasUId {
      get { return hasUId; }
    }
    public string UId {
      get { return uId_; }
    }
    
    public bool HasDate {
      get { return hasDate; }
    }
    public long Date {
      get { return date_; }
    }
    
    public bool HasLocale {
      get { return hasLocale; }
    }
    public string Locale {
      get { return locale_; }
    }
    
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }
    
    /// <summary>
    /// All four fields are required, so a message counts as complete only once each one has been
    /// set, even when it was set to "" or 0.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUId) return false;
        if (!hasDate) return false;
        if (!hasLocale) return false;
        if (!hasTimestamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes fields in ascending field number order and skips any field whose presence flag is
    /// false. An empty message therefore writes no bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUId) {
        output.WriteString(1, UId);
      }
      if (HasDate) {
        output.WriteInt64(2, Date);
      }
      if (HasLocale) {
        output.WriteString(3, Locale);
      }
      if (HasTimestamp) {
        output.WriteInt64(4, Timestamp);
      }
    }
    
    /// <summary>
    /// Each field adds one tag byte plus its payload. For example, Date = 5 costs 1 + 1 = 2 bytes.
    /// A negative long takes the full 10-byte varint, and a string adds a length prefix before its
    /// UTF-8 bytes. The total is cached on first use.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasUId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, UId);
        }
        if (HasDate) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, Date);
        }
        if (HasLocale) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Locale);
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(4, Timestamp);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Starts from the type's hash and XORs in only the fields that are set. Unset fields don't
    /// affect it, which matches Equals.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUId) hash ^= UId.GetHashCode();
      if (hasDate) hash ^= Date.GetHashCode();
      if (hasLocale) hash ^= Locale.GetHashCode();
      if (hasTimestamp) hash ^= Timestamp.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      AccountsAnalyticProto other = obj as AccountsAnalyticProto;
      if (other == null) return false;
      // Two messages differ when one has a field set and the other does not. When both leave a
      // field unset, its stored value is not compared.
      if (hasUId != other.hasUId || (hasUId && !UId.Equals(other.UId))) return false;
      if (hasDate != other.hasDate || (hasDate && !Date.Equals(other.Date))) return false;
      if (hasLocale != other.hasLocale || (hasLocale && !Locale.Equals(other.Locale))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !Timestamp.Equals(other.Timestamp))) return false;
      return true;
    }
    
    /// <summary>
    /// PrintField receives each presence flag so that it can skip unset fields.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UId", hasUId, uId_, writer);
      PrintField("Date", hasDate, date_, writer);
      PrintField("Locale", hasLocale, locale_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
    }

    public static AccountsAnalyticProto ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload follows the same path: a fresh Builder, a merge from the input,
      // then BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited parsing first reads a varint length prefix, then reads only that many bytes as the
    /// message. This lets several messages share one stream.
    /// </summary>
    public static AccountsAnalyticProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static AccountsAnalyticProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies the set fields into a new Builder, so later edits never touch this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(AccountsAnalyticProto prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1014:MarkAssembliesWithClsCompliant")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
    public sealed class Builder : pb::GeneratedBuilderLite<AccountsAnalyticProto, Builder> {
      /// <summary>
      /// The message being edited in place, owned only by this Builder until BuildPartial hands it
      /// over.
      /// </summary>
      private AccountsAnalyticProto result = new AccountsAnalyticProto();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override AccountsAnalyticProto MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Swaps in a fresh empty message. This is also the way to reuse a Builder after BuildPartial
      /// has set result to null.
      /// </summary>
      public override Builder Clear() {
        result = new AccountsAnalyticProto();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override AccountsAnalyticProto DefaultInstanceForType {
        get { return global::Proto.AccountsAnalyticProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the edited message itself rather than a copy, then nulls the field. A second
      /// call therefore throws, which keeps the returned message from being changed afterwards.
      /// </summary>
      public override AccountsAnalyticProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        AccountsAnalyticProto returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Another AccountsAnalyticProto goes to the typed field merge. Any other message type falls
      /// back to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is AccountsAnalyticProto) {
          return MergeFrom((AccountsAnalyticProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies only the fields set in other and overwrites any current values. For example,
      /// merging {Locale="en"} into {UId="a", Locale="fr"} gives {UId="a", Locale="en"}.
      /// </summary>
      public override Builder MergeFrom(AccountsAnalyticProto other) {
        if (other == global::Proto.AccountsAnalyticProto.DefaultInstance) return this;
        if (other.HasUId) {
          UId = other.UId;
        }
        if (other.HasDate) {
          Date = other.Date;
        }
        if (other.HasLocale) {
          Locale = other.Locale;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until tag 0 (end of input) or an end-group tag. Each tag is the field number
      /// shifted left 3, OR the wire type. So 10 = field 1 length-delimited, 16 = field 2 varint,
      /// 26 = field 3 length-delimited and 32 = field 4 varint.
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
              // Tags with other field numbers or wire types are handed to ParseUnknownField rather
              // than causing an error.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // If a field occurs more than once in the input, the last value read wins, because
              // the setter overwrites.
              UId = input.ReadString();
              break;
            }
            case 16: {
              Date = input.ReadInt64();
              break;
            }
            case 26: {
              Locale = input.ReadString();
              break;
            }
            case 32: {
              Timestamp = input.ReadInt64();
              break;
            }
          }
        }
      }
      
      
      public bool HasUId {
        get { return result.HasUId; }
      }
      public string UId {
        get { return result.UId; }
        set { SetUId(value); }
      }
      /// <summary>
      /// A null string is rejected before any state changes. An empty string is accepted and marks
      /// the field as present.
      /// </summary>
      public Builder SetUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUId = true;
        result.uId_ = value;
        return this;
      }
      /// <summary>
      /// Clears both the flag and the value, so WriteTo skips the field and IsInitialized becomes
      /// false again.
      /// </summary>
      public Builder ClearUId() {
        result.hasUId = false;
        result.uId_ = "";
        return this;
      }
      
      public bool HasDate {
        get { return result.HasDate; }
      }
      public long Date {
        get { return result.Date; }
        set { SetDate(value); }
      }
      /// <summary>
      /// Any long is accepted, including 0 and negatives, and setting it always marks the field as
      /// present.
      /// </summary>
      public Builder SetDate(long value) {
        result.hasDate = true;
        result.date_ = value;
        return this;
      }
      public Builder ClearDate() {
        result.hasDate = false;
        result.date_ = 0L;
        return this;
      }
      
      public bool HasLocale {
        get { return result.HasLocale; }
      }
      public string Locale {
        get { return result.Locale; }
        set { SetLocale(value); }
      }
      /// <summary>
      /// Follows the same rule as SetUId: null throws, while "" counts as set.
      /// </summary>
      public Builder SetLocale(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLocale = true;
        result.locale_ = value;
        return this;
      }
      public Builder ClearLocale() {
        result.hasLocale = false;
        result.locale_ = "";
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
      /// <summary>
      /// Resets Timestamp to 0 and clears its presence flag, which makes the message incomplete
      /// until Timestamp is set again.
      /// </summary>
      public Builder ClearTimestamp() {
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
