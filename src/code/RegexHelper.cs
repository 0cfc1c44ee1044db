/*
 * Collects the distinct substrings of a text that run from a start pattern to the nearest
 * following end pattern, in the order they first appear.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Excel2SMS.code
{
    public class RegexHelper
    {
        public static List<string> getParameters(string value,string start,string end)
        {
            List<string> lst = new List<string>();
            // start and end are used as regex text without escaping, and the lazy .*? stops at the
            // first end after each start.
            Regex desenyes = new Regex(start + ".*?" + end, RegexOptions.IgnoreCase);
            Match eslesme = desenyes.Match(value);
            while (eslesme.Success)
            {
                // The duplicate check is case-sensitive even though matching ignores case, so
                // "{A}" and "{a}" are both kept.
                if (lst.IndexOf(eslesme.Value) == -1)
                {
                    lst.Add(eslesme.Value);
                }
                eslesme = eslesme.NextMatch();
            }
            return lst;
        }
    }
}
