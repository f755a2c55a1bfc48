/*
 * Provides one shared lookup from each block-opening keyword of the language to the keyword that
 * closes it.
 */
using System.Collections.Generic;



namespace Solnolia.Controls.AvalonEdit.Models.STXLanguage
{
    public class BeginEndBlocks
    {
        /// <summary>
        /// Built once and handed out as the same mutable instance to every caller, so a change made
        /// through BeginEndKeywords is seen everywhere.
        /// </summary>
        private static readonly Dictionary<string, string>? _beginEndKeywords;

        public static Dictionary<string, string>? BeginEndKeywords { get { return _beginEndKeywords; } }

        static BeginEndBlocks()
        {
            // A static constructor runs once per type, so the field is always null at this point
            // and the check always passes.
            if (_beginEndKeywords == null)
            {
                // Keys use the default case-sensitive comparer, so "IF" is not found. Not every
                // closer is end_ plus the key: repeat closes with until and BeginContinue with
                // continue. Also, #if, #ifdef and #ifndef all share #endif, so a reverse lookup
                // from #endif has no single answer.
                _beginEndKeywords = new Dictionary<string, string>{
                    { "program", "end_program" },
                    { "task", "end_task" },
                    { "sub", "end_sub" },
                    { "type", "end_type" },
                    { "struct", "end_struct" },
                    { "const", "end_const" },
                    { "var", "end_var" },
                    { "function", "end_function" },
                    { "if", "end_if" },
                    { "case", "end_case" },
                    { "when", "end_when" },
                    { "BeginContinue", "continue"},
                    { "while", "end_while" },
                    { "repeat", "until" },
                    { "for", "end_for" },
                    { "library", "end_library" },
                    { "class", "end_class" },
                    { "object", "end_object" },
                    { "interface", "end_interface" },
                    { "loop", "end_loop" },
                    { "try", "end_try" },
                    { "#region", "#endregion" },
                    { "forward", "end_forward" },
                    { "public", "end_public" },
                    { "private", "end_private" },
                    { "#if", "#endif" },
                    { "#ifdef", "#endif" },
                    { "#ifndef", "#endif" }
                };
            }
        }
    }
}
