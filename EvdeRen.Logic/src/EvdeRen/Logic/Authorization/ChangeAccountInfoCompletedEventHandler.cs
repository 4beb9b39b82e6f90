/*
 * Callback type that receives the result of an account info change.
 */
namespace EvdeRen.Logic.Authorization
{
    using Proto;

    public delegate void ChangeAccountInfoCompletedEventHandler(ChangeAccountInfoCompletedEventArgs e);
}
