/*
 * Converts categories, transactions, tags and repeating transactions to their protocol messages
 * and back. It also converts analytics expenses to messages only, and feed cards to FeedSnippet
 * only. On the way out, null strings become empty strings, decimal amounts are cast to double and
 * enums to int. On the way back, the casts are reversed and dates are rebuilt with new
 * DateTime(ticks), which drops DateTimeKind. Every message is finished with BuildPartial, which
 * builds without checking that required fields are set.
 */
using System;
using System.Collections.Generic;
using EvdeRen.Data;
using EvdeRen.Data.Feed;
using EvdeRen.Data.Tags;
using EvdeRen.Data.Transactions.RepeatingTransactions;
using EvdeRen.Logic.Serialization;
using Evderen.Services.CommonLogic.Enums;
using Logic.FinanceAnalytics;
using Proto;

namespace EvdeRen.Logic
{
    /// <summary>
    /// Turns records into the sync messages and back. Dates travel as ticks; a repeating transaction carries
    /// its prototype transaction and its weekdays as JSON.
    /// </summary>
    public class ProtoConverter : IProtoConverter
    {
        /// <summary>
        /// Used only for the Prototype and RepeatingDays fields of repeating transactions, so both
        /// directions must use a serializer that reads back what it writes.
        /// </summary>
        private readonly IJsonSerializer jsonSerializer;

        public ProtoConverter(IJsonSerializer jsonSerializer)
        {
            this.jsonSerializer = jsonSerializer;
        }

        /// <summary>
        /// Because null strings are sent as empty strings, a category with a null ParentUid comes
        /// back from ToObject with an empty one. The decimal-to-double cast of LimitAmount can lose
        /// precision for amounts with many significant digits.
        /// </summary>
        public CategoryProto ToProto(Category category)
        {
            return CategoryProto.CreateBuilder()
                .SetUId(category.Uid)
                .SetName(category.Name ?? string.Empty)
                .SetParentUId(category.ParentUid ?? string.Empty)
                .SetIcon(category.Icon ?? string.Empty)
                .SetCurrencyId(category.CurrencyId ?? string.Empty)
                .SetCategoryType((int)category.CategoryType)
                .SetLimitAmount((double)category.LimitAmount)
                .SetOrder(category.Order)
                .SetDeleted(category.Deleted)
                .SetDeletedWithTransactions(category.DeletedWithTransactions)
                .SetExceptFromBalance(category.ExceptFromBalance)
                .SetGoalClosed(category.GoalClosed)
                .SetGoalClosedDate(category.GoalClosedDate.Ticks)
                .SetCreatedDate(category.CreatedDate.Ticks)
                .SetCreatedTimestamp(category.CreatedTimestamp)
                .SetTimestamp(category.Timestamp)
                .BuildPartial();
        }

        /// <summary>
        /// A null DebtPaymentTransactionIds is sent as an empty list. ToObject(TransactionProto)
        /// then returns an empty list for it, not null.
        /// </summary>
        public TransactionProto ToProto(Transaction transaction)
        {
            var builder = TransactionProto.CreateBuilder()
                .SetUId(transaction.Uid)
                .SetSourceUId(transaction.SourceUid ?? string.Empty)
                .SetDestinationUId(transaction.DestinationUid ?? string.Empty)
                .SetDestinationUIdVer2(transaction.DestinationUidVer2 ?? string.Empty)
                .SetSourceAmount((double)transaction.SourceAmount)
                .SetDestinationAmount((double)transaction.DestinationAmount)
                .SetDefaultAmount((double)transaction.DefaultAmount)
                .SetDate(transaction.Date.Ticks)
                .SetNote(transaction.Note ?? string.Empty)
                .SetTagLine(transaction.TagLine ?? string.Empty)
                .SetDebtorCreditor(transaction.DebtorCreditor ?? string.Empty)
                .SetDebtDeadLine(transaction.DebtDeadLine.Ticks)
                .SetDebtPaymentDate(transaction.DebtPaymentDate.Ticks)
                .SetDebtPaymentTransactionId(transaction.DebtPaymentTransactionId ?? string.Empty)
                .AddRangeDebtPaymentTransactionIds(transaction.DebtPaymentTransactionIds ?? new List<string>())
                .SetDeleted(transaction.Deleted)
                .SetVirtual(transaction.Virtual)
                .SetCounter(transaction.Counter)
                .SetCreatedTimestamp(transaction.CreatedTimestamp)
                .SetTimestamp(transaction.Timestamp)
                .SetTransactionType((int)transaction.TransactionType)
                .SetRecuringType((int)transaction.RecurringType)
                .SetRepeatingParentId(transaction.RepeatingParentId ?? string.Empty);
            // IsComplete is set only when it has a value, so a null IsComplete is left out of the
            // message instead of being sent as false. ToObject uses HasIsComplete to restore the
            // null.
            if (transaction.IsComplete.HasValue)
            {
                builder.SetIsComplete(transaction.IsComplete.Value);
            }

            return builder.BuildPartial();
        }

        /// <summary>
        /// Same null-to-empty rule as the other messages. TimeStamp is copied as the stored number,
        /// not converted from a DateTime.
        /// </summary>
        public TagProto ToProto(Tag tag)
        {
            return TagProto.CreateBuilder()
                .SetUId(tag.UId)
                .SetName(tag.Name ?? string.Empty)
                .SetOwnerUId(tag.OwnerUId ?? string.Empty)
                .SetOrder(tag.Order)
                .SetIsFavourite(tag.IsFavourite)
                .SetDeleted(tag.Deleted)
                .SetTimeStamp(tag.TimeStamp)
                .BuildPartial();
        }

        /// <summary>
        /// A default LastRepeatDate or RepeatUntil goes out as 0 ticks and returns as
        /// DateTime.MinValue.
        /// </summary>
        public RepeatingProto ToProto(RepeatingTransaction repeating)
        {
            return RepeatingProto.CreateBuilder()
                .SetId(repeating.Id)
                .SetTransactionJson(jsonSerializer.SerializeObject(repeating.Prototype))
                .SetPeriod((int)repeating.Period)
                .SetFrequency(repeating.Frequency)
                .SetCounter(repeating.Counter)
                .SetDaysJson(jsonSerializer.SerializeObject(repeating.RepeatingDays))
                .SetLastRepeatDate(repeating.LastRepeatDate.Ticks)
                .SetRepeatUntil(repeating.RepeatUntil.Ticks)
                .SetDeleted(repeating.Deleted)
                .SetTimestamp(repeating.Timestamp)
                .BuildPartial();
        }

        /// <summary>
        /// Only the name and value are sent; there is no reverse conversion for expenses.
        /// </summary>
        public ExpenseProto ToProto(FinanceAnalyticExpenseModel expense)
        {
            return ExpenseProto.CreateBuilder()
                .SetName(expense.Name ?? string.Empty)
                .SetValue(expense.Value)
                .BuildPartial();
        }

        /// <summary>
        /// CategoryType is cast from int without a range check, so an unknown number becomes an
        /// undefined enum value rather than an error.
        /// </summary>
        public Category ToObject(CategoryProto proto)
        {
            return new Category
            {
                Uid = proto.UId,
                Name = proto.Name,
                ParentUid = proto.ParentUId,
                Icon = proto.Icon,
                CurrencyId = proto.CurrencyId,
                CategoryType = (CategoryType)proto.CategoryType,
                LimitAmount = (decimal)proto.LimitAmount,
                Order = proto.Order,
                Deleted = proto.Deleted,
                DeletedWithTransactions = proto.DeletedWithTransactions,
                ExceptFromBalance = proto.ExceptFromBalance,
                GoalClosed = proto.GoalClosed,
                GoalClosedDate = new DateTime(proto.GoalClosedDate),
                CreatedDate = new DateTime(proto.CreatedDate),
                CreatedTimestamp = proto.CreatedTimestamp,
                Timestamp = proto.Timestamp
            };
        }

        /// <summary>
        /// The id list is copied into a new List, so the returned transaction does not share the
        /// message's list.
        /// </summary>
        public Transaction ToObject(TransactionProto proto)
        {
            return new Transaction
            {
                Uid = proto.UId,
                SourceUid = proto.SourceUId,
                DestinationUid = proto.DestinationUId,
                DestinationUidVer2 = proto.DestinationUIdVer2,
                SourceAmount = (decimal)proto.SourceAmount,
                DestinationAmount = (decimal)proto.DestinationAmount,
                DefaultAmount = (decimal)proto.DefaultAmount,
                Date = new DateTime(proto.Date),
                Note = proto.Note,
                TagLine = proto.TagLine,
                DebtorCreditor = proto.DebtorCreditor,
                DebtDeadLine = new DateTime(proto.DebtDeadLine),
                DebtPaymentDate = new DateTime(proto.DebtPaymentDate),
                DebtPaymentTransactionId = proto.DebtPaymentTransactionId,
                DebtPaymentTransactionIds = new List<string>(proto.DebtPaymentTransactionIdsList),
                IsComplete = proto.HasIsComplete ? proto.IsComplete : (bool?)null,
                Deleted = proto.Deleted,
                Virtual = proto.Virtual,
                Counter = proto.Counter,
                CreatedTimestamp = proto.CreatedTimestamp,
                Timestamp = proto.Timestamp,
                TransactionType = (TransactionType)proto.TransactionType,
                RecurringType = (RecurringType)proto.RecuringType,
                RepeatingParentId = proto.RepeatingParentId
            };
        }

        /// <summary>
        /// Plain field copy; strings that were null when sent arrive as empty strings.
        /// </summary>
        public Tag ToObject(TagProto proto)
        {
            return new Tag
            {
                UId = proto.UId,
                Name = proto.Name,
                OwnerUId = proto.OwnerUId,
                Order = proto.Order,
                IsFavourite = proto.IsFavourite,
                Deleted = proto.Deleted,
                TimeStamp = proto.TimeStamp
            };
        }

        /// <summary>
        /// The prototype transaction and the weekday array are parsed from the JSON written by
        /// ToProto(RepeatingTransaction), and Period is cast back from int.
        /// </summary>
        public RepeatingTransaction ToObject(RepeatingProto proto)
        {
            return new RepeatingTransaction
            {
                Id = proto.Id,
                Prototype = jsonSerializer.DeserializeObject<Transaction>(proto.TransactionJson),
                Period = (RepeatingPeriod)proto.Period,
                Frequency = proto.Frequency,
                Counter = proto.Counter,
                RepeatingDays = jsonSerializer.DeserializeObject<DayOfWeek[]>(proto.DaysJson),
                LastRepeatDate = new DateTime(proto.LastRepeatDate),
                RepeatUntil = new DateTime(proto.RepeatUntil),
                Deleted = proto.Deleted,
                Timestamp = proto.Timestamp
            };
        }

        /// <summary>
        /// Type and CardPlatform are cast from int without a range check.
        /// </summary>
        public FeedSnippet ToFeedSnippet(CardProto card)
        {
            return new FeedSnippet
            {
                UId = card.UId,
                Type = (FeedSnippetType)card.Type,
                Subject = card.Subject,
                Title = card.Title,
                Description = card.Description,
                ActionTitle = card.ActionTitle,
                ActionLink = card.ActionLink,
                // Icon and BodyPicture stay empty: the protocol runtime has no public way yet to read a ByteString's bytes.
                Priority = card.Priority,
                IsDeleted = card.IsDeleted,
                Platform = (CardPlatform)card.CardPlatform
            };
        }
    }
}
