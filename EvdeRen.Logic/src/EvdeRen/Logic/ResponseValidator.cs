/*
 * Classifies completed server calls as success or failure and turns failures into user-facing text
 * from Text.Current, alongside a pattern-based email check. The static IsValid, GetErrorMessage
 * and IsValidEmail do the work, and the instance methods forward to them so callers can reach them
 * through IResponseValidator. GetErrorMessage tests the same conditions as IsValid in the same
 * order. A call rejected for cancellation, a transport error or a missing response therefore gets
 * its message from the early branches, and one rejected for its Result code gets it from the final
 * switch.
 */
using System.Net;
using System.Text.RegularExpressions;

using EvdeRen.Data;
using Proto;

namespace EvdeRen.Logic
{
    public class ResponseValidator : IResponseValidator
    {
        static readonly Regex EmailRegex = new Regex(@"^[-a-z0-9!#$%&'*+/=?^_`{|}~]+(\.[-a-z0-9!#$%&'*+/=?^_`{|}~]+)*@([A-z0-9][-A-z0-9]+\.)+[A-z]{2,4}",
            RegexOptions.IgnoreCase | RegexOptions.Compiled);

        public static bool IsValidEmail(string email)
        {
            // Regex.IsMatch throws on a null input, so a null email raises an exception instead of
            // returning false.
            return EmailRegex.IsMatch(email);
        }

        /// <summary>
        /// Success needs all four conditions: not cancelled, no error, a response present, and
        /// Result equal to Result.OK. The first check that fails returns false.
        /// </summary>
        public static bool IsValid(CallCompletedEventArgs args)
        {
            if (args.Cancelled)
            {
                return false;
            }
            if (args.Error != null)
            {
                return false;
            }
            if (!args.HasResponse)
            {
                return false;
            }
            else
            {
                return args.Result == Result.OK;
            }
        }

        public static string GetErrorMessage(CallCompletedEventArgs args)
        {
            if (args.Cancelled)
            {
                // Cancellation is reported as a lost connection, not as a server fault.
                return Text.Current.NoInternetConnection;
            }
            if (args.Error != null || args.HasResponse == false)
            {
                // Only WebException statuses are mapped. Any other error type, or a missing
                // response with no error, falls through to ServerError.
                var error = args.Error as WebException;
                if (error != null)
                {
                    switch (error.Status)
                    {
                        // Pending and Timeout count as server errors, while the four
                        // name-resolution, connect and keep-alive statuses below mean the server
                        // could not be reached. Any other status leaves the switch and ends at
                        // ServerError.
                        case WebExceptionStatus.Pending:
                        case WebExceptionStatus.Timeout:
                            return Text.Current.ServerError;
                        case WebExceptionStatus.NameResolutionFailure:
                        case WebExceptionStatus.ConnectFailure:
                        case WebExceptionStatus.KeepAliveFailure:
                        case WebExceptionStatus.ProxyNameResolutionFailure:
                            return Text.Current.NoInternetConnection;
                    }
                }
                return Text.Current.ServerError;
            }

            // Unknown yields an empty string, and so does OK through the default case, so an empty
            // result means there is no message to show.
            if (args.Result == Result.Unknown)
            {
                return string.Empty;
            }
            switch (args.Result)
            {
                case Result.Error:
                    return Text.Current.ServerError;
                case Result.WrongCredential:
                    return Text.Current.WrongCredential;
                case Result.IncompatibleVersion:
                    return Text.Current.IncompatibleVersion;
                case Result.EmailExists:
                    return Text.Current.EmailAlreadyInUse;
                case Result.EmailNotExists:
                    return Text.Current.EmailNotExists;
                case Result.TooManyDevicesPerUser:
                    return Text.Current.DevicesLimitExceeded;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Both instance methods forward their argument unchanged to the static checks.
        /// </summary>
        public bool Validate(CallCompletedEventArgs args)
        {
            return IsValid(args);
        }

        public bool ValidateEmail(string email)
        {
            return IsValidEmail(email);
        }
    }
}
