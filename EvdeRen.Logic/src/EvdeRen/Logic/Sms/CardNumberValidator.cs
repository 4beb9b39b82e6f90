/*
 * Accepts a number that contains at least one digit anywhere, since the pattern is not anchored.
 */
using System.Text.RegularExpressions;

namespace EvdeRen.Logic.Sms
{
    public static class CardNumberValidator
    {
        private const string cardNumberPattern = "\\d+";

        public static bool IsValid(string number)
        {
            return Regex.Match(number, cardNumberPattern).Success;
        }
    }
}
