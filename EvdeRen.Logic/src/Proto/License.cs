/*
 * Defines LicenseInfo, a protocol-buffer message holding nine license fields, together with a
 * Builder that fills it and the Files.License holder that its static constructor touches. Reading
 * runs ParseFrom or ParseDelimitedFrom into a fresh Builder, whose MergeFrom decodes each wire tag
 * into a setter before the message is built. Writing runs WriteTo over the fields marked present,
 * and SerializedSize predicts the same byte count and caches it. A built message exposes only
 * getters. Every change happens inside a Builder's private result, which BuildPartial hands over
 * and detaches, so a builder cannot alter a message it has already given out.
 */
using Google.ProtocolBuffers;
using pb = global::Google.ProtocolBuffers;

namespace Proto
{
    namespace Files
    {
        public static class License
        {
            /// <summary>
            /// Descriptor is always null. LicenseInfo's static constructor reads this field, which
            /// forces this class's initializer to run first.
            /// </summary>
            internal static readonly object Descriptor;

            static License()
            {
                Descriptor = null;
            }

            #region Extension registration
            /// <summary>
            /// The body is empty because no extensions are defined, so the registry passed in is
            /// left as it is.
            /// </summary>
            public static void RegisterAllExtensions(ExtensionRegistry registry)
            {
            }
            #endregion
        }
    }

    #region Messages

    /// <summary>
    /// Once built, a message has only getters, and every write goes through Builder, which sets the
    /// private fields of its result directly. Each field pairs a value with a has-flag. An
    /// explicitly set default, such as LicenseType 0, IsSynced false or an empty Email, therefore
    /// stays distinct from an unset field for writing, equality and hashing.
    /// </summary>
    public sealed class LicenseInfo : GeneratedMessageLite<LicenseInfo, LicenseInfo.Builder>
    {
        /// <summary>
        /// Builder uses this constructor to create its blank result, and a message made this way
        /// has no fields set.
        /// </summary>
        public LicenseInfo()
        {
        }

        /// <summary>
        /// A shared instance with no field set, made by handing over a fresh builder's blank
        /// result. DefaultInstance and DefaultInstanceForType return it, and MergeFrom skips it by
        /// reference.
        /// </summary>
        private static readonly LicenseInfo defaultInstance = new Builder().BuildPartial();

        static LicenseInfo()
        {
            // The comparison's value is discarded. Reading Files.License.Descriptor only forces
            // that class's static initializer to run before this type is used.
            object.ReferenceEquals(global::Proto.Files.License.Descriptor, null);
        }

        public static LicenseInfo DefaultInstance
        {
            get { return defaultInstance; }
        }

        public override LicenseInfo DefaultInstanceForType
        {
            get { return defaultInstance; }
        }

        protected override LicenseInfo ThisMessage
        {
            get { return this; }
        }

#pragma warning disable 1591
        /// <summary>
        /// Field numbers match the numbers WriteTo passes and the wire tags MergeFrom decodes. Each
        /// tag is the field number shifted left three bits and ORed with the wire type.
        /// </summary>
        public const int DeviceUIdFieldNumber = 1;
        private bool hasDeviceUId;

        /// <summary>
        /// String fields start as empty strings, not null, so the getter of an unset string field
        /// returns an empty string. The builder's setters reject null, so this still holds after
        /// any build.
        /// </summary>
        private string deviceUId_ = "";

        public const int LicenseTypeFieldNumber = 2;
        private bool hasLicenseType;

        private int licenseType_;

        public const int StartTimestampFieldNumber = 3;
        private bool hasStartTimestamp;

        private long startTimestamp_;

        public const int ExpireTimestampFieldNumber = 4;
        private bool hasExpireTimestamp;

        private long expireTimestamp_;

        public const int IsSyncedFieldNumber = 5;
        private bool hasIsSynced;

        private bool isSynced_;

        public const int EmailFieldNumber = 6;
        private bool hasEmail;

        private string email_ = "";

        public const int RestoredFieldNumber = 7;
        private bool hasRestored;

        private bool restored_;

        public const int RenewableFieldNumber = 8;
        private bool hasRenewable;

        private bool renewable_;

        public const int RestoredTransactionReceiptFieldNumber = 9;
        private bool hasRestoredTransactionReceipt;

        private string restoredTransactionReceipt_ = "";

        /// <summary>
        /// Getters return the stored value even when the field is unset, so check the matching Has
        /// property to tell a default from a value that was actually set.
        /// </summary>
        public bool HasDeviceUId
        {
            get { return hasDeviceUId; }
        }

        public string DeviceUId
        {
            get { return deviceUId_; }
        }

        public bool HasLicenseType
        {
            get { return hasLicenseType; }
        }

        public int LicenseType
        {
            get { return licenseType_; }
        }

        public bool HasStartTimestamp
        {
            get { return hasStartTimestamp; }
        }

        public long StartTimestamp
        {
            get { return startTimestamp_; }
        }

        public bool HasExpireTimestamp
        {
            get { return hasExpireTimestamp; }
        }

        public long ExpireTimestamp
        {
            get { return expireTimestamp_; }
        }

        public bool HasIsSynced
        {
            get { return hasIsSynced; }
        }

        public bool IsSynced
        {
            get { return isSynced_; }
        }

        public bool HasEmail
        {
            get { return hasEmail; }
        }

        public string Email
        {
            get { return email_; }
        }

        public bool HasRestored
        {
            get { return hasRestored; }
        }

        public bool Restored
        {
            get { return restored_; }
        }

        public bool HasRenewable
        {
            get { return hasRenewable; }
        }

        public bool Renewable
        {
            get { return renewable_; }
        }

        public bool HasRestoredTransactionReceipt
        {
            get { return hasRestoredTransactionReceipt; }
        }

        public string RestoredTransactionReceipt
        {
            get { return restoredTransactionReceipt_; }
        }

        /// <summary>
        /// Only fields 1 to 5 are required, and Email, Restored, Renewable and
        /// RestoredTransactionReceipt may be absent. A message missing any of the five reports
        /// false even when every optional field is set.
        /// </summary>
        public override bool IsInitialized
        {
            get
            {
                if (!hasDeviceUId) return false;
                if (!hasLicenseType) return false;
                if (!hasStartTimestamp) return false;
                if (!hasExpireTimestamp) return false;
                if (!hasIsSynced) return false;
                return true;
            }
        }

        /// <summary>
        /// Emits set fields in ascending field-number order and skips unset ones, so an unset field
        /// and a cleared field produce identical bytes. For DeviceUId "ab" the output is tag byte
        /// 10, length byte 2, then the two characters.
        /// </summary>
        public override void WriteTo(pb::CodedOutputStream output)
        {
            if (HasDeviceUId)
            {
                output.WriteString(1, DeviceUId);
            }
            if (HasLicenseType)
            {
                output.WriteInt32(2, LicenseType);
            }
            if (HasStartTimestamp)
            {
                output.WriteInt64(3, StartTimestamp);
            }
            if (HasExpireTimestamp)
            {
                output.WriteInt64(4, ExpireTimestamp);
            }
            if (HasIsSynced)
            {
                output.WriteBool(5, IsSynced);
            }
            if (HasEmail)
            {
                output.WriteString(6, Email);
            }
            if (HasRestored)
            {
                output.WriteBool(7, Restored);
            }
            if (HasRenewable)
            {
                output.WriteBool(8, Renewable);
            }
            if (HasRestoredTransactionReceipt)
            {
                output.WriteString(9, RestoredTransactionReceipt);
            }
        }

        /// <summary>
        /// -1 means the size has not been computed yet. Any real size is zero or more, so the
        /// sentinel cannot clash with a cached value.
        /// </summary>
        private int memoizedSerializedSize = -1;

        public override int SerializedSize
        {
            get
            {
                // The cache is never reset, so it depends on the message not changing after the
                // first read. Builder gives up its reference to the message when it builds.
                int size = memoizedSerializedSize;
                if (size != -1) return size;

                // Sums the tag, length and payload bytes of each set field, using the same
                // presence tests as WriteTo so the total equals the bytes it writes. For example,
                // DeviceUId "ab" alone gives 1 tag byte plus 1 length byte plus 2 characters,
                // which is 4.
                size = 0;
                if (HasDeviceUId)
                {
                    size += pb::CodedOutputStream.ComputeStringSize(1, DeviceUId);
                }
                if (HasLicenseType)
                {
                    size += pb::CodedOutputStream.ComputeInt32Size(2, LicenseType);
                }
                if (HasStartTimestamp)
                {
                    size += pb::CodedOutputStream.ComputeInt64Size(3, StartTimestamp);
                }
                if (HasExpireTimestamp)
                {
                    size += pb::CodedOutputStream.ComputeInt64Size(4, ExpireTimestamp);
                }
                if (HasIsSynced)
                {
                    size += pb::CodedOutputStream.ComputeBoolSize(5, IsSynced);
                }
                if (HasEmail)
                {
                    size += pb::CodedOutputStream.ComputeStringSize(6, Email);
                }
                if (HasRestored)
                {
                    size += pb::CodedOutputStream.ComputeBoolSize(7, Restored);
                }
                if (HasRenewable)
                {
                    size += pb::CodedOutputStream.ComputeBoolSize(8, Renewable);
                }
                if (HasRestoredTransactionReceipt)
                {
                    size += pb::CodedOutputStream.ComputeStringSize(9, RestoredTransactionReceipt);
                }
                memoizedSerializedSize = size;
                return size;
            }
        }

        /// <summary>
        /// Starts from the type's hash and XORs in the hash of each set field only. Unset fields
        /// contribute nothing, which keeps the hash in step with Equals treating presence as part
        /// of the value.
        /// </summary>
        public override int GetHashCode() {
            int hash = GetType().GetHashCode();
            if (hasDeviceUId) hash ^= DeviceUId.GetHashCode();
            if (hasLicenseType) hash ^= LicenseType.GetHashCode();
            if (hasStartTimestamp) hash ^= StartTimestamp.GetHashCode();
            if (hasExpireTimestamp) hash ^= ExpireTimestamp.GetHashCode();
            if (hasIsSynced) hash ^= IsSynced.GetHashCode();
            if (hasEmail) hash ^= Email.GetHashCode();
            if (hasRestored) hash ^= Restored.GetHashCode();
            if (hasRenewable) hash ^= Renewable.GetHashCode();
            if (hasRestoredTransactionReceipt) hash ^= RestoredTransactionReceipt.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Two messages are equal only when every field has the same has-flag and, where the field
        /// is set, the same value. A field set to its default does not equal an unset one, and a
        /// null or non-LicenseInfo argument gives false.
        /// </summary>
        public override bool Equals(object obj) {
            LicenseInfo other = obj as LicenseInfo;
            if (other == null)
                return false;
            if (hasDeviceUId != other.hasDeviceUId ||
                (hasDeviceUId && !DeviceUId.Equals(other.DeviceUId)))
                return false;
            if (hasLicenseType != other.hasLicenseType ||
                (hasLicenseType && !LicenseType.Equals(other.LicenseType)))
                return false;
            if (hasStartTimestamp != other.hasStartTimestamp ||
                (hasStartTimestamp && !StartTimestamp.Equals(other.StartTimestamp)))
                return false;
            if (hasExpireTimestamp != other.hasExpireTimestamp ||
                (hasExpireTimestamp && !ExpireTimestamp.Equals(other.ExpireTimestamp)))
                return false;
            if (hasIsSynced != other.hasIsSynced ||
                (hasIsSynced && !IsSynced.Equals(other.IsSynced)))
                return false;
            if (hasEmail != other.hasEmail ||
                (hasEmail && !Email.Equals(other.Email)))
                return false;
            if (hasRestored != other.hasRestored ||
                (hasRestored && !Restored.Equals(other.Restored)))
                return false;
            if (hasRenewable != other.hasRenewable ||
                (hasRenewable && !Renewable.Equals(other.Renewable)))
                return false;
            if (hasRestoredTransactionReceipt != other.hasRestoredTransactionReceipt ||
                (hasRestoredTransactionReceipt && !RestoredTransactionReceipt.Equals(other.RestoredTransactionReceipt)))
                return false;
            return true;
        }

        /// <summary>
        /// Passes each has-flag to PrintField together with the raw field value, in field-number
        /// order.
        /// </summary>
        public override void PrintTo(global::System.IO.TextWriter writer) {
            PrintField("DeviceUId", hasDeviceUId, deviceUId_, writer);
            PrintField("LicenseType", hasLicenseType, licenseType_, writer);
            PrintField("StartTimestamp", hasStartTimestamp, startTimestamp_, writer);
            PrintField("ExpireTimestamp", hasExpireTimestamp, expireTimestamp_, writer);
            PrintField("IsSynced", hasIsSynced, isSynced_, writer);
            PrintField("Email", hasEmail, email_, writer);
            PrintField("Restored", hasRestored, restored_, writer);
            PrintField("Renewable", hasRenewable, renewable_, writer);
            PrintField("RestoredTransactionReceipt", hasRestoredTransactionReceipt, restoredTransactionReceipt_, writer);
        }
#pragma warning restore 1591

        /// <summary>
        /// Every ParseFrom overload starts a fresh builder, merges the input and calls BuildParsed,
        /// so each call gets its own message and no builder is shared.
        /// </summary>
        public static LicenseInfo ParseFrom(pb::ByteString data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static LicenseInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static LicenseInfo ParseFrom(byte[] data)
        {
            return CreateBuilder().MergeFrom(data).BuildParsed();
        }
        public static LicenseInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
        }
        public static LicenseInfo ParseFrom(global::System.IO.Stream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static LicenseInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }
        /// <summary>
        /// Reads a length prefix first and then only that many bytes, so several messages can
        /// follow one another in one stream. The plain Stream overload reads to the end instead.
        /// </summary>
        public static LicenseInfo ParseDelimitedFrom(global::System.IO.Stream input)
        {
            return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
        }
        public static LicenseInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
        }
        public static LicenseInfo ParseFrom(pb::CodedInputStream input)
        {
            return CreateBuilder().MergeFrom(input).BuildParsed();
        }
        public static LicenseInfo ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry)
        {
            return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
        }

        /// <summary>
        /// ToBuilder and CreateBuilder(prototype) return a builder already holding the prototype's
        /// set fields, and the prototype itself stays unchanged.
        /// </summary>
        public static Builder CreateBuilder() { return new Builder(); }
        public override Builder ToBuilder() { return CreateBuilder(this); }
        /// <summary>
        /// CreateBuilderForType returns an empty builder, not one seeded from this message.
        /// </summary>
        public override Builder CreateBuilderForType() { return new Builder(); }
        public static Builder CreateBuilder(LicenseInfo prototype)
        {
            return new Builder().MergeFrom(prototype);
        }

        /// <summary>
        /// Collects field values in a private LicenseInfo that it writes to directly, then hands
        /// that object over on build. After BuildPartial the builder holds no message until Clear
        /// gives it a new one.
        /// </summary>
        public sealed class Builder : GeneratedBuilderLite<LicenseInfo, Builder>
        {
            private LicenseInfo result = new LicenseInfo();

            public Builder() { }

            protected override Builder ThisBuilder
            {
                get { return this; }
            }

            protected override LicenseInfo MessageBeingBuilt
            {
                get { return result; }
            }

            public override Builder Clear()
            {
                // Replaces the message instead of resetting it, so a message already built is
                // unaffected and the builder becomes usable again after a build.
                result = new LicenseInfo();
                return this;
            }

            public override Builder Clone()
            {
                // Copies the set fields into a new builder, so later edits to either builder do
                // not reach the other.
                return new Builder().MergeFrom(result);
            }

            public override LicenseInfo DefaultInstanceForType
            {
                get { return LicenseInfo.DefaultInstance; }
            }

            /// <summary>
            /// Hands over the message under construction and drops the builder's reference to it,
            /// so a second build throws instead of returning an object already given out. Required
            /// fields are not checked here, and a message from BuildPartial can report
            /// IsInitialized false.
            /// </summary>
            public override LicenseInfo BuildPartial()
            {
                if (result == null)
                {
                    throw new global::System.InvalidOperationException("build() has already been called on this Builder");
                }
                LicenseInfo returnMe = result;
                result = null;
                return returnMe;
            }

            /// <summary>
            /// A LicenseInfo argument takes the field-by-field path below, and any other message
            /// type goes to the base class merge.
            /// </summary>
            public override Builder MergeFrom(pb::IMessageLite other)
            {
                if (other is LicenseInfo)
                {
                    return MergeFrom((LicenseInfo)other);
                }
                else
                {
                    base.MergeFrom(other);
                    return this;
                }
            }

            public override Builder MergeFrom(LicenseInfo other)
            {
                // The default instance has no field set, so merging it would change nothing, and
                // the reference check skips the work.
                if (other == global::Proto.LicenseInfo.DefaultInstance) return this;
                // Only fields the other message has set overwrite this builder's values, and unset
                // ones leave existing values alone. Merging {LicenseType 2} into a builder holding
                // {LicenseType 1, IsSynced true} gives {LicenseType 2, IsSynced true}.
                if (other.HasDeviceUId)
                {
                    DeviceUId = other.DeviceUId;
                }
                if (other.HasLicenseType)
                {
                    LicenseType = other.LicenseType;
                }
                if (other.HasStartTimestamp)
                {
                    StartTimestamp = other.StartTimestamp;
                }
                if (other.HasExpireTimestamp)
                {
                    ExpireTimestamp = other.ExpireTimestamp;
                }
                if (other.HasIsSynced)
                {
                    IsSynced = other.IsSynced;
                }
                if (other.HasEmail)
                {
                    Email = other.Email;
                }
                if (other.HasRestored)
                {
                    Restored = other.Restored;
                }
                if (other.HasRenewable)
                {
                    Renewable = other.Renewable;
                }
                if (other.HasRestoredTransactionReceipt)
                {
                    RestoredTransactionReceipt = other.RestoredTransactionReceipt;
                }
                return this;
            }

            public override Builder MergeFrom(pb::CodedInputStream input)
            {
                // Uses an empty registry because this message defines no extensions.
                return MergeFrom(input, pb::ExtensionRegistry.Empty);
            }

            public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry)
            {
                // Reads tags until the input ends or a group ends. Fields may arrive in any order,
                // and a field that appears twice keeps its last value.
                while (true) {
                    uint tag = input.ReadTag();
                    switch (tag) {
                        // ReadTag returns 0 at the end of input, so parsing stops there.
                        case 0: {
                            return this;
                        }
                        default: {
                            // An end-group tag means this message was embedded as a group and its
                            // closing marker has been reached.
                            if (pb::WireFormat.IsEndGroupTag(tag)) {
                                return this;
                            }
                            // Tags for other field numbers or unexpected wire types go to
                            // ParseUnknownField, and the loop continues with the next tag.
                            ParseUnknownField(input, extensionRegistry, tag);
                            break;
                        }
                        // Tag 10 is field 1 with wire type 2, length-delimited, computed as 1 << 3
                        // | 2. The other cases follow the same rule: 16 is field 2 as a varint,
                        // and 74 is field 9 length-delimited.
                        case 10:
                            {
                                // Assigning through the property routes to SetDeviceUId, which
                                // also sets the has-flag.
                                DeviceUId = input.ReadString();
                                break;
                            }
                        case 16:
                            {
                                LicenseType = input.ReadInt32();
                                break;
                            }
                        case 24:
                            {
                                StartTimestamp = input.ReadInt64();
                                break;
                            }
                        case 32:
                            {
                                ExpireTimestamp = input.ReadInt64();
                                break;
                            }
                        case 40:
                            {
                                // Booleans are read as varints, and tags 40, 56 and 64 are fields
                                // 5, 7 and 8 with wire type 0.
                                IsSynced = input.ReadBool();
                                break;
                            }
                        case 50:
                            {
                                Email = input.ReadString();
                                break;
                            }
                        case 56:
                            {
                                Restored = input.ReadBool();
                                break;
                            }
                        case 64:
                            {
                                Renewable = input.ReadBool();
                                break;
                            }
                        case 74:
                            {
                                RestoredTransactionReceipt = input.ReadString();
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// Each builder property reads and writes the pending message, so these getters reflect
            /// the values set so far, including those merged from input.
            /// </summary>
            public bool HasDeviceUId
            {
                get { return result.HasDeviceUId; }
            }
            public string DeviceUId
            {
                get { return result.DeviceUId; }
                set { SetDeviceUId(value); }
            }
            /// <summary>
            /// Null is rejected before any state changes, so a failed call leaves the field as it
            /// was.
            /// </summary>
            public Builder SetDeviceUId(string value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                result.hasDeviceUId = true;
                result.deviceUId_ = value;
                return this;
            }
            /// <summary>
            /// Clears the has-flag and restores the empty-string default, so writes and equality
            /// treat the field as never set.
            /// </summary>
            public Builder ClearDeviceUId()
            {
                result.hasDeviceUId = false;
                result.deviceUId_ = "";
                return this;
            }

            public bool HasLicenseType
            {
                get { return result.HasLicenseType; }
            }
            public int LicenseType
            {
                get { return result.LicenseType; }
                set { SetLicenseType(value); }
            }
            /// <summary>
            /// There is no range check, so any int is accepted, including negatives, which the wire
            /// format encodes as ten-byte varints.
            /// </summary>
            public Builder SetLicenseType(int value)
            {
                result.hasLicenseType = true;
                result.licenseType_ = value;
                return this;
            }
            public Builder ClearLicenseType()
            {
                result.hasLicenseType = false;
                result.licenseType_ = 0;
                return this;
            }

            public bool HasStartTimestamp
            {
                get { return result.HasStartTimestamp; }
            }
            public long StartTimestamp
            {
                get { return result.StartTimestamp; }
                set { SetStartTimestamp(value); }
            }
            /// <summary>
            /// Timestamps are stored as given, with no unit or ordering check, and nothing in this
            /// builder requires ExpireTimestamp to come after StartTimestamp.
            /// </summary>
            public Builder SetStartTimestamp(long value)
            {
                result.hasStartTimestamp = true;
                result.startTimestamp_ = value;
                return this;
            }
            public Builder ClearStartTimestamp()
            {
                result.hasStartTimestamp = false;
                result.startTimestamp_ = 0L;
                return this;
            }

            public bool HasExpireTimestamp
            {
                get { return result.HasExpireTimestamp; }
            }
            public long ExpireTimestamp
            {
                get { return result.ExpireTimestamp; }
                set { SetExpireTimestamp(value); }
            }
            public Builder SetExpireTimestamp(long value)
            {
                result.hasExpireTimestamp = true;
                result.expireTimestamp_ = value;
                return this;
            }
            /// <summary>
            /// Clearing a required field such as this one makes IsInitialized false again until the
            /// field is set.
            /// </summary>
            public Builder ClearExpireTimestamp()
            {
                result.hasExpireTimestamp = false;
                result.expireTimestamp_ = 0L;
                return this;
            }

            public bool HasIsSynced
            {
                get { return result.HasIsSynced; }
            }
            public bool IsSynced
            {
                get { return result.IsSynced; }
                set { SetIsSynced(value); }
            }
            /// <summary>
            /// Setting false still marks the field present, so it is written and counts toward
            /// IsInitialized.
            /// </summary>
            public Builder SetIsSynced(bool value)
            {
                result.hasIsSynced = true;
                result.isSynced_ = value;
                return this;
            }
            public Builder ClearIsSynced()
            {
                result.hasIsSynced = false;
                result.isSynced_ = false;
                return this;
            }

            public bool HasEmail
            {
                get { return result.HasEmail; }
            }
            public string Email
            {
                get { return result.Email; }
                set { SetEmail(value); }
            }
            /// <summary>
            /// The value is stored as given, with no format check here like the one
            /// ResponseValidator.IsValidEmail performs.
            /// </summary>
            public Builder SetEmail(string value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                result.hasEmail = true;
                result.email_ = value;
                return this;
            }
            public Builder ClearEmail()
            {
                result.hasEmail = false;
                result.email_ = "";
                return this;
            }

            public bool HasRestored
            {
                get { return result.HasRestored; }
            }
            public bool Restored
            {
                get { return result.Restored; }
                set { SetRestored(value); }
            }
            public Builder SetRestored(bool value)
            {
                result.hasRestored = true;
                result.restored_ = value;
                return this;
            }
            public Builder ClearRestored()
            {
                result.hasRestored = false;
                result.restored_ = false;
                return this;
            }

            public bool HasRenewable
            {
                get { return result.HasRenewable; }
            }
            public bool Renewable
            {
                get { return result.Renewable; }
                set { SetRenewable(value); }
            }
            public Builder SetRenewable(bool value)
            {
                result.hasRenewable = true;
                result.renewable_ = value;
                return this;
            }
            public Builder ClearRenewable()
            {
                result.hasRenewable = false;
                result.renewable_ = false;
                return this;
            }

            public bool HasRestoredTransactionReceipt
            {
                get { return result.HasRestoredTransactionReceipt; }
            }
            public string RestoredTransactionReceipt
            {
                get { return result.RestoredTransactionReceipt; }
                set { SetRestoredTransactionReceipt(value); }
            }
            /// <summary>
            /// Rejects null like the other string setters and stores the string unchanged.
            /// </summary>
            public Builder SetRestoredTransactionReceipt(string value)
            {
                pb::ThrowHelper.ThrowIfNull(value, "value");
                result.hasRestoredTransactionReceipt = true;
                result.restoredTransactionReceipt_ = value;
                return this;
            }
            public Builder ClearRestoredTransactionReceipt()
            {
                result.hasRestoredTransactionReceipt = false;
                result.restoredTransactionReceipt_ = "";
                return this;
            }
        }
    }

    #endregion
}
