/*
 * Carries one settable callback of type SelectPatternsCompletedDelegate and nothing else.
 */
using EvdeRen.Logic.Sms.Protocol;

namespace EvdeRen.Logic.States
{
    public class SelectPatternsState
    {
        public SelectPatternsCompletedDelegate Callback { get; set; }
    }
}
