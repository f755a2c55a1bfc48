/*
 * Builds, once, the vocabulary table for the STX language: function signatures, keywords,
 * preprocessor directives, boolean and numeric operators, fundamental types, named constants,
 * built-in macros and code snippets. The first GetLanguageInfo call fills a LanguageInfo object
 * held in a static field. Every later call returns that same object until ResetLanguageInfo clears
 * it. Snippets come from two optional XML files, a template file and then a user file, so user
 * snippets follow template ones. The Resident keyword is added only when a special option is set
 * at build time, so changing that option takes a reset to take effect.
 */
using Solnolia.Common.DataTypes.Serialization;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Solnolia.Common.Languages.STX
{
    /// <summary>
    /// Has only static members, so it is used without creating an instance.
    /// </summary>
    public class LanguageStx
    {
        /// <summary>
        /// Cache shared by all callers; null means the table is rebuilt on the next GetLanguageInfo
        /// call.
        /// </summary>
        private static ILanguageInfo _languageInfo;

        /// <summary>
        /// Builds the table on first use and returns it. The lists are fixed except the snippets,
        /// which depend on which files exist, and Resident, which depends on the option.
        /// </summary>
        public static ILanguageInfo GetLanguageInfo()
        {
            // Later calls return the same instance, so anything a caller adds to its collections
            // is seen by every other caller.
            if (_languageInfo != null)
            {
                return _languageInfo;
            }

            // The new object goes into the cache before it is filled, so the rest of this method
            // adds straight into the cached instance.
            _languageInfo = new LanguageInfo();

            // Function entries join the name and its parameter text with a bar: "Inc|Var, Incr :=
            // 1" holds the name Inc and the text "Var, Incr := 1".
            _languageInfo.Functions.Add("Inc|Var, Incr := 1");
            _languageInfo.Functions.Add("Dec|Var, Decr := 1");
            // Addr and RegNum appear here as functions and again in the keyword list below.
            _languageInfo.Functions.Add("Addr|Var");
            _languageInfo.Functions.Add("RegNum|Var");
            _languageInfo.Functions.Add("Delay|Time");
            _languageInfo.Functions.Add("StrFormat|Format, ...");

            // Paired block words such as Program and End_Program are listed next to each other.
            _languageInfo.Keywords.Add("Program");
            _languageInfo.Keywords.Add("End_Program");
            _languageInfo.Keywords.Add("Task");
            _languageInfo.Keywords.Add("End_Task");
            _languageInfo.Keywords.Add("Sub");
            _languageInfo.Keywords.Add("End_Sub");
            _languageInfo.Keywords.Add("Type");
            _languageInfo.Keywords.Add("End_Type");
            _languageInfo.Keywords.Add("Bits");
            _languageInfo.Keywords.Add("Enum");
            _languageInfo.Keywords.Add("Array");
            _languageInfo.Keywords.Add("String");
            _languageInfo.Keywords.Add("RegString");
            _languageInfo.Keywords.Add("Of");
            _languageInfo.Keywords.Add("Struct");
            _languageInfo.Keywords.Add("End_Struct");
            _languageInfo.Keywords.Add("Const");
            _languageInfo.Keywords.Add("End_Const");
            _languageInfo.Keywords.Add("Var");
            _languageInfo.Keywords.Add("Var_Stat");
            _languageInfo.Keywords.Add("Var_Input");
            _languageInfo.Keywords.Add("End_Var");
            _languageInfo.Keywords.Add("Function");
            _languageInfo.Keywords.Add("End_Function");
            _languageInfo.Keywords.Add("Continue");
            _languageInfo.Keywords.Add("Exit");
            _languageInfo.Keywords.Add("Return");
            _languageInfo.Keywords.Add("Forward");
            _languageInfo.Keywords.Add("Extern");
            _languageInfo.Keywords.Add("Label");
            _languageInfo.Keywords.Add("GoTo");
            _languageInfo.Keywords.Add("Call");
            _languageInfo.Keywords.Add("Switch");
            _languageInfo.Keywords.Add("At");
            _languageInfo.Keywords.Add("If");
            _languageInfo.Keywords.Add("Then");
            _languageInfo.Keywords.Add("Else");
            // ElsIf, ElseIf and, further down, Else_If are each listed as separate spellings.
            _languageInfo.Keywords.Add("ElsIf");
            _languageInfo.Keywords.Add("ElseIf");
            _languageInfo.Keywords.Add("End_If");
            _languageInfo.Keywords.Add("Case");
            _languageInfo.Keywords.Add("End_Case");
            _languageInfo.Keywords.Add("When");
            _languageInfo.Keywords.Add("When_Max");
            _languageInfo.Keywords.Add("While");
            _languageInfo.Keywords.Add("Do");
            _languageInfo.Keywords.Add("End_While");
            _languageInfo.Keywords.Add("Repeat");
            _languageInfo.Keywords.Add("Until");
            _languageInfo.Keywords.Add("End_Repeat");
            _languageInfo.Keywords.Add("For");
            _languageInfo.Keywords.Add("To");
            _languageInfo.Keywords.Add("By");
            _languageInfo.Keywords.Add("End_For");
            _languageInfo.Keywords.Add("Foreach");
            _languageInfo.Keywords.Add("End_Foreach");
            _languageInfo.Keywords.Add("Id");
            _languageInfo.Keywords.Add("SizeOf");
            _languageInfo.Keywords.Add("TypeOf");
            _languageInfo.Keywords.Add("Defined");
            _languageInfo.Keywords.Add("OffsetOf");
            _languageInfo.Keywords.Add("TypeDesc");
            _languageInfo.Keywords.Add("FuncDesc");
            _languageInfo.Keywords.Add("RegSizeOf");
            _languageInfo.Keywords.Add("Library");
            _languageInfo.Keywords.Add("End_Library");
            _languageInfo.Keywords.Add("Class");
            _languageInfo.Keywords.Add("End_Class");
            _languageInfo.Keywords.Add("Object");
            _languageInfo.Keywords.Add("End_Object");
            _languageInfo.Keywords.Add("Interface");
            _languageInfo.Keywords.Add("End_Interface");
            _languageInfo.Keywords.Add("Virtual");
            _languageInfo.Keywords.Add("Pointer");
            _languageInfo.Keywords.Add("Ref");
            _languageInfo.Keywords.Add("Var_In_Ref");
            _languageInfo.Keywords.Add("Var_In_Out");
            _languageInfo.Keywords.Add("Var_Output");
            _languageInfo.Keywords.Add("Break;");
            _languageInfo.Keywords.Add("Static");
            _languageInfo.Keywords.Add("Public");
            _languageInfo.Keywords.Add("Private");
            _languageInfo.Keywords.Add("Protected");
            _languageInfo.Keywords.Add("Autorun");
            _languageInfo.Keywords.Add("Export");
            _languageInfo.Keywords.Add("Event");
            _languageInfo.Keywords.Add("Alias");
            _languageInfo.Keywords.Add("Index");
            _languageInfo.Keywords.Add("Else_If");
            _languageInfo.Keywords.Add("Else_When");
            _languageInfo.Keywords.Add("Else_Time");
            _languageInfo.Keywords.Add("End_When");

            // The option is read only while the table is being built; changing it later has no
            // effect until ResetLanguageInfo is called and the table is rebuilt.
            if (SpecialOptions.Eval.ResidentTasks)
            {
                _languageInfo.Keywords.Add("Resident");
            }

            _languageInfo.Keywords.Add("Priority");
            _languageInfo.Keywords.Add("Cycle");
            _languageInfo.Keywords.Add("Stack");
            _languageInfo.Keywords.Add("Loop");
            _languageInfo.Keywords.Add("End_Loop");
            _languageInfo.Keywords.Add("Try");
            _languageInfo.Keywords.Add("Throw");
            _languageInfo.Keywords.Add("Catch");
            _languageInfo.Keywords.Add("End_Try");
            _languageInfo.Keywords.Add("TaskExit");
            _languageInfo.Keywords.Add("TaskBreak");
            _languageInfo.Keywords.Add("TaskRestart");
            _languageInfo.Keywords.Add("TaskContinue");
            _languageInfo.Keywords.Add("TaskLock");
            _languageInfo.Keywords.Add("TaskUnlock");
            _languageInfo.Keywords.Add("Addr");
            _languageInfo.Keywords.Add("InNum");
            _languageInfo.Keywords.Add("OutNum");
            _languageInfo.Keywords.Add("BitNum");
            _languageInfo.Keywords.Add("RegNum");
            _languageInfo.Keywords.Add("FlagNum");
            _languageInfo.Keywords.Add("Property");
            _languageInfo.Keywords.Add("Read");
            _languageInfo.Keywords.Add("Write");
            _languageInfo.Keywords.Add("Located");

            // The template snippet file sits in a Snippets subfolder of the templates directory.
            // If it is absent, that snippet step is skipped without error.
            var templateFile = Path.Combine(ApplicationInfo.TemplatesDir.FullName, @"Snippets\WSSnippets.xml");
            if (File.Exists(templateFile))
            {
                var document = new XmlDocument();
                document.Load(templateFile);
                if (document.DocumentElement != null)
                {
                    // The Intellisense and InsertBlock texts of all WSSnippet elements are
                    // collected as two separate sequences and then paired by position.
                    var values = XmlUtilities.GetValues<string>(document, "WSSnippets/WSSnippet/Intellisense");
                    // Turned into a list so that the loop counter can index it.
                    var snippets = XmlUtilities.GetValues<string>(document, "WSSnippets/WSSnippet/InsertBlock").ToList();
                    var i = 0;
                    // Pairing by index assumes each WSSnippet has both child elements in the same
                    // order. If there are fewer InsertBlock texts than Intellisense texts,
                    // snippets[i] throws ArgumentOutOfRangeException.
                    foreach (var item in values)
                    {
                        // Stored as the Intellisense text, a bar, then the InsertBlock text, the
                        // same bar format used for functions and constants.
                        _languageInfo.Snippets.Add(item + "|" + snippets[i]);
                        ++i;
                    }
                }
            }

            // The user snippet file lives under the machine-wide common application data folder.
            // Its entries are appended after the template entries, and nothing here checks for
            // duplicates.
            var userFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "JetSym\\WSUserSnippets.xml");
            if (File.Exists(userFile))
            {
                var document = new XmlDocument();
                document.Load(userFile);
                if (document.DocumentElement != null)
                {
                    // The same positional pairing rule as for the template file applies here.
                    var values = XmlUtilities.GetValues<string>(document, "WSSnippets/WSSnippet/Intellisense");
                    var snippets = XmlUtilities.GetValues<string>(document, "WSSnippets/WSSnippet/InsertBlock").ToList();
                    var i = 0;
                    foreach (var item in values)
                    {
                        _languageInfo.Snippets.Add(item + "|" + snippets[i]);
                        ++i;
                    }
                }
            }

            // Directives keep their leading # as part of the stored text.
            _languageInfo.Directives.Add("#Include");
            _languageInfo.Directives.Add("#Define");
            _languageInfo.Directives.Add("#UnDef");
            _languageInfo.Directives.Add("#If");
            _languageInfo.Directives.Add("#IfDef");
            _languageInfo.Directives.Add("#IfnDef");
            _languageInfo.Directives.Add("#Else");
            _languageInfo.Directives.Add("#EndIf");
            _languageInfo.Directives.Add("#Hint");
            _languageInfo.Directives.Add("#Error");
            _languageInfo.Directives.Add("#Warning");
            _languageInfo.Directives.Add("#Pragma");
            _languageInfo.Directives.Add("#Region");
            _languageInfo.Directives.Add("#Endregion");

            // Word operators are split into a boolean group and a numeric group, each in its own
            // collection.
            _languageInfo.BoolOperators.Add("Is");
            _languageInfo.BoolOperators.Add("Not");
            _languageInfo.BoolOperators.Add("And");
            _languageInfo.BoolOperators.Add("Or");
            _languageInfo.BoolOperators.Add("Xor");

            _languageInfo.NumericOperators.Add("Wand");
            _languageInfo.NumericOperators.Add("Wor");
            _languageInfo.NumericOperators.Add("Wxor");
            _languageInfo.NumericOperators.Add("Wnot");
            _languageInfo.NumericOperators.Add("Mod");
            _languageInfo.NumericOperators.Add("Shl");
            _languageInfo.NumericOperators.Add("Shr");

            // String and RegString appear both here and in the keyword list, so a lookup can find
            // them in either collection.
            _languageInfo.FundamentalTypes.Add("Int");
            _languageInfo.FundamentalTypes.Add("Bool");
            _languageInfo.FundamentalTypes.Add("Float");
            _languageInfo.FundamentalTypes.Add("String");
            _languageInfo.FundamentalTypes.Add("RegString");
            _languageInfo.FundamentalTypes.Add("Bit");
            _languageInfo.FundamentalTypes.Add("Char");
            _languageInfo.FundamentalTypes.Add("Byte");
            _languageInfo.FundamentalTypes.Add("Word");
            _languageInfo.FundamentalTypes.Add("DWord");
            _languageInfo.FundamentalTypes.Add("QWord");
            _languageInfo.FundamentalTypes.Add("Int8");
            _languageInfo.FundamentalTypes.Add("Int16");
            _languageInfo.FundamentalTypes.Add("Int32");
            _languageInfo.FundamentalTypes.Add("Double");
            _languageInfo.FundamentalTypes.Add("Small");
            _languageInfo.FundamentalTypes.Add("Short");
            _languageInfo.FundamentalTypes.Add("Long");
            _languageInfo.FundamentalTypes.Add("Ulong");
            _languageInfo.FundamentalTypes.Add("Single");
            _languageInfo.FundamentalTypes.Add("Usint");
            _languageInfo.FundamentalTypes.Add("Sint");
            _languageInfo.FundamentalTypes.Add("UInt");
            _languageInfo.FundamentalTypes.Add("Real");
            _languageInfo.FundamentalTypes.Add("LReal");

            // Constants use the bar format with the name before the bar and the value after it, so
            // False maps to 0 and True to 1.
            _languageInfo.Constants.Add("Null|0");
            _languageInfo.Constants.Add("False|0");
            _languageInfo.Constants.Add("True|1");

            // Built-in macros are stored with their double underscores on both sides, exactly as
            // written in source.
            _languageInfo.BuiltInMacros.Add("__FILE__");
            _languageInfo.BuiltInMacros.Add("__FILEDIR__");
            _languageInfo.BuiltInMacros.Add("__FILENAME__");
            _languageInfo.BuiltInMacros.Add("__FILEEXT__");
            _languageInfo.BuiltInMacros.Add("__TARGETPATH__");
            _languageInfo.BuiltInMacros.Add("__TARGETDIR__");
            _languageInfo.BuiltInMacros.Add("__TARGETNAME__");
            _languageInfo.BuiltInMacros.Add("__TARGETEXT__");
            _languageInfo.BuiltInMacros.Add("__CONTROLLER__");
            _languageInfo.BuiltInMacros.Add("__FIRMWARE__");
            _languageInfo.BuiltInMacros.Add("__CONFIGURATION__");
            _languageInfo.BuiltInMacros.Add("__AXIS__");
            _languageInfo.BuiltInMacros.Add("__AXISMC__");
            _languageInfo.BuiltInMacros.Add("__WKSPPATH__");
            _languageInfo.BuiltInMacros.Add("__WKSPDIR__");
            _languageInfo.BuiltInMacros.Add("__WKSPNAME__");
            _languageInfo.BuiltInMacros.Add("__PROJPATH__");
            _languageInfo.BuiltInMacros.Add("__PROJDIR__");
            _languageInfo.BuiltInMacros.Add("__PROJNAME__");
            _languageInfo.BuiltInMacros.Add("__CURDIR__");
            _languageInfo.BuiltInMacros.Add("__DATE__");
            _languageInfo.BuiltInMacros.Add("__TIME__");
            _languageInfo.BuiltInMacros.Add("__IDEVERSION__");
            _languageInfo.BuiltInMacros.Add("__IDEBUILDNO__");
            _languageInfo.BuiltInMacros.Add("__AXISGROUP__");
            _languageInfo.BuiltInMacros.Add("__BUILDSYSTEM__");

            // Returns the instance just filled; later calls take the early return at the top.
            return _languageInfo;
        }

        /// <summary>
        /// Clearing the cache makes the next GetLanguageInfo call build a fresh table, rereading
        /// both snippet files and the Resident option.
        /// </summary>
        public static void ResetLanguageInfo()
        {
            _languageInfo = null;
        }
    }
}
