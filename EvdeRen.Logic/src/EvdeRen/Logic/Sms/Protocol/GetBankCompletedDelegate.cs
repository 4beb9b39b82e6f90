/*
 * Callback type that receives the result arguments of a get-bank request.
 */
namespace EvdeRen.Logic.Sms.Protocol
{
    using Proto;

    public delegate void GetBankCompletedDelegate(GetBankCompletedEventArgs e);
}
