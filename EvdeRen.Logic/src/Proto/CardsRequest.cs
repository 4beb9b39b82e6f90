/*
 * Defines an immutable request message with an optional server-sync timestamp (field 1), a
 * language string (field 2) and two repeated integer lists (fields 3 and 4), plus the nested
 * Builder that fills it. A Builder owns one mutable CardsRequest in its result field; setters
 * write straight into it, and BuildPartial freezes the lists and hands that same object out,
 * leaving the builder empty. Parsing goes through the Builder: a ParseFrom overload creates a
 * builder, merges the wire bytes tag by tag, then finishes it. Serialization reads the built
 * message through WriteTo and the cached SerializedSize, and Equals, GetHashCode and PrintTo
 * compare or print the same four fields.
 */
namespace Proto {
  #region Messages
  public sealed class CardsRequest : Google.ProtocolBuffers.GeneratedMessageLite<CardsRequest, CardsRequest.Builder> {
    /// <summary>
    /// Built with BuildPartial, so it skips the required-field check: neither field 1 nor field 2
    /// is set and both lists are empty and frozen. IsInitialized is therefore false for this
    /// instance.
    /// </summary>
    private static readonly CardsRequest defaultInstance = new Builder().BuildPartial();

    static CardsRequest() {
      // Reads Proto.Files.Cards.Descriptor only so that class's static initialization runs before
      // this type is used; the comparison result is thrown away.
      object.ReferenceEquals(global::Proto.Files.Cards.Descriptor, null);
    }

    public static CardsRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override CardsRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override CardsRequest ThisMessage {
      get { return this; }
    }

    public const int LastServerTimestampFieldNumber = 1;
    /// <summary>
    /// The has-flags tell an unset field from one set to its default, so a timestamp of 0 that was
    /// set explicitly is still written and still counts as present.
    /// </summary>
    private bool hasLastServerTimestamp;
    private long lastServerTimestamp_;
    public bool HasLastServerTimestamp {
      get { return hasLastServerTimestamp; }
    }
    public long LastServerTimestamp {
      get { return lastServerTimestamp_; }
    }

    public const int LanguageFieldNumber = 2;
    private bool hasLanguage;
    private string language_ = string.Empty;
    public bool HasLanguage {
      get { return hasLanguage; }
    }
    public string Language {
      get { return language_; }
    }

    public const int CardTypesFieldNumber = 3;
    /// <summary>
    /// Each message object gets its own list; the Builder adds to it while building, and
    /// BuildPartial makes it read-only afterwards.
    /// </summary>
    private Google.ProtocolBuffers.Collections.PopsicleList<int> cardTypes_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
    public System.Collections.Generic.IList<int> CardTypesList {
      // Wraps the list in a read-only view, so callers cannot change a built message through this
      // property.
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(cardTypes_); }
    }
    public int CardTypesCount {
      get { return cardTypes_.Count; }
    }
    public int GetCardTypes(int index) {
      return cardTypes_[index];
    }

    public const int CardPlatformFieldNumber = 4;
    private Google.ProtocolBuffers.Collections.PopsicleList<int> cardPlatform_ = new Google.ProtocolBuffers.Collections.PopsicleList<int>();
    public System.Collections.Generic.IList<int> CardPlatformList {
      get { return Google.ProtocolBuffers.Collections.Lists.AsReadOnly(cardPlatform_); }
    }
    public int CardPlatformCount {
      get { return cardPlatform_.Count; }
    }
    public int GetCardPlatform(int index) {
      return cardPlatform_[index];
    }

    public override bool IsInitialized {
      get {
        // Fields 1 and 2 are required: a message missing either one reports false even if both
        // lists are filled.
        if (!hasLastServerTimestamp) return false;
        if (!hasLanguage) return false;
        return true;
      }
    }

    /// <summary>
    /// Fields go out in ascending field number, and every list element is written with its own tag
    /// (not as one packed block). The list of types [7, 9] therefore becomes two separate field-3
    /// entries.
    /// </summary>
    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      if (HasLastServerTimestamp) {
        output.WriteInt64(1, LastServerTimestamp);
      }
      if (HasLanguage) {
        output.WriteString(2, Language);
      }
      if (cardTypes_.Count > 0) {
        foreach (int element in cardTypes_) {
          output.WriteInt32(3, element);
        }
      }
      if (cardPlatform_.Count > 0) {
        foreach (int element in cardPlatform_) {
          output.WriteInt32(4, element);
        }
      }
    }

    /// <summary>
    /// -1 means not yet computed. Caching is valid once the message is built, because nothing can
    /// change it after that.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasLastServerTimestamp) {
          // Example: a timestamp of 1000 costs 1 tag byte plus a 2-byte varint, so 3 bytes. A "en"
          // language costs 1 tag byte, 1 length byte and 2 data bytes, so 4.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeInt64Size(1, LastServerTimestamp);
        }
        if (HasLanguage) {
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(2, Language);
        }
        {
          int dataSize = 0;
          foreach (int element in CardTypesList) {
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          // Adds one tag byte per element, which matches WriteTo's per-element tags; one byte is
          // enough because field numbers 3 and 4 fit in a single-byte tag. Example: types [1, 300]
          // give 1 + 2 data bytes plus 2 tag bytes, so 5 bytes. A negative value takes 10 data
          // bytes.
          size += 1 * cardTypes_.Count;
        }
        {
          int dataSize = 0;
          foreach (int element in CardPlatformList) {
            dataSize += Google.ProtocolBuffers.CodedOutputStream.ComputeInt32SizeNoTag(element);
          }
          size += dataSize;
          size += 1 * cardPlatform_.Count;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    #region Lite runtime methods
    public override int GetHashCode() {
      // Starts from the type's hash, then XORs in only the fields that are set. Because XOR
      // ignores order, lists with the same elements in a different order hash alike; Equals still
      // tells them apart.
      int hash = GetType().GetHashCode();
      if (hasLastServerTimestamp) hash ^= lastServerTimestamp_.GetHashCode();
      if (hasLanguage) hash ^= language_.GetHashCode();
      foreach (int i in cardTypes_)
        hash ^= i.GetHashCode();
      foreach (int i in cardPlatform_)
        hash ^= i.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      CardsRequest other = obj as CardsRequest;
      if (other == null) return false;
      // Two messages match only if each field is either unset in both or set in both with equal
      // values; the value of an unset field is never compared.
      if (hasLastServerTimestamp != other.hasLastServerTimestamp || (hasLastServerTimestamp && !lastServerTimestamp_.Equals(other.lastServerTimestamp_))) return false;
      if (hasLanguage != other.hasLanguage || (hasLanguage && !language_.Equals(other.language_))) return false;
      // List comparison is ordered and element by element, so [1, 2] and [2, 1] are not equal.
      if (cardTypes_.Count != other.cardTypes_.Count) return false;
      for (int ix = 0; ix < cardTypes_.Count; ix++)
        if (!cardTypes_[ix].Equals(other.cardTypes_[ix])) return false;
      if (cardPlatform_.Count != other.cardPlatform_.Count) return false;
      for (int ix = 0; ix < cardPlatform_.Count; ix++)
        if (!cardPlatform_[ix].Equals(other.cardPlatform_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("LastServerTimestamp", hasLastServerTimestamp, lastServerTimestamp_, writer);
      PrintField("Language", hasLanguage, language_, writer);
      PrintField("CardTypes", cardTypes_, writer);
      PrintField("CardPlatform", cardPlatform_, writer);
    }
    #endregion

    public static CardsRequest ParseFrom(Google.ProtocolBuffers.ByteString data) {
      // Every ParseFrom overload follows the same path: a fresh builder, then a merge of the input
      // through the tag loop in Builder.MergeFrom, then BuildParsed to produce the finished
      // message.
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CardsRequest ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CardsRequest ParseFrom(byte[] data) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(data).BuildParsed();
    }
    public static CardsRequest ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static CardsRequest ParseFrom(global::System.IO.Stream input) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CardsRequest ParseFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static CardsRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited variants read a length prefix first, so several messages can be read one
      // after another from a single stream.
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeDelimitedFrom(input).BuildParsed();
    }
    public static CardsRequest ParseDelimitedFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static CardsRequest ParseFrom(Google.ProtocolBuffers.CodedInputStream input) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(input).BuildParsed();
    }
    public static CardsRequest ParseFrom(Google.ProtocolBuffers.CodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return ((Google.ProtocolBuffers.AbstractBuilderLite<CardsRequest, Builder>) CreateBuilder()).MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// The new builder starts from a copy of this message's fields, so edits to it do not touch
    /// this message.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CardsRequest prototype) {
      return (Builder) new Builder().MergeFrom(prototype);
    }

    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<CardsRequest, Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }
      public Builder() {}

      /// <summary>
      /// The message under construction. It becomes null after BuildPartial, so any setter called
      /// afterwards fails until Clear gives the builder a new instance.
      /// </summary>
      private CardsRequest result = new CardsRequest();

      protected override CardsRequest MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new CardsRequest();
        return this;
      }

      public override Builder Clone() {
        // Copies the current fields into a new builder, so the two builders can be changed
        // independently from here on.
        return new Builder().MergeFrom(result);
      }

      public override CardsRequest DefaultInstanceForType {
        get { return global::Proto.CardsRequest.DefaultInstance; }
      }

      public override CardsRequest BuildPartial() {
        if (result == null) {
          // A builder produces exactly one message, because it hands out its own result object
          // instead of a copy.
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // The lists must be frozen before the message is returned, because the message shares them
        // directly with this builder.
        result.cardTypes_.MakeReadOnly();
        result.cardPlatform_.MakeReadOnly();
        CardsRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
        // Uses the typed field-by-field merge when the source is a CardsRequest; any other message
        // type goes to the base class.
        if (other is CardsRequest) {
          return MergeFrom((CardsRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(CardsRequest other) {
        // The shared default instance has nothing set, so merging it would change nothing.
        if (other == global::Proto.CardsRequest.DefaultInstance) return this;
        // Scalar fields that are set in the source overwrite this builder's values. Lists are
        // appended instead: types [1] merged with [2, 3] give [1, 2, 3].
        if (other.HasLastServerTimestamp) {
          LastServerTimestamp = other.LastServerTimestamp;
        }
        if (other.HasLanguage) {
          Language = other.Language;
        }
        if (other.cardTypes_.Count != 0) {
          base.AddRange(other.cardTypes_, result.cardTypes_);
        }
        if (other.cardPlatform_.Count != 0) {
          base.AddRange(other.cardPlatform_, result.cardPlatform_);
        }
        return this;
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.CodedInputStream input) {
        return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.CodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
        // Reads tags until the input ends. A repeated scalar tag overwrites the earlier value (the
        // last one wins), and each list tag appends one element.
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // A tag of 0 means the input is exhausted.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag closes the group that encloses this message, so reading stops
              // there and the caller carries on.
              if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unrecognised fields are passed to ParseUnknownField, so a newer field added by a
              // sender does not stop the parse.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // Tag = field number × 8 + wire type: 8 is field 1 as a varint, 18 is field 2
            // length-delimited, 24 and 32 are fields 3 and 4 as varints.
            case 8: {
              LastServerTimestamp = input.ReadInt64();
              break;
            }
            case 18: {
              Language = input.ReadString();
              break;
            }
            case 24: {
              AddCardTypes(input.ReadInt32());
              break;
            }
            case 32: {
              AddCardPlatform(input.ReadInt32());
              break;
            }
          }
        }
      }


      public bool HasLastServerTimestamp {
        get { return result.HasLastServerTimestamp; }
      }
      public long LastServerTimestamp {
        get { return result.LastServerTimestamp; }
        set { SetLastServerTimestamp(value); }
      }
      public Builder SetLastServerTimestamp(long value) {
        // Sets the has-flag together with the value, so even 0 marks the field as present.
        result.hasLastServerTimestamp = true;
        result.lastServerTimestamp_ = value;
        return this;
      }
      public Builder ClearLastServerTimestamp() {
        result.hasLastServerTimestamp = false;
        // Clearing resets both the flag and the value, which makes the message uninitialized again
        // until the timestamp is set.
        result.lastServerTimestamp_ = 0L;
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
        // Null is rejected here, so language_ never holds null; that lets Equals and GetHashCode
        // call methods on it without a check.
        Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
        result.hasLanguage = true;
        result.language_ = value;
        return this;
      }
      public Builder ClearLanguage() {
        result.hasLanguage = false;
        // Resets to an empty string rather than null, for the same reason.
        result.language_ = string.Empty;
        return this;
      }

      public Google.ProtocolBuffers.Collections.IPopsicleList<int> CardTypesList {
        // Returns the live list, not a copy: changes made through it go straight into the message
        // being built.
        get { return result.cardTypes_; }
      }
      public int CardTypesCount {
        get { return result.CardTypesCount; }
      }
      public int GetCardTypes(int index) {
        return result.GetCardTypes(index);
      }
      public Builder SetCardTypes(int index, int value) {
        // The index must already exist; this replaces an element and never grows the list.
        result.cardTypes_[index] = value;
        return this;
      }
      public Builder AddCardTypes(int value) {
        result.cardTypes_.Add(value);
        return this;
      }
      public Builder AddRangeCardTypes(global::System.Collections.Generic.IEnumerable<int> values) {
        base.AddRange(values, result.cardTypes_);
        return this;
      }
      public Builder ClearCardTypes() {
        result.cardTypes_.Clear();
        return this;
      }

      public Google.ProtocolBuffers.Collections.IPopsicleList<int> CardPlatformList {
        get { return result.cardPlatform_; }
      }
      public int CardPlatformCount {
        get { return result.CardPlatformCount; }
      }
      public int GetCardPlatform(int index) {
        return result.GetCardPlatform(index);
      }
      public Builder SetCardPlatform(int index, int value) {
        result.cardPlatform_[index] = value;
        return this;
      }
      public Builder AddCardPlatform(int value) {
        result.cardPlatform_.Add(value);
        return this;
      }
      public Builder AddRangeCardPlatform(global::System.Collections.Generic.IEnumerable<int> values) {
        base.AddRange(values, result.cardPlatform_);
        return this;
      }
      public Builder ClearCardPlatform() {
        result.cardPlatform_.Clear();
        return this;
      }
    }
  }
  #endregion
  
    #region Extensions
    #endregion
}
