using System;
using System.Collections.Generic;
using TOAAddInGlobals.Models;

namespace TOAAddInGlobals
{
  public class CiteComparer : IComparer<IdentifierResult>
  {
    /// <summary>
    /// Orders cases by their raw title. For statutes it orders by authority type, then "u.s."
    /// before other cites, then "const" before other cites, then by the parsed parts.
    /// </summary>
    public int Compare(IdentifierResult ir1, IdentifierResult ir2)
    {
      int result = 0;
      string cite1, cite2;

      // If either is a case, just return a compare of the full text
      if (TOAGlobal.IsCaseAuthority(ir1.AuthorityType) || TOAGlobal.IsCaseAuthority(ir2.AuthorityType))
      {
        // String.CompareTo is culture-sensitive, so cases sort by plain text and not by number.
        return ir1.TOAEntryTitle.CompareTo(ir2.TOAEntryTitle);
      }

      // Let's clean the strings up a little bit
      cite1 = ir1.TOAEntryTitle.ToLower().Replace("chapters", "chapter").Replace("articles", "article").Replace("arts", "art")
        .Replace("sections", "section").Replace("§§", "§");
     
      cite2 = ir2.TOAEntryTitle.ToLower().Replace("chapters", "chapter").Replace("articles", "article").Replace("arts", "art")
        .Replace("sections", "section").Replace("§§", "§");

      if (string.IsNullOrEmpty(cite1) || string.IsNullOrEmpty(cite2)) { return 0; }

      // Before we do anything else, we want to sort USC after Constitution,
      //   and US Constitution first
      if (TOAGlobal.IsStatuteAuthority(ir1.AuthorityType) || TOAGlobal.IsStatuteAuthority(ir2.AuthorityType))
      {
        // Checked when either is a statute: a different authority type decides the order before
        // any text rule is applied.
        int r = ir1.AuthorityType.CompareTo(ir2.AuthorityType);
        if (r != 0) { return r; }

        // Any cite that contains "u.s." sorts ahead of one that doesn't; for example "42 u.s.c. §
        // 1983" comes before "12 vc § 3007".
        int usRank1 = cite1.Contains("u.s.") ? 1 : 2;
        int usRank2 = cite2.Contains("u.s.") ? 1 : 2;
        r = usRank1.CompareTo(usRank2);
        if (r != 0) { return r; }

        int constRank1 = cite1.Contains("const") ? 1 : 2;
        int constRank2 = cite2.Contains("const") ? 1 : 2;
        r = constRank1.CompareTo(constRank2);
        if (r != 0) { return r; }
      }

      // Start of custom comparisons
      if (string.IsNullOrWhiteSpace(cite1) && string.IsNullOrWhiteSpace(cite2)) { return 0; }
      if (string.IsNullOrWhiteSpace(cite1)) { return -1; }
      if (string.IsNullOrWhiteSpace(cite2)) { return 1; }

      string NumberString1, Book1, Type1, Section1;
      (NumberString1, Book1, Type1, Section1) = StatuteParser.Parse(cite1);

      string NumberString2, Book2, Type2, Section2;
      (NumberString2, Book2, Type2, Section2) = StatuteParser.Parse(cite2);

      // manage up to 3 comparisons: 
      // #1: Book (i.e., VC, PC) (12 VC 3007.4 vs 12 PC 223)
      // #2: Statute number (13 ILCS 8/1 vs 13 ILCS 8/1-7)
      // #3: Type and section (12 VC 3001 vs 12 VC 3002) 
      // Without a book on both sides, just compare the strings
      if (!string.IsNullOrEmpty(Book1) && !string.IsNullOrEmpty(Book2))
      {
        result = CustomCompare(Book1, Book2);
        if (result != 0)
        {
          return result;
        }

        result = CustomCompare(NumberString1, NumberString2);
        if (result != 0)
        {
          return result;
        }

        // Type and section are compared together, so "§ 3001" comes before "§ 3002" by number.
        result = CustomCompare(Type1 + Section1, Type2 + Section2);
      }
      else
      {
        // Either side failed to parse, so the whole lowercased strings are compared in natural
        // order.
        result = CustomCompare(cite1, cite2);
      }

      return result;
    }

    /// <summary>
    /// This is a pretty crazy routine to do a custom comparison of text. Pretty much modified from
    /// https://stackoverflow.com/a/18218224/10104799
    /// </summary>
    /// <param name="s1"></param>
    /// <param name="s2"></param>
    /// <returns></returns>
    private int CustomCompare(string s1, string s2)
    {
      int result = 0;
      int ix = 0, iy = 0;

      if (string.IsNullOrWhiteSpace(s1) && string.IsNullOrWhiteSpace(s2)) return 0;
      if (string.IsNullOrWhiteSpace(s1)) return -1;
      if (string.IsNullOrWhiteSpace(s2)) return 1;

      do
      {
        if (s1[ix] >= '0' && s1[ix] <= '9' && s2[iy] >= '0' && s2[iy] <= '9')
        {
          int n1, n2, s1AdvanceBy, s2AdvanceBy;

          (n1, s1AdvanceBy) = GetIntFromString(s1.Substring(ix));
          (n2, s2AdvanceBy) = GetIntFromString(s2.Substring(iy));

          result = n1.CompareTo(n2);
          ix += s1AdvanceBy;
          iy += s2AdvanceBy;
        }
        else
        {
          result = s1[ix++].CompareTo(s2[iy++]);
        }

        // We can't have equal if one runs out of indexes in a string.
        // Assign the result to the comparison of the last index.
        if (result == 0 && ix < s1.Length && iy >= s2.Length)
        {
          result = 1;
        }
        else if (result == 0 && iy < s2.Length && ix >= s1.Length)
        {
          result = -1;
        }
      }
      while (result == 0 && (ix < s1.Length && iy < s2.Length));
      return result;
    }

    /// <summary>
    /// Reads the leading ASCII digits. For "3007.4" it returns (3007, 4); text with no leading
    /// digit returns (0, 0). Convert.ToInt32 throws on a run too large for an int.
    /// </summary>
    public (int num, int skip) GetIntFromString(string text)
    {
      if (string.IsNullOrEmpty(text)) { return (0, 0); }

      string StringNumber = "";
      int SkipChars = 0;

      for (int i = 0; i < text.Length; i++)
      {
        if (text[i] < 48 || text[i] > 57) { break; }
        StringNumber += text[i].ToString();
        SkipChars++;
      }

      return string.IsNullOrEmpty(StringNumber) ? (0, 0) : (Convert.ToInt32(StringNumber), SkipChars);
    }
  }
}
