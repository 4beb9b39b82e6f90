/*
 * Defines the reply message that carries an operation result code, a server timestamp and a list
 * of card messages, and it is built on the Google.ProtocolBuffers lite runtime. The immutable
 * message handles writing, size counting, hashing, equality and printing. Its nested Builder fills
 * a private message instance and hands it over once, marking the card list read-only as it does.
 * Every static parse goes the same way: create a builder, merge bytes or another message into it,
 * then build. The result code and the timestamp each carry a presence flag that every member
 * checks. The card list has no flag, so its count is what decides whether cards are present.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  #region Messages
  public sealed class CardsResult : pb::GeneratedMessageLite<CardsResult, CardsResult.Builder>, IOperationResult {
    public CardsResult() {}
    /// <summary>
    /// Built with no setters, so both flags are false, the card list is empty and IsInitialized is
    /// false for this instance; the builder's MergeFrom recognises it by reference.
    /// </summary>
    private static readonly CardsResult defaultInstance = new Builder().BuildPartial();

    public static CardsResult DefaultInstance {
      get { return defaultInstance; }
    }

    public override CardsResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override CardsResult ThisMessage {
      get { return this; }
    }

    public const int ResultFieldNumber = 1;
    private bool hasResult;
    /// <summary>
    /// OK is only what the getter returns while HasResult is false; without the flag it is neither
    /// written nor compared.
    /// </summary>
    private global::Proto.Result result_ = global::Proto.Result.OK;
    public bool HasResult {
      get { return hasResult; }
    }
    public global::Proto.Result Result {
      get { return result_; }
    }

    public const int ServerTimeStampFieldNumber = 2;
    private bool hasServerTimeStamp;
    private long serverTimeStamp_ = 0L;
    public bool HasServerTimeStamp {
      get { return hasServerTimeStamp; }
    }
    public long ServerTimeStamp {
      get { return serverTimeStamp_; }
    }

    public const int CardsFieldNumber = 3;
    /// <summary>
    /// Starts out mutable so the builder can append to it; BuildPartial marks it read-only when the
    /// message is handed over.
    /// </summary>
    private pbc::PopsicleList<global::Proto.CardProto> cards_ = new pbc::PopsicleList<global::Proto.CardProto>();
    public scg::IList<global::Proto.CardProto> CardsList {
      get { return cards_; }
    }
    public int CardsCount {
      get { return cards_.Count; }
    }
    public global::Proto.CardProto GetCards(int index) {
      return cards_[index];
    }

    /// <summary>
    /// Result and timestamp are required, and each card must also report initialized, so one
    /// incomplete card makes the whole message false; an empty list passes.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasResult) return false;
        if (!hasServerTimeStamp) return false;
        foreach (global::Proto.CardProto element in CardsList) {
          if (!element.IsInitialized) return false;
        }
        return true;
      }
    }
    
    /// <summary>
    /// Present scalars go out in field-number order, then each card as a nested message under field
    /// 3, in list order; absent scalars produce no bytes.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasResult) {
        output.WriteEnum(1, (int) Result);
      }
      if (HasServerTimeStamp) {
        output.WriteInt64(2, ServerTimeStamp);
      }
      foreach (global::Proto.CardProto element in CardsList) {
        output.WriteMessage(3, element);
      }
    }
    
    /// <summary>
    /// A value of -1 means the size is not yet computed. Example: a Result whose int value is below
    /// 128, a timestamp of 0 and no cards give 2 + 2 = 4 bytes.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasResult) {
          size += pb::CodedOutputStream.ComputeEnumSize(1, (int) Result);
        }
        if (HasServerTimeStamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, ServerTimeStamp);
        }
        foreach (global::Proto.CardProto element in CardsList) {
          // Each card adds its tag, its length prefix and its own serialized size.
          size += pb::CodedOutputStream.ComputeMessageSize(3, element);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasResult) hash ^= result_.GetHashCode();
      if (hasServerTimeStamp) hash ^= serverTimeStamp_.GetHashCode();
      // XOR ignores order, so the same cards in another order hash alike even though Equals tells
      // them apart; equal messages still always hash equally.
      foreach(CardProto i in cards_)
        hash ^= i.GetHashCode();
      return hash;
    }
    
    public override bool Equals(object obj) {
      CardsResult other = obj as CardsResult;
      if (other == null)
        return false;
      // Presence must match before values are compared, so an explicitly set OK differs from an
      // unset result.
      if (hasResult != other.hasResult || (hasResult && !result_.Equals(other.result_))) return false;
      if (hasServerTimeStamp != other.hasServerTimeStamp || (hasServerTimeStamp && !serverTimeStamp_.Equals(other.serverTimeStamp_))) return false;
      // Cards are compared by count first, then pairwise in list order.
      if (cards_.Count != other.cards_.Count) return false;
      for (int ix=0; ix < cards_.Count; ix++) {
        if (!cards_[ix].Equals(other.cards_[ix])) return false;
      }
      return true;
    }
    
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("Result", hasResult, result_, writer);
      PrintField("ServerTimeStamp", hasServerTimeStamp, serverTimeStamp_, writer);
      PrintField("Cards", cards_, writer);
    }
    #region Parsing Static members.
    public static CardsResult ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload creates a fresh builder, merges the input and calls BuildParsed;
      // the cast lets BuildParsed be called on this type's builder.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CardsResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CardsResult ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static CardsResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder)CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static CardsResult ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CardsResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static CardsResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static CardsResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    public static CardsResult ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static CardsResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    
    public static Builder CreateBuilder() { return new Builder(); }
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(CardsResult prototype) {
      // The new builder gets its own message holding the prototype's present fields and cards.
      return (Builder) new Builder().MergeFrom(prototype);
    }
    
    public sealed class Builder : pb::GeneratedBuilderLite<CardsResult, Builder> {
      /// <summary>
      /// The setters write straight into this instance's private fields until BuildPartial hands it
      /// over.
      /// </summary>
      private CardsResult result = new CardsResult();
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override CardsResult MessageBeingBuilt {
      
        get { return result; }
      }
      
      public override Builder Clear() {
        // Replacing the message, rather than clearing its fields, also makes the builder usable
        // again after a build.
        result = new CardsResult();
        return this;
      }
      
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override CardsResult DefaultInstanceForType {
        get { return global::Proto.CardsResult.DefaultInstance; }
      }
      
      public override CardsResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        // Freezing the list first means the message's cards can no longer be changed through a
        // CardsList reference taken from the builder earlier.
        result.cards_.MakeReadOnly();
        CardsResult returnMe = result;
        // Nulling the field makes a second build throw.
        result = null;
        return returnMe;
      }
      
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is CardsResult) {
          return MergeFrom((CardsResult) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      public override Builder MergeFrom(CardsResult other) {
        // A reference check: the default instance has nothing present, so skipping it changes
        // nothing.
        if (other == global::Proto.CardsResult.DefaultInstance) return this;
        if (other.HasResult) {
          Result = other.Result;
        }
        if (other.HasServerTimeStamp) {
          ServerTimeStamp = other.ServerTimeStamp;
        }
        if (other.cards_.Count != 0) {
          // Cards are appended, not replaced: merging a message with two cards into a builder
          // holding one leaves three.
          base.AddRange(other.cards_, result.cards_);
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        uint tag;
        // ReadTag returns 0 at the end of input. Each tag is the field number shifted left by
        // three, ORed with the wire type: 8 and 16 are fields 1 and 2 as varints, and 26 is field
        // 3 as a length-delimited message.
        while ((tag = input.ReadTag()) != 0) {
          switch (tag) {
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              // Unrecognised fields are handed off here, so the loop can continue past them.
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 8: {
              int rawValue = input.ReadEnum();
              // An enum number not defined in Proto.Result is dropped, so HasResult keeps its
              // earlier state.
              if (global::System.Enum.IsDefined(typeof(global::Proto.Result), rawValue)) {
                this.Result = (global::Proto.Result) rawValue;
              }
              break;
            }
            case 16: {
              // If the timestamp appears more than once, the last value read wins.
              ServerTimeStamp = input.ReadInt64();
              break;
            }
            case 26: {
              global::Proto.CardProto.Builder subBuilder = global::Proto.CardProto.CreateBuilder();
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial does not check the card's initialization; the outer IsInitialized
              // walks each card instead.
              AddCards(subBuilder.BuildPartial());
              break;
            }
          }
        }
        
        return this;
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
        // With the flag false, this reset value is neither written nor compared.
        result.result_ = global::Proto.Result.OK;
        return this;
      }
      
      public bool HasServerTimeStamp {
        get { return result.HasServerTimeStamp; }
      }
      public long ServerTimeStamp {
        get { return result.ServerTimeStamp; }
        set { SetServerTimeStamp(value); }
      }
      public Builder SetServerTimeStamp(long value) {
        result.hasServerTimeStamp = true;
        result.serverTimeStamp_ = value;
        return this;
      }
      public Builder ClearServerTimeStamp() {
        result.hasServerTimeStamp = false;
        result.serverTimeStamp_ = 0L;
        return this;
      }
      
      /// <summary>
      /// Returns the live list, so any change made through it lands in the message being built
      /// until BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<global::Proto.CardProto> CardsList {
        get { return result.cards_; }
      }
      public int CardsCount {
        get { return result.CardsCount; }
      }
      public global::Proto.CardProto GetCards(int index) {
        return result.GetCards(index);
      }
      /// <summary>
      /// Replaces an existing entry and does not append; null is rejected before the list is
      /// touched.
      /// </summary>
      public Builder SetCards(int index, global::Proto.CardProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.cards_[index] = value;
        return this;
      }
      public Builder SetCards(int index, global::Proto.CardProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        // The card builder is consumed through its Build, and what that call returns is stored.
        result.cards_[index] = builderForValue.Build();
        return this;
      }
      public Builder AddCards(global::Proto.CardProto value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.cards_.Add(value);
        return this;
      }
      public Builder AddCards(global::Proto.CardProto.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        result.cards_.Add(builderForValue.Build());
        return this;
      }
      /// <summary>
      /// Appends every value, keeping any cards the builder already holds.
      /// </summary>
      public Builder AddRangeCards(scg::IEnumerable<global::Proto.CardProto> values) {
        base.AddRange(values, result.cards_);
        return this;
      }
      public Builder ClearCards() {
        result.cards_.Clear();
        return this;
      }
    }
    static CardsResult() {
      // The comparison result is discarded; the line only reads the descriptor, so its holder's
      // static setup runs whenever this class's does.
      object.ReferenceEquals(global::Proto.Files.Cards.Descriptor, null);
    }
  }
  #endregion
  
}

#endregion Designer generated code
