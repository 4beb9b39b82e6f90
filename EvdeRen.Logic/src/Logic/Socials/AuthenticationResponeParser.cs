/*
 * Turns a query-style string into a name-to-value dictionary by dropping everything up to the
 * first split symbol and splitting the rest on '&' and '='.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvdeRen.Logic.Serialization;
using EvdeRen.Data.Common;
using EvdeRen.Logic;
using Newtonsoft.Json;

namespace Logic.Socials
{
    public class AuthenticationResponeParser : IAuthenticationResponeParser
    {
        public AuthenticationResponeParser()
        {
        }

        public Dictionary<string, string> GetParameters(string response, string splitSymbol)
        {
            // For "x?code=ab&s=1" with "?", this leaves "code=ab&s=1". If the symbol is absent,
            // IndexOf gives -1, so Remove(0, 0) keeps the whole string.
            var fragments = response.Remove(0, response.IndexOf(splitSymbol, StringComparison.Ordinal) + 1);
            // A duplicate name makes ToDictionary throw, and a piece without '=' throws when x[1]
            // is read.
            var pairs = fragments.Split('&')
                .Select(x => x.Split('='))
                .Select(x => new KeyValuePair<string, string>(x[0], x[1]))
                .ToDictionary(x => x.Key, x => x.Value);
            return pairs;
        }
    }
}
