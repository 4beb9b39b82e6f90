/*
 * Defines the city-availability request message, with one required text field, and its builder,
 * which is the only way to set that field. Each Builder writes directly into its own message
 * instance. BuildPartial hands that instance out and detaches it, so a built message never changes
 * afterwards. Parsing always creates a fresh builder, reads wire tags into it and builds the
 * result. Serialization writes the city only if it was explicitly set, and equality and hashing
 * follow the same has-flag rule.
 */
namespace Proto {
  public sealed class PartnersAvailabilityRequest : Google.ProtocolBuffers.GeneratedMessageLite<PartnersAvailabilityRequest, PartnersAvailabilityRequest.Builder> {
    /// <summary>
    /// Created in the static constructor from an empty builder, so it has no city and reports
    /// IsInitialized as false.
    /// </summary>
    private static readonly PartnersAvailabilityRequest defaultInstance;
    public const int CityFieldNumber = 1;
    /// <summary>
    /// Tracks whether the city was set, separately from its value. A city set to "" is still
    /// present, is serialized, and differs from an unset one in Equals.
    /// </summary>
    private bool hasCity;
    private string city_ = "";
    /// <summary>
    /// -1 means not yet computed. Caching is sound because the fields change only through the
    /// Builder, which gives up this instance in BuildPartial.
    /// </summary>
    private int memoizedSerializedSize = -1;

    public PartnersAvailabilityRequest() {
    }

    public static PartnersAvailabilityRequest DefaultInstance {
      get { return defaultInstance; }
    }

    public override PartnersAvailabilityRequest DefaultInstanceForType {
      get { return defaultInstance; }
    }

    protected override PartnersAvailabilityRequest ThisMessage {
      get { return this; }
    }

    public bool HasCity {
      get { return hasCity; }
    }
    public string City {
      get { return city_; }
    }

    public override bool IsInitialized {
      get {
        // City is required, so a message without it is not initialized, even though it can still
        // be serialized as zero bytes.
        if (!hasCity) return false;
        return true;
      }
    }

    public override void WriteTo(Google.ProtocolBuffers.CodedOutputStream output) {
      if (HasCity) {
        output.WriteString(1, City);
      }
    }

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;

        size = 0;
        if (HasCity) {
          // Covers the tag, a varint length and the UTF-8 bytes. For example, "Kyiv" takes 1 tag
          // byte, 1 length byte and 4 data bytes, for 6 in total.
          size += Google.ProtocolBuffers.CodedOutputStream.ComputeStringSize(1, City);
        }
        memoizedSerializedSize = size;
        return size;
      }
    }

    public override int GetHashCode() {
      // Starting from the type's hash keeps an unset message from hashing to zero. The city is
      // mixed in only when present, which matches Equals.
      int hash = GetType().GetHashCode();
      if (hasCity) hash ^= city_.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      PartnersAvailabilityRequest other = obj as PartnersAvailabilityRequest;
      if (other == null) return false;
      // Messages are unequal if only one has a city, or if both have cities whose text differs.
      if (hasCity != other.hasCity || (hasCity && !city_.Equals(other.city_))) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("City", hasCity, city_, writer);
    }

    public static PartnersAvailabilityRequest ParseFrom(Google.ProtocolBuffers.ByteString data) {
      // Each overload starts from a new builder, so parses never share state.
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(Google.ProtocolBuffers.ByteString data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(byte[] data, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseDelimitedFrom(global::System.IO.Stream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(Google.ProtocolBuffers.CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static PartnersAvailabilityRequest ParseFrom(Google.ProtocolBuffers.CodedInputStream input, Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }

    public static PartnersAvailabilityRequest.Builder CreateBuilder() { return new PartnersAvailabilityRequest.Builder(); }
    public override PartnersAvailabilityRequest.Builder CreateBuilderForType() { return new PartnersAvailabilityRequest.Builder(); }
    public override PartnersAvailabilityRequest.Builder ToBuilder() { return CreateBuilder(this); }

    public static PartnersAvailabilityRequest.Builder CreateBuilder(PartnersAvailabilityRequest prototype) {
      return new PartnersAvailabilityRequest.Builder().MergeFrom(prototype); }

    // Construct using Proto.PartnersAvailabilityRequest.CreateBuilder()
    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<PartnersAvailabilityRequest, Builder> {
      /// <summary>
      /// Setters write straight into this instance. BuildPartial returns it without copying and
      /// then drops the reference.
      /// </summary>
      private PartnersAvailabilityRequest result = new PartnersAvailabilityRequest();

      public Builder() {
      }

      protected override PartnersAvailabilityRequest.Builder ThisBuilder { get { return this; } }
      protected override PartnersAvailabilityRequest MessageBeingBuilt { get { return result; } }

      public override PartnersAvailabilityRequest.Builder Clear() {
        result = new PartnersAvailabilityRequest();
        return this;
      }

      public override PartnersAvailabilityRequest.Builder Clone() {
        return new PartnersAvailabilityRequest.Builder().MergeFrom(result);
      }

      public override PartnersAvailabilityRequest DefaultInstanceForType {
        get { return global::Proto.PartnersAvailabilityRequest.DefaultInstance; }
      }
    
      public override PartnersAvailabilityRequest BuildPartial() {
        // A null result means this builder has already handed its message out, so a second build
        // is refused.
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        global::Proto.PartnersAvailabilityRequest returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.IMessageLite other) {
        // Messages of other types are left to the base class merge.
        if (other is PartnersAvailabilityRequest) {
          return MergeFrom((PartnersAvailabilityRequest) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(PartnersAvailabilityRequest other) {
        // This is a reference check against the shared empty message. It has no city, so there is
        // nothing to copy.
        if (other == global::Proto.PartnersAvailabilityRequest.DefaultInstance) return this;
        // Only a present city overwrites the builder's value. An unset city in the other message
        // leaves the current value untouched.
        if (other.HasCity) {
          City = other.City;
        }
        return this;
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.CodedInputStream input) {
        return MergeFrom(input, Google.ProtocolBuffers.ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(Google.ProtocolBuffers.CodedInputStream input,
          Google.ProtocolBuffers.ExtensionRegistry extensionRegistry) {
        // Reads tags until the input ends. Unknown fields are handed to ParseUnknownField, and a
        // repeated city tag overwrites earlier values, so the last one wins.
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // A zero tag signals the end of the input.
            case 0: {
              return this;
            }
            default: {
              // An end-group tag ends this message when it is nested inside a group, and control
              // returns to the outer reader.
              if (Google.ProtocolBuffers.WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            // 10 is field 1 with the length-delimited wire type, which is (1 << 3) | 2.
            case 10: {
              City = input.ReadString();
              break;
            }
          }
        }
      }


      public bool HasCity {
         get { return result.HasCity; }
      }
      public string City {
        get { return result.City; }
        set { SetCity(value); }
      }
      public Builder SetCity(string value) {
        // Null is rejected, so City is never null. Clearing the city uses "" instead.
        Google.ProtocolBuffers.ThrowHelper.ThrowIfNull(value, "value");
        result.hasCity = true;
        result.city_ = value;
        return this;
      }
      public Builder ClearCity() {
        result.hasCity = false;
        // Resetting to "" rather than null keeps the City getter, Equals and GetHashCode free of
        // null values.
        result.city_ = "";
        return this;
      }
    }
    static PartnersAvailabilityRequest() {
      defaultInstance = new PartnersAvailabilityRequest.Builder().BuildPartial();
      // The comparison result is discarded. The line runs only so that the Partner descriptor is
      // read when this type is first initialized.
      object.ReferenceEquals(global::Proto.Files.Partner.Descriptor, null);
    }
  }
}
