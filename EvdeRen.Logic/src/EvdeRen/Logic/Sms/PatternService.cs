/*
 * Keeps a local store of SMS patterns in step with a remote service, and passes all other reads
 * and writes straight to the repository. CheckUpdates hands the saved timestamp and bank ids to
 * the protocol. Its completion callback, OnGetUpdates, applies each returned pattern as an insert,
 * delete or update, then saves the response timestamp. That timestamp lives in settings storage,
 * so it survives restarts. It is the only state the update cycle carries from one call to the
 * next.
 */
using System.Collections.Generic;
using EvdeRen.Data.Sms;
using EvdeRen.Logic.Sms.Protocol;
using Proto;

namespace EvdeRen.Logic.Sms
{
    public class PatternService : IPatternService
    {
        public PatternService(
            IPatternRepository repository,
            ISmsProtocol smsProtocol,
            ISettingsStorage settingsStorage,
            ISmsProtocolConverter smsProtocolConverter
            )
        {
            this.repository = repository;
            this.smsProtocol = smsProtocol;
            this.settingsStorage = settingsStorage;
            this.smsProtocolConverter = smsProtocolConverter;
        }

        /// <summary>
        /// Every access reads or writes settings storage under a fixed key; nothing is cached in a
        /// field. This is the value sent with the next update request.
        /// </summary>
        public long LastUpdateTimeStamp
        {
            get
            {
                return this.settingsStorage.GetLong(LastUpdateTimeStampKey);
            }
            set
            {
                this.settingsStorage.SetLong(LastUpdateTimeStampKey, value);
            }
        }

        public void Insert(Pattern pattern)
        {
            this.repository.Insert(pattern);
        }

        public void Update(Pattern pattern)
        {
            this.repository.Update(pattern);
        }

        public void Delete(Pattern pattern)
        {
            this.repository.Delete(pattern);
        }

        public Pattern GetByUid(string uid)
        {
            return this.repository.Get(uid);
        }

        /// <summary>
        /// A null pattern yields false without querying the repository; otherwise presence is
        /// checked by Uid alone.
        /// </summary>
        public bool Exists(Pattern pattern)
        {
            return pattern != null && this.repository.Exists(pattern.Uid);
        }

        public IEnumerable<Pattern> SelectByBank(string bankUid)
        {
            return this.repository.SelectByBank(bankUid);
        }

        public IEnumerable<Pattern> SelectByBankWithPurpose(string bankUid, PatternPurpose purpose)
        {
            return this.repository.SelectByBankWithPurpose(bankUid, purpose);
        }

        public IEnumerable<Pattern> SelectAll()
        {
            return this.repository.GetAll();
        }

        /// <summary>
        /// Returns at once, and the result arrives later through OnGetUpdates. If the protocol
        /// drops the call, for example for null or empty bank ids, no callback runs and the
        /// timestamp stays as it was.
        /// </summary>
        public void CheckUpdates(IEnumerable<string> bankIds)
        {
            this.smsProtocol.CheckForUpdates(this.LastUpdateTimeStamp, bankIds, this.OnGetUpdates);
        }

        private void OnGetUpdates(GetUpdatesCompletedEventArgs eventArgs)
        {
            // With no response or a non-OK result nothing is applied and the timestamp does not
            // advance, so the next check asks again from the same point.
            if (!eventArgs.HasResponse || eventArgs.Response.Result != Result.OK)
            {
                return;
            }

            IList<SmsPatternProto> patterns = eventArgs.Response.PatternsList;

            foreach (var patternProto in patterns)
            {
                Pattern pattern = this.GetByUid(patternProto.Id);

                // Each pattern falls into one of three cases: not stored and not deleted is
                // inserted; marked deleted goes to Delete with whatever GetByUid returned;
                // anything else replaces the stored copy through Update.
                if (pattern == null && !patternProto.Deleted) // Insert, not exists
                {
                    this.Insert(this.smsProtocolConverter.FromPatternProto(patternProto));
                    continue;
                }

                if (patternProto.Deleted) // Delete
                {
                    this.Delete(pattern);
                }
                else // Update
                {
                    this.Update(this.smsProtocolConverter.FromPatternProto(patternProto));
                }
            }

            // Saved only after the whole list has been applied, so the next request starts from
            // this server timestamp.
            this.LastUpdateTimeStamp = eventArgs.Response.Timestamp;
        }

        private const string LastUpdateTimeStampKey = "SmsProtocolLastUpdateTimeStamp";

        private readonly IPatternRepository repository;
        private readonly ISmsProtocol smsProtocol;
        private readonly ISettingsStorage settingsStorage;
        private readonly ISmsProtocolConverter smsProtocolConverter;
    }
}
