/*
 * Defines a three-field message with presence flags that records the outcome code of an e-mail
 * invite check, whether that address already has an invitation, and whether one may be sent. The
 * immutable message handles writing, size counting, hashing, equality and printing, while its
 * nested Builder fills a private message instance and hands it over once. Parsing always runs the
 * same way: create a builder, merge bytes or another message into it, then build. Each field's
 * value counts only when its presence flag is set, and every member here checks that flag before
 * touching the value.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  public sealed class CheckEmailResult : pb::GeneratedMessageLite<CheckEmailResult, CheckEmailResult.Builder>, IOperationResult {
    /// <summary>
    /// Built with BuildPartial and no setters, so all three presence flags are false and
    /// IsInitialized is false for this instance.
    /// </summary>
    private static readonly CheckEmailResult defaultInstance = new Builder().BuildPartial();
    static CheckEmailResult() {
      // The comparison result is discarded; the line only reads the descriptor, so its holder's
      // static setup runs whenever this class's does.
      object.ReferenceEquals(global::Proto.Files.Invite.Descriptor, null);
    }
    
    /// <summary>
    /// Caches SerializedSize; -1 means not yet computed. This is sound because a built message is
    /// no longer reachable through its builder.
    /// </summary>
    private int memoizedSerializedSize = -1;

    #region Constructors
    public CheckEmailResult() {}
    #endregion
    
    public static CheckEmailResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CheckEmailResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override CheckEmailResult ThisMessage {
      get { return this; }
    }
    
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    private global::Proto.Result result_;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public const int InviteReceivedFieldNumber = 2;
    private bool hasInviteReceived;
    private bool inviteReceived_ = false;
    public bool HasInviteReceived {
      get { return hasInviteReceived; }
    }
    public bool InviteReceived {
      get { return inviteReceived_; }
    }
    
    public const int CanSendInviteFieldNumber = 3;
    private bool hasCanSendInvite;
    private bool canSendInvite_ = false;
    public bool HasCanSendInvite {
      get { return hasCanSendInvite; }
    }
    public bool CanSendInvite {
      get { return canSendInvite_; }
    }
    
    /// <summary>
    /// All three fields count as required: a message missing any one of them, such as the default
    /// instance, reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasInviteReceived) return false;
        if (!hasCanSendInvite) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only present fields, in field-number order; the enum goes out as its int value.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (hasInviteReceived) {
        output.WriteBool(2, InviteReceived);
      }
      if (hasCanSendInvite) {
        output.WriteBool(3, CanSendInvite);
      }
    }
    
    /// <summary>
    /// Example: with a Result whose int value is below 128 and both bools present, each field takes
    /// a one-byte tag plus a one-byte value, so the size is 2 + 2 + 2 = 6.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (hasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (hasInviteReceived) {
          size += pb::CodedOutputStream.ComputeBoolSize(2, InviteReceived);
        }
        if (hasCanSendInvite) {
          size += pb::CodedOutputStream.ComputeBoolSize(3, CanSendInvite);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Absent fields add nothing to the hash, which keeps it in line with Equals, where values
    /// behind a false flag are ignored.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasInviteReceived) hash ^= inviteReceived_.GetHashCode();
      if (hasCanSendInvite) hash ^= canSendInvite_.GetHashCode();
      return hash;
    }

    /// <summary>
    /// Presence must match before values are compared, so a field explicitly set to false is not
    /// equal to the same field left unset.
    /// </summary>
    public override bool Equals(object obj) {
      CheckEmailResult other = obj as CheckEmailResult;
      if (other == null) return false;
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasInviteReceived != other.hasInviteReceived || (hasInviteReceived && !inviteReceived_.Equals(other.inviteReceived_))) return false;
      if (hasCanSendInvite != other.hasCanSendInvite || (hasCanSendInvite && !canSendInvite_.Equals(other.canSendInvite_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("InviteReceived", hasInviteReceived, inviteReceived_, writer);
      PrintField("CanSendInvite", hasCanSendInvite, canSendInvite_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// Every overload below creates a fresh builder, merges the input into it and returns the
    /// result of BuildParsed.
    /// </summary>
    public static CheckEmailResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first, then only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static CheckEmailResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CheckEmailResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CheckEmailResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static CheckEmailResult.Builder CreateBuilder() { return new CheckEmailResult.Builder(); }
    public override CheckEmailResult.Builder ToBuilder() { return CreateBuilder(this); }
    public override CheckEmailResult.Builder CreateBuilderForType() { return new CheckEmailResult.Builder(); }
    /// <summary>
    /// Copies only the prototype's present fields into a new message, so later changes through the
    /// builder never reach the prototype.
    /// </summary>
    public static CheckEmailResult.Builder CreateBuilder(CheckEmailResult prototype) {
      return new CheckEmailResult.Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<CheckEmailResult, Builder> {
      /// <summary>
      /// The builder's setters write straight into this instance's private fields; it is handed
      /// over by BuildPartial.
      /// </summary>
      private CheckEmailResult result = new CheckEmailResult();
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override CheckEmailResult MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replaces the message rather than clearing fields, which also makes the builder usable
      /// again after a build.
      /// </summary>
      public override Builder Clear() {
        result = new CheckEmailResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override CheckEmailResult DefaultInstanceForType {
        get { return global::Proto.CheckEmailResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Nulling the field stops the builder from changing a message it has already returned; a
      /// second build throws.
      /// </summary>
      public override CheckEmailResult BuildPartial() {
        if (result == null) { throw new global::System.InvalidOperationException("build() has already been called on this Builder"); }
        CheckEmailResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Messages of any other type go to the base class's merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CheckEmailResult) {
          return MergeFrom((CheckEmailResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CheckEmailResult other) {
        // The default instance has no fields present, so skipping it changes nothing. For any
        // other message, only its present fields overwrite the builder's values.
        if (other == global::Proto.CheckEmailResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasInviteReceived) {
          InviteReceived = other.InviteReceived;
        }
        if (other.HasCanSendInvite) {
          CanSendInvite = other.CanSendInvite;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Each tag is the field number shifted left by three, ORed with the wire type: 8 is field 1,
      /// 16 is field 2 and 24 is field 3, all varints. A tag of 0 means the input has ended, and an
      /// end-group tag ends a nested group.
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
              // Unrecognized fields are handed off here, so the loop can continue past them.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              int rawValue = input.ReadEnum();
              // An enum number not defined in Proto.Result is dropped, so HasResult keeps its
              // earlier state. If it was unset, IsInitialized stays false.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 16: {
              // If a field appears more than once in the input, the last value read wins.
              InviteReceived = input.ReadBool();
              break;
            }
            case 24: {
              CanSendInvite = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      #region Properties
      public bool HasResult {
        get { return result.HasResult; }
      }
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      /// <summary>
      /// Setting the value also marks it present, which is what makes WriteTo, Equals and
      /// GetHashCode take it into account.
      /// </summary>
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      /// <summary>
      /// Resets the value to Proto.Result.OK. With the flag false, that value is neither written
      /// nor compared.
      /// </summary>
      public Builder ClearResult() {
        result.hasResult = false;
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasInviteReceived {
        get { return result.HasInviteReceived; }
      }
      public bool InviteReceived {
        get { return result.InviteReceived; }
        set { SetInviteReceived(value); }
      }
      public Builder SetInviteReceived(bool value) {
        result.hasInviteReceived = true;
        result.inviteReceived_ = value;
        return this;
      }
      /// <summary>
      /// Resets both the flag and the value, so a cleared field is written and compared the same
      /// way as one never set.
      /// </summary>
      public Builder ClearInviteReceived() {
        result.hasInviteReceived = false;
        result.inviteReceived_ = false;
        return this;
      }
      
      public bool HasCanSendInvite {
        get { return result.HasCanSendInvite; }
      }
      public bool CanSendInvite {
        get { return result.CanSendInvite; }
        set { SetCanSendInvite(value); }
      }
      public Builder SetCanSendInvite(bool value) {
        result.hasCanSendInvite = true;
        result.canSendInvite_ = value;
        return this;
      }
      /// <summary>
      /// Works the same way as ClearInviteReceived, but for field 3.
      /// </summary>
      public Builder ClearCanSendInvite() {
        result.hasCanSendInvite = false;
        result.canSendInvite_ = false;
        return this;
      }
      #endregion
    }
  }
  #endregion
  
}

#endregion Designer generated code
