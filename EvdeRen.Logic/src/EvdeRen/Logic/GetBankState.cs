/*
 * Carries one settable callback of type GetBankCompletedDelegate and nothing else.
 */
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Sms.Protocol;

namespace EvdeRen.Logic
{
    public class GetBankState
    {
        public GetBankCompletedDelegate Callback { get; set; }
    }
}
