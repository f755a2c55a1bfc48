using Solnolia.Common.Languages.STX;

namespace Solnolia.Common.Languages
{
    /// <summary>
    /// Hands out the word lists (keywords, functions, snippets, ...) of a language; the editor,
    /// IntelliSense and the snippets manager (010) ask it by <see cref="Language"/>.
    /// </summary>
    public static class LanguageManager
    {
        public static ILanguageInfo LanguageInfo(Language language)
        {
            switch (language)
            {
                case Language.Stx:
                    return LanguageStx.GetLanguageInfo();
                default:
                    return null;
            }
        }
    }
}
