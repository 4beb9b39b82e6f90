/*
 * Callback type that receives the result arguments of a pattern selection request.
 */
namespace EvdeRen.Logic.Sms.Protocol
{
    using Proto;

    public delegate void SelectPatternsCompletedDelegate(SelectPatternsCompletedEventArgs e);
}
