/*
 * Carries one settable callback of type GetUpdatesCompletedDelegate and nothing else.
 */
using EvdeRen.Logic.Sms;
using EvdeRen.Logic.Sms.Protocol;

namespace EvdeRen.Logic.States
{
    public class GetUpdatesState
    {
        public GetUpdatesCompletedDelegate Callback { get; set; }
    }
}
