/*
 * Defines WhatIsNewResult, an immutable protocol buffer lite message with a result code, a header,
 * an optional footer, a repeated list of feature strings and a language, together with its mutable
 * Builder. Parsing goes through the static ParseFrom overloads, which run a fresh Builder's
 * MergeFrom over the wire data and then BuildParsed. Building by hand goes through the Builder's
 * setters and BuildPartial. The Builder writes straight into the private fields of a message
 * instance it owns and hands that instance out on build. After that the message is only read: it
 * is serialized by WriteTo, sized once by SerializedSize, compared, hashed or printed.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed class WhatIsNewResult : pb::GeneratedMessageLite<WhatIsNewResult, WhatIsNewResult.Builder>, IOperationResult {
    /// <summary>
    /// Built with BuildPartial, so no required-field check runs and every field is unset; MergeFrom
    /// compares against this exact reference to skip merging it.
    /// </summary>
    private static readonly WhatIsNewResult defaultInstance = new Builder().BuildPartial();
    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// Presence lives in hasResult, not in the value: an unset result still reads as OK, so callers
    /// must check HasResult to tell "sent OK" from "not sent".
    /// </summary>
    private global::Proto.Result result_ = global::Proto.Result.OK;
    public const int HeaderFieldNumber = 2;
    private bool hasHeader;
    private string header_ = "";
    public const int FooterFieldNumber = 3;
    private bool hasFooter;
    private string footer_ = "";
    public const int NewFeaturesFieldNumber = 4;
    /// <summary>
    /// A repeated field has no has-flag; it counts as present when it holds at least one element.
    /// </summary>
    private pbc::PopsicleList<string> newFeatures_ = new pbc::PopsicleList<string>();
    public const int LanguageFieldNumber = 5;
    private bool hasLanguage;
    private string language_ = "";
    /// <summary>
    /// A value of -1 means the size has not been computed yet. The cache stays valid because a
    /// built message's fields are no longer changed by its Builder.
    /// </summary>
    private int memoizedSerializedSize = -1;

    static WhatIsNewResult() {
      // Reading the static Descriptor forces the type initializer of Proto.Files.Sync to run
      // before this message type is used; the comparison result itself is discarded.
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    public static new WhatIsNewResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override WhatIsNewResult DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    protected override WhatIsNewResult ThisMessage {
      get { return this; }
    }
    
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }
    
    public bool HasHeader {
      get { return hasHeader; }
    }
    public string Header {
      get { return header_; }
    }
    
    public bool HasFooter {
      get { return hasFooter; }
    }
    public string Footer {
      get { return footer_; }
    }
    
    public scg::IList<string> NewFeaturesList {
      // Hands out a read-only wrapper, so callers cannot add to or change the message's list.
      get { return pbc::Lists.AsReadOnly(newFeatures_); }
    }
    public int NewFeaturesCount {
      get { return newFeatures_.Count; }
    }
    public string GetNewFeatures(int index) {
      return newFeatures_[index];
    }
    
    public bool HasLanguage {
      get { return hasLanguage; }
    }
    public string Language {
      get { return language_; }
    }
    
    /// <summary>
    /// Result, Header and Language must all be set; Footer and NewFeatures may be absent. For
    /// example, a message with only Result and Header set reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasHeader) return false;
        if (!hasLanguage) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Fields are written in ascending field-number order, and only those marked present. Each
    /// feature string is written as its own tagged entry, so three features produce three field-4
    /// records.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasHeader) {
        output.WriteString(2, Header);
      }
      if (HasFooter) {
        output.WriteString(3, Footer);
      }
      if (newFeatures_.Count > 0) {
        foreach (string element in newFeatures_) {
          output.WriteString(4, element);
        }
      }
      if (HasLanguage) {
        output.WriteString(5, Language);
      }
    }
    
    /// <summary>
    /// Computed once and then served from memoizedSerializedSize.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasHeader) {
          size += pb::CodedOutputStream.ComputeStringSize(2, Header);
        }
        if (HasFooter) {
          size += pb::CodedOutputStream.ComputeStringSize(3, Footer);
        }
        {
          int dataSize = 0;
          foreach (string element in NewFeaturesList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          // Each repeated entry carries its own tag, and the tag for field 4 (value 34) fits in
          // one byte. For features "ab" and "c", dataSize is (1+2)+(1+1)=5, and the tags add 2
          // more, for 7 bytes.
          size += 1 * newFeatures_.Count;
        }
        if (HasLanguage) {
          size += pb::CodedOutputStream.ComputeStringSize(5, Language);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    public override int GetHashCode() {
      // XOR combining ignores the order of the feature strings, which is looser than Equals but
      // still gives equal messages equal hashes.
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasHeader) hash ^= header_.GetHashCode();
      if (hasFooter) hash ^= footer_.GetHashCode();
      foreach(string i in newFeatures_)
        hash ^= i.GetHashCode();
      if (hasLanguage) hash ^= language_.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      WhatIsNewResult other = obj as WhatIsNewResult;
      if (other == null) return false;
      // Two messages differ if one has a field set and the other does not, even when the stored
      // values match, such as an unset result and an explicit OK.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasHeader != other.hasHeader || (hasHeader && !header_.Equals(other.header_))) return false;
      if (hasFooter != other.hasFooter || (hasFooter && !footer_.Equals(other.footer_))) return false;
      // The feature lists must match in length and in element order.
      if(newFeatures_.Count != other.newFeatures_.Count) return false;
      for(int ix=0; ix < newFeatures_.Count; ix++)
        if(!newFeatures_[ix].Equals(other.newFeatures_[ix])) return false;
      if (hasLanguage != other.hasLanguage || (hasLanguage && !language_.Equals(other.language_))) return false;
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("Header", hasHeader, header_, writer);
      PrintField("Footer", hasFooter, footer_, writer);
      PrintField("NewFeatures", newFeatures_, writer);
      PrintField("Language", hasLanguage, language_, writer);
    }
    
    public static WhatIsNewResult ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: merge the input into a new Builder, then
      // finish with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static WhatIsNewResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static WhatIsNewResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    /// <summary>
    /// Starts a Builder pre-filled with the prototype's present fields by merging them in.
    /// </summary>
    public static Builder CreateBuilder(WhatIsNewResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<WhatIsNewResult, Builder> {
      /// <summary>
      /// The message under construction; Builder setters write its private fields directly, and it
      /// becomes null once built.
      /// </summary>
      private WhatIsNewResult result = new WhatIsNewResult();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }

      protected override WhatIsNewResult MessageBeingBuilt {
        get { return result; }
      }
      
      public override Builder Clear() {
        // Swapping in a fresh instance resets every field. It also gives a Builder that has
        // already built a new message to fill.
        result = new WhatIsNewResult();
        return this;
      }
      
      public override Builder Clone() {
        // Copies the current state into a separate Builder, so later edits to either one do not
        // affect the other's scalar fields.
        return new Builder().MergeFrom(result);
      }
      
      public override WhatIsNewResult DefaultInstanceForType {
        get { return global::Proto.WhatIsNewResult.DefaultInstance; }
      }
      
      public override WhatIsNewResult BuildPartial() {
        // A null instance means this Builder has already produced its message, so a second build
        // is refused.
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezing the list keeps the handed-out message from changing through the Builder's
        // NewFeaturesList.
        result.newFeatures_.MakeReadOnly();
        WhatIsNewResult returnMe = result;
        // Dropping the reference ties the returned message to no Builder.
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is WhatIsNewResult) {
          return MergeFrom((WhatIsNewResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(WhatIsNewResult other) {
        // Merging the shared default instance would add nothing, so it returns at once.
        if (other == global::Proto.WhatIsNewResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasHeader) {
          Header = other.Header;
        }
        if (other.HasFooter) {
          Footer = other.Footer;
        }
        // Scalars from other overwrite only when set there, while feature strings are appended
        // after the existing ones rather than replacing them.
        if (other.newFeatures_.Count != 0) {
          base.AddRange(other.newFeatures_, result.newFeatures_);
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
      /// Reads tags until the input ends. A tag equals (field number &lt;&lt; 3) | wire type, so 8
      /// is field 1 as a varint and 18, 26, 34 and 42 are fields 2 to 5 length-delimited.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // A zero tag marks the end of the input.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; other
              // unrecognised tags are kept as unknown fields.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              int rawValue = input.ReadEnum();
              // Numbers not defined in Proto.Result are skipped, so Result keeps whatever value,
              // or unset state, it had before.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 18: {
              Header = input.ReadString();
              break;
            }
            case 26: {
              Footer = input.ReadString();
              break;
            }
            case 34: {
              // Each field-4 record appends one string, so repeated records build up the list in
              // wire order.
              AddNewFeatures(input.ReadString());
              break;
            }
            case 42: {
              Language = input.ReadString();
              break;
            }
          }
        }
      }
      
      
      public bool HasResult {
        get { return result.HasResult; }
      }
      public global::Proto.Result Result {
        get { return result.Result; }
        set { SetResult(value); }
      }
      public Builder SetResult(global::Proto.Result value) {
        result.hasResult = true;
        result.result_ = value;
        return this;
      }
      public Builder ClearResult() {
        result.hasResult = false;
        // Restores the OK default along with clearing the presence flag, matching a message where
        // the field was never sent.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasHeader {
        get { return result.HasHeader; }
      }
      public string Header {
        get { return result.Header; }
        set { SetHeader(value); }
      }
      public Builder SetHeader(string value) {
        // Null is rejected; use ClearHeader to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasHeader = true;
        result.header_ = value;
        return this;
      }
      public Builder ClearHeader() {
        result.hasHeader = false;
        result.header_ = "";
        return this;
      }
      
      public bool HasFooter {
        get { return result.HasFooter; }
      }
      public string Footer {
        get { return result.Footer; }
        set { SetFooter(value); }
      }
      public Builder SetFooter(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasFooter = true;
        result.footer_ = value;
        return this;
      }
      public Builder ClearFooter() {
        result.hasFooter = false;
        result.footer_ = "";
        return this;
      }
      
      public pbc::IPopsicleList<string> NewFeaturesList {
        // Returns the live list of the message being built, so edits through it change the message
        // directly.
        get { return result.newFeatures_; }
      }
      public int NewFeaturesCount {
        get { return result.NewFeaturesCount; }
      }
      public string GetNewFeatures(int index) {
        return result.GetNewFeatures(index);
      }
      public Builder SetNewFeatures(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        // Replaces an existing element; the index must already be in range.
        result.newFeatures_[index] = value;
        return this;
      }
      public Builder AddNewFeatures(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.newFeatures_.Add(value);
        return this;
      }
      public Builder AddRangeNewFeatures(scg::IEnumerable<string> values) {
        // Appends through the base helper; the existing list is not cleared first.
        base.AddRange(values, result.newFeatures_);
        return this;
      }
      public Builder ClearNewFeatures() {
        result.newFeatures_.Clear();
        return this;
      }
      
      public bool HasLanguage {
        get { return result.HasLanguage; }
      }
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
        result.language_ = "";
        return this;
      }
    }
  }
  
  #endregion
  
}

#endregion Designer generated code
