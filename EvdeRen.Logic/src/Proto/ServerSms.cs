/*
 * Holds one bank text message record as a message of ten numbered fields and converts it to and
 * from the protocol buffer binary form. Each field keeps a value plus a presence flag, and only
 * fields whose flag is set are written, counted, hashed, compared and printed. Instances come only
 * through the nested Builder, which fills one private ServerSms in place and hands that object
 * over on build, after which the builder no longer holds it. Parsing follows the same path: a
 * fresh builder reads tags from the input, assigns matching fields through its setters, and
 * BuildParsed returns the filled message.
 */
using System;
using Google.ProtocolBuffers;

namespace Proto
{
	public sealed class ServerSms : GeneratedMessageLite<ServerSms, ServerSms.Builder>
	{
		/// <summary>
		/// Shared empty message with every presence flag false, strings empty and numbers zero.
		/// MergeFrom compares against it by reference to skip work, and it fails IsInitialized
		/// because the four required strings are absent.
		/// </summary>
		private static readonly ServerSms defaultInstance;

		static ServerSms()
		{
			// A builder with nothing set yields the empty message; BuildPartial is used because
			// Build would reject the missing required fields.
			defaultInstance = new Builder().BuildPartial();
			// The comparison's result is discarded; evaluating it only reads the Descriptor
			// property, which makes that type initialize before this message is used.
			object.ReferenceEquals(global::Proto.Files.ServerSms.Descriptor, null);
		}

		public ServerSms()
		{
		}

		public static ServerSms DefaultInstance
		{
			get { return defaultInstance; }
		}

		public override ServerSms DefaultInstanceForType
		{
			get { return defaultInstance; }
		}

		protected override ServerSms ThisMessage
		{
			get { return this; }
		}

		/// <summary>
		/// Every field follows the same pattern: a field number constant, a presence flag, and a
		/// backing value that starts at empty string or zero. Reading an unset string therefore
		/// returns empty rather than null, so callers must check the Has flag to tell unset from
		/// set-to-empty.
		/// </summary>
		public const int UidFieldNumber = 1;
		private bool hasUid;
		private string uid_ = string.Empty;

		public bool HasUid
		{
			get { return hasUid; }
		}

		public string Uid
		{
			get { return uid_; }
		}

		public const int BankUidFieldNumber = 2;
		private bool hasBankUid;
		private string bankUid_ = string.Empty;

		public bool HasBankUid
		{
			get { return hasBankUid; }
		}

		public string BankUid
		{
			get { return bankUid_; }
		}

		public const int MessageFieldNumber = 3;
		private bool hasMessage;
		private string message_ = string.Empty;

		public bool HasMessage
		{
			get { return hasMessage; }
		}

		public string Message
		{
			get { return message_; }
		}

		public const int CategoryUidFieldNumber = 4;
		private bool hasCategoryUid;
		private string categoryUid_ = string.Empty;

		public bool HasCategoryUid
		{
			get { return hasCategoryUid; }
		}

		public string CategoryUid
		{
			get { return categoryUid_; }
		}

		public const int StatusFieldNumber = 5;
		private bool hasStatus;
		private int status_;

		public bool HasStatus
		{
			get { return hasStatus; }
		}

		public int Status
		{
			get { return status_; }
		}

		/// <summary>
		/// Amount is written as a fixed eight-byte double, so its encoded size never depends on its
		/// value. Status and Type use variable-length int32 encoding instead, where a negative
		/// value takes ten bytes.
		/// </summary>
		public const int AmountFieldNumber = 6;
		private bool hasAmount;
		private double amount_;

		public bool HasAmount
		{
			get { return hasAmount; }
		}

		public double Amount
		{
			get { return amount_; }
		}

		public const int CurrencyFieldNumber = 7;
		private bool hasCurrency;
		private string currency_ = string.Empty;

		public bool HasCurrency
		{
			get { return hasCurrency; }
		}

		public string Currency
		{
			get { return currency_; }
		}

		public const int TypeFieldNumber = 8;
		private bool hasType;
		private int type_;

		public bool HasType
		{
			get { return hasType; }
		}

		public int Type
		{
			get { return type_; }
		}

		public const int ChosenCategoryUidFieldNumber = 9;
		private bool hasChosenCategoryUid;
		private string chosenCategoryUid_ = string.Empty;

		public bool HasChosenCategoryUid
		{
			get { return hasChosenCategoryUid; }
		}

		public string ChosenCategoryUid
		{
			get { return chosenCategoryUid_; }
		}

		public const int MerchantFieldNumber = 10;
		private bool hasMerchant;
		private string merchant_ = string.Empty;

		public bool HasMerchant
		{
			get { return hasMerchant; }
		}

		public string Merchant
		{
			get { return merchant_; }
		}

		/// <summary>
		/// Uid, BankUid, Message and CategoryUid are required; the other six fields may be absent.
		/// Parsing through BuildParsed checks this rule.
		/// </summary>
		public override bool IsInitialized
		{
			get
			{
				if (!hasUid) return false;
				if (!hasBankUid) return false;
				if (!hasMessage) return false;
				if (!hasCategoryUid) return false;
				return true;
			}
		}

		/// <summary>
		/// Fields are written in ascending field-number order and under exactly the same Has checks
		/// that SerializedSize uses. A field added here must also be added there, or the length a
		/// caller precomputes will not match the bytes written.
		/// </summary>
		public override void WriteTo(CodedOutputStream output)
		{
			if (HasUid)
				output.WriteString(UidFieldNumber, Uid);
			if (HasBankUid)
				output.WriteString(BankUidFieldNumber, BankUid);
			if (HasMessage)
				output.WriteString(MessageFieldNumber, Message);
			if (HasCategoryUid)
				output.WriteString(CategoryUidFieldNumber, CategoryUid);
			if (HasStatus)
				output.WriteInt32(StatusFieldNumber, Status);
			if (HasAmount)
				output.WriteDouble(AmountFieldNumber, Amount);
			if (HasCurrency)
				output.WriteString(CurrencyFieldNumber, Currency);
			if (HasType)
				output.WriteInt32(TypeFieldNumber, Type);
			if (HasChosenCategoryUid)
				output.WriteString(ChosenCategoryUidFieldNumber, ChosenCategoryUid);
			if (HasMerchant)
				output.WriteString(MerchantFieldNumber, Merchant);
		}

		/// <summary>
		/// Minus one means not yet computed. Caching is sound for built messages because
		/// BuildPartial drops the builder's reference, so nothing changes the fields afterwards.
		/// </summary>
		private int memoizedSerializedSize = -1;

		public override int SerializedSize
		{
			get
			{
				int size = memoizedSerializedSize;
				if (size != -1) return size;

				// Each string costs a one-byte tag, a length prefix and its UTF-8 bytes; for
				// example, Uid "ab" adds 1 + 1 + 2 = 4 bytes.
				size = 0;
				if (HasUid)
					size += CodedOutputStream.ComputeStringSize(UidFieldNumber, Uid);
				if (HasBankUid)
					size += CodedOutputStream.ComputeStringSize(BankUidFieldNumber, BankUid);
				if (HasMessage)
					size += CodedOutputStream.ComputeStringSize(MessageFieldNumber, Message);
				if (HasCategoryUid)
					size += CodedOutputStream.ComputeStringSize(CategoryUidFieldNumber, CategoryUid);
				if (HasStatus)
					size += CodedOutputStream.ComputeInt32Size(StatusFieldNumber, Status);
				if (HasAmount)
					size += CodedOutputStream.ComputeDoubleSize(AmountFieldNumber, Amount);
				if (HasCurrency)
					size += CodedOutputStream.ComputeStringSize(CurrencyFieldNumber, Currency);
				if (HasType)
					size += CodedOutputStream.ComputeInt32Size(TypeFieldNumber, Type);
				if (HasChosenCategoryUid)
					size += CodedOutputStream.ComputeStringSize(ChosenCategoryUidFieldNumber, ChosenCategoryUid);
				if (HasMerchant)
					size += CodedOutputStream.ComputeStringSize(MerchantFieldNumber, Merchant);
				memoizedSerializedSize = size;
				return size;
			}
		}

		/// <summary>
		/// Starts from the type's hash and XORs in only the set fields, matching Equals, which also
		/// ignores unset fields, so equal messages always hash alike.
		/// </summary>
		public override int GetHashCode()
		{
			int hash = GetType().GetHashCode();
			if (hasUid) hash ^= uid_.GetHashCode();
			if (hasBankUid) hash ^= bankUid_.GetHashCode();
			if (hasMessage) hash ^= message_.GetHashCode();
			if (hasCategoryUid) hash ^= categoryUid_.GetHashCode();
			if (hasStatus) hash ^= status_.GetHashCode();
			if (hasAmount) hash ^= amount_.GetHashCode();
			if (hasCurrency) hash ^= currency_.GetHashCode();
			if (hasType) hash ^= type_.GetHashCode();
			if (hasChosenCategoryUid) hash ^= chosenCategoryUid_.GetHashCode();
			if (hasMerchant) hash ^= merchant_.GetHashCode();
			return hash;
		}

		/// <summary>
		/// Presence is compared before values. A message whose Uid was explicitly set to empty
		/// therefore differs from one whose Uid was never set, even though both read back as empty.
		/// </summary>
		public override bool Equals(object obj)
		{
			ServerSms other = obj as ServerSms;
			if (other == null) return false;
			if (hasUid != other.hasUid || (hasUid && !uid_.Equals(other.uid_))) return false;
			if (hasBankUid != other.hasBankUid || (hasBankUid && !bankUid_.Equals(other.bankUid_))) return false;
			if (hasMessage != other.hasMessage || (hasMessage && !message_.Equals(other.message_))) return false;
			if (hasCategoryUid != other.hasCategoryUid || (hasCategoryUid && !categoryUid_.Equals(other.categoryUid_))) return false;
			if (hasStatus != other.hasStatus || (hasStatus && !status_.Equals(other.status_))) return false;
			if (hasAmount != other.hasAmount || (hasAmount && !amount_.Equals(other.amount_))) return false;
			if (hasCurrency != other.hasCurrency || (hasCurrency && !currency_.Equals(other.currency_))) return false;
			if (hasType != other.hasType || (hasType && !type_.Equals(other.type_))) return false;
			if (hasChosenCategoryUid != other.hasChosenCategoryUid || (hasChosenCategoryUid && !chosenCategoryUid_.Equals(other.chosenCategoryUid_))) return false;
			if (hasMerchant != other.hasMerchant || (hasMerchant && !merchant_.Equals(other.merchant_))) return false;
			return true;
		}

		/// <summary>
		/// All ten fields are passed with their flags; PrintField decides from the flag whether
		/// anything is printed.
		/// </summary>
		public override void PrintTo(System.IO.TextWriter writer)
		{
			PrintField("Uid", hasUid, uid_, writer);
			PrintField("BankUid", hasBankUid, bankUid_, writer);
			PrintField("Message", hasMessage, message_, writer);
			PrintField("CategoryUid", hasCategoryUid, categoryUid_, writer);
			PrintField("Status", hasStatus, status_, writer);
			PrintField("Amount", hasAmount, amount_, writer);
			PrintField("Currency", hasCurrency, currency_, writer);
			PrintField("Type", hasType, type_, writer);
			PrintField("ChosenCategoryUid", hasChosenCategoryUid, chosenCategoryUid_, writer);
			PrintField("Merchant", hasMerchant, merchant_, writer);
		}

		/// <summary>
		/// Every ParseFrom overload starts a fresh builder, merges the whole input into it and
		/// finishes with BuildParsed, so a later duplicate of a field overwrites an earlier one.
		/// </summary>
		public static ServerSms ParseFrom(ByteString data)
		{
			return CreateBuilder().MergeFrom(data).BuildParsed();
		}

		public static ServerSms ParseFrom(ByteString data, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
		}

		public static ServerSms ParseFrom(byte[] data)
		{
			return CreateBuilder().MergeFrom(data).BuildParsed();
		}

		public static ServerSms ParseFrom(byte[] data, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(data, extensionRegistry).BuildParsed();
		}

		public static ServerSms ParseFrom(System.IO.Stream input)
		{
			return CreateBuilder().MergeFrom(input).BuildParsed();
		}

		public static ServerSms ParseFrom(System.IO.Stream input, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
		}

		/// <summary>
		/// Reads a varint length prefix first and then exactly that many bytes, so several messages
		/// can sit back to back in one stream.
		/// </summary>
		public static ServerSms ParseDelimitedFrom(System.IO.Stream input)
		{
			return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
		}

		public static ServerSms ParseDelimitedFrom(System.IO.Stream input, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
		}

		public static ServerSms ParseFrom(CodedInputStream input)
		{
			return CreateBuilder().MergeFrom(input).BuildParsed();
		}

		public static ServerSms ParseFrom(CodedInputStream input, ExtensionRegistry extensionRegistry)
		{
			return CreateBuilder().MergeFrom(input, extensionRegistry).BuildParsed();
		}

		public static Builder CreateBuilder()
		{
			return new Builder();
		}

		/// <summary>
		/// Copies this message's set fields into a new builder. The builder then edits its own
		/// ServerSms, leaving this instance unchanged.
		/// </summary>
		public override Builder ToBuilder()
		{
			return CreateBuilder(this);
		}

		public override Builder CreateBuilderForType()
		{
			return new Builder();
		}

		public static Builder CreateBuilder(ServerSms prototype)
		{
			return new Builder().MergeFrom(prototype);
		}

		/// <summary>
		/// Mutable counterpart that writes directly into the private fields of its result message.
		/// Each builder hands out one message; after that it must be cleared before it can be
		/// reused.
		/// </summary>
		public sealed class Builder : GeneratedBuilderLite<ServerSms, Builder>
		{
			private ServerSms result = new ServerSms();

			public Builder()
			{
			}

			protected override Builder ThisBuilder
			{
				get { return this; }
			}

			protected override ServerSms MessageBeingBuilt
			{
				get { return result; }
			}

			/// <summary>
			/// Replaces the spent or partly filled message with a new empty one, which also makes
			/// the builder usable again after a build.
			/// </summary>
			public override Builder Clear()
			{
				result = new ServerSms();
				return this;
			}

			/// <summary>
			/// Produces an independent builder by copying the current set fields into a new one.
			/// </summary>
			public override Builder Clone()
			{
				return new Builder().MergeFrom(result);
			}

			public override ServerSms DefaultInstanceForType
			{
				get { return ServerSms.DefaultInstance; }
			}

			/// <summary>
			/// Hands over the message being built and nulls the builder's reference. A second call
			/// therefore throws, and later setter calls on this builder cannot change the returned
			/// message.
			/// </summary>
			public override ServerSms BuildPartial()
			{
				if (result == null)
				{
					throw new InvalidOperationException("build() has already been called on this Builder");
				}
				ServerSms returnMe = result;
				result = null;
				return returnMe;
			}

			/// <summary>
			/// ServerSms inputs take the field-by-field copy below; other message types go to the
			/// base implementation.
			/// </summary>
			public override Builder MergeFrom(IMessageLite other)
			{
				if (other is ServerSms)
				{
					return MergeFrom((ServerSms)other);
				}
				base.MergeFrom(other);
				return this;
			}

			/// <summary>
			/// Copies only the fields set on the other message, overwriting any of this builder's
			/// values for those fields and leaving the rest unchanged. The default instance has
			/// nothing set, so it returns at once.
			/// </summary>
			public override Builder MergeFrom(ServerSms other)
			{
				if (other == ServerSms.DefaultInstance) return this;
				if (other.HasUid)
					Uid = other.Uid;
				if (other.HasBankUid)
					BankUid = other.BankUid;
				if (other.HasMessage)
					Message = other.Message;
				if (other.HasCategoryUid)
					CategoryUid = other.CategoryUid;
				if (other.HasStatus)
					Status = other.Status;
				if (other.HasAmount)
					Amount = other.Amount;
				if (other.HasCurrency)
					Currency = other.Currency;
				if (other.HasType)
					Type = other.Type;
				if (other.HasChosenCategoryUid)
					ChosenCategoryUid = other.ChosenCategoryUid;
				if (other.HasMerchant)
					Merchant = other.Merchant;
				return this;
			}

			/// <summary>
			/// Parses without extensions by passing the empty registry.
			/// </summary>
			public override Builder MergeFrom(CodedInputStream input)
			{
				return MergeFrom(input, ExtensionRegistry.Empty);
			}

			/// <summary>
			/// Each tag is the field number shifted left three bits, combined with the wire type.
			/// For example, 10 = (1 &lt;&lt; 3) | 2 is field 1 as length-delimited, 40 = (5
			/// &lt;&lt; 3) | 0 is field 5 as a varint, and 49 = (6 &lt;&lt; 3) | 1 is field 6 as a
			/// fixed 64-bit value.
			/// </summary>
			public override Builder MergeFrom(CodedInputStream input, ExtensionRegistry extensionRegistry)
			{
				while (true)
				{
					uint tag = input.ReadTag();
					switch (tag)
					{
						// ReadTag returns zero at the end of the input, which ends the merge.
						case 0:
							return this;
						default:
							// An end-group tag stops parsing here so that an enclosing group
							// reader can resume.
							if (WireFormat.IsEndGroupTag(tag))
							{
								return this;
							}
							// Tags this message does not know, including known field numbers that
							// arrive with an unexpected wire type, are handed to ParseUnknownField
							// rather than rejected.
							ParseUnknownField(input, extensionRegistry, tag);
							break;
						case 10:
							Uid = input.ReadString();
							break;
						case 18:
							BankUid = input.ReadString();
							break;
						case 26:
							Message = input.ReadString();
							break;
						case 34:
							CategoryUid = input.ReadString();
							break;
						case 40:
							Status = input.ReadInt32();
							break;
						// A double is read as eight raw bytes, matching WriteDouble in WriteTo.
						case 49:
							Amount = input.ReadDouble();
							break;
						case 58:
							Currency = input.ReadString();
							break;
						case 64:
							Type = input.ReadInt32();
							break;
						case 74:
							ChosenCategoryUid = input.ReadString();
							break;
						case 82:
							Merchant = input.ReadString();
							break;
					}
				}
			}

			public bool HasUid
			{
				get { return result.HasUid; }
			}

			public string Uid
			{
				get { return result.Uid; }
				set { SetUid(value); }
			}

			/// <summary>
			/// String setters reject null before touching the message, so no field ever holds null
			/// and Equals and GetHashCode can call methods on the values without checks.
			/// </summary>
			public Builder SetUid(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasUid = true;
				result.uid_ = value;
				return this;
			}

			/// <summary>
			/// Clearing resets both the flag and the value, so the field drops out of WriteTo,
			/// SerializedSize, Equals, GetHashCode and PrintTo.
			/// </summary>
			public Builder ClearUid()
			{
				result.hasUid = false;
				result.uid_ = string.Empty;
				return this;
			}

			public bool HasBankUid
			{
				get { return result.HasBankUid; }
			}

			public string BankUid
			{
				get { return result.BankUid; }
				set { SetBankUid(value); }
			}

			public Builder SetBankUid(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasBankUid = true;
				result.bankUid_ = value;
				return this;
			}

			public Builder ClearBankUid()
			{
				result.hasBankUid = false;
				result.bankUid_ = string.Empty;
				return this;
			}

			public bool HasMessage
			{
				get { return result.HasMessage; }
			}

			public string Message
			{
				get { return result.Message; }
				set { SetMessage(value); }
			}

			public Builder SetMessage(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasMessage = true;
				result.message_ = value;
				return this;
			}

			public Builder ClearMessage()
			{
				result.hasMessage = false;
				result.message_ = string.Empty;
				return this;
			}

			public bool HasCategoryUid
			{
				get { return result.HasCategoryUid; }
			}

			public string CategoryUid
			{
				get { return result.CategoryUid; }
				set { SetCategoryUid(value); }
			}

			public Builder SetCategoryUid(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasCategoryUid = true;
				result.categoryUid_ = value;
				return this;
			}

			public Builder ClearCategoryUid()
			{
				result.hasCategoryUid = false;
				result.categoryUid_ = string.Empty;
				return this;
			}

			public bool HasStatus
			{
				get { return result.HasStatus; }
			}

			public int Status
			{
				get { return result.Status; }
				set { SetStatus(value); }
			}

			/// <summary>
			/// Numeric setters have no null check and accept any int32, including negatives; range
			/// meaning is left to callers.
			/// </summary>
			public Builder SetStatus(int value)
			{
				result.hasStatus = true;
				result.status_ = value;
				return this;
			}

			public Builder ClearStatus()
			{
				result.hasStatus = false;
				result.status_ = 0;
				return this;
			}

			public bool HasAmount
			{
				get { return result.HasAmount; }
			}

			public double Amount
			{
				get { return result.Amount; }
				set { SetAmount(value); }
			}

			public Builder SetAmount(double value)
			{
				result.hasAmount = true;
				result.amount_ = value;
				return this;
			}

			public Builder ClearAmount()
			{
				result.hasAmount = false;
				result.amount_ = 0d;
				return this;
			}

			public bool HasCurrency
			{
				get { return result.HasCurrency; }
			}

			public string Currency
			{
				get { return result.Currency; }
				set { SetCurrency(value); }
			}

			public Builder SetCurrency(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasCurrency = true;
				result.currency_ = value;
				return this;
			}

			public Builder ClearCurrency()
			{
				result.hasCurrency = false;
				result.currency_ = string.Empty;
				return this;
			}

			public bool HasType
			{
				get { return result.HasType; }
			}

			public int Type
			{
				get { return result.Type; }
				set { SetType(value); }
			}

			public Builder SetType(int value)
			{
				result.hasType = true;
				result.type_ = value;
				return this;
			}

			public Builder ClearType()
			{
				result.hasType = false;
				result.type_ = 0;
				return this;
			}

			public bool HasChosenCategoryUid
			{
				get { return result.HasChosenCategoryUid; }
			}

			public string ChosenCategoryUid
			{
				get { return result.ChosenCategoryUid; }
				set { SetChosenCategoryUid(value); }
			}

			public Builder SetChosenCategoryUid(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasChosenCategoryUid = true;
				result.chosenCategoryUid_ = value;
				return this;
			}

			public Builder ClearChosenCategoryUid()
			{
				result.hasChosenCategoryUid = false;
				result.chosenCategoryUid_ = string.Empty;
				return this;
			}

			public bool HasMerchant
			{
				get { return result.HasMerchant; }
			}

			public string Merchant
			{
				get { return result.Merchant; }
				set { SetMerchant(value); }
			}

			/// <summary>
			/// Merchant is the last field; a new field needs the same setter and clear pair here,
			/// plus matching cases in both MergeFrom methods.
			/// </summary>
			public Builder SetMerchant(string value)
			{
				ThrowHelper.ThrowIfNull(value, "value");
				result.hasMerchant = true;
				result.merchant_ = value;
				return this;
			}

			public Builder ClearMerchant()
			{
				result.hasMerchant = false;
				result.merchant_ = string.Empty;
				return this;
			}
		}
	}
}
