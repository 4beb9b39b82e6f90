/*
 * Holds one tag record of seven fields, each paired with a flag telling whether it was set, and
 * moves it to and from the protocol buffer wire format. Records are assembled through the nested
 * Builder, whose setters write straight into a private message instance and whose BuildPartial
 * hands that instance out and detaches it, so each builder yields one message. Parsing follows the
 * same path: ParseFrom creates a builder, MergeFrom feeds wire tags into its setters, and the
 * result is built. WriteTo and SerializedSize walk the same set fields in field-number order,
 * while Equals and GetHashCode look only at fields whose flag is set.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages

  public sealed class TagProto : pb::GeneratedMessageLite<TagProto, TagProto.Builder> {
    /// <summary>
    /// Built without setting anything, so every has-flag is false and IsInitialized is false;
    /// MergeFrom(TagProto) compares against this exact reference to skip work.
    /// </summary>
    private static readonly TagProto defaultInstance = new Builder().BuildPartial();

    private string uId_ = "";
    /// <summary>
    /// Field numbers on the wire; combined with the wire type they give the tag values matched in
    /// Builder.MergeFrom.
    /// </summary>
    public const int UIdFieldNumber = 1;
    private bool hasUId;
    private string name_ = "";
    public const int NameFieldNumber = 2;
    private bool hasName;
    private string ownerUId_ = "";
    public const int OwnerUIdFieldNumber = 3;
    private bool hasOwnerUId;
    private int order_;
    public const int OrderFieldNumber = 4;
    private bool hasOrder;
    private bool isFavourite_;
    public const int IsFavouriteFieldNumber = 5;
    private bool hasIsFavourite;
    private long timeStamp_;
    public const int TimeStampFieldNumber = 6;
    private bool hasTimeStamp;
    private bool deleted_;
    public const int DeletedFieldNumber = 7;
    private bool hasDeleted;
    /// <summary>
    /// -1 marks the size as not yet computed. SerializedSize fills it on first use and returns the
    /// cached value afterwards, which holds because a built message can no longer be changed
    /// through its builder.
    /// </summary>
    private int memoizedSerializedSize = -1;

    static TagProto() {
      // Reading the file descriptor forces that type's static initialisation to run before this
      // message is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    public static TagProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override TagProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override TagProto ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Each Has property reports whether the field was set through the builder or read from input;
    /// the value getters return the field's default ("", 0 or false) when it was not.
    /// </summary>
    public bool HasUId {
      get { return hasUId; }
    }
    public string UId {
      get {return uId_;}
    }
    
    public bool HasName {
      get { return hasName; }
    }
    public string Name {
      get {return name_;}
    }
    
    public bool HasOwnerUId {
      get { return hasOwnerUId; }
    }
    public string OwnerUId {
      get {return ownerUId_;}
    }
    
    public bool HasOrder {
      get { return hasOrder; }
    }
    public int Order {
      get {return order_;}
    }
    
    public bool HasIsFavourite {
      get { return hasIsFavourite; }
    }
    public bool IsFavourite {
      get {return isFavourite_;}
    }
    
    public bool HasTimeStamp {
      get { return hasTimeStamp; }
    }
    public long TimeStamp {
      get {return timeStamp_;}
    }
    
    public bool HasDeleted {
      get { return hasDeleted; }
    }
    public bool Deleted {
      get {return deleted_;}
    }
    
    /// <summary>
    /// Deleted is the only field that may be absent; the other six must have been set, even to a
    /// default value, for the message to count as initialised. A message with everything but
    /// TimeStamp set returns false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUId) return false;
        if (!hasName) return false;
        if (!hasOwnerUId) return false;
        if (!hasOrder) return false;
        if (!hasIsFavourite) return false;
        if (!hasTimeStamp) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Emits only fields whose flag is set, in ascending field-number order, so an unset field and
    /// a field set to its default differ on the wire: Order unset writes nothing, while Order = 0
    /// writes two bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUId) {
        output.WriteString(1, UId);
      }
      if (HasName) {
        output.WriteString(2, Name);
      }
      if (HasOwnerUId) {
        output.WriteString(3, OwnerUId);
      }
      if (HasOrder) {
        output.WriteInt32(4, Order);
      }
      if (HasIsFavourite) {
        output.WriteBool(5, IsFavourite);
      }
      if (HasTimeStamp) {
        output.WriteInt64(6, TimeStamp);
      }
      if (HasDeleted) {
        output.WriteBool(7, Deleted);
      }
    }
    
    /// <summary>
    /// Adds up tag plus value bytes for each set field, the same fields WriteTo writes. For example
    /// Order = 5 costs one tag byte and one varint byte, 2 in all, while a negative Order is
    /// sign-extended to a ten-byte varint, 11 in all.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasUId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, UId);
        }
        if (HasName) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Name);
        }
        if (HasOwnerUId) {
          size += pb::CodedOutputStream.ComputeStringSize(3, OwnerUId);
        }
        if (HasOrder) {
          size += pb::CodedOutputStream.ComputeInt32Size(4, Order);
        }
        if (HasIsFavourite) {
          size += pb::CodedOutputStream.ComputeBoolSize(5, IsFavourite);
        }
        if (HasTimeStamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(6, TimeStamp);
        }
        if (HasDeleted) {
          size += pb::CodedOutputStream.ComputeBoolSize(7, Deleted);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the type's hash and XORs in each set field. Unset fields add nothing, and a set
    /// field whose value hashes to zero, such as Order = 0, also leaves the hash unchanged; Equals
    /// still tells these apart. Two string fields holding the same text cancel each other out.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUId) hash ^= uId_.GetHashCode();
      if (hasName) hash ^= name_.GetHashCode();
      if (hasOwnerUId) hash ^= ownerUId_.GetHashCode();
      if (hasOrder) hash ^= order_.GetHashCode();
      if (hasIsFavourite) hash ^= isFavourite_.GetHashCode();
      if (hasTimeStamp) hash ^= timeStamp_.GetHashCode();
      if (hasDeleted) hash ^= deleted_.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Fields must agree on both presence and value, so a message with Order set to 0 is not equal
    /// to one with Order unset, even though both return 0 from Order.
    /// </summary>
    public override bool Equals(object obj) {
      TagProto other = obj as TagProto;
      if (other == null) return false;
      if (hasUId != other.hasUId || (hasUId && !uId_.Equals(other.uId_))) return false;
      if (hasName != other.hasName || (hasName && !name_.Equals(other.name_))) return false;
      if (hasOwnerUId != other.hasOwnerUId || (hasOwnerUId && !ownerUId_.Equals(other.ownerUId_))) return false;
      if (hasOrder != other.hasOrder || (hasOrder && !order_.Equals(other.order_))) return false;
      if (hasIsFavourite != other.hasIsFavourite || (hasIsFavourite && !isFavourite_.Equals(other.isFavourite_))) return false;
      if (hasTimeStamp != other.hasTimeStamp || (hasTimeStamp && !timeStamp_.Equals(other.timeStamp_))) return false;
      if (hasDeleted != other.hasDeleted || (hasDeleted && !deleted_.Equals(other.deleted_))) return false;
      return true;
    }
    
    /// <summary>
    /// Passes each field's presence flag along with its name and value.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UId", hasUId, uId_, writer);
      PrintField("Name", hasName, name_, writer);
      PrintField("OwnerUId", hasOwnerUId, ownerUId_, writer);
      PrintField("Order", hasOrder, order_, writer);
      PrintField("IsFavourite", hasIsFavourite, isFavourite_, writer);
      PrintField("TimeStamp", hasTimeStamp, timeStamp_, writer);
      PrintField("Deleted", hasDeleted, deleted_, writer);
    }

    /// <summary>
    /// Every parse overload takes the same path: a fresh builder merges the input through the
    /// matching MergeFrom overload, and BuildParsed turns it into the message.
    /// </summary>
    public static TagProto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TagProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TagProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TagProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TagProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TagProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so one message can be taken from a stream holding several back
    /// to back.
    /// </summary>
    public static TagProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TagProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static TagProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TagProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Copies only the prototype's set fields, so the new builder keeps the same presence flags.
    /// </summary>
    public static Builder CreateBuilder(TagProto prototype) {
      return new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : pb::GeneratedBuilderLite<TagProto, Builder> {
      /// <summary>
      /// The message under construction; setters write to it directly, and it becomes null once
      /// BuildPartial has run.
      /// </summary>
      private TagProto result = new TagProto();

      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override TagProto MessageBeingBuilt {
        get { return result; }
      }

      /// <summary>
      /// Replaces the detached or partly filled message with an empty one, which is the only way to
      /// use this builder again after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new TagProto();
        return this;
      }

      /// <summary>
      /// Copies the current set fields into an independent builder, so later changes to either
      /// builder stay separate.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override TagProto DefaultInstanceForType {
        get { return global::Proto.TagProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the message object itself rather than a copy and drops the builder's reference,
      /// so later setters on this builder cannot change the returned message; a second call throws.
      /// No required-field check is made here.
      /// </summary>
      public override TagProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        TagProto returnMe = result;
        result = null;
        return returnMe;
      }

      /// <summary>
      /// Messages of any other type go to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is TagProto) {
          return MergeFrom((TagProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites a field only where other has it set; fields unset in other keep this builder's
      /// values. Merging a message with Name = "a" into a builder holding Name = "b" and Order = 3
      /// leaves Name = "a" and Order = 3.
      /// </summary>
      public override Builder MergeFrom(TagProto other) {
        if (other == global::Proto.TagProto.DefaultInstance) return this;
        if (other.HasUId) {
          UId = other.UId;
        }
        if (other.HasName) {
          Name = other.Name;
        }
        if (other.HasOwnerUId) {
          OwnerUId = other.OwnerUId;
        }
        if (other.HasOrder) {
          Order = other.Order;
        }
        if (other.HasIsFavourite) {
          IsFavourite = other.IsFavourite;
        }
        if (other.HasTimeStamp) {
          TimeStamp = other.TimeStamp;
        }
        if (other.HasDeleted) {
          Deleted = other.Deleted;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Each tag is the field number shifted left three bits plus the wire type: UId is (1
      /// &lt;&lt; 3) | 2 = 10 as a length-delimited string, and Order is (4 &lt;&lt; 3) | 0 = 32 as
      /// a varint. A field that appears twice keeps the later value. Tag 0 means end of input and
      /// an end-group tag ends a nested read; any other unknown tag goes to ParseUnknownField so
      /// the rest can still be read.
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
              UId = input.ReadString();
              break;
            }
            case 18: {
              Name = input.ReadString();
              break;
            }
            case 26: {
              OwnerUId = input.ReadString();
              break;
            }
            case 32: {
              Order = input.ReadInt32();
              break;
            }
            case 40: {
              IsFavourite = input.ReadBool();
              break;
            }
            case 48: {
              TimeStamp = input.ReadInt64();
              break;
            }
            case 56: {
              Deleted = input.ReadBool();
              break;
            }
          }
        }
      }
      
      
      public bool HasUId {
        get { return result.HasUId; }
      }
      public string UId {
        get { return result.UId; }
        set { SetUId(value); }
      }
      public Builder SetUId(string value) {
        // A null value throws here; ClearUId is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUId = true;
        result.uId_ = value;
        return this;
      }
      /// <summary>
      /// Resets to the empty string, which the UId getter then returns while HasUId is false.
      /// </summary>
      public Builder ClearUId() {
        result.hasUId = false;
        result.uId_ = "";
        return this;
      }
      
      public bool HasName {
        get { return result.HasName; }
      }
      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }
      public Builder SetName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasName = true;
        result.name_ = value;
        return this;
      }
      public Builder ClearName() {
        result.hasName = false;
        result.name_ = "";
        return this;
      }
      
      public bool HasOwnerUId {
        get { return result.HasOwnerUId; }
      }
      public string OwnerUId {
        get { return result.OwnerUId; }
        set { SetOwnerUId(value); }
      }
      public Builder SetOwnerUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasOwnerUId = true;
        result.ownerUId_ = value;
        return this;
      }
      public Builder ClearOwnerUId() {
        result.hasOwnerUId = false;
        result.ownerUId_ = "";
        return this;
      }
      
      public bool HasOrder {
        get { return result.HasOrder; }
      }
      public int Order {
        get { return result.Order; }
        set { SetOrder(value); }
      }
      /// <summary>
      /// Any int is accepted, including negatives, which cost ten value bytes when written.
      /// </summary>
      public Builder SetOrder(int value) {
        result.hasOrder = true;
        result.order_ = value;
        return this;
      }
      public Builder ClearOrder() {
        result.hasOrder = false;
        result.order_ = 0;
        return this;
      }
      
      public bool HasIsFavourite {
        get { return result.HasIsFavourite; }
      }
      public bool IsFavourite {
        get { return result.IsFavourite; }
        set { SetIsFavourite(value); }
      }
      public Builder SetIsFavourite(bool value) {
        result.hasIsFavourite = true;
        result.isFavourite_ = value;
        return this;
      }
      public Builder ClearIsFavourite() {
        result.hasIsFavourite = false;
        result.isFavourite_ = false;
        return this;
      }
      
      public bool HasTimeStamp {
        get { return result.HasTimeStamp; }
      }
      public long TimeStamp {
        get { return result.TimeStamp; }
        set { SetTimeStamp(value); }
      }
      /// <summary>
      /// Any long is accepted; the value is stored as given, without checks or conversion.
      /// </summary>
      public Builder SetTimeStamp(long value) {
        result.hasTimeStamp = true;
        result.timeStamp_ = value;
        return this;
      }
      public Builder ClearTimeStamp() {
        result.hasTimeStamp = false;
        result.timeStamp_ = 0L;
        return this;
      }
      
      public bool HasDeleted {
        get { return result.HasDeleted; }
      }
      public bool Deleted {
        get { return result.Deleted; }
        set { SetDeleted(value); }
      }
      /// <summary>
      /// Setting Deleted to false still marks it present, so it is written out and takes part in
      /// Equals.
      /// </summary>
      public Builder SetDeleted(bool value) {
        result.hasDeleted = true;
        result.deleted_ = value;
        return this;
      }
      public Builder ClearDeleted() {
        result.hasDeleted = false;
        result.deleted_ = false;
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
