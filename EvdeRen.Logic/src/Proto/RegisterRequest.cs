/*
 * Defines a protocol-buffer message holding five registration fields (email, version, device id,
 * password, language) and its Builder. A Builder collects values through setters or by decoding
 * wire-format input. BuildPartial then hands its single RegisterRequest over and detaches it, so
 * that Builder no longer changes the returned message. Each field keeps a has-flag beside its
 * value, and serialization, size, equality and hashing all consult those flags, so an unset field
 * and a field explicitly set to "" or 0 are different. The ParseFrom overloads all follow the same
 * path: a fresh Builder, then MergeFrom, then BuildParsed.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  
  #region Messages
  public sealed class RegisterRequest : pb::GeneratedMessageLite<RegisterRequest, RegisterRequest.Builder> {
    /// <summary>
    /// Built from an empty Builder, so every has-flag is false and IsInitialized is false.
    /// MergeFrom recognises this exact reference and skips it as a no-op.
    /// </summary>
    private static readonly RegisterRequest defaultInstance = new Builder().BuildPartial();
    
    public const int EmailFieldNumber = 1;
    private bool hasEmail;
    private string email_ = "";
    
    public const int VersionFieldNumber = 2;
    private bool hasVersion;
    private int version_;
    
    public const int DeviceUIdFieldNumber = 3;
    private bool hasDeviceUId;
    private string deviceUId_ = "";
    
    public const int PasswordFieldNumber = 4;
    private bool hasPassword;
    private string password_ = "";
    
    public const int LangFieldNumber = 5;
    private bool hasLang;
    private string lang_ = "";
    
	/// <summary>
	/// -1 marks "not yet computed". SerializedSize fills this cache on first use and returns the
	/// cached value after that.
	/// </summary>
	private int memoizedSerializedSize = -1;
    public static RegisterRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override RegisterRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override RegisterRequest ThisMessage {
      get { return this; }
    }
    
    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
    }
    
    public bool HasVersion {
      get { return hasVersion; }
    }
    public int Version {
      get { return version_; }
    }
    
    public bool HasDeviceUId {
      get { return hasDeviceUId; }
    }
    public string DeviceUId {
      get { return deviceUId_; }
    }
    
    public bool HasPassword {
      get { return hasPassword; }
    }
    public string Password {
      get { return password_; }
    }
    
    public bool HasLang {
      get { return hasLang; }
    }
    public string Lang {
      get { return lang_; }
    }
    
    public override bool IsInitialized {
      get {
        // All five fields count as required: if any one has never been set, the message reports
        // itself incomplete, even when the other four are present.
        if (!hasEmail) return false;
        if (!hasVersion) return false;
        if (!hasDeviceUId) return false;
        if (!hasPassword) return false;
        if (!hasLang) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in field-number order, and only when their has-flag is set. Absent fields
    /// produce no bytes at all, while a field set to "" still writes its tag and a zero length.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasEmail) {
        output.WriteString(1, Email);
      }
      if (HasVersion) {
        output.WriteInt32(2, Version);
      }
      if (HasDeviceUId) {
        output.WriteString(3, DeviceUId);
      }
      if (HasPassword) {
        output.WriteString(4, Password);
      }
      if (HasLang) {
        output.WriteString(5, Lang);
      }
    }
    
    public override int SerializedSize {
      get {
        // The cache is never cleared, which relies on the message not changing once SerializedSize
        // has first been read.
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasEmail) {
          // Each string costs one tag byte (fields 1–5 fit in one byte), plus a varint length,
          // plus the UTF-8 bytes. For example, Email "ab" gives 1 + 1 + 2 = 4.
          size += pb::CodedOutputStream.ComputeStringSize(1, Email);
        }
        if (HasVersion) {
          // Under standard protobuf int32 encoding, a negative Version takes a 10-byte varint. So
          // Version -1 costs 1 + 10 = 11 bytes, while Version 3 costs 1 + 1 = 2.
          size += pb::CodedOutputStream.ComputeInt32Size(2, Version);
        }
        if (HasDeviceUId) {
          size += pb::CodedOutputStream.ComputeStringSize(3, DeviceUId);
        }
        if (HasPassword) {
          size += pb::CodedOutputStream.ComputeStringSize(4, Password);
        }
        if (HasLang) {
          size += pb::CodedOutputStream.ComputeStringSize(5, Lang);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each present field. A message with no fields set
      // therefore hashes to the type hash alone, and equal messages hash equally because both
      // checks use the same flags.
      int hash = GetType().GetHashCode();
      if (hasEmail) hash ^= Email.GetHashCode();
      if (hasVersion) hash ^= Version.GetHashCode();
      if (hasDeviceUId) hash ^= DeviceUId.GetHashCode();
      if (hasPassword) hash ^= Password.GetHashCode();
      if (hasLang) hash ^= Lang.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      RegisterRequest other = obj as RegisterRequest;
      if (other == null) return false;
      // Presence must match before values are compared. A message with Email set to "" is not
      // equal to one where Email was never set.
      if (hasEmail != other.hasEmail || (hasEmail && !Email.Equals(other.Email))) return false;
      if (hasVersion != other.hasVersion || (hasVersion && !Version.Equals(other.Version))) return false;
      if (hasDeviceUId != other.hasDeviceUId || (hasDeviceUId && !DeviceUId.Equals(other.DeviceUId))) return false;
      if (hasPassword != other.hasPassword || (hasPassword && !Password.Equals(other.Password))) return false;
      if (hasLang != other.hasLang || (hasLang && !Lang.Equals(other.Lang))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Email", hasEmail, Email, writer);
      PrintField("Version", hasVersion, Version, writer);
      PrintField("DeviceUId", hasDeviceUId, DeviceUId, writer);
      PrintField("Password", hasPassword, Password, writer);
      PrintField("Lang", hasLang, Lang, writer);
    }
    
    /// <summary>
    /// Every overload runs the same chain. The extension-registry variants pass the registry on to
    /// unknown-field handling, and the delimited variants read a length prefix before the message
    /// body.
    /// </summary>
    public static RegisterRequest ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static RegisterRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RegisterRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static RegisterRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static RegisterRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static RegisterRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static RegisterRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static RegisterRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static RegisterRequest ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static RegisterRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies only the fields the prototype has set. Passing the default instance yields an empty
    /// Builder.
    /// </summary>
    public static Builder CreateBuilder(RegisterRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<RegisterRequest, Builder> {
      /// <summary>
      /// The one message this Builder mutates directly. It becomes null after BuildPartial, so any
      /// later getter or setter on this Builder dereferences null until Clear installs a new
      /// message.
      /// </summary>
      private RegisterRequest result = new RegisterRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override RegisterRequest MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replaces the message instead of resetting flags. This also makes a Builder usable again
      /// after BuildPartial has detached its previous result.
      /// </summary>
      public override Builder Clear() {
        result = new RegisterRequest();
        return this;
      }
      
      /// <summary>
      /// The copy gets its own message built by merging the set fields, so later edits to either
      /// Builder do not affect the other.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override RegisterRequest DefaultInstanceForType {
        get { return global::Proto.RegisterRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the live message rather than a copy. Nulling the field is what makes a second
      /// call throw and keeps this Builder from altering the returned message.
      /// </summary>
      public override RegisterRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        RegisterRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is RegisterRequest) {
          return MergeFrom((RegisterRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(RegisterRequest other) {
        // A reference comparison. Merging the default instance changes nothing, since none of its
        // fields are set.
        if (other == global::Proto.RegisterRequest.DefaultInstance) return this;
        if (other.HasEmail) {
          Email = other.Email;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasDeviceUId) {
          DeviceUId = other.DeviceUId;
        }
        if (other.HasPassword) {
          Password = other.Password;
        }
        if (other.HasLang) {
          Lang = other.Lang;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        // ReadTag returns 0 at the end of input, which ends the loop. An end-group tag also stops
        // reading, so the caller can resume after a group.
        while ((tag = input.ReadTag()) != 0) {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            return this;
          }
          switch (tag) {
            // Each tag equals (field number << 3) | wire type. For example, 10 = (1 << 3) | 2
            // marks Email as length-delimited, and 16 = (2 << 3) | 0 marks Version as a varint. If
            // a field appears more than once, the last value read overwrites the earlier ones.
            case 10: {
              Email = input.ReadString();
              break;
            }
            case 16: {
              Version = input.ReadInt32();
              break;
            }
            case 26: {
              DeviceUId = input.ReadString();
              break;
            }
            case 34: {
              Password = input.ReadString();
              break;
            }
            case 42: {
              Lang = input.ReadString();
              break;
            }
            // Any other tag, including a known field number arriving with a different wire type,
            // goes to ParseUnknownField and is not stored in any of the five fields.
            default: {
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
          }
        }
        
        return this;
      }
      
      
      public bool HasEmail {
        get { return result.HasEmail; }
      }
      public string Email {
        get { return result.Email; }
        set { SetEmail(value); }
      }
      public Builder SetEmail(string value) {
        // Null is rejected before the has-flag or value changes, so a failed call leaves the
        // message as it was. To unset a field, use ClearEmail.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }
      public Builder ClearEmail() {
        // Resets both the flag and the value, so the field reads as "" again and is left out of
        // WriteTo, SerializedSize, Equals and GetHashCode.
        result.hasEmail = false;
        result.email_ = "";
        return this;
      }
      
      public bool HasVersion {
        get { return result.HasVersion; }
      }
      public int Version {
         get { return result.Version; }
        set { SetVersion(value); }
      }
      public Builder SetVersion(int value) {
        // Unlike the string setters, this has no null check, because int cannot be null. Any
        // value, including 0 or a negative number, marks the field as present.
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }
      public Builder ClearVersion() {
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }
      
      public bool HasDeviceUId {
        get { return result.HasDeviceUId; }
      }
      public string DeviceUId {
        get { return result.DeviceUId; }
        set { SetDeviceUId(value); }
      }
      public Builder SetDeviceUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceUId = true;
        result.deviceUId_ = value;
        return this;
      }
      public Builder ClearDeviceUId() {
        result.hasDeviceUId = false;
        result.deviceUId_ = "";
        return this;
      }
      
      public bool HasPassword {
        get { return result.HasPassword; }
      }
      public string Password {
        get { return result.Password; }
        set { SetPassword(value); }
      }
      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
      public Builder ClearPassword() {
        result.hasPassword = false;
        result.password_ = "";
        return this;
      }
      
      public bool HasLang {
        get { return result.HasLang; }
      }
      public string Lang {
        get { return result.Lang; }
        set { SetLang(value); }
      }
      public Builder SetLang(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLang = true;
        result.lang_ = value;
        return this;
      }
      public Builder ClearLang() {
        result.hasLang = false;
        result.lang_ = "";
        return this;
      }
    }
    /// <summary>
    /// The comparison result is discarded. Reading the Descriptor property makes the runtime run
    /// the static initialization of Proto.Files.Sync before this type is first used.
    /// </summary>
    static RegisterRequest() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
