/*
 * Exposes ResponseValidator's validity check and error message as extension methods on
 * CallCompletedEventArgs, passing the arguments straight through.
 */
using Proto;

namespace EvdeRen.Logic
{
    public static class ResponseValidatorExtensions
    {
        public static bool IsValid(this CallCompletedEventArgs args)
        {
            return ResponseValidator.IsValid(args);
        }

        public static string GetErrorMessage(this CallCompletedEventArgs args)
        {
            return ResponseValidator.GetErrorMessage(args);
        }
    }
}
