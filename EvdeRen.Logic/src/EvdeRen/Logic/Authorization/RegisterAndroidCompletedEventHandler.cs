/*
 * Callback type that receives the result of an Android registration.
 */
namespace EvdeRen.Logic.Authorization
{
    using Proto;

    public delegate void RegisterAndroidCompletedEventHandler(RegisterAndroidCompletedEventArgs e);
}
