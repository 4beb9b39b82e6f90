/*
 * Holds a login's email and password plus an Action that receives LoginAndroidCompletedEventArgs,
 * with no behavior beyond property storage.
 */
using System;
using Proto;

namespace EvdeRen.Logic.Authorization
{
    public class LoginState
    {
        public LoginState()
        {
        }

        public string Email { get; set; }

        public string Password { get; set; }

        public Action<LoginAndroidCompletedEventArgs> Callback { get; set; }
    }
}
