/*
 * Callback type that receives the result arguments of an updates check.
 */
namespace EvdeRen.Logic.Sms.Protocol
{
    using Proto;

    public delegate void GetUpdatesCompletedDelegate(GetUpdatesCompletedEventArgs e);
}
