/*
 * Defines a lite protocol buffer message whose only content is a repeated string field of saved
 * SMS uids, together with its Builder and a service client that returns it. A Builder owns a
 * mutable message, fills it through the Add methods or by reading wire tags in MergeFrom, and
 * BuildPartial freezes the list and hands the message over exactly once. The static ParseFrom
 * overloads create a fresh builder, merge the input into it and finish it. The client passes a
 * request to CallAsync under the name "SendSmsToServer", maps that name back to
 * ServerSmsResult.ParseFrom in Deserialize, and raises SendSmsToServerCompleted from a CallState.
 */
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;

namespace Proto {
  #region Messages
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
  public sealed class ServerSmsResult : pb::GeneratedMessageLite<ServerSmsResult, ServerSmsResult.Builder> {
    /// <summary>
    /// Built from an empty builder, so BuildPartial has already made its list read-only and this
    /// shared empty instance cannot be changed by callers.
    /// </summary>
    private static readonly ServerSmsResult defaultInstance = new Builder().BuildPartial();

    static ServerSmsResult() {
      // Reads the descriptor only so that the static setup of that type runs before this class is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::Proto.Files.ServerSms.Descriptor, null);
    }

    
        public ServerSmsResult() { }
    public override ServerSmsResult DefaultInstanceForType {
      get { return defaultInstance; }
    }

  	protected override ServerSmsResult ThisMessage {
  	  get { return this; }
  	}
    

    public static ServerSmsResult DefaultInstance {
      get { return defaultInstance; }
    }
    
    #region Nested types
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public sealed class Builder : pb::GeneratedBuilderLite<ServerSmsResult, Builder> {
      /// <summary>
      /// The message being filled; BuildPartial sets it to null, which is how a second BuildPartial
      /// call is detected.
      /// </summary>
      private ServerSmsResult result = new ServerSmsResult();

      public Builder() {}

      protected override Builder ThisBuilder {
        get { return this; }
      }
      protected override ServerSmsResult MessageBeingBuilt {
        get { return result; }
      }

      public override Builder Clear() {
        result = new ServerSmsResult();
        return this;
      }

      /// <summary>
      /// Copies by merging the current list into a new builder, so later edits to either builder do
      /// not affect the other.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }

      public override ServerSmsResult DefaultInstanceForType {
        get { return global::Proto.ServerSmsResult.DefaultInstance; }
      }

      /// <summary>
      /// After this call the builder no longer holds a message and must not be used again; a second
      /// call throws.
      /// </summary>
      public override ServerSmsResult BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.savedSmsUid_.MakeReadOnly();
        ServerSmsResult returnMe = result;
        result = null;
        return returnMe;
      }

      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is ServerSmsResult) {
          return MergeFrom((ServerSmsResult) other);
        }
        base.MergeFrom(other);
        return this;
      }

      public override Builder MergeFrom(ServerSmsResult other) {
        // Reference check: the default instance is empty, so merging it changes nothing.
        if (other == global::Proto.ServerSmsResult.DefaultInstance) return this;
        if (other.savedSmsUid_.Count != 0) {
          // Appends rather than replaces, e.g. merging ["a"] into a builder holding ["b"] gives
          // ["b","a"].
          base.AddRange(other.savedSmsUid_, result.savedSmsUid_);
        }
        return this;
      }

      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until tag 0 (end of input) or an end-group tag, and hands anything other than
      /// field 1 to ParseUnknownField.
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
            // Tag 10 is field 1 shifted left by three with wire type 2 (length-delimited): (1 <<
            // 3) | 2 = 10.
            case 10: {
              AddSavedSmsUid(input.ReadString());
              break;
            }
          }
        }
      }
      
      
      #region Repeated fields
      
      /// <summary>
      /// Returns the live list rather than a copy, so changes through it alter the message being
      /// built.
      /// </summary>
      public pbc::IPopsicleList<string> SavedSmsUidList {
        get { return result.savedSmsUid_; }
      }
      public int SavedSmsUidCount {
        get { return result.SavedSmsUidCount; }
      }
      public string GetSavedSmsUid(int index) {
        return result.GetSavedSmsUid(index);
      }
      public Builder SetSavedSmsUid(int index, string value) {
        // Null elements are rejected here, so WriteTo, SerializedSize and GetHashCode never meet a
        // null string.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.savedSmsUid_[index] = value;
        return this;
      }
      public Builder AddSavedSmsUid(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.savedSmsUid_.Add(value);
        return this;
      }
      public Builder AddRangeSavedSmsUid(scg::IEnumerable<string> values) {
        base.AddRange(values, result.savedSmsUid_);
        return this;
      }
      public Builder ClearSavedSmsUid() {
        result.savedSmsUid_.Clear();
        return this;
      }
      #endregion
    }
    #endregion
    
    #region Fields
    /// <summary>
    /// Field number 1 is the same one used by WriteTo and by tag 10 in the parser.
    /// </summary>
    public const int SavedSmsUidFieldNumber = 1;
    private pbc::PopsicleList<string> savedSmsUid_ = new pbc::PopsicleList<string>();
    #endregion

    #region Properties
    /// <summary>
    /// Always true because the message has only a repeated field and no required fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }
    
    public scg::IList<string> SavedSmsUidList {
      // Wrapped read-only so callers of the built message cannot modify the list.
      get { return pbc::Lists.AsReadOnly(savedSmsUid_); }
    }
    public int SavedSmsUidCount {
      get { return savedSmsUid_.Count; }
    }
    public string GetSavedSmsUid(int index) {
      return savedSmsUid_[index];
    }

    #endregion

    /// <summary>
    /// Writes each element as its own field-1 entry in list order; an empty list writes nothing.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (savedSmsUid_.Count > 0) {
        foreach (string element in savedSmsUid_) {
          output.WriteString(1, element);
        }
      }
    }

    /// <summary>
    /// -1 means not yet computed; the cached value holds because the list is frozen once the
    /// message is built.
    /// </summary>
    private int memoizedSerializedSize = -1;
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        {
          int dataSize = 0;
          foreach (string element in SavedSmsUidList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          // Adds one tag byte per element, since tag 10 fits in a single varint byte; e.g.
          // ["ab","c"] gives (1+2)+(1+1) = 5 data bytes plus 2 tag bytes = 7.
          size += 1 * savedSmsUid_.Count;
        }
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    public override int GetHashCode() {
      // XOR of the element hashes ignores order, so ["a","b"] and ["b","a"] share a hash even
      // though Equals tells them apart, and a pair of equal elements cancels out.
      int hash = GetType().GetHashCode();
      foreach (string i in savedSmsUid_)
        hash ^= i.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      ServerSmsResult other = obj as ServerSmsResult;
      if (other == null) return false;
      // Lists must match in length and, element by element, in order.
      if (savedSmsUid_.Count != other.savedSmsUid_.Count) return false;
      for (int ix = 0; ix < savedSmsUid_.Count; ix++)
        if (!savedSmsUid_[ix].Equals(other.savedSmsUid_[ix])) return false;
      return true;
    }

    public override void PrintTo(global::System.IO.TextWriter writer) {
      // Prints the list through PrintField under the label "SavedSmsUid".
      PrintField("SavedSmsUid", savedSmsUid_, writer);
    }

    public static ServerSmsResult ParseFrom(pb::ByteString data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(byte[] data) {
      return CreateBuilder().MergeFrom(data).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    /// <summary>
    /// Reads a length prefix first, so several messages can be read one after another from one
    /// stream.
    /// </summary>
    public static ServerSmsResult ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }
    public static ServerSmsResult ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(pb::CodedInputStream input) {
      return CreateBuilder().MergeFrom(input).BuildParsed();
    }
    public static ServerSmsResult ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
    }
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Copies this message's list into a new builder; the original message stays unchanged.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(ServerSmsResult prototype) {
      return new Builder().MergeFrom(prototype);
    }
  }
  #endregion
  
}
namespace Proto {
  public class SmsCenterServiceClient : ServiceClientBase<SmsCenterServiceClient> {

        public event System.EventHandler<SendSmsToServerCompletedEventArgs> SendSmsToServerCompleted;
    
    public SmsCenterServiceClient() {}

    /// <summary>
    /// Created on the first call and reused for every later call.
    /// </summary>
    global::System.Threading.SendOrPostCallback onSendSmsToServerCompletedDelegate;
   
		/// <summary>
		/// If nobody has subscribed, the completion is dropped; a Response that is not a
		/// ServerSmsResult reaches handlers as null.
		/// </summary>
		private void OnSendSmsToServerCompleted(object state) {
			if (SendSmsToServerCompleted != null) {
				Proto.CallState callState = state as Proto.CallState;
				SendSmsToServerCompleted(this, new Proto.SendSmsToServerCompletedEventArgs(callState.Response as global::Proto.ServerSmsResult, callState.Error, callState.Cancelled, callState.UserState));
			}
		}

    /// <summary>
    /// Same call with a null user state.
    /// </summary>
    public void SendSmsToServerAsync(global::Proto.ServerSmsRequest request) {
      SendSmsToServerAsync(request, null);
    }

    public void SendSmsToServerAsync(global::Proto.ServerSmsRequest request, object userState) {
      if (onSendSmsToServerCompletedDelegate == null) {
        onSendSmsToServerCompletedDelegate = new global::System.Threading.SendOrPostCallback(OnSendSmsToServerCompleted);
      }
      
      // The method name passed here has to match the case in Deserialize once lowercased.
      CallAsync("SendSmsToServer", request, userState, onSendSmsToServerCompletedDelegate);
    }
    
    protected override Google.ProtocolBuffers.IMessageLite Deserialize(global::System.IO.Stream input, string method) {
      // Lowercasing makes the match case-insensitive; any other method name yields null.
      switch(method.ToLowerInvariant()) {
        case "sendsmstoserver": return global::Proto.ServerSmsResult.ParseFrom(input);
        default: return null;
      }
    }
  }
}
