/*
 * Carries one settable callback of type SendSmsMetaInfoDelegate and nothing else.
 */
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Sms.Protocol;

namespace EvdeRen.Logic
{
    public class SendSmsState
    {
        public SendSmsMetaInfoDelegate Callback { get; set; }
    }
}
