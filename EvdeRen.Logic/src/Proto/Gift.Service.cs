/*
 * Defines two protocol-buffer lite messages used to redeem a gift code. ApplyGiftRequest carries a
 * user email and a code as fields 1 and 2, and both are required. ApplyGiftResult carries one
 * required Result enum as field 1. Outside code cannot change a message's fields; values are
 * written only by its nested Builder, which owns one private message instance and hands it over
 * once on BuildPartial. Parsing always goes through a fresh builder that merges wire data tag by
 * tag, and serialization writes only the fields whose has-flag is set.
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
  public sealed class ApplyGiftRequest : pb::GeneratedMessageLite<ApplyGiftRequest, ApplyGiftRequest.Builder> {
    /// <summary>
    /// Built from an empty builder, so both has-flags are false and both strings are "". MergeFrom
    /// compares against this instance by reference to skip a merge that would change nothing.
    /// </summary>
    private static readonly ApplyGiftRequest defaultInstance = new Builder().BuildPartial();

    static ApplyGiftRequest() {
      // Reads the file descriptor so that its static initialization runs before this type is used;
      // the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.Gift.Descriptor, null);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet, since a real size is never negative. The cache
    /// is never reset, so it assumes the fields no longer change once the size has been read.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public ApplyGiftRequest() {
    }

    public static ApplyGiftRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ApplyGiftRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ApplyGiftRequest ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Field numbers are the wire identifiers: WriteTo passes them directly, and the parse tags in
    /// the builder are derived from them.
    /// </summary>
    public const int UserEmailFieldNumber = 1;
    /// <summary>
    /// A separate flag is needed because the default value "" cannot tell an unset field from one
    /// explicitly set to an empty string.
    /// </summary>
    private bool hasUserEmail;
    private string userEmail_ = "";
    public bool HasUserEmail {
      get { return hasUserEmail; }
    }
    public string UserEmail {
      get { return userEmail_; }
    }
    
    public const int CodeFieldNumber = 2;
    private bool hasCode;
    private string code_ = "";
    public bool HasCode {
      get { return hasCode; }
    }
    public string Code {
      get { return code_; }
    }
    
    /// <summary>
    /// Both fields are required, so a message that lacks either one reports false even if the other
    /// is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUserEmail) return false;
        if (!hasCode) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order, and an unset field is left out of the output
    /// entirely rather than written as "".
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUserEmail) {
        output.WriteString(1, UserEmail);
      }
      if (HasCode) {
        output.WriteString(2, Code);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasUserEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(1, UserEmail);
        }
        if (HasCode) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Code);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Starts from the type's hash and XORs in only the set fields, so two messages with no fields
    /// set hash alike whatever their stored values.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUserEmail) hash ^= userEmail_.GetHashCode();
      if (hasCode) hash ^= code_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Messages are equal only if their has-flags match and every set field is equal; the values of
    /// unset fields are ignored.
    /// </summary>
    public override bool Equals(object obj) {
      ApplyGiftRequest other = obj as ApplyGiftRequest;
      if (other == null) return false;
      if (hasUserEmail != other.hasUserEmail || (hasUserEmail && !userEmail_.Equals(other.userEmail_))) return false;
      if (hasCode != other.hasCode || (hasCode && !code_.Equals(other.code_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UserEmail", hasUserEmail, userEmail_, writer);
      PrintField("Code", hasCode, code_, writer);
    }
    
    /// <summary>
    /// Every ParseFrom overload creates a new builder, merges the input into it and finishes with
    /// BuildParsed. The overloads that take a registry pass it on to unknown-field handling.
    /// </summary>
    public static ApplyGiftRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ApplyGiftRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ApplyGiftRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
    /// Copies only the fields that are set on the prototype into a new builder.
    /// </summary>
    public static Builder CreateBuilder(ApplyGiftRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ApplyGiftRequest, Builder> {
      /// <summary>
      /// The message under construction. The nested builder writes its private fields directly,
      /// which is how an otherwise read-only message gets its values.
      /// </summary>
      private ApplyGiftRequest result = new ApplyGiftRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ApplyGiftRequest MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        // Replaces the message instead of resetting it, which also makes a builder usable again
        // after BuildPartial has nulled it.
        result = new ApplyGiftRequest();
        return this;
      }
      
      public override Builder Clone() {
        // Copies the set fields into a new builder, so later edits to either builder do not affect
        // the other.
        return new Builder().MergeFrom(result);
      }
      
      public override ApplyGiftRequest DefaultInstanceForType {
        get { return global::Proto.ApplyGiftRequest.DefaultInstance; }
      }

      /// <summary>
      /// Hands over the instance and nulls the field, so the builder can no longer change a message
      /// that has already been returned. A second call throws until Clear runs.
      /// </summary>
      public override ApplyGiftRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ApplyGiftRequest returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// A message of the same type takes the typed merge; any other type is handed to the base
      /// class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ApplyGiftRequest) {
          return MergeFrom((ApplyGiftRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ApplyGiftRequest other) {
        // The default instance has no fields set, so merging it is a no-op and returns early by
        // reference.
        if (other == global::Proto.ApplyGiftRequest.DefaultInstance) return this;
        // Only the fields set on other overwrite this builder; fields that other leaves unset keep
        // their current values.
        if (other.HasUserEmail) {
          UserEmail = other.UserEmail;
        }
        if (other.HasCode) {
          Code = other.Code;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reads tags until the end of input or an end-group tag. A field that appears again
        // overwrites the earlier value, so the last one wins.
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 when the input is exhausted.
            case 0: {
              return this;
            }
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unknown tags are consumed here so that parsing can continue with the fields after
              // them.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 10 = (1 << 3) | 2, meaning field 1 with the length-delimited wire type.
            case 10: {
              UserEmail = input.ReadString();
              break;
            }
            // 18 = (2 << 3) | 2, meaning field 2 with the length-delimited wire type.
            case 18: {
              Code = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      public bool HasUserEmail {
        get { return result.HasUserEmail; }
      }
      public string UserEmail {
        get { return result.UserEmail; }
        set { SetUserEmail(value); }
      }
      public Builder SetUserEmail(string value) {
        // A null value throws before either the flag or the value changes, so the two always stay
        // consistent.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUserEmail = true;
        result.userEmail_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the value to "" along with the flag, which keeps equality and hashing
      /// independent of earlier values.
      /// </summary>
      public Builder ClearUserEmail() {
        result.hasUserEmail = false;
        result.userEmail_ = "";
        return this;
      }
      
      public bool HasCode {
        get { return result.HasCode; }
      }
      public string Code {
        get { return result.Code; }
        set { SetCode(value); }
      }
      public Builder SetCode(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasCode = true;
        result.code_ = value;
        return this;
      }
      public Builder ClearCode() {
        result.hasCode = false;
        result.code_ = "";
        return this;
      }
    }
  }
  
  /// <summary>
  /// Same structure with a single required enum field; it also implements IOperationResult.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ApplyGiftResult : pb::GeneratedMessageLite<ApplyGiftResult, ApplyGiftResult.Builder>, IOperationResult {
    private static readonly ApplyGiftResult defaultInstance = new Builder().BuildPartial();

    static ApplyGiftResult() {
      object.ReferenceEquals(global::Proto.Files.Gift.Descriptor, null);
    }
    
    private int memoizedSerializedSize = -1;
    public ApplyGiftResult() {
    }

    public static ApplyGiftResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ApplyGiftResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ApplyGiftResult ThisMessage {
      get { return this; }
    }
    
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// Until the field is set this holds the enum's zero value, so HasResult is the only way to
    /// tell whether a result arrived.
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
        if (!hasResult) return false;
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        // The enum is written as a varint of its integer value.
        output.WriteEnum(1, (int) Result);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          // Example: enum value 0 costs 1 tag byte + 1 varint byte = 2.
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
      ApplyGiftResult other = obj as ApplyGiftResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
    }
    
    public static ApplyGiftResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ApplyGiftResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ApplyGiftResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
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
    public static Builder CreateBuilder(ApplyGiftResult prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ApplyGiftResult, Builder> {
      private ApplyGiftResult result = new ApplyGiftResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ApplyGiftResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new ApplyGiftResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override ApplyGiftResult DefaultInstanceForType {
        get { return global::Proto.ApplyGiftResult.DefaultInstance; }
      }

      public override ApplyGiftResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ApplyGiftResult returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ApplyGiftResult) {
          return MergeFrom((ApplyGiftResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ApplyGiftResult other) {
        if (other == global::Proto.ApplyGiftResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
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
            // 8 = (1 << 3) | 0, meaning field 1 with the varint wire type.
            case 8: {
              int rawValue = input.ReadEnum();
              // A raw value that Result does not define, such as 99, is dropped and leaves the
              // field as it was. If it was the only occurrence, HasResult stays false and
              // IsInitialized reports false.
              if (!global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                // unknown value, skip it
              } else {
                Result = (global::Proto.Result) rawValue;
              }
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
        // No null check is needed because the enum is a value type.
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // The stored value goes back to Result.OK while the flag goes false, so Result reads OK
        // even though HasResult is false.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
    }
  }
  
  #endregion

}

#endregion Designer generated code
