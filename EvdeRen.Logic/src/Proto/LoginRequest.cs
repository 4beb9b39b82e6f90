// Login request of the Sync service: the same numbers as RegisterRequest for the fields they share.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  /// <summary>
  /// Every field is optional: IsInitialized is always true, so any mix, even none, builds and
  /// writes. Each value has a has-flag beside it, and only flagged fields are written, sized,
  /// hashed, compared and printed.
  /// </summary>
  public sealed class LoginRequest : pb::GeneratedMessageLite<LoginRequest, LoginRequest.Builder> {
    private static readonly LoginRequest defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// These numbers are the wire keys, and the tag cases in Builder.MergeFrom must match them: tag
    /// = number×8 + wire type, so Email's 1 gives tag 10 for a string.
    /// </summary>
    public const int EmailFieldNumber = 1;
    private bool hasEmail;
    /// <summary>
    /// email_ is assigned only here and in SetEmail after its null check, so Email never returns
    /// null and reads as empty while unset; the same holds for deviceUId_ and password_.
    /// </summary>
    private string email_ = "";
    public const int VersionFieldNumber = 2;
    private bool hasVersion;
    /// <summary>
    /// An unset Version and a Version set to 0 read the same; HasVersion tells them apart, and a
    /// set 0 is still written.
    /// </summary>
    private int version_ = 0;
    public const int DeviceUIdFieldNumber = 3;
    private bool hasDeviceUId;
    private string deviceUId_ = "";
    public const int PasswordFieldNumber = 4;
    private bool hasPassword;
    private string password_ = "";
    /// <summary>
    /// -1 means the size hasn't been computed yet; any real size is 0 or more.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static LoginRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override LoginRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override LoginRequest ThisMessage {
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

    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Example: a message with only Version set to 0 writes tag 16 then a single 0 byte, two bytes
    /// in all; each string goes out as tag, length, then its UTF-8 bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasEmail) {
        output.WriteString(EmailFieldNumber, Email);
      }
      if (hasVersion) {
        output.WriteInt32(VersionFieldNumber, Version);
      }
      if (hasDeviceUId) {
        output.WriteString(DeviceUIdFieldNumber, DeviceUId);
      }
      if (hasPassword) {
        output.WriteString(PasswordFieldNumber, Password);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        // Example: Email "ab" alone gives 1 tag byte + 1 length byte + 2 text bytes = 4, which is
        // then cached.
        if (hasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(EmailFieldNumber, Email);
        }
        if (hasVersion) {
          size += pb::CodedOutputStream.ComputeInt32Size(VersionFieldNumber, Version);
        }
        if (hasDeviceUId) {
          size += pb::CodedOutputStream.ComputeStringSize(DeviceUIdFieldNumber, DeviceUId);
        }
        if (hasPassword) {
          size += pb::CodedOutputStream.ComputeStringSize(PasswordFieldNumber, Password);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // XORs the type's hash with each set field's hash, so unset fields leave the hash unchanged,
      // as Equals ignores them.
      int hash = GetType().GetHashCode();
      if (hasEmail) hash ^= email_.GetHashCode();
      if (hasVersion) hash ^= version_.GetHashCode();
      if (hasDeviceUId) hash ^= deviceUId_.GetHashCode();
      if (hasPassword) hash ^= password_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      LoginRequest other = obj as LoginRequest;
      if (other == null) return false;
      // String fields use String.Equals, which is ordinal and case-sensitive, so emails that
      // differ only in case are not equal.
      if (hasEmail != other.hasEmail || (hasEmail && !email_.Equals(other.email_))) return false;
      if (hasVersion != other.hasVersion || (hasVersion && !version_.Equals(other.version_))) return false;
      if (hasDeviceUId != other.hasDeviceUId || (hasDeviceUId && !deviceUId_.Equals(other.deviceUId_))) return false;
      if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Each set field is printed by name with its value as stored, Password included.
      PrintField("Email", hasEmail, email_, writer);
      PrintField("Version", hasVersion, version_, writer);
      PrintField("DeviceUId", hasDeviceUId, deviceUId_, writer);
      PrintField("Password", hasPassword, password_, writer);
    }

    /// <summary>
    /// Only byte-array and stream inputs are offered here; both fill a new Builder and finish with
    /// BuildParsed.
    /// </summary>
    public static LoginRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static LoginRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(LoginRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<LoginRequest, Builder> {
      /// <summary>
      /// The message being filled; BuildPartial hands it out and nulls this field, so only Clear
      /// makes the builder usable again afterwards.
      /// </summary>
      private LoginRequest result = new LoginRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override LoginRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new LoginRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override LoginRequest DefaultInstanceForType {
        get { return global::Proto.LoginRequest.DefaultInstance; }
      }

      /// <summary>
      /// No IsInitialized check is needed here, since this message has no required field; a second
      /// call throws.
      /// </summary>
      public override LoginRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        LoginRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is LoginRequest) {
          return MergeFrom((LoginRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// There is no default-instance shortcut, yet merging an empty message still changes nothing
      /// because all its flags are false. Set fields overwrite: a builder holding Email "a" merged
      /// with a message holding only Version 3 ends with Email "a" and Version 3.
      /// </summary>
      public override Builder MergeFrom(LoginRequest other) {
        if (other.HasEmail) {
          SetEmail(other.Email);
        }
        if (other.HasVersion) {
          SetVersion(other.Version);
        }
        if (other.HasDeviceUId) {
          SetDeviceUId(other.DeviceUId);
        }
        if (other.HasPassword) {
          SetPassword(other.Password);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags 10, 26 and 34 are fields 1, 3 and 4 as length-delimited strings (number×8+2), and 16
      /// is field 2 as a varint (2×8+0). A field repeated in the input overwrites its earlier
      /// value; tag 0 ends the loop at the end of input.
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
              // Anything else, including a known field number with an unexpected wire type, is
              // handed to ParseUnknownField.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              SetEmail(input.ReadString());
              break;
            }
            case 16: {
              SetVersion(input.ReadInt32());
              break;
            }
            case 26: {
              SetDeviceUId(input.ReadString());
              break;
            }
            case 34: {
              SetPassword(input.ReadString());
              break;
            }
          }
        }
      }

      public Builder SetEmail(string value) {
        // Null is refused before the flag is set, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }

      /// <summary>
      /// An int can't be null, so no check is needed; setting 0 still marks the field as present.
      /// </summary>
      public Builder SetVersion(int value) {
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }

      public Builder SetDeviceUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceUId = true;
        result.deviceUId_ = value;
        return this;
      }

      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }
    }
  }
}
