/*
 * Maps each keyword that opens a block in the STX language to the keyword that closes it; the
 * table is built once and shared by all callers.
 */
using System.Collections.Generic;

namespace Solnolia.Controls.AvalonEdit.Models.STXLanguage
{
    public class BeginEndBlocks
    {
        private static readonly Dictionary<string, string> _beginEndKeywords;

        static BeginEndBlocks()
	    {
            // Matching 'begin' and 'end' blocks
            if (_beginEndKeywords == null)
            {
                // The initializer calls Add for each pair, so a repeated key throws during type
                // initialization. Several keys may share a closing keyword, as the three #if forms
                // all close with #endif. Lookups use the default case-sensitive comparer, so
                // "BeginContinue" must match exactly and "IF" finds nothing.
                _beginEndKeywords = new Dictionary<string, string>
                {
                    {"program", "end_program"},
                    {"task", "end_task"},
                    {"sub", "end_sub"},
                    {"type", "end_type"},
                    {"struct", "end_struct"},
                    {"const", "end_const"},
                    {"var", "end_var"},
                    {"function", "end_function"},
                    {"if", "end_if"}, //if statement END_IF
                    {"case", "end_case"}, //case statement end_case
                    {"when", "end_when"}, //case statement END_WHEN
                    {"BeginContinue", "continue"},//Wenn-danach statement CONTINUE
                    {"while", "end_while"}, //while loop end_while
                    {"repeat", "until"}, //repeat loop until
                    {"for", "end_for"}, //for loop end_for
                    {"library", "end_library"},
                    {"class", "end_class"},
                    {"object", "end_object"},
                    {"interface", "end_interface"},
                    {"loop", "end_loop"},
                    {"try", "end_try"},
                    {"#region", "#endregion" },
                    {"forward", "end_forward" },
                    {"public", "end_public" },
                    {"private", "end_private" },
                    {"#if","#endif"},
                    {"#ifdef","#endif"},
                    {"#ifndef","#endif"}
                };
            }
	    }
        /// <summary>
        /// Returns the shared instance itself, so a change made through it is seen by every other
        /// user.
        /// </summary>
        public static Dictionary<string, string> BeginEndKeywords => _beginEndKeywords;
    }
}
