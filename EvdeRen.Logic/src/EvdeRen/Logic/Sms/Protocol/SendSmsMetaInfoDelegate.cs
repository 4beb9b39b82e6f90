/*
 * Callback type that receives the result arguments of sending SMS meta information to the server.
 */
namespace EvdeRen.Logic.Sms.Protocol
{
    using Proto;

    public delegate void SendSmsMetaInfoDelegate(SendSmsToServerCompletedEventArgs e);
}
