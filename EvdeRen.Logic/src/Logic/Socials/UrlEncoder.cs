/*
 * Percent-encodes a string for use in URLs. It encodes the string with the given encoding, keeps
 * ASCII letters, digits, '-' and '_', turns spaces into '+', and writes every other byte as '%'
 * plus two uppercase hex digits.
 */
namespace Logic.Socials
{
    using System;
    using System.Text;

    public class UrlEncoder : IUrlEncoder
    {
        public UrlEncoder()
        {
        }

        public static String UrlEncode(String s, Encoding e)
        {
            StringBuilder result = new StringBuilder();

            // The check runs per encoded byte, so each byte of a multi-byte character is escaped
            // on its own. Example: "a b.c" in UTF-8 gives "a+b%2Ec".
            foreach (byte b in e.GetBytes(s))
            {
                if (b >= 'A' && b <= 'Z' || b >= 'a' && b <= 'z' || b >= '0' && b <= '9' || b == '-' || b == '_')
                {
                    result.Append((char)b);
                }
                else if (b == ' ')
                {
                    result.Append('+');
                }
                else
                {
                    result.Append('%');
                    result.Append(b.ToString("X2"));
                }
            }

            return result.ToString();
        }

        public String Encode(String s, Encoding e)
        {
            return UrlEncode(s, e);
        }
    }
}
