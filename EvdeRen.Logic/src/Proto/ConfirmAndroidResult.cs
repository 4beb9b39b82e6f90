/*
 * Holds a list of AndroidResultItem entries as field 1 and encodes, sizes, compares and prints
 * that list, with a Builder that fills it. Each static ParseFrom overload creates a Builder, runs
 * its tag loop, which reads every tag-10 entry into a new AndroidResultItem and appends it, and
 * ends with BuildParsed. The Builder edits one private result in place. BuildPartial freezes that
 * result's list and detaches the message, so a built message keeps its items fixed and the Builder
 * needs Clear before it can build again.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ConfirmAndroidResult : pb::GeneratedMessageLite<ConfirmAndroidResult, ConfirmAndroidResult.Builder> {
    public ConfirmAndroidResult() { }
    /// <summary>
    /// The default instance comes from BuildPartial, so its empty item list is already read-only.
    /// </summary>
    private static readonly ConfirmAndroidResult defaultInstance = new Builder().BuildPartial();

    public static ConfirmAndroidResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override ConfirmAndroidResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override ConfirmAndroidResult ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Reading the Purchase descriptor makes that class's static set-up run before this type is
    /// used; the comparison result is thrown away.
    /// </summary>
    static ConfirmAndroidResult() {
      object.ReferenceEquals(global::Proto.Files.Purchase.Descriptor, null);
    }
    public const int ItemsFieldNumber = 1;
    /// <summary>
    /// This list stays mutable while the Builder edits it and is frozen by MakeReadOnly in
    /// BuildPartial. ItemsList returns this same list object, not a copy.
    /// </summary>
    private pbc::PopsicleList<global::Proto.AndroidResultItem> items_ = new pbc::PopsicleList<global::Proto.AndroidResultItem>();
    public scg::IList<global::Proto.AndroidResultItem> ItemsList {
      get { return items_; }
    }
    public int ItemsCount {
      get { return items_.Count; }
    }
    /// <summary>
    /// The index goes straight to the list, so any value outside 0 to ItemsCount-1 fails there.
    /// </summary>
    public global::Proto.AndroidResultItem GetItems(int index) {
      return items_[index];
    }
    
    /// <summary>
    /// The message is complete only when every item is complete; an empty list counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (global::Proto.AndroidResultItem element in ItemsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    public override void WriteTo(pb::CodedOutputStream output) {
      // Each item is written in list order as a length-delimited message under field 1; an empty
      // list writes nothing.
      foreach (global::Proto.AndroidResultItem element in ItemsList) {
        output.WriteMessage(1, element);
      }
    }
    /// <summary>
    /// -1 marks the size as not yet computed. Example: two items of 5 bytes each cost 1 tag byte, 1
    /// length byte and 5 bytes apiece, so the cached size is 14.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        foreach (global::Proto.AndroidResultItem element in ItemsList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// The type hash is XORed with each item's hash, so the order of the items does not change the
    /// result.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(AndroidResultItem i in items_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two results are equal only with the same count and equal items at each position; the same
    /// items in another order do not match.
    /// </summary>
    public override bool Equals(object obj) {
      ConfirmAndroidResult other = obj as ConfirmAndroidResult;
      if (other == null) return false;
      if(items_.Count != other.items_.Count) return false;
      for (int ix=0; ix < items_.Count; ix++) {
        if(!items_[ix].Equals(other.items_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Items", items_, writer);
    }
    
    /// <summary>
    /// Every ParseFrom overload makes a fresh Builder, merges the input and calls BuildParsed, so
    /// no parse shares state with another.
    /// </summary>
    public static ConfirmAndroidResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmAndroidResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ConfirmAndroidResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ConfirmAndroidResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ConfirmAndroidResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ConfirmAndroidResult, Builder> {
      private ConfirmAndroidResult result = new ConfirmAndroidResult();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ConfirmAndroidResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        result = new ConfirmAndroidResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override ConfirmAndroidResult DefaultInstanceForType {
        get { return global::Proto.ConfirmAndroidResult.DefaultInstance; }
      }
      
      /// <summary>
      /// A null result means this builder was already built. Freezing the list stops changes
      /// through ItemsList after the message is handed out.
      /// </summary>
      public override ConfirmAndroidResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.items_.MakeReadOnly();
        ConfirmAndroidResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ConfirmAndroidResult) {
          return MergeFrom((ConfirmAndroidResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(ConfirmAndroidResult other) {
        // The default instance is skipped by reference because it has nothing to add. Otherwise
        // the other message's items are appended after the existing ones: a builder holding [A]
        // merged with [B, C] ends with [A, B, C].
        if (other == global::Proto.ConfirmAndroidResult.DefaultInstance) return this;
        if (other.items_.Count != 0) {
          base.AddRange(other.items_, result.items_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Tag 10 is field 1 with wire type 2 (1&lt;&lt;3|2), a length-delimited sub-message. The
      /// order of the case labels has no effect on the switch. Repeated occurrences keep adding
      /// entries.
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
              global::Proto.AndroidResultItem.Builder subBuilder = global::Proto.AndroidResultItem.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial adds the item without checking its required fields, leaving
              // completeness to IsInitialized over the whole list.
              AddItems(subBuilder.BuildPartial());
              break;
            }
          }
        }
      }
      
      
      /// <summary>
      /// This gives the live list of the message being built, so changes made through it change the
      /// result directly.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.AndroidResultItem> ItemsList {
        get { return result.items_; }
      }
      public int ItemsCount {
        get { return result.ItemsCount; }
      }
      public global::Proto.AndroidResultItem GetItems(int index) {
        return result.GetItems(index);
      }
      /// <summary>
      /// This replaces an existing slot and does not grow the list; a null value is rejected before
      /// anything changes.
      /// </summary>
      public Builder SetItems(int index, global::Proto.AndroidResultItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.items_[index] = value;
        return this;
      }
      /// <summary>
      /// Build is called on the given builder, so that builder is used up by this call.
      /// </summary>
      public Builder SetItems(int index, global::Proto.AndroidResultItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.items_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddItems(global::Proto.AndroidResultItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.items_.Add(value);
        return this;
      }
      public Builder AddItems(global::Proto.AndroidResultItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.items_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// The values are appended after the existing items, not in place of them.
      /// </summary>
      public Builder AddRangeItems(scg::IEnumerable<global::Proto.AndroidResultItem> values) {
        base.AddRange(values, result.items_);
        return this;
      }
      /// <summary>
      /// The list object is kept and only emptied, so a reference obtained earlier from ItemsList
      /// sees the clear.
      /// </summary>
      public Builder ClearItems() {
        result.items_.Clear();
        return this;
      }
    }
  }
  #endregion
  
}

#endregion Designer generated code
