/*
 * Holds the outcome of a license request as a protocol buffer message: a required Result code in
 * field 1 and an optional LicenseInfo in field 2. Parsing goes through ParseFrom into a Builder,
 * whose tag loop fills a private message object via the Set and Merge methods; BuildPartial then
 * hands that object out once. WriteTo and SerializedSize emit only the fields whose has-flag is
 * set, in field-number order. Equals and GetHashCode likewise look only at set fields, so an unset
 * field's stored value never counts.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages

  public sealed partial class LicenseInfoResult : pb::GeneratedMessageLite<LicenseInfoResult, LicenseInfoResult.Builder>, IOperationResult {
    /// <summary>
    /// Reading the descriptor of Proto.Files.License makes that type's static initialization run
    /// before this message is first used; the comparison result itself is thrown away.
    /// </summary>
    static LicenseInfoResult() {
      object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
    }
    /// <summary>
    /// An empty message with no field set. BuildPartial as written below does no IsInitialized
    /// check, so this instance can exist even though it lacks the required Result and would report
    /// IsInitialized as false.
    /// </summary>
    private static readonly LicenseInfoResult defaultInstance = new Builder().BuildPartial();
    public LicenseInfoResult() {}
    
    public static LicenseInfoResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override LicenseInfoResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override LicenseInfoResult ThisMessage {
      get { return this; }
    }
    
    public const int ResultFieldNumber = 1;
    /// <summary>
    /// The flag is what tells an explicitly set Result from the enum's default value that result_
    /// holds until a setter runs.
    /// </summary>
    private bool hasResult;
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public const int LicenseFieldNumber = 2;
    private bool hasLicense;
    /// <summary>
    /// Starts as the shared empty LicenseInfo rather than null, so License can be read even while
    /// HasLicense is false.
    /// </summary>
    private global::Proto.LicenseInfo license_ = global::Proto.LicenseInfo.DefaultInstance;
    public bool HasLicense {
      get { return hasLicense; }
    }
    public global::Proto.LicenseInfo License {
      get { return license_; }
    }
    
    /// <summary>
    /// Result is required, so a message without it fails. License is optional, but once present its
    /// own IsInitialized must hold too, so an incomplete nested LicenseInfo makes the whole message
    /// incomplete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (HasLicense) {
          if (!License.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Field 1 goes out as a varint enum and field 2 as a length-prefixed nested message; a message
    /// with neither flag set writes zero bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasLicense) {
        output.WriteMessage(2, License);
      }
    }
    
    /// <summary>
    /// -1 means not computed yet; a real size is never below 0, so the marker can't clash with a
    /// cached value.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Example: Result set to an enum value below 128 and no License gives 1 tag byte plus 1
        // value byte, so 2, which is cached for later reads.
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasLicense) {
          size += pb::CodedOutputStream.ComputeMessageSize(2, License);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // XORs the type's hash with the hash of each set field; unset fields add nothing, in step
      // with Equals, which ignores their values.
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasLicense) hash ^= license_.GetHashCode();
      return hash;
    }
    
    
    
    public override bool Equals(object obj) {
      LicenseInfoResult other = obj as LicenseInfoResult;
      if (other == null) return false;
      // Messages are equal only when both have the same has-flags and every set field matches; a
      // value sitting in an unset field is not compared.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasLicense != other.hasLicense || (hasLicense && !license_.Equals(other.license_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("License", hasLicense, license_, writer);
    }
    #region MergeFrom(stream) and MergeFrom(pb::CodedInputStream)
    
    
    public static LicenseInfoResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The Delimited forms read a length prefix first and stop after that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static LicenseInfoResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static LicenseInfoResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static LicenseInfoResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies the set fields of prototype into a new builder's own message; ToBuilder uses this, so
    /// edits made through that builder don't reach the original message.
    /// </summary>
    public static Builder CreateBuilder(LicenseInfoResult prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }

    
    public sealed partial class Builder : pb::GeneratedBuilderLite<LicenseInfoResult, Builder> {
      /// <summary>
      /// The message under construction, written directly by the setters. BuildPartial hands this
      /// object out and sets the field to null, so after a build only Clear, which makes a fresh
      /// message, makes the builder usable again.
      /// </summary>
      private LicenseInfoResult result = new LicenseInfoResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override LicenseInfoResult MessageBeingBuilt {
        get { return result; }
      }
      
      
      public override Builder Clear() {
        result = new LicenseInfoResult();
        return this;
      }
      
      /// <summary>
      /// The copy is made by merging into a fresh builder; since that builder has no License yet,
      /// MergeLicense stores the same LicenseInfo object rather than a copy.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override LicenseInfoResult DefaultInstanceForType {
        get { return global::Proto.LicenseInfoResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Performs no IsInitialized check, which lets the default instance and nested messages read
      /// during parsing be built while incomplete; a second call throws because result is already
      /// null.
      /// </summary>
      public override LicenseInfoResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        LicenseInfoResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is LicenseInfoResult) {
          return MergeFrom((LicenseInfoResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// A set Result in other overwrites the builder's value, so the last merge wins, while
      /// License is merged field by field through MergeLicense.
      /// </summary>
      public override Builder MergeFrom(LicenseInfoResult other) {
        // The default instance has no field set, so merging it could change nothing.
        if (other == global::Proto.LicenseInfoResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasLicense) {
          MergeLicense(other.License);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until ReadTag gives 0 at the end of input or an end-group tag closes an
      /// enclosing group. A tag is the field number times 8 plus the wire type: 8 is field 1 as a
      /// varint (1×8+0) and 18 is field 2 length-delimited (2×8+2). The default case is listed
      /// first, but C# picks cases by value, not order.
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
              // Tags of other fields, or of known fields sent with a different wire type, go to
              // ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              int rawValue = input.ReadEnum();
              // A number that Proto.Result doesn't define is dropped: Result and HasResult keep
              // their earlier state, so input whose only Result is such a number yields a message
              // that fails IsInitialized.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              // The sub-builder starts from any License already read, so a second occurrence of
              // field 2 merges into the first instead of replacing it; BuildPartial keeps an
              // incomplete nested message from throwing here.
              global::Proto.LicenseInfo.Builder subBuilder = global::Proto.LicenseInfo.CreateBuilder();
              if (HasLicense) {
                subBuilder.MergeFrom(License);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              License = subBuilder.BuildPartial();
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
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Resets the value and drops the flag, so field 1 is no longer written and IsInitialized
        // turns false.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasLicense {
        get { return result.HasLicense; }
      }
      public global::Proto.LicenseInfo License {
        get { return result.License; }
        set { SetLicense(value); }
      }
      public Builder SetLicense(global::Proto.LicenseInfo value) {
        // Null is rejected before any state changes, so a failed call leaves the builder as it
        // was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLicense = true;
        result.license_ = value;
        return this;
      }
      public Builder SetLicense(global::Proto.LicenseInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.hasLicense = true;
        // The stored message is what Build returned at this call, not the builder itself.
        result.license_ = builderForValue.Build();
        return this;
      }
      public Builder MergeLicense(global::Proto.LicenseInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Only an existing non-default License is merged into, by building a copy of it with
        // value's set fields laid over; otherwise value is stored as is. Either way HasLicense
        // ends up true.
        if (result.HasLicense &&
            result.license_ != global::Proto.LicenseInfo.DefaultInstance) {
            result.license_ = global::Proto.LicenseInfo.CreateBuilder(result.license_).MergeFrom(value).BuildPartial();
        } else {
          result.license_ = value;
        }
        result.hasLicense = true;
        return this;
      }
      public Builder ClearLicense() {
        result.hasLicense = false;
        // Back to the shared empty LicenseInfo, matching the field's initial value, instead of
        // null.
        result.license_ = global::Proto.LicenseInfo.DefaultInstance;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
