/*
 * Defines an empty protocol-buffers lite message and its builder: a request that carries no
 * fields. The static ParseFrom overloads parse input by creating a Builder, merging the input into
 * it and finishing with BuildParsed. ToBuilder and CreateBuilder(prototype) go the other way,
 * merging an existing message into a fresh builder. With no fields, serialization writes zero
 * bytes, any two instances compare equal, and every field met while parsing goes to
 * ParseUnknownField. A builder hands out its message once, and Clear gives it a new one to fill.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  public sealed class SelectAvailableGiftRequest : pb::GeneratedMessageLite<SelectAvailableGiftRequest, SelectAvailableGiftRequest.Builder> {
    /// <summary>
    /// Built with BuildPartial when the type initializes. DefaultInstance and
    /// DefaultInstanceForType return this one shared object, and the builder's MergeFrom compares
    /// against it by reference.
    /// </summary>
    private static readonly SelectAvailableGiftRequest defaultInstance = new Builder().BuildPartial();
    static SelectAvailableGiftRequest() {
      // Reading a static member of Proto.Files.Gift forces that class's static initialization to
      // run before this type is used; the comparison's result is discarded.
      object.ReferenceEquals(global::Proto.Files.Gift.Descriptor, null);
    }
    
    /// <summary>
    /// -1 means the size has not been computed yet; SerializedSize fills it on first read and
    /// returns the cached value afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public static SelectAvailableGiftRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override SelectAvailableGiftRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override SelectAvailableGiftRequest ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// There are no required fields, so any built or parsed instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    /// <summary>
    /// Writes nothing, which matches the SerializedSize of 0.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
    }
    
    public override int SerializedSize {
      get {
        int __size = memoizedSerializedSize;
        if (__size != -1) return __size;
        
        __size = 0;
        memoizedSerializedSize = __size;
        return __size;
      }
    }
    
    #region Lite runtime methods
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// There is no field to differ on, so any two instances of this type are equal; null or another
    /// type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      SelectAvailableGiftRequest other = obj as SelectAvailableGiftRequest;
      if (other == null) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
    }
    #endregion
    
    #region MessageLite methods
    #endregion
    
    #region Static methods
    /// <summary>
    /// Each overload creates a builder, merges the input and returns the message through
    /// BuildParsed. The Delimited forms first read a length prefix, so several messages can share
    /// one stream.
    /// </summary>
    public static SelectAvailableGiftRequest ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static SelectAvailableGiftRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(SelectAvailableGiftRequest prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<SelectAvailableGiftRequest, Builder> {
      private SelectAvailableGiftRequest result = new SelectAvailableGiftRequest();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override SelectAvailableGiftRequest MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new SelectAvailableGiftRequest();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override SelectAvailableGiftRequest DefaultInstanceForType {
        get { return global::Proto.SelectAvailableGiftRequest.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands over the message being built and drops the builder's reference to it. A second call
      /// throws InvalidOperationException unless Clear has given the builder a new message.
      /// </summary>
      public override SelectAvailableGiftRequest BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        SelectAvailableGiftRequest returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is SelectAvailableGiftRequest) {
          return MergeFrom((SelectAvailableGiftRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(SelectAvailableGiftRequest other) {
        // With no fields there is nothing to copy, whether other is the default instance or any
        // other instance.
        if (other == global::Proto.SelectAvailableGiftRequest.DefaultInstance) return this;
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Loops until ReadTag returns 0 at the end of input, or stops at an end-group tag when this
      /// message is read as a group. Every other tag goes to ParseUnknownField, since this message
      /// knows no field numbers.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        while ((tag = input.ReadTag()) != 0) {
          if (pb::WireFormat.IsEndGroupTag(tag)) {
            return this;
          }
          ParseUnknownField(input, extensionRegistry, tag);
        }
        
        return this;
      }
    }
  }
}
