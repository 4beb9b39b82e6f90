/*
 * Callback type with the same event-args type as SendSmsMetaInfoDelegate in the Protocol
 * namespace.
 */
namespace EvdeRen.Logic.Sms
{
    using Proto;

    public delegate void SendSmsToServerCompletedDelegate(SendSmsToServerCompletedEventArgs e);
}
