/*
 * Splits a citation string into a leading number, a code part, a keyword such as a section sign,
 * chapter, article or rule, and the remaining section text. It does this with one regular
 * expression, built from a word list on first use and kept for later calls. Empty input, no match
 * or any exception all give four empty strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace TOAAddInGlobals
{
  public static class StatuteParser
  {
    /// <summary>
    /// Order matters: at the first position where any keyword matches, the alternation takes the
    /// earliest listed word, so plural forms come before singular ones and "Chapter" before "Ch.".
    /// No word boundaries are added, so a keyword can also match inside a longer word.
    /// </summary>
    private static readonly List<string> m_ParseWords = new List<string>() {
      SectionCharacter.ToString(), "amendments", "amendment", "amend.", "articles", "article",  "arts.", "art.", "Before", "Book", "Chapter", "Chap.",
        "Ch.", "Opening", "Sections", "Section", "Sec.", "Title", "Rule" 
    };

    private static char SectionCharacter { get { return '§'; } }

    private static Regex m_ParseRegex = null;

    private static string ConstructParsingRegEx()
    {
      try
      {
        StringBuilder sb = new StringBuilder(2048);
        foreach (string word in m_ParseWords)
        {
          char[] chars = word.ToCharArray();

          for (int i = 0; i < chars.Length; i++)
          {
            char chr = chars[i];

            // Convert period to account for optional period in search words
            switch (chr)
            {
              case '.':
                sb.Append(@"\.?");
                continue;

              // A lone § becomes "§+", so one or more signs match, as in "§§ 12".
              case '§':
                // Convert section character to regex
                if ((i < (chars.Length - 1)) && (chars[i + 1] == SectionCharacter))
                {
                  sb.Append(string.Format(@"{0}", chr));
                }
                else
                {
                  sb.Append(string.Format(@"{0}+", chr));
                }
                continue;
            }

            sb.Append(string.Format(@"{0}", chr));
          }

          sb.Append(@"|");
        }

        // Matching ignores case, so "12 vc section 3007.4" gives Title "12", Code "vc", Type
        // "section" and Section "3007.4" after trimming.
        return string.Format(@"(?si)^(?<Title>\d+)?(?<Code>.*?)(?<Type>{0})(?<Section>.*?$)", sb.ToString().TrimEnd('|'));
      }
      catch (Exception ex)
      {
        LogMessage(nameof(ConstructParsingRegEx), ex);
        return "";
      }
    }

    public static (string title, string code, string type, string section) Parse(string title)
    {
      if (string.IsNullOrWhiteSpace(title)) { return ("", "", "", ""); }

      try
      {
        // Built once, then reused by every later Parse call.
        if (m_ParseRegex == null)
        {
          m_ParseRegex = new Regex(ConstructParsingRegEx());
        }

        Match m = m_ParseRegex.Match(title);

        if (m.Success)
        {
          return (m.Groups["Title"].Value.Trim(), m.Groups["Code"].Value.Trim(), m.Groups["Type"].Value.Trim(), 
              m.Groups["Section"].Value.Trim());
        }

        return ("", "", "", "");
      }
      catch (Exception ex)
      {
        LogMessage(nameof(Parse), ex);
        return ("", "", "", "");
      }
    }

    #region Error-handling procedures

    private static void LogMessage(string procedureName, Exception ex = null)
    {
      TOAGlobal.LogMessage("StatuteParser.cs", "StatuteParser", procedureName, ex);
    }

    #endregion
  }
}
