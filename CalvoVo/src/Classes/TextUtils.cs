using System;
using System.Collections.Generic;
using System.Linq;

namespace CalvoVo.Classes
{
    public static class TextUtils
    {

        /// <summary>
        /// Matched text.
        /// </summary>
        /// <param name="strings"></param>
        /// <param name="target">The target phrase being searched for.</param>
        /// <param name="maxPercentWrong">The percent difference between a target and search string to be considered matching, 100 means any match is good.</param>
        /// <returns></returns>
        public static string ClosestString(this string[] strings, string target, int maxPercentWrong = 100)
        {
            // An empty result also means no candidate came within the threshold.
            if (String.IsNullOrEmpty(target)) return "";

            // Uses integer division with a strict < test. A 10-character target at 30% gives 3, so
            // only distances 0 to 2 match.
            int maxEditDistanceDynamicDistance = target.Length * maxPercentWrong / 100;
            string shortestString = "";

            var shortestDistance = int.MaxValue;
            foreach (string s in strings)
            {
                int dist = EditDistance(target, s);

                // Ties keep the earlier candidate.
                if (dist < shortestDistance)
                {
                    if (dist < maxEditDistanceDynamicDistance)
                    {
                        shortestString = s;
                        shortestDistance = dist;
                    }
                }
            }
            return shortestString;
        }

        /// <summary>
        /// Finds the closest string match to the text.
        /// </summary>
        /// <typeparam name="T">The genreric class type containg the searchField.</typeparam>
        /// <param name="docs">An array of the generic class.</param>
        /// <param name="matchField">The string name of the property to be searched on the generic class.</param>
        /// <param name="text">The text representing a field in the matchField to be compared.</param>
        /// <param name="maxPercentWrong">The maximum edit distance percent difference between two strings to be considered a match.</param>
        /// <returns>An item in the array representing the genric type.</returns>
        public static T Nearest<T>(this List<T> docs, string matchField, string text, int maxPercentWrong = 100) {

            // An empty list returns default(T). matchField must name a public property on every
            // item's runtime type, and its value must be non-null.
            if (docs.Count != 0) {
                int maxEditDistanceDynamicDistance = text.Length * maxPercentWrong / 100;
                var shortestDistance = int.MaxValue;
                int indexValue = -1;
                for (int i = 0; i < docs.Count(); i++)
                {
                    // find the search field so we can use reflection.
                    T item = docs[i];
                    Type type = item.GetType();
                    System.Reflection.PropertyInfo prop = type.GetProperty(matchField);
                    string fieldValue = prop.GetValue(docs[i]).ToString();

                    int nDis = EditDistance(fieldValue, text);

                    // Strict <, as in ClosestString. The earliest item wins ties, and default(T)
                    // is returned when nothing is under the threshold.
                    if (nDis < shortestDistance)
                    {
                        if (nDis < maxEditDistanceDynamicDistance)
                        {
                            indexValue = i;
                            shortestDistance = nDis;
                        }
                    }
                }
                if (indexValue != -1) {
                    return docs[indexValue];
                }
            }
            return default(T);
        }

        /// <summary>
        /// Returns a list against all the items in the docs to search for matches between text in the matchField and the text value.
        /// </summary>
        /// <typeparam name="T">The generic class.</typeparam>
        /// <param name="docs">The list to be searched.</param>
        /// <param name="matchField">The field to search on, the generic classes field.</param>
        /// <param name="text">The value to serach for.</param>
        /// <param name="bottomPCent">The starting percent position of the search.</param>
        /// <param name="topPCent">The ending percent position of the search.</param>
        /// <returns></returns>
        public static List<T> MatchText<T>(this List<T> docs, string matchField, string text, int bottomPCent, int topPCent)
        {
            
            // Thresholds are tried in steps of 10, and the loop stops at the first level with any
            // match. Range 5 to 30 tries 5, 15 and 25. If bottom exceeds top, the list is empty.
            List<T> rslts = new List<T>();

            for (int p_cent = bottomPCent; p_cent <= topPCent; p_cent += 10)
            {
                foreach (T item in docs)
                {
                    Type type = item.GetType();
                    System.Reflection.PropertyInfo prop = type.GetProperty(matchField);

                    string fieldValue = prop.GetValue(item).ToString();
                    FFMatch matchResult = TextUtils.FindPhrase(fieldValue, text, p_cent);
                    if (matchResult != null)
                    {
                        rslts.Add(item);
                    }
                }
                if (rslts.Count() > 0)
                {
                    break;
                }
            }
            return rslts;
        }

        /// <summary>
        /// The FFMatch class represents a phrase match result.
        /// </summary>
        public class FFMatch
        {
            public int Distance { get; set; }
            public int Line { get; set; }
            public int Position { get; set; }
            public string MatchText { get; set; }
        }

        /// <summary>
        /// Finds a match in a document.
        /// </summary>
        /// <param name="doc">The text to be searched.</param>
        /// <param name="searchString">The target phrase being searched for.</param>
        /// <param name="percentWrong">The percent difference between a target and search string to be an acceptable match, 100 means any match is good.</param>
        /// <returns></returns>
        public static FFMatch FindPhrase(string doc, string searchString, int percentWrong)
        {
            // Matching ignores case. Lines split only on '\n', so a trailing '\r' stays in the
            // line and counts as a character.
            string _doc = doc.ToLower();
            string _search = searchString.ToLower();
            var matched = new List<FFMatch>();
            var documentLines = _doc.Split('\n');
            // Here the test is <=, unlike ClosestString and Nearest. A search of 8 characters at
            // 25% accepts distances 0 to 2.
            var maxEditDistance = _search.Length * percentWrong / 100;

            for (var i = 0; i < documentLines.Count(); i++)
            {
                // A line shorter than the search is compared whole. An empty line yields one empty
                // snippet whose distance is the search length.
                var minLength = Math.Min(_search.Length, documentLines[i].Length);
                for (var j = 0; j <= documentLines[i].Length - minLength; j++)
                {
                    var snippet = documentLines[i].Substring(j, minLength);
                    var distance = EditDistance(_search, snippet);
                    if (distance <= maxEditDistance)
                    {
                        // Line and Position are 1-based.
                        matched.Add(new FFMatch { Distance = distance, Line = i + 1, Position = j + 1, MatchText = snippet});
                    }
                }
            }


            // Returns the first match at the minimum distance, which is the earliest line and then
            // the earliest position.
            foreach (FFMatch aMatch in matched) {
                if (aMatch.Distance == matched.Min(m => m.Distance)) {
                    return aMatch;
                }
            }
            return null;
        }
        /// <summary>
        /// The Damerau-Levenshtein Distance between two strings (i.e. the number of insertions,
        /// deletions, or substitutions needed to transform the first string into the second).
        /// </summary>
        /// <param name="original">The file to be searched.</param>
        /// <param name="modified">The file being searched for.</param>
        /// <returns></returns>
        public static int EditDistance(string original, string modified)
        {
            int len_orig = original.Length;
            int len_diff = modified.Length;

            var matrix = new int[len_orig + 1, len_diff + 1];
            for (int i = 0; i <= len_orig; i++) matrix[i, 0] = i;
            for (int j = 0; j <= len_diff; j++) matrix[0, j] = j;

            for (int i = 1; i <= len_orig; i++)
            {
                for (int j = 1; j <= len_diff; j++)
                {
                    int cost = modified[j - 1] == original[i - 1] ? 0 : 1;

                    var vals = new int[] {
                        matrix[i - 1, j] + 1,
                        matrix[i, j - 1] + 1,
                        matrix[i - 1, j - 1] + cost
                    };
                    matrix[i, j] = vals.Min();

                    // An adjacent swap costs one edit, so "ab" to "ba" is 1 rather than the plain
                    // Levenshtein 2.
                    if (i > 1 && j > 1 && original[i - 1] == modified[j - 2] && original[i - 2] == modified[j - 1])
                        matrix[i, j] = Math.Min(matrix[i, j], matrix[i - 2, j - 2] + cost);
                }
            }

            return matrix[len_orig, len_diff];
        }


        /// <summary>
        /// Helper function that allows truncation at a specific point.
        /// </summary>
        public static string Truncate(this string value, int maxLength)
        {
            // Null and empty values are returned unchanged. A non-empty value needs a non-negative
            // maxLength, or Substring throws.
            if (string.IsNullOrEmpty(value)) return value;
            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }

    }
}
