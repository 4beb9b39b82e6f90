/*
 * Declares server calls for SMS data. Each call hands its result to a completion delegate rather
 * than returning it. Updates are checked from a last timestamp and a set of bank ids, and the send
 * callback is optional and defaults to null.
 */
namespace EvdeRen.Logic.Sms.Protocol
{
    using System.Collections.Generic;

    using EvdeRen.Data.Sms;

    public interface ISmsProtocol
    {
        void CheckForUpdates(long lastUpdateTimeStamp, IEnumerable<string> bankids,
                             GetUpdatesCompletedDelegate onGetUpdates);

        void SelectPatterns(string bankId, SelectPatternsCompletedDelegate onSelectPatterns);

        void GetBank(string phoneNumber, GetBankCompletedDelegate onGetBank);

        void SendSmsMetaInfo(IEnumerable<SmsMetaInfo> smsMetaInfo, SendSmsMetaInfoDelegate onSendSmsMetaInfo = null);
    }
}
