/*
 * Holds a Result status and two strings, Url and ImageUrl, each paired with a flag that records
 * whether it was set, and converts the record to and from the protocol buffer wire format.
 * Instances are filled through the nested Builder. Its setters write straight into a private
 * message, and its BuildPartial hands that message out and detaches it. The ParseFrom overloads
 * create a builder, let MergeFrom feed wire tags into its setters, and then build the result.
 * WriteTo, SerializedSize, Equals and GetHashCode consider only the fields whose flag is set.
 */
using Google.ProtocolBuffers;
using System;
using System.IO;
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class ShowFinanceAnalyticResult : GeneratedMessageLite<ShowFinanceAnalyticResult, ShowFinanceAnalyticResult.Builder> , IOperationResult {
    public ShowFinanceAnalyticResult () {
    }
    /// <summary>
    /// Built with no field set, so every flag is false and IsInitialized is false;
    /// Builder.MergeFrom compares against this exact reference to skip merging it.
    /// </summary>
    private static readonly ShowFinanceAnalyticResult defaultInstance
         = new Builder().BuildPartial();
    static ShowFinanceAnalyticResult() {
      object.ReferenceEquals(global::Proto.Files.FinanceAnalytic.Descriptor, null);  // Force static initialization before DefaultInstance used.
    }

    public static ShowFinanceAnalyticResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ShowFinanceAnalyticResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override ShowFinanceAnalyticResult ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Field numbers on the wire; shifted left three bits and combined with the wire type, they
    /// give the tags 8, 18 and 26 that Builder.MergeFrom matches.
    /// </summary>
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    private Result result_;
    /// <summary>
    /// Each Has property reports whether the field was set through the builder or read from input;
    /// when it was not, the value getter returns the field's initial value, "" for the two strings.
    /// </summary>
    public bool HasResult {
      get { return hasResult; }
    }
    public Result Result {
      get { return result_; }
    }
    
    public const int UrlFieldNumber = 2;
    private bool hasUrl;
    private string url_ = "";
    public bool HasUrl {
      get { return hasUrl; }
    }
    public string Url {
      get { return url_; }
    }
    
    public const int ImageUrlFieldNumber = 3;
    private bool hasImageUrl;
    private string imageUrl_ = "";
    public bool HasImageUrl {
      get { return hasImageUrl; }
    }
    public string ImageUrl {
      get { return imageUrl_; }
    }
    
    /// <summary>
    /// All three fields must be set, even to a default value, for the message to count as
    /// initialised, so a message missing only ImageUrl returns false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasUrl) return false;
        if (!hasImageUrl) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose flag is set, in ascending field-number order. An unset Url
    /// therefore writes nothing, while Url = "" writes a tag byte and a zero length, two bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasUrl) {
        output.WriteString(2, Url);
      }
      if (HasImageUrl) {
        output.WriteString(3, ImageUrl);
      }
    }
    
    /// <summary>
    /// -1 marks the size as not yet computed; the first SerializedSize call caches the sum, which
    /// stays valid because the builder drops its reference to the message once it is built.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        // Adds tag plus value bytes for the same fields WriteTo writes. For example, a Result with
        // numeric value 0 costs 2 bytes (one tag byte, one varint byte), and Url "ab" costs 4
        // (tag, length and two characters), 6 in all.
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasUrl) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Url);
        }
        if (HasImageUrl) {
          size += pb::CodedOutputStream.ComputeStringSize(3, ImageUrl);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XORs each set field into the type's hash, so unset fields add nothing and Url and ImageUrl
    /// holding the same text cancel each other out; Equals still tells such messages apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasUrl) hash ^= Url.GetHashCode();
      if (hasImageUrl) hash ^= ImageUrl.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Fields must agree on both presence and value, so a message with Url set to "" is not equal
    /// to one with Url unset, even though both getters return "".
    /// </summary>
    public override bool Equals(object obj) {
      ShowFinanceAnalyticResult other = obj as ShowFinanceAnalyticResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasUrl != other.hasUrl || (hasUrl && !url_.Equals(other.url_))) return false;
      if (hasImageUrl != other.hasImageUrl || (hasImageUrl && !imageUrl_.Equals(other.imageUrl_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Url", hasUrl, url_, writer);
      PrintField("ImageUrl", hasImageUrl, imageUrl_, writer);
    }
    
    /// <summary>
    /// Every parse overload takes the same path: a fresh builder merges the input through the
    /// matching MergeFrom overload, and BuildParsed turns it into the message.
    /// </summary>
    public static ShowFinanceAnalyticResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so one message can be taken from a stream holding several back
    /// to back.
    /// </summary>
    public static ShowFinanceAnalyticResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ShowFinanceAnalyticResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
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
    /// Copies only the prototype's set fields, so the new builder keeps the same presence flags.
    /// </summary>
    public static Builder CreateBuilder(ShowFinanceAnalyticResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    
    public sealed class Builder : GeneratedBuilderLite<ShowFinanceAnalyticResult, Builder> {
      /// <summary>
      /// The message under construction; setters write to it directly, and it becomes null once
      /// BuildPartial has run.
      /// </summary>
      private ShowFinanceAnalyticResult result = new ShowFinanceAnalyticResult();
      public Builder() {
      }

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ShowFinanceAnalyticResult MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replacing the message with an empty one is the only way to use this builder again after
      /// BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new ShowFinanceAnalyticResult();
        return this;
      }
      
      /// <summary>
      /// Copies the current set fields into an independent builder, so later changes to either
      /// builder stay separate.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      public override ShowFinanceAnalyticResult DefaultInstanceForType {
        get { return global::Proto.ShowFinanceAnalyticResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the message object itself rather than a copy and drops the builder's reference,
      /// so later setters cannot change the returned message. A second call throws until Clear
      /// runs, and no required-field check is made here.
      /// </summary>
      public override ShowFinanceAnalyticResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ShowFinanceAnalyticResult returnMe = result;
        result = null;
        return returnMe;
      }
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ShowFinanceAnalyticResult) {
          return MergeFrom((ShowFinanceAnalyticResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites a field only where other has it set. Merging a message with only Url = "c" into
      /// a builder holding Url = "a" and ImageUrl = "b" leaves Url = "c" and ImageUrl = "b".
      /// </summary>
      public override Builder MergeFrom(ShowFinanceAnalyticResult other) {
        if (other == global::Proto.ShowFinanceAnalyticResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasUrl) {
          Url = other.Url;
        }
        if (other.HasImageUrl) {
          ImageUrl = other.ImageUrl;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      /// <summary>
      /// Each tag is the field number shifted left three bits plus the wire type: Result is (1
      /// &lt;&lt; 3) | 0 = 8 as a varint, and Url is (2 &lt;&lt; 3) | 2 = 18 as a length-delimited
      /// string. A field that appears twice keeps the later value. Tag 0 ends the input, an
      /// end-group tag ends a nested read, and any other unknown tag goes to ParseUnknownField.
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
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              int rawValue = input.ReadEnum();
              // A number not defined in Result is read and then discarded, so Result keeps any
              // earlier value; if none was set, HasResult stays false and IsInitialized returns
              // false.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                break;
              }
              Result = ((global::Proto.Result) rawValue);
              break;
            }
            case 18: {
              Url = input.ReadString();
              break;
            }
            case 26: {
              ImageUrl = input.ReadString();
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
      /// <summary>
      /// Resets to Result.OK, which the Result getter then returns while HasResult is false.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasUrl {
        get { return result.HasUrl; }
      }
      public string Url {
        get { return result.Url; }
        set { SetUrl(value); }
      }
      /// <summary>
      /// A null value throws here; ClearUrl is the way to unset the field.
      /// </summary>
      public Builder SetUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUrl = true;
        result.url_ = value;
        return this;
      }
      public Builder ClearUrl() {
        result.hasUrl = false;
        result.url_ = "";
        return this;
      }
      
      public bool HasImageUrl {
        get { return result.HasImageUrl; }
      }
      public string ImageUrl {
        get { return result.ImageUrl; }
        set { SetImageUrl(value); }
      }
      public Builder SetImageUrl(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasImageUrl = true;
        result.imageUrl_ = value;
        return this;
      }
      public Builder ClearImageUrl() {
        result.hasImageUrl = false;
        result.imageUrl_ = "";
        return this;
      }
    }
    
  }
  
}
