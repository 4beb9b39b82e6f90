// Request of Sync/ChangeAccountInfo: the signed-in device and session, and the new email and password.
using pb = global::Google.ProtocolBuffers;
namespace Proto {
  public sealed class ChangeAccountInfoRequest : pb::GeneratedMessageLite<ChangeAccountInfoRequest, ChangeAccountInfoRequest.Builder> {
    /// <summary>
    /// Built with no setters, so all five flags are false and every string is empty.
    /// </summary>
    private static readonly ChangeAccountInfoRequest defaultInstance = new Builder().BuildPartial();
    public const int DeviceUIdFieldNumber = 1;
    private bool hasDeviceUId;
    /// <summary>
    /// The empty string is only what the getter returns while the flag is false; it is never
    /// written unless the flag is set.
    /// </summary>
    private string deviceUId_ = "";
    public const int SessionKeyFieldNumber = 2;
    private bool hasSessionKey;
    private string sessionKey_ = "";
    public const int EmailFieldNumber = 3;
    private bool hasEmail;
    private string email_ = "";
    public const int PasswordFieldNumber = 4;
    private bool hasPassword;
    private string password_ = "";
    public const int LangFieldNumber = 5;
    private bool hasLang;
    private string lang_ = "";
    /// <summary>
    /// A value of -1 means not yet computed; the first read of SerializedSize stores the sum here.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public static ChangeAccountInfoRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override ChangeAccountInfoRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ChangeAccountInfoRequest ThisMessage {
      get { return this; }
    }

    public bool HasDeviceUId {
      get { return hasDeviceUId; }
    }
    public string DeviceUId {
      get { return deviceUId_; }
    }

    public bool HasSessionKey {
      get { return hasSessionKey; }
    }
    public string SessionKey {
      get { return sessionKey_; }
    }

    public bool HasEmail {
      get { return hasEmail; }
    }
    public string Email {
      get { return email_; }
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

    /// <summary>
    /// Always true: all five fields are optional, so even an empty request passes and nothing here
    /// checks that email or password are present.
    /// </summary>
    public override bool IsInitialized {
      get { return true; }
    }

    /// <summary>
    /// Only present fields are written, in field-number order, each as a length-delimited string; a
    /// field set to an empty string is still written.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (hasDeviceUId) {
        output.WriteString(DeviceUIdFieldNumber, DeviceUId);
      }
      if (hasSessionKey) {
        output.WriteString(SessionKeyFieldNumber, SessionKey);
      }
      if (hasEmail) {
        output.WriteString(EmailFieldNumber, Email);
      }
      if (hasPassword) {
        output.WriteString(PasswordFieldNumber, Password);
      }
      if (hasLang) {
        output.WriteString(LangFieldNumber, Lang);
      }
    }

    /// <summary>
    /// Example: with only DeviceUId set to a 10-character ASCII string, the size is 1 tag byte + 1
    /// length byte + 10 = 12; a field set to an empty string costs 2 bytes.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (hasDeviceUId) {
          size += pb::CodedOutputStream.ComputeStringSize(DeviceUIdFieldNumber, DeviceUId);
        }
        if (hasSessionKey) {
          size += pb::CodedOutputStream.ComputeStringSize(SessionKeyFieldNumber, SessionKey);
        }
        if (hasEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(EmailFieldNumber, Email);
        }
        if (hasPassword) {
          size += pb::CodedOutputStream.ComputeStringSize(PasswordFieldNumber, Password);
        }
        if (hasLang) {
          size += pb::CodedOutputStream.ComputeStringSize(LangFieldNumber, Lang);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    /// <summary>
    /// Absent fields add nothing, which keeps the hash in line with Equals, where values behind a
    /// false flag are ignored.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasDeviceUId) hash ^= deviceUId_.GetHashCode();
      if (hasSessionKey) hash ^= sessionKey_.GetHashCode();
      if (hasEmail) hash ^= email_.GetHashCode();
      if (hasPassword) hash ^= password_.GetHashCode();
      if (hasLang) hash ^= lang_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      ChangeAccountInfoRequest other = obj as ChangeAccountInfoRequest;
      if (other == null) return false;
      // Presence must match first, so a field set to an empty string is not equal to the same
      // field left unset.
      if (hasDeviceUId != other.hasDeviceUId || (hasDeviceUId && !deviceUId_.Equals(other.deviceUId_))) return false;
      if (hasSessionKey != other.hasSessionKey || (hasSessionKey && !sessionKey_.Equals(other.sessionKey_))) return false;
      if (hasEmail != other.hasEmail || (hasEmail && !email_.Equals(other.email_))) return false;
      if (hasPassword != other.hasPassword || (hasPassword && !password_.Equals(other.password_))) return false;
      if (hasLang != other.hasLang || (hasLang && !lang_.Equals(other.lang_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("DeviceUId", hasDeviceUId, deviceUId_, writer);
      PrintField("SessionKey", hasSessionKey, sessionKey_, writer);
      PrintField("Email", hasEmail, email_, writer);
      PrintField("Password", hasPassword, password_, writer);
      PrintField("Lang", hasLang, lang_, writer);
    }

    /// <summary>
    /// Both overloads create a fresh builder, merge the input into it and return the result of
    /// BuildParsed.
    /// </summary>
    public static ChangeAccountInfoRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ChangeAccountInfoRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ChangeAccountInfoRequest prototype) {
      // The new builder gets its own message holding the prototype's present fields.
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<ChangeAccountInfoRequest, Builder> {
      /// <summary>
      /// The setters write straight into this instance's private fields until BuildPartial hands it
      /// over.
      /// </summary>
      private ChangeAccountInfoRequest result = new ChangeAccountInfoRequest();

      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override ChangeAccountInfoRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // Replacing the message also makes the builder usable again after a build.
        result = new ChangeAccountInfoRequest();
        return this;
      }

      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ChangeAccountInfoRequest DefaultInstanceForType {
        get { return global::Proto.ChangeAccountInfoRequest.DefaultInstance; }
      }

      /// <summary>
      /// No field is a list, so there is nothing to freeze; nulling the field makes a second build
      /// throw.
      /// </summary>
      public override ChangeAccountInfoRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        ChangeAccountInfoRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ChangeAccountInfoRequest) {
          return MergeFrom((ChangeAccountInfoRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only present fields overwrite the builder's values. The default instance needs no shortcut
      /// because every check below is false for it. A null argument fails at the first property
      /// read.
      /// </summary>
      public override Builder MergeFrom(ChangeAccountInfoRequest other) {
        if (other.HasDeviceUId) {
          SetDeviceUId(other.DeviceUId);
        }
        if (other.HasSessionKey) {
          SetSessionKey(other.SessionKey);
        }
        if (other.HasEmail) {
          SetEmail(other.Email);
        }
        if (other.HasPassword) {
          SetPassword(other.Password);
        }
        if (other.HasLang) {
          SetLang(other.Lang);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Tags 10, 18, 26, 34 and 42 are fields 1 to 5 with wire type 2 (number shifted left by
      /// three, ORed with 2). A tag of 0 means the input has ended, and an end-group tag ends a
      /// nested group.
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
              // Unrecognised fields are handed off here, so the loop can continue past them.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              // If a field appears more than once, the last value read wins.
              SetDeviceUId(input.ReadString());
              break;
            }
            case 18: {
              SetSessionKey(input.ReadString());
              break;
            }
            case 26: {
              SetEmail(input.ReadString());
              break;
            }
            case 34: {
              SetPassword(input.ReadString());
              break;
            }
            case 42: {
              SetLang(input.ReadString());
              break;
            }
          }
        }
      }

      /// <summary>
      /// The null check comes before the flag is set, so a rejected call leaves the builder
      /// unchanged; the other four setters follow the same pattern.
      /// </summary>
      public Builder SetDeviceUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDeviceUId = true;
        result.deviceUId_ = value;
        return this;
      }

      public Builder SetSessionKey(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSessionKey = true;
        result.sessionKey_ = value;
        return this;
      }

      public Builder SetEmail(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasEmail = true;
        result.email_ = value;
        return this;
      }

      public Builder SetPassword(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasPassword = true;
        result.password_ = value;
        return this;
      }

      public Builder SetLang(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLang = true;
        result.lang_ = value;
        return this;
      }
    }
  }
}
