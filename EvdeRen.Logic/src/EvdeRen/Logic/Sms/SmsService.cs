/*
 * Stores parsed SMS meta info through the repository and forwards it to the server through the SMS
 * protocol. Most methods are thin repository wrappers: Add and Update ignore null, and Exists
 * returns false for a null or empty uid without calling the repository. Decline is the one path
 * that both sends and deletes.
 */
using EvdeRen.Logic.Sms.Protocol;
namespace EvdeRen.Logic.Sms
{
	using System.Collections.Generic;
	using System.Linq;

	using EvdeRen.Data;
	using EvdeRen.Data.Repositories;
	using EvdeRen.Data.Sms;

    public class SmsService : ISmsService
	{
        private const string Tag = "SmsService";
        private readonly ISmsMetaInfoRepository smsRepository;
	    private readonly ISmsProtocol smsProtocol;

	    public SmsService(ISmsMetaInfoRepository smsRepository, ISmsProtocol smsProtocol)
		{
		    this.smsProtocol = smsProtocol;
			this.smsRepository = smsRepository;
		}

	    public void Add(SmsMetaInfo smsMetaInfo)
		{
			if (smsMetaInfo == null)
			{
				return;
			}

		    smsRepository.Insert(smsMetaInfo);
		}

	    public void Update(SmsMetaInfo smsMetaInfo)
	    {
	        if (smsMetaInfo == null)
	        {
	            return;
	        }

	        smsRepository.Update(smsMetaInfo);
	    }

	    public SmsMetaInfo GetByUid(string uid)
	    {
	        return smsRepository.Get(uid);
	    }

	    public IList<SmsMetaInfo> GetAll()
	    {
	        return smsRepository.GetAll();
	    }

	    /// <summary>
	    /// Does nothing when no record has this uid.
	    /// </summary>
	    public void DeleteIfExists(string uid)
		{
			var existingSmsMetaInfo = smsRepository.Get(uid);

			if (existingSmsMetaInfo != null)
			{
				smsRepository.Delete(existingSmsMetaInfo);
			}
		}

        /// <summary>
        /// The status is set to ignored before sending, so the server receives it that way, and the
        /// local record is deleted only after SendSmsToServer returns; if sending throws, the
        /// record stays.
        /// </summary>
        public void Decline(string uid)
        {
            var existingSmsMetaInfo = smsRepository.Get(uid);

            if (existingSmsMetaInfo != null)
            {
                existingSmsMetaInfo.Status = SmsParsingStatus.IgnoredNotSentToServer;

                SendSmsToServer(existingSmsMetaInfo);

                smsRepository.Delete(existingSmsMetaInfo);
            }
        }

        public List<SmsMetaInfo> GetRecognizedSms()
        {
            // Copied into a new List, so callers get a List whatever collection the repository
            // returns.
            return smsRepository.GetRecognizedSms().ToList();
        }

        public List<SmsMetaInfo> GetRecognizedSmsForAccount(string categoryUid)
        {
            return smsRepository.GetRecognizedSmsForAccount(categoryUid).ToList();
        }

        public bool Exists(string uid)
        {
            if (string.IsNullOrEmpty(uid))
            {
                return false;
            }

            return smsRepository.Exists(uid);
        }

        public void SendSmsToServer(SmsMetaInfo smsMetaInfo)
        {
            // The protocol takes a list, so a single item is sent as a one-element batch.
            var meta = new List<SmsMetaInfo> { smsMetaInfo };
            smsProtocol.SendSmsMetaInfo(meta);
        }

	    public bool IsSmsFeatureAvailable(string locale)
	    {
	        // Plain string equality against three codes: ru, es and pt pass, while a regional or
	        // upper-case form such as ru-RU or RU returns false.
	        return locale == "ru" || locale == "es" || locale == "pt";
	    }
	}
}
