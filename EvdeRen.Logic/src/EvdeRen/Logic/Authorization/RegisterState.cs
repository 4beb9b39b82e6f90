/*
 * Holds a registration's email and password plus a RegisterAndroidCompletedEventHandler callback,
 * with no logic beyond settable properties.
 */
namespace EvdeRen.Logic.Authorization
{
    public class RegisterState
    {
        public RegisterState()
        {
        }

        public string Email { get; set; }

        public string Password { get; set; }

        public RegisterAndroidCompletedEventHandler Callback { get; set; }
    }
}
