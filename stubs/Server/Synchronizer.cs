// Stands for the backend's synchronisation: Sync/Sync stores a user's records and returns what changed since the client's last sync.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Google.ProtocolBuffers;
using Proto;

namespace EvdeRen.Backend
{
    public class Synchronizer
    {
        private readonly State state;

        public Synchronizer(State state)
        {
            this.state = state;
        }

        /// <summary>
        /// Stores every record of the request by its uid (a stored record with a newer timestamp wins and goes
        /// back to the client), then replies with every record stored after the request's timestamp, less the
        /// versions this request brought.
        /// </summary>
        public SyncResult Sync(SyncRequest request)
        {
            User user = state.FindBySession(request.SessionKey);
            if (user == null)
            {
                return SyncResult.CreateBuilder().SetResult(Result.InvalidSessionKey).BuildPartial();
            }

            long stamp = state.NextStamp();
            long since = request.LastSyncTimestamp;
            SyncResult.Builder result = SyncResult.CreateBuilder().SetResult(Result.OK).SetLastSyncTimestamp(stamp);

            HashSet<string> accepted = Store(user.Categories, request.CategoriesList, c => c.UId, c => c.Timestamp, Complete, stamp);
            result.AddRangeCategories(Changed(user.Categories, since, accepted, CategoryProto.ParseFrom));

            accepted = Store(user.Transactions, request.TransactionsList, t => t.UId, t => t.Timestamp, Complete, stamp);
            result.AddRangeTransactions(Changed(user.Transactions, since, accepted, TransactionProto.ParseFrom));

            accepted = Store(user.Tags, request.TagsList, t => t.UId, t => t.TimeStamp, Complete, stamp);
            result.AddRangeTags(Changed(user.Tags, since, accepted, TagProto.ParseFrom));

            accepted = Store(user.Repeatings, request.RepeatingsList, r => r.Id, r => r.Timestamp, Complete, stamp);
            result.AddRangeRepeatings(Changed(user.Repeatings, since, accepted, RepeatingProto.ParseFrom));

            if (request.HasSettings)
            {
                user.Settings = Bytes(request.Settings);
                user.SettingsStamp = stamp;
            }
            else if (user.SettingsStamp > since)
            {
                result.SetSettings(SettingsProto.ParseFrom(user.Settings));
            }

            state.Save();
            return result.BuildPartial();
        }

        private static HashSet<string> Store<T>(Dictionary<string, SyncedRecord> stored, IEnumerable<T> incoming,
            Func<T, string> uid, Func<T, long> timestamp, Func<T, T> complete, long stamp) where T : IMessageLite
        {
            var accepted = new HashSet<string>();
            foreach (T record in incoming)
            {
                SyncedRecord old;
                if (stored.TryGetValue(uid(record), out old) && old.Timestamp > timestamp(record))
                {
                    old.Stamp = stamp;
                    continue;
                }

                stored[uid(record)] = new SyncedRecord { Timestamp = timestamp(record), Stamp = stamp, Data = Bytes(complete(record)) };
                accepted.Add(uid(record));
            }

            return accepted;
        }

        private static IEnumerable<T> Changed<T>(Dictionary<string, SyncedRecord> stored, long since, HashSet<string> accepted,
            Func<byte[], T> parse)
        {
            return stored.Where(p => p.Value.Stamp > since && !accepted.Contains(p.Key)).Select(p => parse(p.Value.Data)).ToList();
        }

        private static byte[] Bytes(IMessageLite message)
        {
            var stream = new MemoryStream();
            message.WriteTo(stream);
            return stream.ToArray();
        }

        // Records come built partially: each Complete puts the required fields on the wire, with their defaults where absent.

        private static CategoryProto Complete(CategoryProto c)
        {
            return c.ToBuilder().SetUId(c.UId).SetName(c.Name).SetCategoryType(c.CategoryType).SetCurrencyId(c.CurrencyId)
                .SetDeleted(c.Deleted).SetOrder(c.Order).SetTimestamp(c.Timestamp).SetDeletedWithTransactions(c.DeletedWithTransactions)
                .SetCreatedTimestamp(c.CreatedTimestamp).BuildPartial();
        }

        private static TransactionProto Complete(TransactionProto t)
        {
            // IsComplete is optional on the wire but read by the app as always set; a record without it is an old, done one.
            return t.ToBuilder().SetUId(t.UId).SetDate(t.Date).SetSourceAmount(t.SourceAmount)
                .SetDestinationAmount(t.DestinationAmount).SetDefaultAmount(t.DefaultAmount).SetSourceUId(t.SourceUId)
                .SetDestinationUId(t.DestinationUId).SetTransactionType(t.TransactionType).SetRecuringType(t.RecuringType)
                .SetDeleted(t.Deleted).SetTimestamp(t.Timestamp).SetCreatedTimestamp(t.CreatedTimestamp).SetVirtual(t.Virtual)
                .SetIsComplete(!t.HasIsComplete || t.IsComplete).BuildPartial();
        }

        private static TagProto Complete(TagProto t)
        {
            return t.ToBuilder().SetUId(t.UId).SetName(t.Name).SetOwnerUId(t.OwnerUId).SetOrder(t.Order)
                .SetIsFavourite(t.IsFavourite).SetTimeStamp(t.TimeStamp).BuildPartial();
        }

        private static RepeatingProto Complete(RepeatingProto r)
        {
            return r.ToBuilder().SetId(r.Id).SetFrequency(r.Frequency).SetCounter(r.Counter).SetTimestamp(r.Timestamp)
                .SetTransactionJson(r.TransactionJson).SetDaysJson(r.DaysJson).SetPeriod(r.Period)
                .SetLastRepeatDate(r.LastRepeatDate).SetRepeatUntil(r.RepeatUntil).SetDeleted(r.Deleted).BuildPartial();
        }
    }
}
