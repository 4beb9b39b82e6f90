/*
 * Holds a list of partner availability entries as a lite protocol buffer message, with every entry
 * sent as field 1. It can be read from and written to the wire format. Messages are put together
 * through the nested Builder, which changes one private instance and then hands it out on
 * BuildPartial. At that point the list becomes read-only and the builder is spent. Every static
 * ParseFrom overload creates a fresh builder, merges the input into it and builds the result.
 * SerializedSize caches its first answer, which stays correct because a built message's list
 * cannot change.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  [global::System.Reflection.ObfuscationAttribute(Feature="renaming", ApplyToMembers=true)]
  public sealed class PartnerAvailabilityResult : pb::GeneratedMessageLite<PartnerAvailabilityResult, PartnerAvailabilityResult.Builder> {
    /// <summary>
    /// Shared empty message. MergeFrom compares against it by reference and skips it, so merging
    /// the default adds nothing.
    /// </summary>
    private static readonly PartnerAvailabilityResult defaultInstance = new Builder().BuildPartial();
    public const int PartnersAvailabilityFieldNumber = 1;
    static PartnerAvailabilityResult() {
      // Reading Descriptor runs the static initialization of Proto.Files.Partner before this type
      // is used, and the comparison result itself is thrown away.
      object.ReferenceEquals(global::Proto.Files.Partner.Descriptor, null);
    }
    
    /// <summary>
    /// The builder fills this list, and BuildPartial makes it read-only, so a built message's
    /// entries stay fixed.
    /// </summary>
    private pbc::PopsicleList<global::Proto.PartnersAvailabilityProto> partnersAvailability_ = new pbc::PopsicleList<global::Proto.PartnersAvailabilityProto>();
    
    /// <summary>
    /// A value of -1 means the size has not been computed yet.
    /// </summary>
    private int memoizedSerializedSize = -1;
    
    public static PartnerAvailabilityResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    public override PartnerAvailabilityResult DefaultInstanceForType {
      get { return DefaultInstance; }
    }
    
    protected override PartnerAvailabilityResult ThisMessage {
      get { return this; }
    }
    
    #region Lite runtime methods
    /// <summary>
    /// A message is initialized only when every entry is initialized, so an empty list counts as
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        foreach (PartnersAvailabilityProto element in PartnersAvailabilityList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    #endregion
    
    public scg::IList<global::Proto.PartnersAvailabilityProto> PartnersAvailabilityList {
      get { return partnersAvailability_; }
    }
    public int PartnersAvailabilityCount {
      get { return partnersAvailability_.Count; }
    }
    public global::Proto.PartnersAvailabilityProto GetPartnersAvailability(int index) {
      return partnersAvailability_[index];
    }
    
    #region Lite runtime methods
    /// <summary>
    /// Each entry is written as field 1 with a length prefix, so its tag is (1 &lt;&lt; 3) | 2 =
    /// 10, the value that MergeFrom looks for when reading.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      foreach (global::Proto.PartnersAvailabilityProto element in PartnersAvailabilityList) {
        output.WriteMessage(1, element);
      }
    }
    
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        // Returns the cached value after the first computation, which is sound because the list is
        // frozen once built.
        if (size != -1) return size;
        
        
        // Each entry costs one tag byte, its length varint and its body. For example, entries of 5
        // and 7 bytes give 1+1+5 + 1+1+7 = 16.
        size = 0;
        foreach (global::Proto.PartnersAvailabilityProto element in PartnersAvailabilityList) {
          size += pb::CodedOutputStream.ComputeMessageSize(1, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// XORs the type's hash with every entry's hash, so the same entries in another order hash
    /// alike even though Equals tells them apart.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      foreach(global::Proto.PartnersAvailabilityProto i in partnersAvailability_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Equal only to another PartnerAvailabilityResult with the same number of entries, where each
    /// entry equals the one at the same position.
    /// </summary>
    public override bool Equals(object obj) {
      PartnerAvailabilityResult other = obj as PartnerAvailabilityResult;
      if (other == null) return false;
      if(partnersAvailability_.Count != other.partnersAvailability_.Count) return false;
      for (int ix=0; ix < partnersAvailability_.Count; ix++) {
        if(!partnersAvailability_[ix].Equals(other.partnersAvailability_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("PartnersAvailability", partnersAvailability_, writer);
    }
    #endregion
    
    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder, a merge of the input, then
    /// BuildParsed.
    /// </summary>
    public static PartnerAvailabilityResult ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Delimited reads expect a length prefix before the message, so several messages can follow
    /// one another in one stream.
    /// </summary>
    public static PartnerAvailabilityResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static PartnerAvailabilityResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Starts a builder with the prototype's entries added to a new list, so later changes through
    /// the builder leave the prototype untouched.
    /// </summary>
    public static Builder CreateBuilder(PartnerAvailabilityResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Reflection.ObfuscationAttribute(Feature="renaming", ApplyToMembers=true)]
    public sealed class Builder : pb::GeneratedBuilderLite<PartnerAvailabilityResult, Builder> {
      /// <summary>
      /// The message under construction. BuildPartial sets it to null, which marks the builder as
      /// used up.
      /// </summary>
      private PartnerAvailabilityResult result = new PartnerAvailabilityResult();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      public Builder() {}
      
      #region Lite runtime methods
      protected override PartnerAvailabilityResult MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Replaces the message instead of clearing its list, so this also makes a builder usable
      /// again after BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = new PartnerAvailabilityResult();
        return this;
      }
      
      /// <summary>
      /// Copies the entries into a new builder, so the clone and this builder change independently.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override PartnerAvailabilityResult DefaultInstanceForType {
        get { return global::Proto.PartnerAvailabilityResult.DefaultInstance; }
      }
      
      /// <summary>
      /// Freezes the list and hands over the instance itself rather than a copy. A second call
      /// throws because result is then null.
      /// </summary>
      public override PartnerAvailabilityResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        
        result.partnersAvailability_.MakeReadOnly();
        PartnerAvailabilityResult returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Messages of any other type go to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is PartnerAvailabilityResult) {
          return MergeFrom((PartnerAvailabilityResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(PartnerAvailabilityResult other) {
        // The reference check against the shared empty message skips needless work.
        if (other == global::Proto.PartnerAvailabilityResult.DefaultInstance) return this;
        if (other.partnersAvailability_.Count != 0) {
          base.AddRange(other.partnersAvailability_, result.partnersAvailability_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Reads tags until it gets 0 (end of input) or an end-group tag. Each tag 10 holds one
      /// length-delimited entry, which is parsed into its own builder and appended, so repeated
      /// occurrences build up in order. Any other tag is kept as an unknown field instead of
      /// causing an error.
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
              global::Proto.PartnersAvailabilityProto.Builder subBuilder = global::Proto.PartnersAvailabilityProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial is used here, so each entry is added just as it was read.
              AddPartnersAvailability(subBuilder.BuildPartial());
              break;
            }
          }
        }
      }
      #endregion
      
      
      /// <summary>
      /// Exposes the live list of the message under construction, so changes made through it affect
      /// what BuildPartial returns.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.PartnersAvailabilityProto> PartnersAvailabilityList {
        get { return result.partnersAvailability_; }
      }
      public int PartnersAvailabilityCount {
        get { return result.PartnersAvailabilityCount; }
      }
      public global::Proto.PartnersAvailabilityProto GetPartnersAvailability(int index) {
        return result.GetPartnersAvailability(index);
      }
      /// <summary>
      /// Replaces the entry at an existing position, so index must lie within the current count.
      /// </summary>
      public Builder SetPartnersAvailability(int index, global::Proto.PartnersAvailabilityProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.partnersAvailability_[index] = value;
        return this;
      }
      public Builder SetPartnersAvailability(int index, global::Proto.PartnersAvailabilityProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.partnersAvailability_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddPartnersAvailability(global::Proto.PartnersAvailabilityProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.partnersAvailability_.Add(value);
        return this;
      }
      public Builder AddPartnersAvailability(global::Proto.PartnersAvailabilityProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.partnersAvailability_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends each value after the existing entries, in order.
      /// </summary>
      public Builder AddRangePartnersAvailability(scg::IEnumerable<global::Proto.PartnersAvailabilityProto> values) {
        base.AddRange(values, result.partnersAvailability_);
        return this;
      }
      /// <summary>
      /// Empties the list but keeps the same message instance.
      /// </summary>
      public Builder ClearPartnersAvailability() {
        result.partnersAvailability_.Clear();
        return this;
      }
    }
  }
  
}

#endregion DESIGNER GENERATED CODE
