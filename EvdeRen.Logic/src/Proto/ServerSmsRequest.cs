/*
 * Defines a protocol-buffer message that carries a repeated list of ServerSms items as field 1,
 * with a Builder to fill it. Messages are made through Builder: items are added or merged in, then
 * BuildPartial freezes the list and hands the message over, after which the builder is spent until
 * Clear. The static ParseFrom methods take the same path, merging wire bytes into a fresh builder.
 * The serialized size is computed once and cached in the message.
 */
#pragma warning disable 1591, 0612, 3021
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto {
  
  [global::System.Serializable]
  public sealed partial class ServerSmsRequest : pb::GeneratedMessageLite<ServerSmsRequest, ServerSmsRequest.Builder> {
    public ServerSmsRequest() {}
    /// <summary>
    /// Shared empty message returned by DefaultInstance; MergeFrom compares against it by reference
    /// to skip merges that add nothing.
    /// </summary>
    private static readonly ServerSmsRequest defaultInstance;
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Security", "CA2122")]
    static ServerSmsRequest() {
      // The default instance is an empty builder's result, so it has zero items and its list is
      // read-only.
      defaultInstance = new Builder().BuildPartial();
      // Reading the descriptor forces that type's static initialization to run before this one
      // finishes; the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.ServerSms.Descriptor, null);
    }
    
    public static ServerSmsRequest DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override ServerSmsRequest DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override ServerSmsRequest ThisMessage {
      get { return this; }
    }
    
    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// Backing list for field 1; the builder writes straight into it, and BuildPartial makes it
    /// read-only so a built message cannot change.
    /// </summary>
    private pbc::PopsicleList<global::Proto.ServerSms> items_ = new pbc::PopsicleList<global::Proto.ServerSms>();
    public scg::IList<global::Proto.ServerSms> ItemsList {
      get { return items_; }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    public global::Proto.ServerSms GetItems(int index) {
      return items_[index];
    }
    
    public override bool IsInitialized {
      get {
        // The message has no fields of its own to check, so it is initialized exactly when every
        // item is; an empty list counts as initialized.
        foreach (ServerSms element in ItemsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Each item is written as its own length-delimited record under field number 1, in list
      // order.
      foreach (global::Proto.ServerSms element in ItemsList) {
        output.WriteMessage(1, element);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; any real size is zero or more, so the two cannot clash.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        foreach (global::Proto.ServerSms element in ItemsList) {
          // Each item costs its tag, a length prefix and its body: an item of 5 bytes adds 1 + 1 +
          // 5 = 7.
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // XOR of the item hashes ignores order, so reordered lists hash alike; that stays consistent
      // with Equals, which only needs equal messages to hash equally.
      int hash = GetType().GetHashCode();
      foreach(ServerSms e in items_) {
        hash ^= e.GetHashCode();
      }
      return hash;
    }
    
    public override bool Equals(object obj) {
      ServerSmsRequest other = obj as ServerSmsRequest;
      // Null or an object of another type is never equal.
      if (other == null) {
        return false;
      }
      // Lists must match in length and then element by element in order.
      if(items_.Count != other.items_.Count) {
        return false;
      }
      for (int ix=0; ix < items_.Count; ix++) {
        if(!items_[ix].Equals(other.items_[ix])) {
          return false;
        }
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Items", items_, writer);
    }
    
    public static ServerSmsRequest ParseFrom(pb::ByteString data) {
      // Every parse overload creates a fresh builder, merges the input into it and builds through
      // BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ServerSmsRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static ServerSmsRequest ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static ServerSmsRequest ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ServerSmsRequest prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilderLite<ServerSmsRequest, Builder> {
      /// <summary>
      /// The message under construction; it is set to null once built, which marks the builder as
      /// spent.
      /// </summary>
      private ServerSmsRequest result = new ServerSmsRequest();
      
      
      #region Construction
      public Builder() {}
      #endregion
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ServerSmsRequest MessageBeingBuilt  {
        get { return result; }
      }
      
      public override Builder Clear() {
        // Replaces the spent or partly filled message with a new empty one, which also makes the
        // builder usable again after a build.
        result = new ServerSmsRequest();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      
      public override ServerSmsRequest DefaultInstanceForType {
        get { return global::Proto.ServerSmsRequest.DefaultInstance; }
      }
      
      
      public override ServerSmsRequest BuildPartial() {
        // A second build without Clear in between throws here, since the message was already
        // handed out.
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.items_.MakeReadOnly();
        ServerSmsRequest returnMe = result;
        // Dropping the reference keeps later builder calls from changing the message just
        // returned.
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ServerSmsRequest) {
          return MergeFrom((ServerSmsRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      
      public override Builder MergeFrom(ServerSmsRequest other) {
        // Merging the empty default is skipped by the reference check, since it has nothing to
        // add.
        if (other == global::Proto.ServerSmsRequest.DefaultInstance) return this;
        if (other.items_.Count != 0) {
          // Items are appended after any already present, so merging the same message twice
          // duplicates them rather than replacing them.
          base.AddRange(other.items_, result.items_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          // Tag 0 means the input is exhausted, an end-group tag ends an enclosing group, and any
          // tag other than field 1 goes to ParseUnknownField.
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
            
            // 10 is field 1 with wire type 2 (1 << 3 | 2), a length-delimited embedded message;
            // each occurrence appends one item.
            case 10: {
              global::Proto.ServerSms.Builder subBuilder = global::Proto.ServerSms.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial keeps the item even if it is not fully initialized.
              AddItems(subBuilder.BuildPartial());
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// Exposes the live list of the message being built, so changes through it land in the result
      /// directly.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.ServerSms> ItemsList {
        get { return result.items_; }
      }
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public global::Proto.ServerSms GetItems(int index) {
        return result.GetItems(index);
      }
      public Builder SetItems(int index, global::Proto.ServerSms value) {
        // Null items are refused; the index must already exist in the list.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.items_[index] = value;
        return this;
      }
      public Builder SetItems(int index, global::Proto.ServerSms.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        // The sub-builder is built at call time and the resulting message is stored.
        result.items_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddItems(global::Proto.ServerSms value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.items_.Add(value);
        return this;
      }
      public Builder AddItems(global::Proto.ServerSms.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.items_.Add(builderForValue.Build());
        return this;
      }
      public Builder AddRangeItems(scg::IEnumerable<global::Proto.ServerSms> values) {
        base.AddRange(values, result.items_);
        return this;
      }
      public Builder ClearItems() {
        result.items_.Clear();
        return this;
      }
    }
  }
  
}

#pragma warning restore 1591, 0612, 3021
