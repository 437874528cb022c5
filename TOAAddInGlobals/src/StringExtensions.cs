/*
 * Provides string helpers: a fixed table that turns typographic and accented characters into plain
 * ASCII text, routines that trim or strip whitespace, control characters and punctuation, and a
 * fuzzy-matching chain. In that chain, EditDistance gives an edit count in which an adjacent swap
 * also counts as one edit. ClosestString and FindPhrase turn a percentage into a maximum distance,
 * and MatchText calls FindPhrase on a named property of each item at rising percentages until
 * something matches. The static constructor fills the table before any ASCIIfy call reads it.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Collections.Generic;

using static TOAAddInGlobals.TOAGlobal;

namespace TOAAddInGlobals
{
  public static class StringExtensions
  {
    /// <summary>
    /// Maps one character to its replacement text; a value can be longer than one character, such
    /// as "GBP" or "ae", or empty, which deletes the character.
    /// </summary>
    private static readonly Dictionary<char, string> m_Replacements;
    
    static StringExtensions()
    {
      m_Replacements = new Dictionary<char, string>();
      m_Replacements['’'] = "'";
      m_Replacements['–'] = "-";
      m_Replacements['‘'] = "'";
      m_Replacements['”'] = "\"";
      m_Replacements['“'] = "\"";
      m_Replacements['…'] = "...";
      m_Replacements['£'] = "GBP";
      m_Replacements['•'] = "*";
      m_Replacements[' '] = " ";  // non-breaking space
      m_Replacements['é'] = "e";
      m_Replacements['ï'] = "i";
      m_Replacements['´'] = "'";
      m_Replacements['—'] = "-";
      m_Replacements['·'] = "*";
      m_Replacements['„'] = "\"";
      m_Replacements['€'] = "EUR";
      m_Replacements['®'] = "(R)";
      m_Replacements['¹'] = "(1)";
      m_Replacements['«'] = "\"";
      m_Replacements['è'] = "e";
      m_Replacements['á'] = "a";
      m_Replacements['™'] = "TM";
      m_Replacements['»'] = "\"";
      m_Replacements['ç'] = "c";
      m_Replacements['½'] = "1/2";
      m_Replacements['\u00AD'] = "-";   // soft hyphen
      // Padded with spaces so "20°C" reads "20 degrees C".
      m_Replacements['°'] = " degrees ";
      m_Replacements['ä'] = "a";
      m_Replacements['É'] = "E";
      m_Replacements['‚'] = ",";
      m_Replacements['ü'] = "u";
      m_Replacements['í'] = "i";
      m_Replacements['ë'] = "e";
      m_Replacements['ö'] = "o";
      m_Replacements['à'] = "a";
      m_Replacements['¬'] = " ";
      m_Replacements['ó'] = "o";
      m_Replacements['â'] = "a";
      m_Replacements['ñ'] = "n";
      m_Replacements['ô'] = "o";
      m_Replacements['¨'] = "";
      m_Replacements['å'] = "a";
      m_Replacements['ã'] = "a";
      m_Replacements['ˆ'] = "";
      m_Replacements['©'] = "(c)";
      m_Replacements['Ä'] = "A";
      m_Replacements['Ï'] = "I";
      m_Replacements['ò'] = "o";
      m_Replacements['ê'] = "e";
      m_Replacements['î'] = "i";
      m_Replacements['Ü'] = "U";
      m_Replacements['Á'] = "A";
      m_Replacements['ß'] = "ss";
      m_Replacements['¾'] = "3/4";
      m_Replacements['È'] = "E";
      m_Replacements['¼'] = "1/4";
      m_Replacements['†'] = "+";
      m_Replacements['³'] = "'";
      m_Replacements['²'] = "'";
      m_Replacements['Ø'] = "O";
      m_Replacements['¸'] = ",";
      m_Replacements['Ë'] = "E";
      m_Replacements['ú'] = "u";
      m_Replacements['Ö'] = "O";
      m_Replacements['û'] = "u";
      m_Replacements['Ú'] = "U";
      m_Replacements['Œ'] = "Oe";
      m_Replacements['º'] = "?";
      m_Replacements['‰'] = "0/00";
      m_Replacements['Å'] = "A";
      m_Replacements['ø'] = "o";
      m_Replacements['˜'] = "~";
      m_Replacements['æ'] = "ae";
      m_Replacements['ù'] = "u";
      m_Replacements['‹'] = "<";
      m_Replacements['±'] = "+/-";
      m_Replacements['\u202F'] = " "; // NarrowNoBreakSpace
      m_Replacements['\u00A0'] = " "; // NoBreakSpace (&nbsp) 

    }

    /// <summary>
    /// Characters missing from the table come back unchanged as one-character strings.
    /// </summary>
    public static string ASCIIfy(this char value)
    {
      return m_Replacements.ContainsKey(value) ? m_Replacements[value] : value.ToString();
    }

    /// <summary>
    /// Null or whitespace-only input gives ""; otherwise each character is mapped and the pieces
    /// are joined, so "café" becomes "cafe".
    /// </summary>
    public static string ASCIIfy(this string value)
    {
      if (string.IsNullOrWhiteSpace(value)) { return ""; }
      return string.Join(string.Empty, value.Select(c => c.ASCIIfy()).ToArray());
    }

    /// <summary>
    /// Null gives ""; otherwise the first maxLength characters, so "abcdef" with 3 gives "abc", and
    /// a shorter string is returned whole.
    /// </summary>
    public static string MaxLength(this string value, int maxLength)
    {
      return value?.Substring(0, Math.Min(value.Length, maxLength)) ?? "";
    }

    /// <summary>
    /// Each CRLF occurrence becomes a space, every whitespace run collapses to one space,
    /// characters are mapped to ASCII and the ends are trimmed.
    /// </summary>
    public static string CleanupAuthority(this string authority)
    {
      return Regex.Replace( authority.Replace(CRLF, " "), @"(?si)\s+", " ").ASCIIfy().Trim();
    }

    public static string RemoveControlCharacters(this string value, bool replaceWithSpace = false)
    {
      if (string.IsNullOrWhiteSpace(value)) { return ""; }

      // Only these four characters are removed, one hit at a time; when asked, a space goes in at
      // the same index, so a CR LF pair between "a" and "b" gives "a  b" with two spaces before
      // the final trim.
      char[] ControlCharacters = { '\r', '\n', '\t', '\v'};
      int i = value.IndexOfAny(ControlCharacters);
      while (i >= 0)
      {
        value = value.Remove(i, 1);
        if (replaceWithSpace)
        {
          value = value.Insert(i, " ");
        }
        i = value.IndexOfAny(ControlCharacters);
      }

      return value.Trim();
    }

    /// <summary>
    /// Removes all whitespace rather than reducing it, so "12 U.S.C." becomes "12U.S.C.".
    /// </summary>
    public static string MinimizeWhiteSpace(this string value)
    {
      return Regex.Replace(value, @"(?si)\s+", "");
    }

    public static string RemoveNonWordCharacters(this string value)
    {
      return Regex.Replace(value, @"\W+", "");
    }

    public static string RemoveSpaceAndPunctuation(this string value)
    {
      // Mapping to ASCII first turns the no-break spaces into ordinary spaces, which the pattern
      // then removes along with periods, commas, semicolons and colons.
      return Regex.Replace(ASCIIfy(value), @"[\s\.\,\;\:]", "");
    }

    /// <summary>
    /// Only trailing characters go, so "Smith v. Jones.," becomes "Smith v. Jones".
    /// </summary>
    public static string RemoveTrailingPunctuation(this string value)
    {
      return value.TrimEnd(' ', '.', ',', ':', ';');
    }

    public static string ClosestString(this string[] strings, string target, int maxPercentWrong = 100)
    {
      if (string.IsNullOrEmpty(target)) { return ""; }

      string BestString = "";
      int BestDistance = int.MaxValue;
      // Integer division: a 4-character target with the default 100 gives 4, and the strict test
      // below then accepts distances up to 3. A tie keeps the earlier string, and no acceptable
      // string gives "".
      int MaximumDistance = (target.Length * maxPercentWrong) / 100;

      foreach (string s in strings)
      {
        int ctDifference = EditDistance(target, s);
        if (ctDifference < BestDistance && ctDifference < MaximumDistance)
        {
          BestString = s;
          BestDistance = ctDifference;
        }
      }
      return BestString;
    }

    /// <summary>
    /// Holds one fuzzy hit; Line and Position are 1-based as set in FindPhrase.
    /// </summary>
    public class FFMatch
    {
      public int Distance { get; set; }
      public int Line { get; set; }
      public int Position { get; set; }
      public string MatchText { get; set; } = "";
    }

    public static List<T> MatchText<T>(this List<T> documents, string matchField, string text, int bottomPCent, int topPCent)
    {
      // We're trying to double down to match the string
      List<T> MatchingDocuments = new List<T>();

      // Tolerance rises in steps of 10, so 0 to 30 tries 0, 10, 20 and 30. The loop stops at the
      // first level where any item matches, so the result holds only items matched at that level.
      for (int pcent = bottomPCent; pcent <= topPCent; pcent += 10)
      {
        foreach (T document in documents)
        {
          if (FindPhrase(document.GetType().GetProperty(matchField).GetValue(document).ToString(), text, pcent) != null)
          {
            MatchingDocuments.Add(document);
          }
        }
        if (MatchingDocuments.Count() > 0) { break; }
      }

      return MatchingDocuments;
    }

    public static FFMatch FindPhrase(string doc, string searchString, int percentWrong)
    {
      List<FFMatch> Matches = new List<FFMatch>();

      // Change all to lower case for purpose of matching
      string lowerDoc = doc.ToLower();
      string lowerSearchString = searchString.ToLower();

      // Maximum edit distance that still counts as a match
      int CutOffDistance = (lowerSearchString.Length * percentWrong) / 100;

      // Bust up the document into lines
      string[] lines = lowerDoc.Split('\n');

      // For each line
      for (int line = 0; line < lines.Count(); line++)
      {
        // Slide the length of our search string chopping up the
        //   string we're checking with our minimum distances as
        //   defined by the CutOffDistance
        for (int i = 0; i <= lines[line].Length - Math.Min(lowerSearchString.Length, lines[line].Length); i++)
        {
          // The window has the search string's length, or the whole line's when the line is
          // shorter; a 5-character line and a 3-character search give windows at 0, 1 and 2.
          string matchText = lines[line].Substring(i, Math.Min(lowerSearchString.Length, lines[line].Length));
          int distance = EditDistance(lowerSearchString, matchText);
          // Unlike ClosestString, a distance equal to the cut-off still counts; a 3-character
          // search at 34 percent has a cut-off of 1.
          if (distance <= CutOffDistance)
          {
            FFMatch match = new FFMatch() { Distance = distance, Line = line + 1, Position = i + 1, MatchText = matchText };
            Matches.Add(match);
          }
        }
      }
      foreach (FFMatch fftm in Matches)
      {
        // Returns the earliest hit, by line then position, among those with the smallest distance,
        // and null when no window was close enough.
        if (fftm.Distance == Matches.Min(item => item.Distance)) { return fftm; }
      }

      return null;
    }


    /// <summary>
    /// Pretty neat - This will give me the difference between two strings, so I know how close a found phrase is
    /// from the match text.
    /// https://www.dotnetperls.com/levenshtein
    /// This code is based on pseudocode  from Wikipedia's Levenshtein distance article.
    /// ... The key benefit is seeing a working example that includes the initialization section.
    /// </summary>
    /// <param name="original"></param>
    /// <param name="modified"></param>
    /// <returns></returns>
    public static int EditDistance(string original, string modified)
    {
      // Get the length of both.  If either is 0, return
      // the length of the other, since that number of insertions
      // would be required.
      int lenOrig = original.Length;
      int lenModified = modified.Length;

      // Create distance matrix
      int[,] distance = new int[lenOrig + 1, lenModified + 1];
      // The first column and row hold the cost of deleting or inserting every character so far, so
      // an empty string's distance is the other's length.
      for (int i = 0; i <= lenOrig; distance[i, 0] = i++) ;
      for (int j = 0; j <= lenModified; distance[0, j] = j++) ;

      for (int i = 1; i <= lenOrig; i++)
      {
        for (int j = 1; j <= lenModified; j++)
        {
          // Cost is 0 when the current characters agree and 1 otherwise; the cell takes the
          // cheapest of deletion, insertion and substitution.
          int cost = modified[j - 1] == original[i - 1] ? 0 : 1;
          int[] Min = new int[] { distance[i - 1, j] + 1, distance[i, j - 1] + 1, distance[i - 1, j - 1] + cost };
          distance[i, j] = Min.Min();

          // Step 6 - any adjacent transpositions
          if (i > 1 && j > 1 && original[i - 1] == modified[j - 2]
                   && original[i - 2] == modified[j - 1])
          {
            // A swapped pair counts as one edit: "ab" against "ba" gives cell [0,0] plus cost 1,
            // so the distance is 1 rather than 2.
            distance[i, j] = Math.Min(distance[i, j],
                                       distance[i - 2, j - 2] + cost);
          }
        }
      }

      return distance[lenOrig, lenModified];
    }

    /// <summary>
    /// Find must occur in Source; otherwise IndexOf gives -1 and Remove throws. "a-b-c" with "-"
    /// and "+" gives "a+b-c".
    /// </summary>
    public static string ReplaceFirstOccurrence(this string Source, string Find, string Replace)
    {
      int Place = Source.IndexOf(Find);
      return Source.Remove(Place, Find.Length).Insert(Place, Replace);
    }

    public static string ReplaceLastOccurrence(this string Source, string Find, string Replace)
    {
      // Works from the last occurrence instead, giving "a-b+c".
      int Place = Source.LastIndexOf(Find);
      return Source.Remove(Place, Find.Length).Insert(Place, Replace);
    }

    /// <summary>
    /// Expand the regex expression containing spaces to also search for nonbreaking and narrow nobreak space
    /// </summary>
    /// <param name="regexString"></param>
    /// <returns></returns>
    public static string ExpandRegexSpaces(this string regexString)
    {
      // Replaces the default [ ] with [ \xA0\u202F]
      return regexString.Replace(@"[ ]", @"[ \xA0\u202F]");
    }

  }
}
