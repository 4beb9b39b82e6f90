/*
 * Holds one money transaction as a protocol-buffers lite message and converts it to and from the
 * binary wire format. Values are set on the nested Builder, which changes a private message
 * instance until BuildPartial hands it out and lets go of it. Parsing follows the same path: each
 * decoded tag is fed into the builder's setters, and BuildParsed finishes the message. Every
 * scalar field pairs a value with a has-flag, and WriteTo, SerializedSize, Equals, GetHashCode and
 * MergeFrom all read those flags. So only fields that were set are written, compared, hashed or
 * copied. Thirteen fields must be present for IsInitialized to hold.
 */
using System; using System.Text; using System.Collections.Generic;
using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using scg = global::System.Collections.Generic;
namespace Proto {
  /// <summary>
  /// A built instance is meant to stay read-only. All state lives in private fields that only the
  /// nested Builder writes, and the one collection is frozen at build time. Each field number
  /// constant matches the number used in WriteTo and in the tag values that Builder.MergeFrom
  /// decodes.
  /// </summary>
  public sealed class TransactionProto : Google.ProtocolBuffers.GeneratedMessageLite<TransactionProto, TransactionProto.Builder> {
    /// <summary>
    /// Empty message with every has-flag false. BuildPartial is used so that the missing required
    /// fields do not stop it from being created. Builder.MergeFrom returns early when given this
    /// exact instance, because merging it would copy nothing.
    /// </summary>
    private static readonly TransactionProto defaultInstance = new Builder().BuildPartial();
    /// <summary>
    /// Field numbers are part of the binary format, and stored or sent bytes are read back by
    /// number. Changing or reusing a number makes older bytes decode into the wrong field.
    /// </summary>
    public const int UIdFieldNumber = 1;
    /// <summary>
    /// Each has-flag records whether its field was set, which the value alone cannot show. UId set
    /// to an empty string is written and counts for IsInitialized, while an unset UId is skipped.
    /// Strings start as empty, not null, and the Builder setters reject null, so readers never see
    /// null here.
    /// </summary>
    private bool hasUId;
    private string uId_ = "";
    public const int DateFieldNumber = 2;
    private bool hasDate;
    private long date_;
    public const int SourceAmountFieldNumber = 3;
    private bool hasSourceAmount;
    /// <summary>
    /// Amounts are doubles sent as fixed 8-byte values (wire type 1). A set amount therefore always
    /// costs 9 bytes on the wire: one tag byte plus eight value bytes, whatever the number.
    /// </summary>
    private double sourceAmount_;
    public const int DestinationAmountFieldNumber = 4;
    private bool hasDestinationAmount;
    private double destinationAmount_;
    public const int DefaultAmountFieldNumber = 5;
    private bool hasDefaultAmount;
    private double defaultAmount_;
    public const int SourceUIdFieldNumber = 6;
    private bool hasSourceUId;
    private string sourceUId_ = "";
    public const int DestinationUIdFieldNumber = 7;
    private bool hasDestinationUId;
    private string destinationUId_ = "";
    public const int TransactionTypeFieldNumber = 8;
    private bool hasTransactionType;
    /// <summary>
    /// Integer fields travel as varints. Small non-negative values take one byte, while a negative
    /// int32 is sign-extended and takes 10 bytes.
    /// </summary>
    private int transactionType_;
    public const int RecuringTypeFieldNumber = 9;
    private bool hasRecuringType;
    private int recuringType_;
    public const int RecurringTransactionUIdFieldNumber = 10;
    private bool hasRecurringTransactionUId;
    private string recurringTransactionUId_ = "";
    public const int NoteFieldNumber = 11;
    private bool hasNote;
    private string note_ = "";
    public const int DeletedFieldNumber = 12;
    private bool hasDeleted;
    /// <summary>
    /// A bool costs one tag byte plus one value byte once its flag is set. A cleared flag and an
    /// explicit false are different states.
    /// </summary>
    private bool deleted_;
    public const int TimestampFieldNumber = 13;
    private bool hasTimestamp;
    private long timestamp_;
    public const int CreatedTimestampFieldNumber = 14;
    private bool hasCreatedTimestamp;
    private long createdTimestamp_;
    public const int VirtualFieldNumber = 15;
    private bool hasVirtual;
    private bool virtual_;
    public const int DebtorCreditorFieldNumber = 16;
    /// <summary>
    /// From field 16 on, the tag no longer fits in one varint byte (16 * 8 = 128). Each of these
    /// fields therefore costs one extra byte of tag.
    /// </summary>
    private bool hasDebtorCreditor;
    private string debtorCreditor_ = "";
    public const int DebtDeadLineFieldNumber = 17;
    private bool hasDebtDeadLine;
    private long debtDeadLine_;
    public const int DebtPaymentDateFieldNumber = 18;
    private bool hasDebtPaymentDate;
    private long debtPaymentDate_;
    public const int DebtPaymentTransactionIdFieldNumber = 19;
    private bool hasDebtPaymentTransactionId;
    private string debtPaymentTransactionId_ = "";
    public const int DebtPaymentTransactionIdsFieldNumber = 20;
    /// <summary>
    /// The repeated field has no has-flag, so an empty list means absent. During construction this
    /// same list object is filled by the builder. BuildPartial then makes it read-only, which keeps
    /// a built message from being changed through it.
    /// </summary>
    private pbc::PopsicleList<string> debtPaymentTransactionIds_ = new pbc::PopsicleList<string>();
    public const int TagLineFieldNumber = 21;
    private bool hasTagLine;
    private string tagLine_ = "";
    /// <summary>
    /// Written as its own field 22, separate from DestinationUId. Nothing here fills either one
    /// from the other.
    /// </summary>
    public const int DestinationUIdVer2FieldNumber = 22;
    private bool hasDestinationUIdVer2;
    private string destinationUIdVer2_ = "";
    public const int IsCompleteFieldNumber = 23;
    private bool hasIsComplete;
    private bool isComplete_;
    public const int RepeatingParentIdFieldNumber = 24;
    private bool hasRepeatingParentId;
    private string repeatingParentId_ = "";
    public const int CounterFieldNumber = 25;
    private bool hasCounter;
    private int counter_;
    
    /// <summary>
    /// Reading the descriptor of Proto.Files.Sync forces that type's static initialisation to run
    /// before TransactionProto is first used. The result of the comparison is discarded.
    /// </summary>
    static TransactionProto() {
      object.ReferenceEquals(global::Proto.Files.Sync.Descriptor, null);
    }
    
    /// <summary>
    /// Shared empty instance. Callers can compare against it by reference, as Builder.MergeFrom
    /// does.
    /// </summary>
    public static TransactionProto DefaultInstance {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Lets library code that holds only the base type reach the same shared empty instance.
    /// </summary>
    public override TransactionProto DefaultInstanceForType {
      get { return defaultInstance; }
    }
    
    /// <summary>
    /// Returns the concrete type so base-class helpers can work on this message without a cast.
    /// </summary>
    protected override TransactionProto ThisMessage {
      get { return this; }
    }
    
    /// <summary>
    /// Getters return the stored value even when the has-flag is false; the value is then the type
    /// default (empty string, 0 or false). Check the matching Has property wherever an unset field
    /// must be told apart from a zero or empty one.
    /// </summary>
    public bool HasUId {
      get { return hasUId; }
    }
    public string UId {
      get { return uId_; }
    }
    
    public bool HasDate {
      get { return hasDate; }
    }
    public long Date {
      get { return date_; }
    }
    
    public bool HasSourceAmount {
      get { return hasSourceAmount; }
    }
    public double SourceAmount {
      get { return sourceAmount_; }
    }
    
    public bool HasDestinationAmount {
      get { return hasDestinationAmount; }
    }
    public double DestinationAmount {
      get { return destinationAmount_; }
    }
    
    public bool HasDefaultAmount {
      get { return hasDefaultAmount; }
    }
    public double DefaultAmount {
      get { return defaultAmount_; }
    }
    
    public bool HasSourceUId {
      get { return hasSourceUId; }
    }
    public string SourceUId {
      get { return sourceUId_; }
    }
    
    public bool HasDestinationUId {
      get { return hasDestinationUId; }
    }
    public string DestinationUId {
      get { return destinationUId_; }
    }
    
    public bool HasTransactionType {
      get { return hasTransactionType; }
    }
    public int TransactionType {
      get { return transactionType_; }
    }
    
    public bool HasRecuringType {
      get { return hasRecuringType; }
    }
    public int RecuringType {
      get { return recuringType_; }
    }
    
    public bool HasRecurringTransactionUId {
      get { return hasRecurringTransactionUId; }
    }
    public string RecurringTransactionUId {
      get { return recurringTransactionUId_; }
    }
    
    public bool HasNote {
      get { return hasNote; }
    }
    public string Note {
      get { return note_; }
    }
    
    public bool HasDeleted {
      get { return hasDeleted; }
    }
    public bool Deleted {
      get { return deleted_; }
    }
    
    public bool HasTimestamp {
      get { return hasTimestamp; }
    }
    public long Timestamp {
      get { return timestamp_; }
    }
    
    public bool HasCreatedTimestamp {
      get { return hasCreatedTimestamp; }
    }
    public long CreatedTimestamp {
      get { return createdTimestamp_; }
    }
    
    public bool HasVirtual {
      get { return hasVirtual; }
    }
    public bool Virtual {
      get { return virtual_; }
    }
    
    public bool HasDebtorCreditor {
      get { return hasDebtorCreditor; }
    }
    public string DebtorCreditor {
      get { return debtorCreditor_; }
    }
    
    public bool HasDebtDeadLine {
      get { return hasDebtDeadLine; }
    }
    public long DebtDeadLine {
      get { return debtDeadLine_; }
    }
    
    public bool HasDebtPaymentDate {
      get { return hasDebtPaymentDate; }
    }
    public long DebtPaymentDate {
      get { return debtPaymentDate_; }
    }
    
    public bool HasDebtPaymentTransactionId {
      get { return hasDebtPaymentTransactionId; }
    }
    public string DebtPaymentTransactionId {
      get { return debtPaymentTransactionId_; }
    }
    
    /// <summary>
    /// Wraps the list read-only, so callers cannot add or remove ids through the message. The
    /// Builder is the place to change them.
    /// </summary>
    public scg::IList<string> DebtPaymentTransactionIdsList {
      get { return pbc::Lists.AsReadOnly(debtPaymentTransactionIds_); }
    }
    public int DebtPaymentTransactionIdsCount {
      get { return debtPaymentTransactionIds_.Count; }
    }
    /// <summary>
    /// Valid indices run from 0 to DebtPaymentTransactionIdsCount - 1.
    /// </summary>
    public string GetDebtPaymentTransactionIds(int index) {
      return debtPaymentTransactionIds_[index];
    }
    
    public bool HasTagLine {
      get { return hasTagLine; }
    }
    public string TagLine {
      get { return tagLine_; }
    }
    
    public bool HasDestinationUIdVer2 {
      get { return hasDestinationUIdVer2; }
    }
    public string DestinationUIdVer2 {
      get { return destinationUIdVer2_; }
    }
    
    public bool HasIsComplete {
      get { return hasIsComplete; }
    }
    public bool IsComplete {
      get { return isComplete_; }
    }
    
    public bool HasRepeatingParentId {
      get { return hasRepeatingParentId; }
    }
    public string RepeatingParentId {
      get { return repeatingParentId_; }
    }
    
    public bool HasCounter {
      get { return hasCounter; }
    }
    public int Counter {
      get { return counter_; }
    }
    
    /// <summary>
    /// Requires field numbers 1 to 15 except 10 and 11 (RecurringTransactionUId and Note), thirteen
    /// fields in all. Only presence counts, so an empty UId or an amount of 0 passes. The debt, tag
    /// line, completion, repeating-parent and counter fields are optional. BuildParsed relies on
    /// this check, so parsed bytes that lack any required field are rejected instead of returned.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUId) return false;
        if (!hasDate) return false;
        if (!hasSourceAmount) return false;
        if (!hasDestinationAmount) return false;
        if (!hasDefaultAmount) return false;
        if (!hasSourceUId) return false;
        if (!hasDestinationUId) return false;
        if (!hasTransactionType) return false;
        if (!hasRecuringType) return false;
        if (!hasDeleted) return false;
        if (!hasTimestamp) return false;
        if (!hasCreatedTimestamp) return false;
        if (!hasVirtual) return false;
        return true;
      }
    }
    
    /// <summary>
    /// Writes the present fields in ascending field-number order, each as a tag followed by its
    /// value. Unset fields are skipped whether required or optional, so WriteTo itself never
    /// enforces IsInitialized. The bytes it writes must match SerializedSize field by field, so any
    /// change to one needs the same change in the other.
    /// </summary>
    public override void WriteTo(pb::CodedOutputStream output) {
      if (HasUId) {
        output.WriteString(1, UId);
      }
      if (HasDate) {
        output.WriteInt64(2, Date);
      }
      if (HasSourceAmount) {
        output.WriteDouble(3, SourceAmount);
      }
      if (HasDestinationAmount) {
        output.WriteDouble(4, DestinationAmount);
      }
      if (HasDefaultAmount) {
        output.WriteDouble(5, DefaultAmount);
      }
      if (HasSourceUId) {
        output.WriteString(6, SourceUId);
      }
      if (HasDestinationUId) {
        output.WriteString(7, DestinationUId);
      }
      if (HasTransactionType) {
        output.WriteInt32(8, TransactionType);
      }
      if (HasRecuringType) {
        output.WriteInt32(9, RecuringType);
      }
      if (HasRecurringTransactionUId) {
        output.WriteString(10, RecurringTransactionUId);
      }
      if (HasNote) {
        output.WriteString(11, Note);
      }
      if (HasDeleted) {
        output.WriteBool(12, Deleted);
      }
      if (HasTimestamp) {
        output.WriteInt64(13, Timestamp);
      }
      if (HasCreatedTimestamp) {
        output.WriteInt64(14, CreatedTimestamp);
      }
      if (HasVirtual) {
        output.WriteBool(15, Virtual);
      }
      if (HasDebtorCreditor) {
        output.WriteString(16, DebtorCreditor);
      }
      if (HasDebtDeadLine) {
        output.WriteInt64(17, DebtDeadLine);
      }
      if (HasDebtPaymentDate) {
        output.WriteInt64(18, DebtPaymentDate);
      }
      if (HasDebtPaymentTransactionId) {
        output.WriteString(19, DebtPaymentTransactionId);
      }
      // The repeated strings are written unpacked: one tag 162 and one length-prefixed string per
      // element, in list order. An empty list writes nothing. Order survives a round trip because
      // MergeFrom appends each occurrence in turn.
      if (debtPaymentTransactionIds_.Count > 0) {
        foreach (string element in debtPaymentTransactionIds_) {
          output.WriteString(20, element);
        }
      }
      if (HasTagLine) {
        output.WriteString(21, TagLine);
      }
      if (HasDestinationUIdVer2) {
        output.WriteString(22, DestinationUIdVer2);
      }
      if (HasIsComplete) {
        output.WriteBool(23, IsComplete);
      }
      if (HasRepeatingParentId) {
        output.WriteString(24, RepeatingParentId);
      }
      if (HasCounter) {
        output.WriteInt32(25, Counter);
      }
    }
    
    /// <summary>
    /// -1 means not yet computed; any real size is zero or more. Caching is valid because a built
    /// message does not change afterwards.
    /// </summary>
    private int memoizedSerializedSize = -1;
    /// <summary>
    /// Adds up tag, length prefix and value bytes for every present field. Example: UId "abc" costs
    /// 1 tag + 1 length + 3 bytes = 5, and Date 1 costs 1 + 1 = 2. A message with only those two
    /// fields therefore has size 7.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        
        size = 0;
        if (HasUId) {
          size += pb::CodedOutputStream.ComputeStringSize(1, UId);
        }
        if (HasDate) {
          size += pb::CodedOutputStream.ComputeInt64Size(2, Date);
        }
        if (HasSourceAmount) {
          size += pb::CodedOutputStream.ComputeDoubleSize(3, SourceAmount);
        }
        if (HasDestinationAmount) {
          size += pb::CodedOutputStream.ComputeDoubleSize(4, DestinationAmount);
        }
        if (HasDefaultAmount) {
          size += pb::CodedOutputStream.ComputeDoubleSize(5, DefaultAmount);
        }
        if (HasSourceUId) {
          size += pb::CodedOutputStream.ComputeStringSize(6, SourceUId);
        }
        if (HasDestinationUId) {
          size += pb::CodedOutputStream.ComputeStringSize(7, DestinationUId);
        }
        if (HasTransactionType) {
          size += pb::CodedOutputStream.ComputeInt32Size(8, TransactionType);
        }
        if (HasRecuringType) {
          size += pb::CodedOutputStream.ComputeInt32Size(9, RecuringType);
        }
        if (HasRecurringTransactionUId) {
          size += pb::CodedOutputStream.ComputeStringSize(10, RecurringTransactionUId);
        }
        if (HasNote) {
          size += pb::CodedOutputStream.ComputeStringSize(11, Note);
        }
        if (HasDeleted) {
          size += pb::CodedOutputStream.ComputeBoolSize(12, Deleted);
        }
        if (HasTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(13, Timestamp);
        }
        if (HasCreatedTimestamp) {
          size += pb::CodedOutputStream.ComputeInt64Size(14, CreatedTimestamp);
        }
        if (HasVirtual) {
          size += pb::CodedOutputStream.ComputeBoolSize(15, Virtual);
        }
        if (HasDebtorCreditor) {
          size += pb::CodedOutputStream.ComputeStringSize(16, DebtorCreditor);
        }
        if (HasDebtDeadLine) {
          size += pb::CodedOutputStream.ComputeInt64Size(17, DebtDeadLine);
        }
        if (HasDebtPaymentDate) {
          size += pb::CodedOutputStream.ComputeInt64Size(18, DebtPaymentDate);
        }
        if (HasDebtPaymentTransactionId) {
          size += pb::CodedOutputStream.ComputeStringSize(19, DebtPaymentTransactionId);
        }
        {
          // Each element is measured without its tag (length prefix plus UTF-8 bytes), then 2
          // bytes per element are added because tag 162 needs two varint bytes. Example: ids "ab"
          // and "cde" give (1 + 2) + (1 + 3) = 7, plus 2 * 2 = 4, for a total of 11. For an empty
          // list the block adds 0.
          int dataSize = 0;
          foreach (string element in DebtPaymentTransactionIdsList) {
            dataSize += pb::CodedOutputStream.ComputeStringSizeNoTag(element);
          }
          size += dataSize;
          size += 2 * debtPaymentTransactionIds_.Count;
        }
        if (HasTagLine) {
          size += pb::CodedOutputStream.ComputeStringSize(21, TagLine);
        }
        if (HasDestinationUIdVer2) {
          size += pb::CodedOutputStream.ComputeStringSize(22, DestinationUIdVer2);
        }
        if (HasIsComplete) {
          size += pb::CodedOutputStream.ComputeBoolSize(23, IsComplete);
        }
        if (HasRepeatingParentId) {
          size += pb::CodedOutputStream.ComputeStringSize(24, RepeatingParentId);
        }
        if (HasCounter) {
          size += pb::CodedOutputStream.ComputeInt32Size(25, Counter);
        }
        // Later calls return this cached value at the early exit above.
        memoizedSerializedSize = size;
        return size;
      }
    }
    
    /// <summary>
    /// Starts from the runtime type's hash and XORs in the hash of each present field. An unset
    /// field adds nothing, so messages equal under Equals always get the same hash. XOR ignores
    /// order, including the order of the repeated ids. For example, a list holding the same id
    /// twice contributes h ^ h = 0, the same as an empty list.
    /// </summary>
    public override int GetHashCode() {
      int hash = GetType().GetHashCode();
      if (hasUId) hash ^= UId.GetHashCode();
      if (hasDate) hash ^= Date.GetHashCode();
      if (hasSourceAmount) hash ^= SourceAmount.GetHashCode();
      if (hasDestinationAmount) hash ^= DestinationAmount.GetHashCode();
      if (hasDefaultAmount) hash ^= DefaultAmount.GetHashCode();
      if (hasSourceUId) hash ^= SourceUId.GetHashCode();
      if (hasDestinationUId) hash ^= DestinationUId.GetHashCode();
      if (hasTransactionType) hash ^= TransactionType.GetHashCode();
      if (hasRecuringType) hash ^= RecuringType.GetHashCode();
      if (hasRecurringTransactionUId) hash ^= RecurringTransactionUId.GetHashCode();
      if (hasNote) hash ^= Note.GetHashCode();
      if (hasDeleted) hash ^= Deleted.GetHashCode();
      if (hasTimestamp) hash ^= Timestamp.GetHashCode();
      if (hasCreatedTimestamp) hash ^= CreatedTimestamp.GetHashCode();
      if (hasVirtual) hash ^= Virtual.GetHashCode();
      if (hasDebtorCreditor) hash ^= DebtorCreditor.GetHashCode();
      if (hasDebtDeadLine) hash ^= DebtDeadLine.GetHashCode();
      if (hasDebtPaymentDate) hash ^= DebtPaymentDate.GetHashCode();
      if (hasDebtPaymentTransactionId) hash ^= DebtPaymentTransactionId.GetHashCode();
      foreach (string i in debtPaymentTransactionIds_)
        hash ^= i.GetHashCode();
      if (hasTagLine) hash ^= TagLine.GetHashCode();
      if (hasDestinationUIdVer2) hash ^= DestinationUIdVer2.GetHashCode();
      if (hasIsComplete) hash ^= IsComplete.GetHashCode();
      if (hasRepeatingParentId) hash ^= RepeatingParentId.GetHashCode();
      if (hasCounter) hash ^= Counter.GetHashCode();
      return hash;
    }
    
    /// <summary>
    /// Two messages match only when every field has the same presence and, where present, the same
    /// value. So a SourceAmount set to 0 differs from an unset one. Doubles are compared with
    /// double.Equals, under which NaN equals NaN.
    /// </summary>
    public override bool Equals(object obj) {
      TransactionProto other = obj as TransactionProto;
      if (other == null) return false;
      if (hasUId != other.hasUId || (hasUId && !uId_.Equals(other.uId_))) return false;
      if (hasDate != other.hasDate || (hasDate && !date_.Equals(other.date_))) return false;
      if (hasSourceAmount != other.hasSourceAmount || (hasSourceAmount && !sourceAmount_.Equals(other.sourceAmount_))) return false;
      if (hasDestinationAmount != other.hasDestinationAmount || (hasDestinationAmount && !destinationAmount_.Equals(other.destinationAmount_))) return false;
      if (hasDefaultAmount != other.hasDefaultAmount || (hasDefaultAmount && !defaultAmount_.Equals(other.defaultAmount_))) return false;
      if (hasSourceUId != other.hasSourceUId || (hasSourceUId && !sourceUId_.Equals(other.sourceUId_))) return false;
      if (hasDestinationUId != other.hasDestinationUId || (hasDestinationUId && !destinationUId_.Equals(other.destinationUId_))) return false;
      if (hasTransactionType != other.hasTransactionType || (hasTransactionType && !transactionType_.Equals(other.transactionType_))) return false;
      if (hasRecuringType != other.hasRecuringType || (hasRecuringType && !recuringType_.Equals(other.recuringType_))) return false;
      if (hasRecurringTransactionUId != other.hasRecurringTransactionUId || (hasRecurringTransactionUId && !recurringTransactionUId_.Equals(other.recurringTransactionUId_))) return false;
      if (hasNote != other.hasNote || (hasNote && !note_.Equals(other.note_))) return false;
      if (hasDeleted != other.hasDeleted || (hasDeleted && !deleted_.Equals(other.deleted_))) return false;
      if (hasTimestamp != other.hasTimestamp || (hasTimestamp && !timestamp_.Equals(other.timestamp_))) return false;
      if (hasCreatedTimestamp != other.hasCreatedTimestamp || (hasCreatedTimestamp && !createdTimestamp_.Equals(other.createdTimestamp_))) return false;
      if (hasVirtual != other.hasVirtual || (hasVirtual && !virtual_.Equals(other.virtual_))) return false;
      if (hasDebtorCreditor != other.hasDebtorCreditor || (hasDebtorCreditor && !debtorCreditor_.Equals(other.debtorCreditor_))) return false;
      if (hasDebtDeadLine != other.hasDebtDeadLine || (hasDebtDeadLine && !debtDeadLine_.Equals(other.debtDeadLine_))) return false;
      if (hasDebtPaymentDate != other.hasDebtPaymentDate || (hasDebtPaymentDate && !debtPaymentDate_.Equals(other.debtPaymentDate_))) return false;
      if (hasDebtPaymentTransactionId != other.hasDebtPaymentTransactionId || (hasDebtPaymentTransactionId && !debtPaymentTransactionId_.Equals(other.debtPaymentTransactionId_))) return false;
      // The counts are checked first so the element loop can index the other list within range.
      // The elements must then match in order: [a, b] and [b, a] are not equal.
      if(debtPaymentTransactionIds_.Count != other.debtPaymentTransactionIds_.Count) return false;
      for(int ix=0; ix < debtPaymentTransactionIds_.Count; ix++)
        if(!debtPaymentTransactionIds_[ix].Equals(other.debtPaymentTransactionIds_[ix])) return false;
      if (hasTagLine != other.hasTagLine || (hasTagLine && !tagLine_.Equals(other.tagLine_))) return false;
      if (hasDestinationUIdVer2 != other.hasDestinationUIdVer2 || (hasDestinationUIdVer2 && !destinationUIdVer2_.Equals(other.destinationUIdVer2_))) return false;
      if (hasIsComplete != other.hasIsComplete || (hasIsComplete && !isComplete_.Equals(other.isComplete_))) return false;
      if (hasRepeatingParentId != other.hasRepeatingParentId || (hasRepeatingParentId && !repeatingParentId_.Equals(other.repeatingParentId_))) return false;
      if (hasCounter != other.hasCounter || (hasCounter && !counter_.Equals(other.counter_))) return false;
      return true;
    }
    
    /// <summary>
    /// Writes a readable text form for debugging. Each field is passed with its has-flag so the
    /// printer can tell set fields from unset ones, and the repeated list is passed whole.
    /// </summary>
    public override void PrintTo(global::System.IO.TextWriter writer) {
      PrintField("UId", hasUId, uId_, writer);
      PrintField("Date", hasDate, date_, writer);
      PrintField("SourceAmount", hasSourceAmount, sourceAmount_, writer);
      PrintField("DestinationAmount", hasDestinationAmount, destinationAmount_, writer);
      PrintField("DefaultAmount", hasDefaultAmount, defaultAmount_, writer);
      PrintField("SourceUId", hasSourceUId, sourceUId_, writer);
      PrintField("DestinationUId", hasDestinationUId, destinationUId_, writer);
      PrintField("TransactionType", hasTransactionType, transactionType_, writer);
      PrintField("RecuringType", hasRecuringType, recuringType_, writer);
      PrintField("RecurringTransactionUId", hasRecurringTransactionUId, recurringTransactionUId_, writer);
      PrintField("Note", hasNote, note_, writer);
      PrintField("Deleted", hasDeleted, deleted_, writer);
      PrintField("Timestamp", hasTimestamp, timestamp_, writer);
      PrintField("CreatedTimestamp", hasCreatedTimestamp, createdTimestamp_, writer);
      PrintField("Virtual", hasVirtual, virtual_, writer);
      PrintField("DebtorCreditor", hasDebtorCreditor, debtorCreditor_, writer);
      PrintField("DebtDeadLine", hasDebtDeadLine, debtDeadLine_, writer);
      PrintField("DebtPaymentDate", hasDebtPaymentDate, debtPaymentDate_, writer);
      PrintField("DebtPaymentTransactionId", hasDebtPaymentTransactionId, debtPaymentTransactionId_, writer);
      PrintField("DebtPaymentTransactionIds", debtPaymentTransactionIds_, writer);
      PrintField("TagLine", hasTagLine, tagLine_, writer);
      PrintField("DestinationUIdVer2", hasDestinationUIdVer2, destinationUIdVer2_, writer);
      PrintField("IsComplete", hasIsComplete, isComplete_, writer);
      PrintField("RepeatingParentId", hasRepeatingParentId, repeatingParentId_, writer);
      PrintField("Counter", hasCounter, counter_, writer);
    }
    #region MessageLite methods
    /// <summary>
    /// Every parse overload creates a fresh Builder, merges the input into it and finishes with
    /// BuildParsed. BuildParsed fails when a required field is missing, unlike BuildPartial.
    /// </summary>
    public static TransactionProto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    /// <summary>
    /// The registry is passed down to MergeFrom, where only ParseUnknownField receives it. Fields 1
    /// to 25 decode the same with or without it.
    /// </summary>
    public static TransactionProto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TransactionProto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }
    public static TransactionProto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }
    public static TransactionProto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TransactionProto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads a varint length prefix first and then exactly that many bytes. This lets several
    /// messages be read one after another from a single stream.
    /// </summary>
    public static TransactionProto ParseDelimitedFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input)).BuildParsed();
    }
    public static TransactionProto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeDelimitedFrom(input, extensionRegistry)).BuildParsed();
    }
    /// <summary>
    /// Reads until the input is exhausted or an end-group tag is met, as Builder.MergeFrom does.
    /// </summary>
    public static TransactionProto ParseFrom(pb::CodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }
    public static TransactionProto ParseFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }
    #endregion
    /// <summary>
    /// A new Builder starts from an empty message with every has-flag false.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }
    /// <summary>
    /// Returns a builder filled with copies of this message's set fields. Changing the builder does
    /// not touch this message, because MergeFrom writes into the builder's own new instance.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }
    public override Builder CreateBuilderForType() { return new Builder(); }
    public static Builder CreateBuilder(TransactionProto prototype) {
      return new Builder().MergeFrom(prototype);
    }
    
    /// <summary>
    /// Mutable counterpart used to put a message together. Every setter writes straight into the
    /// private result instance, and BuildPartial hands that instance out and drops the builder's
    /// reference to it. Setters return the builder so calls can be chained.
    /// </summary>
    public sealed class Builder : Google.ProtocolBuffers.GeneratedBuilderLite<TransactionProto, Builder> {
      /// <summary>
      /// The message under construction. It is null after BuildPartial until Clear assigns a new
      /// one.
      /// </summary>
      private TransactionProto result = new TransactionProto();
      
      public Builder() {}
      
      protected override Builder ThisBuilder {
        get { return this; }
      }
      
      protected override TransactionProto MessageBeingBuilt {
        get { return result; }
      }
      
      /// <summary>
      /// Discards everything by replacing result rather than resetting each field. This also makes
      /// the builder usable again after BuildPartial has set result to null.
      /// </summary>
      public override Builder Clear() {
        result = new TransactionProto();
        return this;
      }
      
      /// <summary>
      /// Copies the present fields and the ids into a new builder. The two builders share no list
      /// and can be changed separately.
      /// </summary>
      public override Builder Clone() {
        return new Builder().MergeFrom(result);
      }
      
      public override TransactionProto DefaultInstanceForType {
        get { return global::Proto.TransactionProto.DefaultInstance; }
      }
      
      /// <summary>
      /// Hands out the message without checking IsInitialized, so required fields may be missing;
      /// the parse paths use BuildParsed instead. The list is frozen first and result is nulled
      /// afterwards, so this builder cannot change a message it has already returned. A second call
      /// throws.
      /// </summary>
      public override TransactionProto BuildPartial() {
        if (result == null) {
          throw new global::System.InvalidOperationException("build() has already been called on this Builder");
        }
        result.debtPaymentTransactionIds_.MakeReadOnly();
        TransactionProto returnMe = result;
        result = null;
        return returnMe;
      }
      
      /// <summary>
      /// Sends another TransactionProto to the typed merge below; any other message type goes to
      /// the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessageLite other) {
        if (other is TransactionProto) {
          return MergeFrom((TransactionProto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }
      
      /// <summary>
      /// Overwrites each single-valued field that is present in other and leaves fields absent from
      /// other untouched. The ids list is appended to, not replaced. Example: a builder with Note
      /// "a" and ids [x], merged with other holding Note "b" and ids [y, z], ends with Note "b" and
      /// ids [x, y, z].
      /// </summary>
      public override Builder MergeFrom(TransactionProto other) {
        // This is a reference check against the shared empty instance, which has nothing to copy.
        // An equal but separate empty instance still walks every field and copies nothing.
        if (other == global::Proto.TransactionProto.DefaultInstance) return this;
        if (other.HasUId) {
          UId = other.UId;
        }
        if (other.HasDate) {
          Date = other.Date;
        }
        if (other.HasSourceAmount) {
          SourceAmount = other.SourceAmount;
        }
        if (other.HasDestinationAmount) {
          DestinationAmount = other.DestinationAmount;
        }
        if (other.HasDefaultAmount) {
          DefaultAmount = other.DefaultAmount;
        }
        if (other.HasSourceUId) {
          SourceUId = other.SourceUId;
        }
        if (other.HasDestinationUId) {
          DestinationUId = other.DestinationUId;
        }
        if (other.HasTransactionType) {
          TransactionType = other.TransactionType;
        }
        if (other.HasRecuringType) {
          RecuringType = other.RecuringType;
        }
        if (other.HasRecurringTransactionUId) {
          RecurringTransactionUId = other.RecurringTransactionUId;
        }
        if (other.HasNote) {
          Note = other.Note;
        }
        if (other.HasDeleted) {
          Deleted = other.Deleted;
        }
        if (other.HasTimestamp) {
          Timestamp = other.Timestamp;
        }
        if (other.HasCreatedTimestamp) {
          CreatedTimestamp = other.CreatedTimestamp;
        }
        if (other.HasVirtual) {
          Virtual = other.Virtual;
        }
        if (other.HasDebtorCreditor) {
          DebtorCreditor = other.DebtorCreditor;
        }
        if (other.HasDebtDeadLine) {
          DebtDeadLine = other.DebtDeadLine;
        }
        if (other.HasDebtPaymentDate) {
          DebtPaymentDate = other.DebtPaymentDate;
        }
        if (other.HasDebtPaymentTransactionId) {
          DebtPaymentTransactionId = other.DebtPaymentTransactionId;
        }
        if (other.debtPaymentTransactionIds_.Count != 0) {
          // The elements of other's list are added to this builder's own list, so the two messages
          // do not share a list afterwards.
          base.AddRange(other.debtPaymentTransactionIds_, result.debtPaymentTransactionIds_);
        }
        if (other.HasTagLine) {
          TagLine = other.TagLine;
        }
        if (other.HasDestinationUIdVer2) {
          DestinationUIdVer2 = other.DestinationUIdVer2;
        }
        if (other.HasIsComplete) {
          IsComplete = other.IsComplete;
        }
        if (other.HasRepeatingParentId) {
          RepeatingParentId = other.RepeatingParentId;
        }
        if (other.HasCounter) {
          Counter = other.Counter;
        }
        return this;
      }
      
      public override Builder MergeFrom(pb::CodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }
      
      /// <summary>
      /// Each tag is field number * 8 + wire type. So 10 is field 1 with the length-delimited type
      /// 2, 16 is field 2 as a varint, and 25 is field 3 with the 64-bit type 1. A single-valued
      /// field that appears twice in the input keeps its last value. Field 20 instead adds every
      /// occurrence.
      /// </summary>
      public override Builder MergeFrom(pb::CodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        while (true) {
          uint tag = input.ReadTag();
          switch (tag) {
            // ReadTag returns 0 at the end of the input; no real tag is 0 because field numbers
            // start at 1.
            case 0: {
              return this;
            }
            // Tags not listed here go to ParseUnknownField rather than failing. This includes a
            // known field number arriving with an unexpected wire type, such as 8 for field 1 as a
            // varint. Bytes from a message with more fields therefore still parse.
            default: {
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                return this;
              }
              ParseUnknownField(input, extensionRegistry, tag);
              break;
            }
            case 10: {
              UId = input.ReadString();
              break;
            }
            case 16: {
              Date = input.ReadInt64();
              break;
            }
            // 25 = 3 * 8 + 1: the three amounts all use the fixed 64-bit wire type.
            case 25: {
              SourceAmount = input.ReadDouble();
              break;
            }
            case 33: {
              DestinationAmount = input.ReadDouble();
              break;
            }
            case 41: {
              DefaultAmount = input.ReadDouble();
              break;
            }
            case 50: {
              SourceUId = input.ReadString();
              break;
            }
            case 58: {
              DestinationUId = input.ReadString();
              break;
            }
            case 64: {
              TransactionType = input.ReadInt32();
              break;
            }
            case 72: {
              RecuringType = input.ReadInt32();
              break;
            }
            case 82: {
              RecurringTransactionUId = input.ReadString();
              break;
            }
            case 90: {
              Note = input.ReadString();
              break;
            }
            case 96: {
              Deleted = input.ReadBool();
              break;
            }
            case 104: {
              Timestamp = input.ReadInt64();
              break;
            }
            case 112: {
              CreatedTimestamp = input.ReadInt64();
              break;
            }
            case 120: {
              Virtual = input.ReadBool();
              break;
            }
            // From field 16 on, the tag takes two bytes on the wire: 16 * 8 + 2 = 130.
            case 130: {
              DebtorCreditor = input.ReadString();
              break;
            }
            case 136: {
              DebtDeadLine = input.ReadInt64();
              break;
            }
            case 144: {
              DebtPaymentDate = input.ReadInt64();
              break;
            }
            case 154: {
              DebtPaymentTransactionId = input.ReadString();
              break;
            }
            // Goes through the public adder, so each occurrence grows the list and has its null
            // check applied.
            case 162: {
              AddDebtPaymentTransactionIds(input.ReadString());
              break;
            }
            case 170: {
              TagLine = input.ReadString();
              break;
            }
            case 178: {
              DestinationUIdVer2 = input.ReadString();
              break;
            }
            case 184: {
              IsComplete = input.ReadBool();
              break;
            }
            case 194: {
              RepeatingParentId = input.ReadString();
              break;
            }
            case 200: {
              Counter = input.ReadInt32();
              break;
            }
          }
        }
        
      }
      
      
      /// <summary>
      /// Builder accessors read and write the message under construction. The property setters call
      /// the matching Set methods, so they also reject null strings.
      /// </summary>
      public bool HasUId {
        get { return result.HasUId; }
      }
      public string UId {
        get { return result.UId; }
        set { SetUId(value); }
      }
      /// <summary>
      /// Null is rejected before the flag changes, so a failed call leaves the field as it was. An
      /// empty string is accepted and counts as set.
      /// </summary>
      public Builder SetUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasUId = true;
        result.uId_ = value;
        return this;
      }
      /// <summary>
      /// Clearing restores both the flag and the default value. The field is then no longer written
      /// or compared, and no longer counts for IsInitialized.
      /// </summary>
      public Builder ClearUId() {
        result.hasUId = false;
        result.uId_ = "";
        return this;
      }
      
      public bool HasDate {
        get { return result.HasDate; }
      }
      public long Date {
        get { return result.Date; }
        set { SetDate(value); }
      }
      /// <summary>
      /// A long needs no null check; any value, including 0, marks the field present.
      /// </summary>
      public Builder SetDate(long value) {
        result.hasDate = true;
        result.date_ = value;
        return this;
      }
      public Builder ClearDate() {
        result.hasDate = false;
        result.date_ = 0L;
        return this;
      }
      
      public bool HasSourceAmount {
        get { return result.HasSourceAmount; }
      }
      public double SourceAmount {
        get { return result.SourceAmount; }
        set { SetSourceAmount(value); }
      }
      /// <summary>
      /// Any double is stored as given, including negative values, NaN and infinities; nothing here
      /// checks ranges.
      /// </summary>
      public Builder SetSourceAmount(double value) {
        result.hasSourceAmount = true;
        result.sourceAmount_ = value;
        return this;
      }
      public Builder ClearSourceAmount() {
        result.hasSourceAmount = false;
        result.sourceAmount_ = 0D;
        return this;
      }
      
      public bool HasDestinationAmount {
        get { return result.HasDestinationAmount; }
      }
      public double DestinationAmount {
        get { return result.DestinationAmount; }
        set { SetDestinationAmount(value); }
      }
      public Builder SetDestinationAmount(double value) {
        result.hasDestinationAmount = true;
        result.destinationAmount_ = value;
        return this;
      }
      public Builder ClearDestinationAmount() {
        result.hasDestinationAmount = false;
        result.destinationAmount_ = 0D;
        return this;
      }
      
      public bool HasDefaultAmount {
        get { return result.HasDefaultAmount; }
      }
      public double DefaultAmount {
        get { return result.DefaultAmount; }
        set { SetDefaultAmount(value); }
      }
      public Builder SetDefaultAmount(double value) {
        result.hasDefaultAmount = true;
        result.defaultAmount_ = value;
        return this;
      }
      public Builder ClearDefaultAmount() {
        result.hasDefaultAmount = false;
        result.defaultAmount_ = 0D;
        return this;
      }
      
      public bool HasSourceUId {
        get { return result.HasSourceUId; }
      }
      public string SourceUId {
        get { return result.SourceUId; }
        set { SetSourceUId(value); }
      }
      public Builder SetSourceUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasSourceUId = true;
        result.sourceUId_ = value;
        return this;
      }
      public Builder ClearSourceUId() {
        result.hasSourceUId = false;
        result.sourceUId_ = "";
        return this;
      }
      
      public bool HasDestinationUId {
        get { return result.HasDestinationUId; }
      }
      public string DestinationUId {
        get { return result.DestinationUId; }
        set { SetDestinationUId(value); }
      }
      public Builder SetDestinationUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDestinationUId = true;
        result.destinationUId_ = value;
        return this;
      }
      public Builder ClearDestinationUId() {
        result.hasDestinationUId = false;
        result.destinationUId_ = "";
        return this;
      }
      
      public bool HasTransactionType {
        get { return result.HasTransactionType; }
      }
      public int TransactionType {
        get { return result.TransactionType; }
        set { SetTransactionType(value); }
      }
      /// <summary>
      /// Required by IsInitialized. Any int is accepted; it is not checked against a fixed set of
      /// values.
      /// </summary>
      public Builder SetTransactionType(int value) {
        result.hasTransactionType = true;
        result.transactionType_ = value;
        return this;
      }
      public Builder ClearTransactionType() {
        result.hasTransactionType = false;
        result.transactionType_ = 0;
        return this;
      }
      
      public bool HasRecuringType {
        get { return result.HasRecuringType; }
      }
      public int RecuringType {
        get { return result.RecuringType; }
        set { SetRecuringType(value); }
      }
      public Builder SetRecuringType(int value) {
        result.hasRecuringType = true;
        result.recuringType_ = value;
        return this;
      }
      public Builder ClearRecuringType() {
        result.hasRecuringType = false;
        result.recuringType_ = 0;
        return this;
      }
      
      public bool HasRecurringTransactionUId {
        get { return result.HasRecurringTransactionUId; }
      }
      public string RecurringTransactionUId {
        get { return result.RecurringTransactionUId; }
        set { SetRecurringTransactionUId(value); }
      }
      public Builder SetRecurringTransactionUId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasRecurringTransactionUId = true;
        result.recurringTransactionUId_ = value;
        return this;
      }
      public Builder ClearRecurringTransactionUId() {
        result.hasRecurringTransactionUId = false;
        result.recurringTransactionUId_ = "";
        return this;
      }
      
      public bool HasNote {
        get { return result.HasNote; }
      }
      public string Note {
        get { return result.Note; }
        set { SetNote(value); }
      }
      public Builder SetNote(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasNote = true;
        result.note_ = value;
        return this;
      }
      public Builder ClearNote() {
        result.hasNote = false;
        result.note_ = "";
        return this;
      }
      
      public bool HasDeleted {
        get { return result.HasDeleted; }
      }
      public bool Deleted {
        get { return result.Deleted; }
        set { SetDeleted(value); }
      }
      /// <summary>
      /// An explicit false is still stored as present, so it is written and satisfies
      /// IsInitialized, unlike a cleared flag.
      /// </summary>
      public Builder SetDeleted(bool value) {
        result.hasDeleted = true;
        result.deleted_ = value;
        return this;
      }
      public Builder ClearDeleted() {
        result.hasDeleted = false;
        result.deleted_ = false;
        return this;
      }
      
      public bool HasTimestamp {
        get { return result.HasTimestamp; }
      }
      public long Timestamp {
        get { return result.Timestamp; }
        set { SetTimestamp(value); }
      }
      public Builder SetTimestamp(long value) {
        result.hasTimestamp = true;
        result.timestamp_ = value;
        return this;
      }
      public Builder ClearTimestamp() {
        result.hasTimestamp = false;
        result.timestamp_ = 0L;
        return this;
      }
      
      public bool HasCreatedTimestamp {
        get { return result.HasCreatedTimestamp; }
      }
      public long CreatedTimestamp {
        get { return result.CreatedTimestamp; }
        set { SetCreatedTimestamp(value); }
      }
      public Builder SetCreatedTimestamp(long value) {
        result.hasCreatedTimestamp = true;
        result.createdTimestamp_ = value;
        return this;
      }
      public Builder ClearCreatedTimestamp() {
        result.hasCreatedTimestamp = false;
        result.createdTimestamp_ = 0L;
        return this;
      }
      
      public bool HasVirtual {
        get { return result.HasVirtual; }
      }
      public bool Virtual {
        get { return result.Virtual; }
        set { SetVirtual(value); }
      }
      /// <summary>
      /// Virtual is one of the required fields. A builder that never sets it cannot pass
      /// IsInitialized, and input without field 15 fails in BuildParsed.
      /// </summary>
      public Builder SetVirtual(bool value) {
        result.hasVirtual = true;
        result.virtual_ = value;
        return this;
      }
      public Builder ClearVirtual() {
        result.hasVirtual = false;
        result.virtual_ = false;
        return this;
      }
      
      public bool HasDebtorCreditor {
        get { return result.HasDebtorCreditor; }
      }
      public string DebtorCreditor {
        get { return result.DebtorCreditor; }
        set { SetDebtorCreditor(value); }
      }
      public Builder SetDebtorCreditor(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDebtorCreditor = true;
        result.debtorCreditor_ = value;
        return this;
      }
      public Builder ClearDebtorCreditor() {
        result.hasDebtorCreditor = false;
        result.debtorCreditor_ = "";
        return this;
      }
      
      public bool HasDebtDeadLine {
        get { return result.HasDebtDeadLine; }
      }
      public long DebtDeadLine {
        get { return result.DebtDeadLine; }
        set { SetDebtDeadLine(value); }
      }
      public Builder SetDebtDeadLine(long value) {
        result.hasDebtDeadLine = true;
        result.debtDeadLine_ = value;
        return this;
      }
      public Builder ClearDebtDeadLine() {
        result.hasDebtDeadLine = false;
        result.debtDeadLine_ = 0L;
        return this;
      }
      
      public bool HasDebtPaymentDate {
        get { return result.HasDebtPaymentDate; }
      }
      public long DebtPaymentDate {
        get { return result.DebtPaymentDate; }
        set { SetDebtPaymentDate(value); }
      }
      public Builder SetDebtPaymentDate(long value) {
        result.hasDebtPaymentDate = true;
        result.debtPaymentDate_ = value;
        return this;
      }
      public Builder ClearDebtPaymentDate() {
        result.hasDebtPaymentDate = false;
        result.debtPaymentDate_ = 0L;
        return this;
      }
      
      public bool HasDebtPaymentTransactionId {
        get { return result.HasDebtPaymentTransactionId; }
      }
      public string DebtPaymentTransactionId {
        get { return result.DebtPaymentTransactionId; }
        set { SetDebtPaymentTransactionId(value); }
      }
      public Builder SetDebtPaymentTransactionId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDebtPaymentTransactionId = true;
        result.debtPaymentTransactionId_ = value;
        return this;
      }
      public Builder ClearDebtPaymentTransactionId() {
        result.hasDebtPaymentTransactionId = false;
        result.debtPaymentTransactionId_ = "";
        return this;
      }
      
      /// <summary>
      /// Unlike the message's read-only view, this returns the live list. Adding or removing
      /// through it changes the message being built directly.
      /// </summary>
      public pbc::IPopsicleList<string> DebtPaymentTransactionIdsList {
        get { return result.debtPaymentTransactionIds_; }
      }
      public int DebtPaymentTransactionIdsCount {
        get { return result.DebtPaymentTransactionIdsCount; }
      }
      public string GetDebtPaymentTransactionIds(int index) {
        return result.GetDebtPaymentTransactionIds(index);
      }
      /// <summary>
      /// Replaces an existing element and cannot extend the list; AddDebtPaymentTransactionIds does
      /// that.
      /// </summary>
      public Builder SetDebtPaymentTransactionIds(int index, string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.debtPaymentTransactionIds_[index] = value;
        return this;
      }
      public Builder AddDebtPaymentTransactionIds(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.debtPaymentTransactionIds_.Add(value);
        return this;
      }
      /// <summary>
      /// Appends the values after any existing ids, keeping their order.
      /// </summary>
      public Builder AddRangeDebtPaymentTransactionIds(scg::IEnumerable<string> values) {
        base.AddRange(values, result.debtPaymentTransactionIds_);
        return this;
      }
      /// <summary>
      /// Empties the list. Since the list has no has-flag, an empty list is simply left out of the
      /// output.
      /// </summary>
      public Builder ClearDebtPaymentTransactionIds() {
        result.debtPaymentTransactionIds_.Clear();
        return this;
      }
      
      public bool HasTagLine {
        get { return result.HasTagLine; }
      }
      public string TagLine {
        get { return result.TagLine; }
        set { SetTagLine(value); }
      }
      public Builder SetTagLine(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasTagLine = true;
        result.tagLine_ = value;
        return this;
      }
      public Builder ClearTagLine() {
        result.hasTagLine = false;
        result.tagLine_ = "";
        return this;
      }
      
      public bool HasDestinationUIdVer2 {
        get { return result.HasDestinationUIdVer2; }
      }
      public string DestinationUIdVer2 {
        get { return result.DestinationUIdVer2; }
        set { SetDestinationUIdVer2(value); }
      }
      public Builder SetDestinationUIdVer2(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasDestinationUIdVer2 = true;
        result.destinationUIdVer2_ = value;
        return this;
      }
      public Builder ClearDestinationUIdVer2() {
        result.hasDestinationUIdVer2 = false;
        result.destinationUIdVer2_ = "";
        return this;
      }
      
      public bool HasIsComplete {
        get { return result.HasIsComplete; }
      }
      public bool IsComplete {
        get { return result.IsComplete; }
        set { SetIsComplete(value); }
      }
      public Builder SetIsComplete(bool value) {
        result.hasIsComplete = true;
        result.isComplete_ = value;
        return this;
      }
      public Builder ClearIsComplete() {
        result.hasIsComplete = false;
        result.isComplete_ = false;
        return this;
      }
      
      public bool HasRepeatingParentId {
        get { return result.HasRepeatingParentId; }
      }
      public string RepeatingParentId {
        get { return result.RepeatingParentId; }
        set { SetRepeatingParentId(value); }
      }
      public Builder SetRepeatingParentId(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        result.hasRepeatingParentId = true;
        result.repeatingParentId_ = value;
        return this;
      }
      public Builder ClearRepeatingParentId() {
        result.hasRepeatingParentId = false;
        result.repeatingParentId_ = "";
        return this;
      }
      
      public bool HasCounter {
        get { return result.HasCounter; }
      }
      public int Counter {
        get { return result.Counter; }
        set { SetCounter(value); }
      }
      /// <summary>
      /// Counter is optional. Setting any value, including 0, makes WriteTo emit field 25 as a
      /// varint under tag 200 (25 * 8 + 0).
      /// </summary>
      public Builder SetCounter(int value) {
        result.hasCounter = true;
        result.counter_ = value;
        return this;
      }
      public Builder ClearCounter() {
        result.hasCounter = false;
        result.counter_ = 0;
        return this;
      }
    }
  }
  
}
