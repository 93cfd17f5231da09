/*
 * Parses a query string such as "a=1&b=2" into a dictionary of unescaped key/value pairs, and
 * returns all values whose keys start with a given prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Uri = System.Uri;

namespace VelvaDex.Haxe.Facebook
{
    public class QueryParser
    {
        private readonly string _query;

        private readonly Dictionary<string, string> _map;

        public QueryParser(string query)
        {
            _query = query ?? string.Empty;
            // Each '&' piece needs an '=' or indexing [1] throws, and a repeated key makes
            // ToDictionary throw; for "a=b=c" the value kept is "b".
            _map = _query != string.Empty
                ? _query.Split('&').ToDictionary(s => Uri.UnescapeDataString(s.Split('=')[0]),
                    s => Uri.UnescapeDataString(s.Split('=')[1]))
                : new Dictionary<string, string>();
        }

        public Dictionary<string, string> Pairs => _map;

        public string[] GetArray(string key)
        {
            // Uses an ordinal prefix match, so GetArray("id") returns the values of both "id1" and
            // "id2".
            var result = Pairs.Where(kvp => kvp.Key.StartsWith(key, StringComparison.Ordinal)).Select(kvp => kvp.Value).ToArray();
            return result;
        } 
    }
}
