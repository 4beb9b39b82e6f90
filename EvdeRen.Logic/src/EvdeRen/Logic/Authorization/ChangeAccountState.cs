/*
 * Carries an email and a password together with a ChangeAccountInfoCompletedEventHandler callback,
 * all as settable properties with no logic.
 */
namespace EvdeRen.Logic.Authorization
{
    public class ChangeAccountState
    {
        public ChangeAccountState()
        {
        }

        public string Email { get; set; }

        public string Password { get; set; }

        public ChangeAccountInfoCompletedEventHandler Callback { get; set; }
    }
}
