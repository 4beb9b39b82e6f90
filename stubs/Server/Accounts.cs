// Stands for the backend's accounts: the Sync service's register, login, password restore and account change calls.
using System;
using System.Security.Cryptography;
using System.Text;
using Proto;

namespace EvdeRen.Backend
{
    public class Accounts
    {
        private readonly State state;

        public Accounts(State state)
        {
            this.state = state;
        }

        public LoginResult Register(RegisterRequest request)
        {
            if (state.FindByEmail(request.Email) != null)
            {
                return LoginResult.CreateBuilder().SetResult(Result.EmailExists).BuildPartial();
            }

            var user = new User { Id = Guid.NewGuid().ToString("N"), Email = State.Normalize(request.Email) };
            SetPassword(user, request.Password);
            state.Users.Add(user);
            return Success(user);
        }

        public LoginResult Login(LoginRequest request)
        {
            User user = state.FindByEmail(request.Email);
            if (user == null)
            {
                return LoginResult.CreateBuilder().SetResult(Result.EmailNotExists).BuildPartial();
            }

            if (!CryptographicOperations.FixedTimeEquals(Hash(request.Password, user.Salt), user.PasswordHash))
            {
                return LoginResult.CreateBuilder().SetResult(Result.WrongCredential).BuildPartial();
            }

            return Success(user);
        }

        /// <summary>
        /// Gives the user a new password and mails it.
        /// </summary>
        public RestoreResult RestorePassword(RestoreRequest request)
        {
            User user = state.FindByEmail(request.Email);
            if (user == null)
            {
                return RestoreResult.CreateBuilder().SetResult(Result.EmailNotExists).BuildPartial();
            }

            string password = Convert.ToHexString(RandomNumberGenerator.GetBytes(5)).ToLowerInvariant();
            SetPassword(user, password);
            state.Send(user.Email, "Your new password", "Your password is now: " + password);
            state.Save();
            return RestoreResult.CreateBuilder().SetResult(Result.OK).BuildPartial();
        }

        /// <summary>
        /// Sets a new e-mail and password for the session's user; the session key stays valid.
        /// </summary>
        public LoginResult ChangeAccountInfo(ChangeAccountInfoRequest request)
        {
            User user = state.FindBySession(request.SessionKey);
            if (user == null)
            {
                return LoginResult.CreateBuilder().SetResult(Result.InvalidSessionKey).BuildPartial();
            }

            User owner = state.FindByEmail(request.Email);
            if (owner != null && owner != user)
            {
                return LoginResult.CreateBuilder().SetResult(Result.EmailExists).BuildPartial();
            }

            if (request.HasEmail)
            {
                user.Email = State.Normalize(request.Email);
            }

            if (request.HasPassword)
            {
                SetPassword(user, request.Password);
            }

            state.Save();
            return LoginResult.CreateBuilder().SetResult(Result.OK).SetSessionKey(request.SessionKey).SetAccountKey(user.Id)
                .BuildPartial();
        }

        private LoginResult Success(User user)
        {
            string sessionKey = state.OpenSession(user);
            state.Save();
            return LoginResult.CreateBuilder().SetResult(Result.OK).SetSessionKey(sessionKey).SetAccountKey(user.Id).BuildPartial();
        }

        private static void SetPassword(User user, string password)
        {
            user.Salt = RandomNumberGenerator.GetBytes(16);
            user.PasswordHash = Hash(password, user.Salt);
        }

        private static byte[] Hash(string password, byte[] salt)
        {
            return Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), salt, 10000, HashAlgorithmName.SHA256, 32);
        }
    }
}
