/*
 * Splits a string lazily on one character and skips empty pieces. For example, "a,,b," yields "a"
 * and then "b": the empty piece between the two commas is skipped, and nothing remains after the
 * last comma.
 */
using System;
using System.Collections.Generic;

namespace BradaVan.Common.Text
{
    public static class TextHelper
    {
        public static IEnumerable<string> Split(this string s, char c)
        {
            var len = s.Length;
            var startFrom = 0;
            var sepLoc = s.IndexOf(c, 0, len);
            if (sepLoc == -1)
            {
                // With no separator present, the whole string is returned once, even when it is
                // empty.
                yield return s;
                yield break;
            }
            while(sepLoc != -1)
            {
                if(sepLoc - startFrom > 0)
                    yield return s.Substring(startFrom, sepLoc - startFrom);
                startFrom = sepLoc + 1;
                sepLoc = s.IndexOf(c, startFrom, len - startFrom);
            }
            // Yields the piece after the last separator, if there is one.
            if(startFrom < len)
                yield return s.Substring(startFrom, len - startFrom);
        } 
    }
}
