/*
 * Rewrites each text fragment's citation title into a normalized identifier, then splits that
 * identifier into a title part and a section part. NormalizeCitations loads a per-state table of
 * lookup expressions and replacements into static fields that every instance shares. It builds one
 * case-insensitive alternation regex from that table. For each fragment it calls NormalizeTitle,
 * whose output feeds ParseNormalization. The splitting regex is built per instance by the
 * constructor from a fixed keyword list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TOAAddInGlobals;
using TOAAddInGlobals.Models;

namespace CalvoVo.Classes
{
    public class NormalizeCitation
    {
        private static List<StateNormalizeData> m_NormalizeTable;
        /// <summary>
        /// Built from m_NormalizeTable with one capture group per row in table order;
        /// NormalizeTitle maps group i to row i - 1, which holds only while no row's expression
        /// adds capturing groups of its own.
        /// </summary>
        private static Regex m_LookupRegex = null;
        private static int m_NormalizeStateCode;

        private readonly TOADAL.TOADataAccessLayer DAL = TOADAL.TOADataAccessLayer.Instance;
        private readonly TOAGlobal Global = null;
        private readonly string m_ParseRegex = "";

        public NormalizeCitation(TOAGlobal global)
        {
            Global = global;

            // Each keyword becomes one alternative, for example "arts." becomes "arts\.?"; apart
            // from the "\bat\b" entry, the keywords carry no word boundaries, so with
            // case-insensitive matching they can also match inside longer words.
            m_ParseRegex = ConstructParsingRegEx(new List<string>(new string[] { "§", "articles", "article", "arts.", "art.", @"\bat\b", "Before", "Book", "Chapter", "Chap.", "Ch.", "Opening", "Sections", "Section", "Sec.", "Title" }));
        }

        #region Public Methods

        public List<TextFragment> NormalizeCitations(List<TextFragment> textFragments)
        {
            LogMessage("NormalizeCitations");
            try
            {
                // The table and lookup regex are static, so they are loaded once per state code
                // and reused by every later instance until the rule book changes.
                if (m_NormalizeTable == null || m_NormalizeStateCode != Global.Common.StateCode)
                {
                    m_NormalizeStateCode = Global.Common.StateCode;
                    m_NormalizeTable = DAL.StateNormalizeTable.SelectByStateCode(Global.Common.StateCode);
                    // Clearing the regex forces it to be rebuilt from the newly loaded table
                    // below.
                    m_LookupRegex = null;
                }

                if (m_LookupRegex == null)
                {
                    List<string> expressions = m_NormalizeTable.Select(n => "(" + n.Expression + ")").ToList();
                    // With an empty table the pattern is just "(?i)", which matches empty text, so
                    // GetCapturedIndex returns 0 and titles pass through unchanged.
                    string regExPattern = @"(?i)" + string.Join("|", expressions);
                    m_LookupRegex = new Regex(regExPattern);
                }

                foreach(TextFragment fragment in textFragments)
                {
                    fragment.Identifier = NormalizeTitle(fragment.Title);
                    (fragment.NormalizedTitle, fragment.NormalizedSection) = ParseNormalization(fragment.Identifier);
                }

                return textFragments;
            }
            catch(Exception ex)
            {
                LogMessage("NormalizeCitations", ex);
                throw;
            }
        }

        #endregion // Public Methods

        #region Private Methods

        private string NormalizeTitle(string text)
        {
            LogMessage("NormalizeTitle");
            try
            {
                string result = text;

                Match match = m_LookupRegex.Match(text);
                if (match.Success)
                {
                    int index = GetCapturedIndex(match.Groups);
                    // Index 0 means the match captured no non-empty group, so no replacement is
                    // applied.
                    if (index != 0)
                    {
                        string normalizedText = m_NormalizeTable[index - 1].Normalized;
                        // Replace swaps every occurrence of the matched text, not only the matched
                        // position.
                        text = text.Replace(match.Value, normalizedText);
                    }
                    result = text;
                }

                // Moves the part before "of the", or before a comma that precedes "Tex.", to the
                // end: "Rule 5 of the Texas Rules" gives "5" and "Texas Rules", so the result is
                // "Texas Rules 5".
                Match matchFor = Regex.Match(text, @"(\bof the\b|(,(?=\s*?Tex\.)))");
                if(matchFor.Success)
                {
                    string sectionPart = text.Substring(0, matchFor.Index).Trim();
                    if(sectionPart.ToLower().StartsWith("rule "))
                    {
                        sectionPart = sectionPart.Substring(5);
                    }

                    result = text.Substring(matchFor.Index + matchFor.Length).Trim() + " " + sectionPart;
                }

                // "42 U.S.C. 1983" becomes "42 U.S.C. § 1983"; if a comma and another number
                // follow, as in "§ 1983, 1985", every sign is doubled to "§§".
                if (Regex.Match(result, @"U\.S\.C\.\s\d").Success)
                {
                    result = result.Replace("U.S.C.", "U.S.C. §");
                    if (Regex.Match(result, @"§*\s\d+.*?\,\s?\d").Success)
                    {
                        result = result.Replace("§", "§§");
                    }
                }

                // The plural forms are replaced first so "Sections" is not turned into "§s";
                // non-breaking spaces (char 160) become ordinary spaces.
                result = result.Replace("Sections", "§§")
                    .Replace("sections", "§§")
                    .Replace("Section", "§")
                    .Replace("section", "§")
                    .Replace((char)160, ' ')
                    .Replace(" and ", " & ");

                // Puts a space after a section sign that directly touches a word character: "§12"
                // becomes "§ 12" and "§§12" becomes "§§ 12".
                result = Regex.Replace(result, @"§§?(?=\w)", match => match.ToString() + " ");

                // "id." keeps its period; other results lose up to two trailing commas or periods,
                // so "§ 12.," becomes "§ 12".
                if (result.ToLower() != "id.")
                {
                    result = Regex.Replace(result, @"[\,\.]{1,2}$", "");
                }

                return result;
            }
            catch(Exception ex)
            {
                LogMessage("NormalizeTitle" + TOACommon.CRLF + "(" + text + ")", ex);
                throw;
            }
        }

        private string ConstructParsingRegEx(List<string> parseWords)
        {
            try
            {
                StringBuilder builder = new StringBuilder(2048);
                foreach (string word in parseWords)
                {
                    char[] characters = word.ToCharArray();
                    for (int i = 0; i < characters.Length; i++)
                    {
                        var theChar = characters[i];
                        switch (theChar)
                        {
                            case '.':
                                builder.Append(@"\.?");
                                break;
                            case '§':
                                // When the next character equals TOACommon.SectionCharacter, the
                                // sign is appended without "+".
                                if (i < characters.Length - 1 && characters[i + 1] == TOACommon.SectionCharacter)
                                {
                                    builder.Append(string.Format(@"{0}", theChar));
                                }
                                else
                                {
                                    builder.Append(string.Format(@"{0}+", theChar));
                                }
                                break;
                            default:
                                builder.Append(string.Format(@"{0}", theChar));
                                break;
                        }
                    }
                    builder.Append("|");
                }
                // Title lazily takes the text before the first keyword and Section takes
                // everything from that keyword to the end; (?s) lets the pattern span line breaks.
                // "Tex. Penal Code § 12" yields "Tex. Penal Code" and "§ 12".
                return @"(?si)(?<Title>^.*?)(?<Section>(?:" + builder.ToString().TrimEnd(new char[] { '|' }) + @").*?$)";
            }
            catch(Exception ex)
            {
                LogMessage("ConstructParsingRegEx", ex);
                return "";
            }
        }

        private (string title, string section) ParseNormalization(string title)
        {
            if(string.IsNullOrWhiteSpace(title))
            {
                return ("", "");
            }

            try
            {
                Regex re = new Regex(m_ParseRegex);
                Match match = re.Match(title);
                if(match.Success)
                {
                    return (match.Groups["Title"].Value.Trim(),
                        match.Groups["Section"].Value.Trim());
                }

                // Fallback for identifiers without a keyword: Title runs lazily up to the first
                // digit after its opening letter, so "Tex. Fam. Code 6.02" yields "Tex. Fam. Code"
                // and "6.02".
                re = new Regex(@"(?<Title>(?:\d+\s)?[A-z\.\s].*?)(?<Section>\d.*)");
                match = re.Match(title);
                if(match.Success)
                {
                    return (match.Groups["Title"].Value.Trim(),
                        match.Groups["Section"].Value.Trim());
                }


                // Identifiers that neither pattern matches, for example ones containing no digit,
                // get empty parts.
                return ("", "");
            }
            catch(Exception ex)
            {
                LogMessage("ParseNormalization", ex);
                return ("", "");
            }
        }

        private int GetCapturedIndex(GroupCollection groups)
        {
            // Starts at 1 because group 0 is the whole match and is non-empty whenever any
            // alternative matched text.
            for (int i = 1; i < groups.Count; i++)
            {
                if (!string.IsNullOrEmpty(groups[i].Value))
                {
                    return i;
                }
            }

            return 0;
        }

        #endregion // Private Methods

        #region Helper Functions

        private void LogMessage(string procedureName, Exception ex = null)
        {
            TOAGlobal.LogMessage("NormalizeCitation.cs", "NormalizeCitation", procedureName, ex);
        }

        #endregion // Helper Functions
    }
}
