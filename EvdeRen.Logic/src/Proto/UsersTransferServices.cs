/*
 * Defines two protocol buffer lite messages for a user transfer call. The request carries one
 * required email string, and the result carries one required Proto.Result enum value. Each message
 * is read-only from outside and is filled through its nested Builder, which owns one mutable
 * instance until BuildPartial hands it over and lets go of it. Parsing runs from a static
 * ParseFrom to a new Builder, through MergeFrom over the wire tags, and ends in BuildParsed.
 * Writing goes through WriteTo and the cached SerializedSize. The two types have the same shape
 * and differ only in the field's wire type and in how an unknown enum number is handled.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed class UsersTransferRequest : pb::GeneratedMessageLite<UsersTransferRequest, UsersTransferRequest.Builder> {
    /// <summary>
    /// Built with BuildPartial, so the shared default has no email and reports IsInitialized as
    /// false; MergeFrom compares against this reference to skip merges that would add nothing.
    /// </summary>
    private static readonly UsersTransferRequest defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// The comparison result is discarded; the line only touches the Descriptor member, so that
    /// type's static setup runs before this message is used.
    /// </summary>
    static UsersTransferRequest() { object.ReferenceEquals(global::Proto.Files.UsersTransfer.Descriptor, null); }
    
    public static UsersTransferRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UsersTransferRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override UsersTransferRequest ThisMessage {
      get { return this; }
    }

    public const int EmailFieldNumber = 1;
    /// <summary>
    /// Presence is tracked apart from the value, so an explicitly set empty string is not the same
    /// as an absent email in Equals, WriteTo and IsInitialized.
    /// </summary>
    private bool hasEmail;
    private string email_ = "";
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }
    
    public override bool IsInitialized {
      get {
        // Email is required: a message without it counts as incomplete, even though WriteTo would
        // still write it, as zero bytes.
        if (!hasEmail) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasEmail) {
        output.WriteString(1, Email);
      }
    }
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet. For Email "ab" the size is 1 tag
    /// byte + 1 length byte + 2 data bytes = 4, and that result is cached after the first read.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(1, Email);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Mixes in email_ only when it is present, which matches Equals, since Equals ignores email_
    /// when both sides lack the flag.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasEmail) hash ^= email_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      UsersTransferRequest other = obj as UsersTransferRequest;
      if (other == null) return false;
      // Two messages are equal when both lack an email, or when both have one with the same
      // ordinal string contents.
      if (hasEmail != other.hasEmail || (hasEmail && !email_.Equals(other.email_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Email", hasEmail, email_, writer);
    }
    #region MessageLite methods
    
    
    /// <summary>
    /// Every overload starts from a fresh Builder and ends in BuildParsed, so the returned message
    /// is not held by any builder afterwards.
    /// </summary>
    public static UsersTransferRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static UsersTransferRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UsersTransferRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static UsersTransferRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message's set fields into a new builder through MergeFrom; the message itself
    /// stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UsersTransferRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<UsersTransferRequest, Builder> {
      /// <summary>
      /// The instance under construction. Setters write straight into its private fields, and this
      /// reference becomes null after BuildPartial.
      /// </summary>
      private UsersTransferRequest result = new UsersTransferRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override UsersTransferRequest MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new UsersTransferRequest();
        return this;
      }
      
      public override Builder Clone() {
        // Copies through MergeFrom, so only fields marked as present are carried over.
        return new Builder().MergeFrom(result);
      }
      
      public override UsersTransferRequest DefaultInstanceForType {
        get { return global::Proto.UsersTransferRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the instance and drops the builder's reference, so later edits cannot change a
      /// returned message; a second call throws.
      /// </summary>
      public override UsersTransferRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        UsersTransferRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Messages of any other type go to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is UsersTransferRequest) {
          return MergeFrom((UsersTransferRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(UsersTransferRequest other) {
        // Reference check against the shared default, which never has an email, so merging it
        // would change nothing.
        if (other == global::Proto.UsersTransferRequest.DefaultInstance) return this;
        if (other.HasEmail) {
          Email = other.Email;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until it gets 0 (end of input) or an end-group tag. Tag 10 is field 1 with wire
      /// type 2 (length-delimited), that is (1 &lt;&lt; 3) | 2. Any other tag is passed to
      /// ParseUnknownField. If field 1 appears twice, the later value overwrites the earlier one.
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
            case 10: {
              Email = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      public bool HasEmail {
        get { return result.HasEmail; }
      }
      public string Email {
        get { return result.Email; }
        set { SetEmail(value); }
      }
      public Builder SetEmail(string value) {
        // Null is refused, so email_ is never null and GetHashCode and Equals can call it without
        // checks.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      public Builder ClearEmail() {
        // Resets both the flag and the value to the state of a fresh message.
        result.hasEmail = false;
        result.email_ = "";
        return this;
      }
    }
    
    #endregion
  }
  
  public sealed class UsersTransferResult : pb::GeneratedMessageLite<UsersTransferResult, UsersTransferResult.Builder> , IOperationResult{
    /// <summary>
    /// Same default pattern as the request: no result is set, so IsInitialized is false.
    /// </summary>
    private static readonly UsersTransferResult defaultInstance = new Builder().BuildPartial();
    static UsersTransferResult() { object.ReferenceEquals(global::Proto.Files.UsersTransfer.Descriptor, null); }
    
    public static UsersTransferResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override UsersTransferResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override UsersTransferResult ThisMessage {
      get { return this; }
    }

    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// Holds the enum's zero value until it is set; hasResult is what tells whether a value was
    /// actually assigned.
    /// </summary>
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public override bool IsInitialized {
      get {
        // Result is required; WriteTo writes nothing at all for a message without it.
        if (!hasResult) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
    }
    
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          // Enums are sized as varints of their int value; for example, an int value of 1 takes 1
          // tag byte + 1 value byte = 2.
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      UsersTransferResult other = obj as UsersTransferResult;
      if (other == null) return false;
      // Equal when both lack a result, or when both carry the same enum value.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
    }
    #region MessageLite methods
    
    
    public static UsersTransferResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static UsersTransferResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static UsersTransferResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static UsersTransferResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(UsersTransferResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<UsersTransferResult, Builder> {
      private UsersTransferResult result = new UsersTransferResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override UsersTransferResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new UsersTransferResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override UsersTransferResult DefaultInstanceForType {
        get { return global::Proto.UsersTransferResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Same hand-over rule as the request builder: each builder can produce only one message.
      /// </summary>
      public override UsersTransferResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        UsersTransferResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is UsersTransferResult) {
          return MergeFrom((UsersTransferResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(UsersTransferResult other) {
        // Skips the shared default, which has no result set.
        if (other == global::Proto.UsersTransferResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Tag 8 is field 1 with wire type 0 (varint), that is (1 &lt;&lt; 3) | 0; the loop otherwise
      /// ends and skips unknown fields just as the request's parser does.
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
              // A number not defined in Proto.Result is dropped without error and leaves any
              // earlier value in place, so input carrying only an unknown number parses as having
              // no result.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                break;
              }
              Result = (global::Proto.Result) rawValue;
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
      /// <summary>
      /// An enum value cannot be null, so there is no check; setting it marks the field as present.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Marks the field absent and puts Proto.Result.OK back as the stored value.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
    }
    
    #endregion
  }
  #endregion
  
}
#endregion Designer generated code
