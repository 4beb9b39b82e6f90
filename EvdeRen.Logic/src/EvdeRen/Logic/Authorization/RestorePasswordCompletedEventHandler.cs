/*
 * Callback type that receives the result of a password restore request.
 */
namespace EvdeRen.Logic.Authorization
{
    using Proto;

    public delegate void RestorePasswordCompletedEventHandler(RestorePasswordCompletedEventArgs e);
}
