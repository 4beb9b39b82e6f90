/*
 * Defines the InviteRequest protocol-buffer message, which holds a sender address, a repeated list
 * of recipient addresses and a language, all strings, along with its Builder and the empty Invite
 * file holder. A Builder owns one mutable InviteRequest and its setters write straight into that
 * instance. BuildPartial hands the instance out and detaches it, so messages are filled through a
 * builder and stay fixed afterwards. Parsing uses the same builder: ParseFrom creates one,
 * MergeFrom feeds wire tags into its setters, and BuildParsed returns the message. WriteTo emits
 * the fields, and SerializedSize computes the same byte count ahead of time.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto.Files {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public static class Invite {
    #region Extension registration
    public static void RegisterAllExtensions(pb::ExtensionRegistry registry) {
    }
    #endregion
    #region Static variables
    /// <summary>
    /// Left null; the message classes only touch it in their static constructors, so that this
    /// class initializes before them.
    /// </summary>
    internal static readonly object Descriptor;
    static Invite() {
      Descriptor = null;
    }
    #endregion
  }
}

#region Messages
namespace Proto {
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
  public sealed class InviteRequest : pb::GeneratedMessageLite<InviteRequest, InviteRequest.Builder> {
    public InviteRequest() { }
    /// <summary>
    /// Shared empty message returned by DefaultInstance: both presence flags are false and the list
    /// is empty and read-only.
    /// </summary>
    private static readonly InviteRequest defaultInstance = new Builder().BuildPartial();

    /// <summary>
    /// The wire tag for each field is field number × 8 + wire type 2 (length-delimited), which
    /// gives the tags 10, 18 and 26 matched in the Builder's MergeFrom.
    /// </summary>
    public const int FromEmailFieldNumber = 1;
    /// <summary>
    /// The presence flag is kept apart from the value, because an empty string is a legal value and
    /// cannot mark absence.
    /// </summary>
    private bool hasFromEmail;
    private string fromEmail_ = string.Empty;
    public const int ToEmailsFieldNumber = 2;
    private pbc::PopsicleList<string> toEmails_ = new pbc::PopsicleList<string>();

    public const int LanguageFieldNumber = 3;
    private bool hasLanguage;
    private string language_ = string.Empty;


    /// <summary>
    /// The comparison's result is discarded; reading the static field forces Proto.Files.Invite to
    /// run its static constructor first.
    /// </summary>
    static InviteRequest() {
      object.ReferenceEquals(global::Proto.Files.Invite.Descriptor, null);
    }
    
    public static InviteRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override InviteRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override InviteRequest ThisMessage {
      get { return this; }
    }
    
    public bool HasFromEmail {
      get { return hasFromEmail; }
    }
    public string FromEmail {
      get { return fromEmail_; }
    }

    /// <summary>
    /// Read-only wrapper over the internal list, so callers cannot add or remove recipients through
    /// it.
    /// </summary>
    public scg::IList<string> ToEmailsList {
      get { return pbc::Lists.AsReadOnly(toEmails_); }
    }
    public int ToEmailsCount {
      get { return toEmails_.Count; }
    }
    public string GetToEmails(int index) {
      return toEmails_[index];
    }

    public bool HasLanguage {
      get { return hasLanguage; }
    }
    public string Language {
      get { return language_; }
    }

    /// <summary>
    /// Only FromEmail and Language are required; an empty ToEmails list still counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasFromEmail) return false;
        if (!hasLanguage) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Unset singular fields are skipped entirely, and each recipient is written as its own field-2
    /// entry rather than as one packed block.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasFromEmail) {
        output.WriteString(1, FromEmail);
      }
      foreach (string element in ToEmailsList) {
        output.WriteString(2, element);
      }
      if (HasLanguage) {
        output.WriteString(3, Language);
      }
    }
    
    /// <summary>
    /// Caches the SerializedSize result, with -1 meaning "not computed". Nothing clears it, so the
    /// first value read stays in use.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasFromEmail) {
          size += pb::CodedOutputStream.ComputeStringSize(1, FromEmail);
        }
        {
          // Each recipient costs its length prefix plus its bytes, and one tag byte because tag 18
          // fits in a single varint byte, which is why Count is added. For example, "a@b" and "cd"
          // give (1+3)+(1+2)=7 data bytes plus 2 tag bytes, 9 in all.
          int dataSize = 0;
          foreach (string element in ToEmailsList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          size += toEmails_.Count;
        }
        if (HasLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Language);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // Starts from the type's hash and XORs in each set field. The list part ignores order, and
      // two equal addresses cancel out, so the hash is coarser than Equals, which compares the
      // list in order.
      int hash = GetType().GetHashCode();
      if (hasFromEmail) hash ^= fromEmail_.GetHashCode();
      foreach(string i in toEmails_)
        hash ^= i.GetHashCode();
      if (hasLanguage) hash ^= language_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      InviteRequest other = obj as InviteRequest;
      if (other == null) return false;
      // A field must be set on both sides or on neither side, and its values are compared only
      // when it is set.
      if (hasFromEmail != other.hasFromEmail || (hasFromEmail && !fromEmail_.Equals(other.fromEmail_))) return false;
      if(toEmails_.Count != other.toEmails_.Count) return false;
      for(int ix=0; ix < toEmails_.Count; ix++)
        if(!toEmails_[ix].Equals(other.toEmails_[ix])) return false;
      if (hasLanguage != other.hasLanguage || (hasLanguage && !language_.Equals(other.language_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("FromEmail", hasFromEmail, fromEmail_, writer);
      PrintField("ToEmails", toEmails_, writer);
      PrintField("Language", hasLanguage, language_, writer);
    }

    public static InviteRequest ParseFrom(pb::ByteString data) {
      // Every ParseFrom and ParseDelimitedFrom overload follows the same path: a fresh builder
      // merges the input, then BuildParsed returns the message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static InviteRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static InviteRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static InviteRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static InviteRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static InviteRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow one another
    /// in a single stream.
    /// </summary>
    public static InviteRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static InviteRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static InviteRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static InviteRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(InviteRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
    public sealed class Builder : pb::GeneratedBuilderLite<InviteRequest, Builder> {
      /// <summary>
      /// This is the message under construction; the setters write into it directly, and
      /// BuildPartial gives this same object away.
      /// </summary>
      private InviteRequest result = new InviteRequest();

      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override InviteRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        // Clear replaces the message instead of resetting its fields, so a builder that has
        // already built can be used again afterwards.
        result = new InviteRequest();
        return this;
      }
      
      public override Builder Clone() {
        // The clone is made through MergeFrom, so it gets its own message and its own list.
        return new Builder().MergeFrom(result);
      }

      public override InviteRequest DefaultInstanceForType {
        get { return global::Proto.InviteRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// A null result means this builder has already handed its message out, so a second call
      /// throws instead of returning a shared object.
      /// </summary>
      public override InviteRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // The list is frozen before the message escapes, so later edits cannot reach the built
        // message through it.
        result.toEmails_.MakeReadOnly();
        InviteRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is InviteRequest) {
          return MergeFrom((InviteRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      public override Builder MergeFrom(InviteRequest other) {
        // Merging the default instance would change nothing, so it is skipped by a reference
        // check.
        if (other == global::Proto.InviteRequest.DefaultInstance) return this;
        // Singular fields that are set in other overwrite this builder's values and unset ones
        // leave them alone, while other's recipients are appended after the existing ones.
        if (other.HasFromEmail) {
          FromEmail = other.FromEmail;
        }
        if (other.toEmails_.Count != 0) {
          base.AddRange(other.toEmails_, result.toEmails_);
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
      /// Reads tags until the input ends (tag 0) or an end-group tag closes an enclosing group. Any
      /// tag not known here is handed to ParseUnknownField, which consumes it.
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
              // If field 1 appears more than once, each later entry overwrites the earlier one, so
              // the last value wins.
              FromEmail = input.ReadString();
              break;
            }
            case 18: {
              // Each field-2 entry appends one address, so the list is rebuilt in wire order.
              AddToEmails(input.ReadString());
              break;
            }
            case 26: {
              Language = input.ReadString();
              break;
            }
          }
        }
      }


      public bool HasFromEmail {
        get { return result.HasFromEmail; }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public string FromEmail {
        get { return result.FromEmail; }
        set { SetFromEmail(value); }
      }
      public Builder SetFromEmail(string value) {
        // Null is rejected before any state changes, so a failed call leaves the field as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasFromEmail = true;
        result.fromEmail_ = value;
        return this;
      }
      public Builder ClearFromEmail() {
        result.hasFromEmail = false;
        // Resetting to the empty string keeps the getter from returning null, and the false flag
        // makes WriteTo and Equals ignore the field.
        result.fromEmail_ = string.Empty;
        return this;
      }
      
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public pbc::IPopsicleList<string> ToEmailsList {
        get { return result.toEmails_; }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public int ToEmailsCount {
        get { return result.ToEmailsCount; }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public string GetToEmails(int index) {
        return result.GetToEmails(index);
      }
      /// <summary>
      /// Only replaces an existing entry; index must already fall inside the list.
      /// </summary>
      public Builder SetToEmails(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.toEmails_[index] = value;
        return this;
      }
      public Builder AddToEmails(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.toEmails_.Add(value);
        return this;
      }
      public Builder AddRangeToEmails(scg::IEnumerable<string> values) {
        base.AddRange(values, result.toEmails_);
        return this;
      }
      public Builder ClearToEmails() {
        result.toEmails_.Clear();
        return this;
      }
      
      public bool HasLanguage {
         get { return result.HasLanguage; }
      }
      [global::System.CodeDom.Compiler.GeneratedCodeAttribute("ProtoGen", "2.4.1.473")]
      public string Language {
        get { return result.Language; }
        set { SetLanguage(value); }
      }
      public Builder SetLanguage(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }
      public Builder ClearLanguage() {
        result.hasLanguage = false;
        result.language_ = string.Empty;
        return this;
      }
    }
  }
}
#endregion
