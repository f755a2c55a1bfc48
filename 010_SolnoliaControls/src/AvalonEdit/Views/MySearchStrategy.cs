/*
 * Builds AvalonEdit search strategies that are all backed by one regular expression. The factory
 * turns the user's pattern into a regex according to the search mode. The strategy runs it over
 * the whole document and keeps only matches inside the requested range. Each hit carries its Match
 * so that replacements can use regex substitutions.
 */
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Search;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Documents;

namespace Solnolia.Controls.AvalonEdit.Views
{
  #region SearchStrategy

  /// <summary>
  /// A found segment in the document that keeps its Match object, so replacement text is expanded
  /// against that specific match.
  /// </summary>
  internal class MySearchResult : TextSegment, ISearchResult
  {
    public Match Data { get; set; }

    public string ReplaceWith(string replacement)
    {
      // Match.Result expands substitution tokens such as $1 using the groups captured by this
      // match.
      return this.Data.Result(replacement);
    }
  }
  #endregion RegexSearchStrategy

  #region Search Helper

  /// <summary>
  /// Implementation of <see cref="ISearchStrategy"/> based on regular expressions.
  /// </summary>
  internal class MyRegexSearchStrategy : ISearchStrategy
  {
    readonly Regex searchPattern;
    readonly bool matchWholeWords;

    public MyRegexSearchStrategy(Regex searchPattern, bool matchWholeWords)
    {
      if (searchPattern == null)
        throw new ArgumentNullException("searchPattern");

      this.searchPattern = searchPattern;
      this.matchWholeWords = matchWholeWords;
    }

    public IEnumerable<ISearchResult> FindAll(ITextSource document, int offset, int length)
    {
      int endOffset = offset + length;

      // The regex runs on the full text rather than on the range, so anchors and lookarounds see
      // the real context; matches that extend past either end of the range are dropped.
      MatchCollection matches = searchPattern.Matches(document.Text);
      foreach (Match m in matches)
      {
        int matchEndOffset = m.Length + m.Index;

        if (offset <= m.Index && endOffset >= matchEndOffset)
        {
          if (matchWholeWords && !(IsWordBorder(document, m.Index) && IsWordBorder(document, matchEndOffset)))
            continue;

          yield return new MySearchResult
          {
            StartOffset = m.Index,
            Length = m.Length,
            Data = m
          };
        }
      }
    }

    static bool IsWordBorder(ITextSource document, int offset)
    {
      // An offset is a word border when the next word-border caret stop after offset - 1 lands
      // exactly on it.
      return TextUtilities.GetNextCaretPosition(document, offset - 1, LogicalDirection.Forward, CaretPositioningMode.WordBorder) == offset;
    }

    public ISearchResult FindNext(ITextSource document, int offset, int length)
    {
      // Returns the first in-range match in document order, or null if there is none.
      return FindAll(document, offset, length).FirstOrDefault();
    }

    public bool Equals(ISearchStrategy other)
    {
      MyRegexSearchStrategy s = other as MyRegexSearchStrategy;

      // Strategies are equal when the pattern text, the options and the right-to-left flag all
      // match, regardless of the matchWholeWords setting.
      return s != null && s.searchPattern.ToString() == this.searchPattern.ToString() && s.searchPattern.Options == this.searchPattern.Options && s.searchPattern.RightToLeft == this.searchPattern.RightToLeft;
    }
  }

  /// <summary>
  /// Creates search strategies.
  /// </summary>
  public static class MySearchStrategyFactory
  {
    /// <summary>
    /// Creates an ISearchStrategy for the specified arguments.
    /// </summary>
    public static ISearchStrategy Create(string searchPattern, bool ignoreCase, bool matchWholeWords, SearchMode mode)
    {
      if (searchPattern == null)
        throw new ArgumentNullException("searchPattern");

      // Multiline lets ^ and $ match at each line break of the document text.
      RegexOptions options = RegexOptions.Multiline | RegexOptions.Compiled;

      if (ignoreCase)
        options = options | RegexOptions.IgnoreCase;

      string regexPattern = searchPattern;

      // SearchMode.Normal escapes every metacharacter, so the text is matched literally. Wildcard
      // mode translates the pattern, and any other mode passes it through as a raw regex.
      switch (mode)
      {
        case SearchMode.Normal:
          regexPattern = Regex.Escape(searchPattern);
          break;

        case SearchMode.Wildcard:
          regexPattern = ConvertWildcardsToRegex(searchPattern);
          break;
      }

      try
      {
        return new MyRegexSearchStrategy(new Regex(regexPattern, options), matchWholeWords);
      }
      catch (ArgumentException ex)
      {
        // An invalid regex surfaces as a SearchPatternException that keeps the original exception
        // as its inner exception.
        throw new SearchPatternException(ex.Message, ex);
      }
    }

    /// <summary>
    /// Wildcard conversion.
    /// </summary>
    private static string ConvertWildcardsToRegex(string searchPattern)
    {
      if (string.IsNullOrEmpty(searchPattern))
        return "";

      StringBuilder regex = new StringBuilder();

      // For example, "a*.cs?" becomes "a.*\.cs.": * matches any run of characters, ? matches one
      // character, and everything else is escaped.
      foreach (char c in searchPattern)
      {
        switch (c)
        {
          case '*':
            regex.Append(".*");
            break;

          case '?':
            regex.Append(".");
            break;

          default:
            regex.Append(Regex.Escape(c.ToString()));
            break;
        }
      }

      return regex.ToString();
    }
  }
  #endregion Search Helper
}
