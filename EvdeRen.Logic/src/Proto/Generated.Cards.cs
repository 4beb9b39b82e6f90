/*
 * Holds one card message as an object that outside code can only read, with a presence flag beside
 * every field, plus a nested Builder that is the only code writing those fields. A message is made
 * either by setting fields on a Builder or through a ParseFrom method, which creates a Builder,
 * merges protocol buffer wire data into it and builds. WriteTo and SerializedSize walk the same
 * set fields in ascending field order. Equals and GetHashCode also look only at fields whose flag
 * is set. Once a Builder has built, it hands its message off and holds nothing until Clear gives
 * it a fresh one.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed class CardProto : pb::GeneratedMessageLite<CardProto, CardProto.Builder> {
    /// <summary>
    /// Built from an untouched Builder, so every has-flag is false, strings are "", byte fields are
    /// empty and numbers are zero; MergeFrom skips work when handed this instance.
    /// </summary>
    private static readonly CardProto defaultInstance = new Builder().BuildPartial();
    
    #region Constructors
    public static CardProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override CardProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override CardProto ThisMessage {
      get { return this; }
    }
    #endregion
    /// <summary>
    /// Reads the Cards descriptor only so that its static initialization runs before CardProto is
    /// first used; the comparison result is thrown away.
    /// </summary>
    static CardProto() { object.ReferenceEquals(global::Proto.Files.Cards.Descriptor, null); }
    
    #region Fields
    /// <summary>
    /// The field-number constants are the numbers written on the wire; WriteTo uses the literals 1
    /// to 9 for the first nine fields, so a renumbered field must be changed in both places and in
    /// the parser's tag cases.
    /// </summary>
    public const int UIdFieldNumber = 1;
    /// <summary>
    /// Each field pairs a private value with a has-flag, and the flag alone decides presence: a UId
    /// set to "" is present and gets written, while an unset UId also reads "" but is skipped.
    /// </summary>
    private bool hasUId;
    private string uId_ = "";
    public bool HasUId {
      get { return hasUId; }
    }
    public string UId {
      get { return uId_; }
    }
    
    public const int TypeFieldNumber = 2;
    private bool hasType;
    /// <summary>
    /// Type, Priority and CardPlatform take any int32 with no range check here; negative values are
    /// legal and cost more bytes on the wire.
    /// </summary>
    private int type_;
    public bool HasType {
      get { return hasType; }
    }
    public int Type {
      get { return type_; }
    }
    
    public const int SubjectFieldNumber = 3;
    private bool hasSubject;
    private string subject_ = "";
    public bool HasSubject {
      get { return hasSubject; }
    }
    public string Subject {
      get { return subject_; }
    }
    
    public const int TitleFieldNumber = 4;
    private bool hasTitle;
    private string title_ = "";
    public bool HasTitle {
      get { return hasTitle; }
    }
    public string Title {
      get { return title_; }
    }
    
    public const int IconFieldNumber = 5;
    private bool hasIcon;
    /// <summary>
    /// Icon and BodyPicture start as ByteString.Empty and their setters reject null, so the getters
    /// never return null.
    /// </summary>
    private pb::ByteString icon_ = pb::ByteString.Empty;
    public bool HasIcon {
      get { return hasIcon; }
    }
    public pb::ByteString Icon {
      get { return icon_; }
    }
    
    public const int DescriptionFieldNumber = 6;
    private bool hasDescription;
    private string description_ = "";
    public bool HasDescription {
      get { return hasDescription; }
    }
    public string Description {
      get { return description_; }
    }
    
    public const int BodyPictureFieldNumber = 7;
    private bool hasBodyPicture;
    private pb::ByteString bodyPicture_ = pb::ByteString.Empty;
    public bool HasBodyPicture {
      get { return hasBodyPicture; }
    }
    public pb::ByteString BodyPicture {
      get { return bodyPicture_; }
    }
    
    public const int ActionTitleFieldNumber = 8;
    private bool hasActionTitle;
    private string actionTitle_ = "";
    public bool HasActionTitle {
      get { return hasActionTitle; }
    }
    public string ActionTitle {
      get { return actionTitle_; }
    }
    
    public const int ActionLinkFieldNumber = 9;
    private bool hasActionLink;
    private string actionLink_ = "";
    public bool HasActionLink {
      get { return hasActionLink; }
    }
    public string ActionLink {
      get { return actionLink_; }
    }
    
    public const int PriorityFieldNumber = 10;
    private bool hasPriority;
    private int priority_;
    public bool HasPriority {
      get { return hasPriority; }
    }
    public int Priority {
      get { return priority_; }
    }
    
    public const int IsDeletedFieldNumber = 11;
    private bool hasIsDeleted;
    private bool isDeleted_;
    public bool HasIsDeleted {
      get { return hasIsDeleted; }
    }
    public bool IsDeleted {
      get { return isDeleted_; }
    }
    
    public const int CardPlatformFieldNumber = 12;
    private bool hasCardPlatform;
    private int cardPlatform_;
    public bool HasCardPlatform {
      get { return hasCardPlatform; }
    }
    public int CardPlatform {
      get { return cardPlatform_; }
    }
    #endregion
    
    /// <summary>
    /// Only UId, Type, Subject and IsDeleted are required; the other eight fields may be absent and
    /// the message still counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUId) return false;
        if (!hasType) return false;
        if (!hasSubject) return false;
        if (!hasIsDeleted) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes only fields whose flag is set, in ascending field number, so an empty message writes
    /// zero bytes and output is stable for equal messages.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUId) {
        output.WriteString(1, UId);
      }
      if (HasType) {
        output.WriteInt32(2, Type);
      }
      if (HasSubject) {
        output.WriteString(3, Subject);
      }
      if (HasTitle) {
        output.WriteString(4, Title);
      }
      if (HasIcon) {
        output.WriteBytes(5, Icon);
      }
      if (HasDescription) {
        output.WriteString(6, Description);
      }
      if (HasBodyPicture) {
        output.WriteBytes(7, BodyPicture);
      }
      if (HasActionTitle) {
        output.WriteString(8, ActionTitle);
      }
      if (HasActionLink) {
        output.WriteString(9, ActionLink);
      }
      if (HasPriority) {
        output.WriteInt32(PriorityFieldNumber, Priority);
      }
      if (HasIsDeleted) {
        output.WriteBool(IsDeletedFieldNumber, IsDeleted);
      }
      if (HasCardPlatform) {
        output.WriteInt32(CardPlatformFieldNumber, CardPlatform);
      }
    }
    
    /// <summary>
    /// -1 marks "not yet computed"; a real size is never negative, so the sentinel cannot be
    /// mistaken for a result, and later calls return the stored value without recounting.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasUId) {
          // A string costs tag plus length prefix plus UTF-8 bytes: UId "abc" gives 1 + 1 + 3 = 5
          // bytes.
          size += pb::CodedOutputStream.ComputeStringSize(1, UId);
        }
        if (HasType) {
          // Type 3 costs one tag byte and one varint byte, 2 in all, while a negative int32 is
          // encoded as a ten-byte varint, so Type -1 costs 11.
          size += pb::CodedOutputStream.ComputeInt32Size(2, Type);
        }
        if (HasSubject) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Subject);
        }
        if (HasTitle) {
          size += pb::CodedOutputStream.ComputeStringSize(4, Title);
        }
        if (HasIcon) {
          size += pb::CodedOutputStream.ComputeBytesSize(5, Icon);
        }
        if (HasDescription) {
          size += pb::CodedOutputStream.ComputeStringSize(6, Description);
        }
        if (HasBodyPicture) {
          size += pb::CodedOutputStream.ComputeBytesSize(7, BodyPicture);
        }
        if (HasActionTitle) {
          size += pb::CodedOutputStream.ComputeStringSize(8, ActionTitle);
        }
        if (HasActionLink) {
          size += pb::CodedOutputStream.ComputeStringSize(9, ActionLink);
        }
        if (HasPriority) {
          size += pb::CodedOutputStream.ComputeInt32Size(PriorityFieldNumber, Priority);
        }
        if (HasIsDeleted) {
          // Field 11's tag fits in one byte and a bool is one byte, so IsDeleted always adds
          // exactly 2 when set, whether true or false.
          size += pb::CodedOutputStream.ComputeBoolSize(IsDeletedFieldNumber, IsDeleted);
        }
        if (HasCardPlatform) {
          size += pb::CodedOutputStream.ComputeInt32Size(CardPlatformFieldNumber, CardPlatform);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the runtime type's hash and XORs in each set field, so unset fields leave the
    /// hash unchanged, in line with Equals ignoring them.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUId) hash ^= UId.GetHashCode();
      if (hasType) hash ^= Type.GetHashCode();
      if (hasSubject) hash ^= Subject.GetHashCode();
      if (hasTitle) hash ^= Title.GetHashCode();
      if (hasIcon) hash ^= Icon.GetHashCode();
      if (hasDescription) hash ^= Description.GetHashCode();
      if (hasBodyPicture) hash ^= BodyPicture.GetHashCode();
      if (hasActionTitle) hash ^= ActionTitle.GetHashCode();
      if (hasActionLink) hash ^= ActionLink.GetHashCode();
      if (hasPriority) hash ^= Priority.GetHashCode();
      if (hasIsDeleted) hash ^= IsDeleted.GetHashCode();
      if (hasCardPlatform) hash ^= CardPlatform.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages are equal only when every field has the same has-flag and, where set, an equal
    /// value; a null or non-CardProto argument gives false.
    /// </summary>
    public override bool Equals(object obj) {
      CardProto other = obj as CardProto;
      if (other == null) return false;
      // A message with UId set to "" differs from one with UId unset, even though both getters
      // return "".
      if (hasUId != other.hasUId || (hasUId && !UId.Equals(other.UId))) return false;
      if (hasType != other.hasType || (hasType && !Type.Equals(other.Type))) return false;
      if (hasSubject != other.hasSubject || (hasSubject && !Subject.Equals(other.Subject))) return false;
      if (hasTitle != other.hasTitle || (hasTitle && !Title.Equals(other.Title))) return false;
      if (hasIcon != other.hasIcon || (hasIcon && !Icon.Equals(other.Icon))) return false;
      if (hasDescription != other.hasDescription || (hasDescription && !Description.Equals(other.Description))) return false;
      if (hasBodyPicture != other.hasBodyPicture || (hasBodyPicture && !BodyPicture.Equals(other.BodyPicture))) return false;
      if (hasActionTitle != other.hasActionTitle || (hasActionTitle && !ActionTitle.Equals(other.ActionTitle))) return false;
      if (hasActionLink != other.hasActionLink || (hasActionLink && !ActionLink.Equals(other.ActionLink))) return false;
      if (hasPriority != other.hasPriority || (hasPriority && !Priority.Equals(other.Priority))) return false;
      if (hasIsDeleted != other.hasIsDeleted || (hasIsDeleted && !IsDeleted.Equals(other.IsDeleted))) return false;
      if (hasCardPlatform != other.hasCardPlatform || (hasCardPlatform && !CardPlatform.Equals(other.CardPlatform))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each has-flag along with the value so the printing helper can tell present fields
    /// from absent ones.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UId", hasUId, UId, writer);
      PrintField("Type", hasType, Type, writer);
      PrintField("Subject", hasSubject, Subject, writer);
      PrintField("Title", hasTitle, Title, writer);
      PrintField("Icon", hasIcon, Icon, writer);
      PrintField("Description", hasDescription, Description, writer);
      PrintField("BodyPicture", hasBodyPicture, BodyPicture, writer);
      PrintField("ActionTitle", hasActionTitle, ActionTitle, writer);
      PrintField("ActionLink", hasActionLink, ActionLink, writer);
      PrintField("Priority", hasPriority, Priority, writer);
      PrintField("IsDeleted", hasIsDeleted, IsDeleted, writer);
      PrintField("CardPlatform", hasCardPlatform, CardPlatform, writer);
    }
    
    #region MergeFrom(Stream input) and MergeDelimitedFrom(Stream input)
    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the whole input into it and
    /// finishes with BuildParsed, so no parse result shares state with another.
    /// </summary>
    public static CardProto ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CardProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CardProto ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static CardProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CardProto ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CardProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// The delimited forms first read a varint length and then consume just that many bytes, which
    /// lets several messages sit one after another in a single stream.
    /// </summary>
    public static CardProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static CardProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CardProto ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static CardProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    #endregion
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The returned Builder wraps a new message object filled from this one's set fields, so edits
    /// on it leave this message unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CardProto prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<CardProto, Builder> {
      /// <summary>
      /// The message under construction; setters write straight into its private fields, and it
      /// becomes null once BuildPartial hands it out.
      /// </summary>
      private CardProto result = new CardProto();
      
      #region Constructors
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override CardProto MessageBeingBuilt {
        get { return result; }
      }
      #endregion
      
      /// <summary>
      /// Replaces the handed-off or partly filled message with a new empty one, which is also the
      /// way to reuse a Builder after building.
      /// </summary>
      public override Builder Clear() {
        result = new CardProto();
        return this;
      }
      
      /// <summary>
      /// Copies only the set fields into a new Builder, so the clone and this Builder change
      /// independently afterwards.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override CardProto DefaultInstanceForType {
        get { return global::Proto.CardProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Does not check required fields; it returns the current message and drops the Builder's
      /// reference, so a second call without Clear throws InvalidOperationException.
      /// </summary>
      public override CardProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        CardProto returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// A CardProto goes to the typed overload below; any other message type is passed on to the
      /// base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CardProto) {
          return MergeFrom((CardProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Copies each field that is set in other over the Builder's value and leaves fields unset in
      /// other untouched: merging a Title-only message into a builder holding UId and Title keeps
      /// UId and replaces Title.
      /// </summary>
      public override Builder MergeFrom(CardProto other) {
        // The default instance has no set fields, so returning early gives the same result as
        // copying nothing.
        if (other == global::Proto.CardProto.DefaultInstance) return this;
        if (other.HasUId) {
          UId = other.UId;
        }
        if (other.HasType) {
          Type = other.Type;
        }
        if (other.HasSubject) {
          Subject = other.Subject;
        }
        if (other.HasTitle) {
          Title = other.Title;
        }
        if (other.HasIcon) {
          Icon = other.Icon;
        }
        if (other.HasDescription) {
          Description = other.Description;
        }
        if (other.HasBodyPicture) {
          BodyPicture = other.BodyPicture;
        }
        if (other.HasActionTitle) {
          ActionTitle = other.ActionTitle;
        }
        if (other.HasActionLink) {
          ActionLink = other.ActionLink;
        }
        if (other.HasPriority) {
          Priority = other.Priority;
        }
        if (other.HasIsDeleted) {
          IsDeleted = other.IsDeleted;
        }
        if (other.HasCardPlatform) {
          CardPlatform = other.CardPlatform;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until the input ends, assigning each known field; a field that appears twice
      /// keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          // A tag is the field number shifted left three bits ORed with the wire type: 10 is field
          // 1 with type 2 (length-delimited), 16 is field 2 with type 0 (varint), 96 is field 12
          // varint.
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag gives 0 at the end of the input, which is the normal way this loop finishes.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag means this message was read as a group inside a larger one, so
              // reading stops here and leaves the rest to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Tags for unknown field numbers, or known numbers arriving with an unexpected wire
              // type, are handed to the base class instead of being assigned.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              UId = input.ReadString();
              break;
            }
            case 16: {
              Type = input.ReadInt32();
              break;
            }
            case 26: {
              Subject = input.ReadString();
              break;
            }
            case 34: {
              Title = input.ReadString();
              break;
            }
            case 42: {
              Icon = input.ReadBytes();
              break;
            }
            case 50: {
              Description = input.ReadString();
              break;
            }
            case 58: {
              BodyPicture = input.ReadBytes();
              break;
            }
            case 66: {
              ActionTitle = input.ReadString();
              break;
            }
            case 74: {
              ActionLink = input.ReadString();
              break;
            }
            // Priority, IsDeleted and CardPlatform use varint tags 80, 88 and 96, that is 10, 11
            // and 12 shifted by three with wire type 0.
            case 80: {
              Priority = input.ReadInt32();
              break;
            }
            case 88: {
              IsDeleted = input.ReadBool();
              break;
            }
            case 96: {
              CardPlatform = input.ReadInt32();
              break;
            }
          }
        }
      }
      
      #region Field Accessors
      public bool HasUId {
        get { return result.HasUId; }
      }
      public string UId {
        get { return result.UId; }
        set { SetUId(value); }
      }
      /// <summary>
      /// String and byte setters reject null before touching the message, so a failed call leaves
      /// the flag and the old value as they were.
      /// </summary>
      public Builder SetUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUId = true;
        result.uId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing resets the flag and the value to the default, so a cleared field is skipped by
      /// WriteTo, Equals and GetHashCode just like one that was never set.
      /// </summary>
      public Builder ClearUId() {
        result.hasUId = false;
        result.uId_ = "";
        return this;
      }
      
      public bool HasType {
        get { return result.HasType; }
      }
      public int Type {
        get { return result.Type; }
        set { SetType(value); }
      }
      /// <summary>
      /// Numeric and bool setters have no null check; any value, including 0, marks the field
      /// present.
      /// </summary>
      public Builder SetType(int value) {
        result.hasType = true;
        result.type_ = value;
        return this;
      }
      public Builder ClearType() {
        result.hasType = false;
        result.type_ = 0;
        return this;
      }
      
      public bool HasSubject {
        get { return result.HasSubject; }
      }
      public string Subject {
        get { return result.Subject; }
        set { SetSubject(value); }
      }
      public Builder SetSubject(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSubject = true;
        result.subject_ = value;
        return this;
      }
      public Builder ClearSubject() {
        result.hasSubject = false;
        result.subject_ = "";
        return this;
      }
      
      public bool HasTitle {
        get { return result.HasTitle; }
      }
      public string Title {
        get { return result.Title; }
        set { SetTitle(value); }
      }
      public Builder SetTitle(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTitle = true;
        result.title_ = value;
        return this;
      }
      public Builder ClearTitle() {
        result.hasTitle = false;
        result.title_ = "";
        return this;
      }
      
      public bool HasIcon {
        get { return result.HasIcon; }
      }
      public pb::ByteString Icon {
        get { return result.Icon; }
        set { SetIcon(value); }
      }
      public Builder SetIcon(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasIcon = true;
        result.icon_ = value;
        return this;
      }
      public Builder ClearIcon() {
        result.hasIcon = false;
        result.icon_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasDescription {
        get { return result.HasDescription; }
      }
      public string Description {
        get { return result.Description; }
        set { SetDescription(value); }
      }
      public Builder SetDescription(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDescription = true;
        result.description_ = value;
        return this;
      }
      public Builder ClearDescription() {
        result.hasDescription = false;
        result.description_ = "";
        return this;
      }
      
      public bool HasBodyPicture {
        get { return result.HasBodyPicture; }
      }
      public pb::ByteString BodyPicture {
        get { return result.BodyPicture; }
        set { SetBodyPicture(value); }
      }
      public Builder SetBodyPicture(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasBodyPicture = true;
        result.bodyPicture_ = value;
        return this;
      }
      public Builder ClearBodyPicture() {
        result.hasBodyPicture = false;
        result.bodyPicture_ = pb::ByteString.Empty;
        return this;
      }
      
      public bool HasActionTitle {
        get { return result.HasActionTitle; }
      }
      public string ActionTitle {
        get { return result.ActionTitle; }
        set { SetActionTitle(value); }
      }
      public Builder SetActionTitle(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasActionTitle = true;
        result.actionTitle_ = value;
        return this;
      }
      public Builder ClearActionTitle() {
        result.hasActionTitle = false;
        result.actionTitle_ = "";
        return this;
      }
      
      public bool HasActionLink {
        get { return result.HasActionLink; }
      }
      public string ActionLink {
        get { return result.ActionLink; }
        set { SetActionLink(value); }
      }
      public Builder SetActionLink(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasActionLink = true;
        result.actionLink_ = value;
        return this;
      }
      public Builder ClearActionLink() {
        result.hasActionLink = false;
        result.actionLink_ = "";
        return this;
      }
      
      public bool HasPriority {
        get { return result.HasPriority; }
      }
      public int Priority {
        get { return result.Priority; }
        set { SetPriority(value); }
      }
      public Builder SetPriority(int value) {
        result.hasPriority = true;
        result.priority_ = value;
        return this;
      }
      public Builder ClearPriority() {
        result.hasPriority = false;
        result.priority_ = 0;
        return this;
      }
      
      public bool HasIsDeleted {
        get { return result.HasIsDeleted; }
      }
      public bool IsDeleted {
        get { return result.IsDeleted; }
        set { SetIsDeleted(value); }
      }
      /// <summary>
      /// false is a valid present value here; IsInitialized needs the flag set, not a true value.
      /// </summary>
      public Builder SetIsDeleted(bool value) {
        result.hasIsDeleted = true;
        result.isDeleted_ = value;
        return this;
      }
      public Builder ClearIsDeleted() {
        result.hasIsDeleted = false;
        result.isDeleted_ = false;
        return this;
      }
      
      public bool HasCardPlatform {
        get { return result.HasCardPlatform; }
      }
      public int CardPlatform {
        get { return result.CardPlatform; }
        set { SetCardPlatform(value); }
      }
      public Builder SetCardPlatform(int value) {
        result.hasCardPlatform = true;
        result.cardPlatform_ = value;
        return this;
      }
      /// <summary>
      /// Resets CardPlatform to 0 with the flag off, so it is left out of the size count and of the
      /// output.
      /// </summary>
      public Builder ClearCardPlatform() {
        result.hasCardPlatform = false;
        result.cardPlatform_ = 0;
        return this;
      }
      #endregion
    }
  }
  
  #endregion
}

#endregion Designer generated code
