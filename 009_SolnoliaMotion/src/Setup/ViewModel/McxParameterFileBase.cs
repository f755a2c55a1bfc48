/*
 * Reads and writes the text parameter files of motion-controller objects. A file starts with a
 * "Version" line, and each parameter is one line beginning with "$". Split on whitespace, such a
 * line holds an object tag with a bracketed ID, a function-parameter pair joined by "-", a name
 * and a value. ReadFile and DetectFromParameterFile turn these lines into ParamFileEntry values
 * through Parse and take the file's object from the first entry. Writers call CreateFile first to
 * get an open writer holding the header, then WriteSectionHeader and the WriteLine overloads,
 * whose output Parse can read back. PatchObjectID rewrites the object ID in an existing file.
 */
using Solnolia.Common;
using Solnolia.Common.Hardware;
using Solnolia.Common.Jet32;
using static Solnolia.Motion.Data.MCDataItemInfo;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.McxProxy;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Solnolia.Motion.Setup.ViewModel
{
    internal class McxParameterFileBase
    {
        /// <summary>
        /// Written into the header by CreateFile with two components, giving "Version 1.19 ...".
        /// </summary>
        private static readonly Version FileVersion = new Version(1, 19);

        /// <summary>
        /// Written above and below every section title, including the extended-parameter block.
        /// </summary>
        protected const string sSeparator = "-----------------------------------------------------";

        /// <summary>
        /// Only the first "$" line is read. If there is none, FirstOrDefault gives null and Parse
        /// returns its default, so the result is (Setup, -1). A malformed first line throws the
        /// ArgumentException raised by Parse.
        /// </summary>
        public static McxObjectUID DetectFromParameterFile(FileInfo file)
        {
            ParamFileEntry entry = Parse(File.ReadAllLines(file.FullName).FirstOrDefault(l => l.Trim().StartsWith("$")));
            return new McxObjectUID(entry.mcxObjClass, entry.mcxObjID);
        }

        internal static ParamFileContent ReadFile(FileInfo file)
        {
            ParamFileContent result = default(ParamFileContent);

            string[] lines = File.ReadAllLines(file.FullName);

            // The version line must start at column 0, while parameter lines below are trimmed
            // first. For "Version 1.19     <date>", tokens[1] is "1.19". A malformed token throws
            // from Version.Parse, which is outside any try here.
            string version = lines.FirstOrDefault(l => l.StartsWith("Version"));

            if (version == null)
            {
                // A missing version is only recorded and parsing continues, so the caller gets a
                // null version together with any entries.
                result.exception = new FileFormatException("Error while reading parameter file '" + file.FullName + "': no version found");
            }
            else
            {
                string[] tokens = version.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                result.version = Version.Parse(tokens[1]);
            }

            // Keeps only parameter lines, so the header, separators and section titles are
            // dropped.
            lines = lines.Where(l => l.Trim().StartsWith("$")).ToArray();

            // find the parameter file MC object ID
            try
            {
                // A single unparsable line fails the whole list: parameterEntries stays null, and
                // this exception replaces any earlier "no version" one.
                result.parameterEntries = lines.Select(Parse).ToList();
            }
            catch (Exception ex)
            {
                result.exception = new FileFormatException("Error while reading parameter file '" + file.FullName + "'", ex);
            }

            // FirstOrDefault runs on non-nullable entries, so an empty list yields a default entry
            // that converts to a non-null value. Only a null parameterEntries leaves mcxObject at
            // its default.
            ParamFileEntry? firstParamEntry = result.parameterEntries?.ToList().FirstOrDefault();
            if (firstParamEntry != null)
            {
                result.mcxObject = new McxObjectUID(firstParamEntry.Value.mcxObjClass, firstParamEntry.Value.mcxObjID);
            }

            return result;
        }

        /// <summary>
        /// Setup with ID -1 marks "not a parameter line". It is returned unchanged for empty lines,
        /// lines with fewer than five tokens and unknown tags. Example: "$AXIS [2][1] 3-4 Speed
        /// 12.5" gives Axis, ID 2, sub ID 1, function 3, parameter 4, comment "Speed", value
        /// "12.5".
        /// </summary>
        private static ParamFileEntry Parse(string line)
        {
            ParamFileEntry entry = new ParamFileEntry
            {
                mcxObjClass = MCObjectClass.Setup,
                mcxObjID = -1
            };

            if (string.IsNullOrEmpty(line)) return entry;

            try
            {
                string[] tokens = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length < 5) return entry;

                switch (tokens[0].ToUpperInvariant())
                {
                    case "$AXIS": entry.mcxObjClass = MCObjectClass.Axis; break;
                    case "$TECHNO": entry.mcxObjClass = MCObjectClass.Techno; break;
                    case "$GEO": entry.mcxObjClass = MCObjectClass.Geo; break;
                    default: return entry;
                }

                // "[2]" splits to ["2"], so the sub ID becomes -1; "[2][1]" gives sub ID 1.
                string[] objectIDTokens = tokens[1].Split(new[] { '[', ']' }, StringSplitOptions.RemoveEmptyEntries);
                entry.mcxObjID = int.Parse(objectIDTokens[0]);
                entry.mcxSubID = objectIDTokens.Length > 1 ? int.Parse(objectIDTokens[1]) : -1;

                // A missing "-" makes parameterTokens[1] throw. That error and any int.Parse
                // failure land in the catch below.
                string[] parameterTokens = tokens[2].Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                entry.mcxFctNo = int.Parse(parameterTokens[0]);
                entry.mcxParamNo = int.Parse(parameterTokens[1]);

                entry.comment = tokens[3];
                entry.value = tokens[4];

                double dummy = 0;
                // A non-numeric value is stored as "0", so the value field always holds a number
                // string.
                if (!NumberUtilities.TryParseDouble(tokens[4], out dummy))
                {
                    entry.value = "0";
                }
            }
            catch (Exception ex)
            {
                // Wraps the failure with the offending line; ReadFile catches it and aborts the
                // whole file.
                throw new ArgumentException("Error while parsing line '" + line + "'", ex);
            }

            return entry;
        }

        /// <summary>
        /// Always write non-stored data item in  parameter file.
        /// </summary>
        protected static void WriteValue<T>(IJetNumericDataItem<T> dataItem, bool online, T value)
        {
            JetDataItemManager.WriteValue(dataItem, online, value);
        }

        /// <summary>
        /// Builds the object part of a line, e.g. "$AXIS [7]". Setup has no tag, so CreateFile
        /// (with a companion file) and every WriteLine call fail for Setup objects.
        /// </summary>
        protected static string GetLinePrefix(McxObjectUID uid)
        {
            switch (uid.Class)
            {
                case MCObjectClass.Setup:
                    throw new ArgumentOutOfRangeException("No line prefix defined for MC object class 'Setup'");
                case MCObjectClass.Axis:
                    return string.Format("$AXIS [{0}]", uid.ID);
                case MCObjectClass.Techno:
                    return string.Format("$TECHNO [{0}]", uid.ID);
                case MCObjectClass.Geo:
                    return string.Format("$GEO [{0}]", uid.ID);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        ///  Read value from item and respect read not stored items.
        /// </summary>
        protected static T ReadValue<T>(IJetNumericDataItem<T> dataItem, bool online)
        {
            return JetDataItemManager.ReadValue(dataItem, online);
        }

        protected static string DoubleToString(double value)
        {
            return NumberUtilities.DoubleToString(value);
        }

        /// <summary>
        /// The type test is on T, so double and float go through the shared number formatting and
        /// every other type through Convert.ToString, the same rule WriteLine applies.
        /// </summary>
        protected static string GetValueAsString<T>(IJetNumericDataItem<T> dataItem, bool online)
        {
            T value = ReadValue(dataItem, online);
            if (typeof(T) == typeof(double))
                return DoubleToString(Convert.ToDouble(value));

            if (typeof(T) == typeof(float))
                return DoubleToString(Convert.ToDouble(value));

            return Convert.ToString(value);
        }

        /// <summary>
        /// Overwrites the target file. The caller owns the returned writer and must write the
        /// parameter lines and dispose it. The header is the version line with the current full
        /// date and time, the file path, and a blank line.
        /// </summary>
        protected static StreamWriter CreateFile(McxObjectUID uid, FileInfo file)
        {
            string fileName = file.FullName;
            StreamWriter writer = new StreamWriter(fileName, false, ConfigBuilder.JavaScriptCompatibleEncoding);
            writer.WriteLine(String.Format("Version {0}     {1:F}", FileVersion.ToString(2), DateTime.Now));

            writer.WriteLine(fileName ?? "");
            writer.WriteLine("");

            // The companion file is found by swapping ".ini" in the target name; a name without
            // ".ini" yields the same path, which is then skipped.
            string extPara = fileName.Replace(".ini", "_ExtPara.txt");
            if (extPara != fileName && File.Exists(extPara))
            {
                using (StreamReader fileReader = new StreamReader(extPara))
                {
                    writer.WriteLine(sSeparator);
                    writer.WriteLine("(-) Extended Parameters");
                    writer.WriteLine(sSeparator);
                    // For uid Axis 3, linePrefix is "$AXIS [3]" and linePreFixA is "$AXIS". A
                    // companion line "$AXIS 5-1 X 2" is therefore written as "$AXIS [3]\t\t 5-1 X
                    // 2", which Parse reads as object 3.
                    string linePrefix = GetLinePrefix(uid);
                    string linePreFixA = linePrefix.Split()[0];

                    string fileLine;
                    while ((fileLine = fileReader.ReadLine()) != null)
                    {
                        fileLine = fileLine.Replace(linePreFixA, linePrefix + "\t\t");

                        writer.WriteLine(fileLine);
                    }
                }
            }
            return writer;
        }

        protected static void WriteSectionHeader(StreamWriter writer, string sectionName)
        {
            writer.WriteLine(string.Empty);
            writer.WriteLine(sSeparator);
            writer.WriteLine(sectionName);
            writer.WriteLine(sSeparator);
        }

        /// <summary>
        /// ItemInfo must implement IMCParameterInfo, because otherwise info is null and reading its
        /// IDs throws. The value is read live or stored according to online.
        /// </summary>
        protected static void WriteLine<T>(StreamWriter writer, McxObjectUID uid, int idx, IJetNumericDataItem<T> item, bool online)
        {
            IMCParameterInfo info = item.ItemInfo as IMCParameterInfo;

            string name = item.ItemInfo.SymbolicName;
            T value = ReadValue(item, online);

            WriteLine(writer, uid, idx, info.FunctionID, info.ParameterID, name, value);
        }

        /// <summary>
        /// Writes the item's declared default value instead of a read value, so a line can be
        /// produced without accessing the item.
        /// </summary>
        protected static void WriteLine<T>(StreamWriter writer, McxObjectUID uid, int idx, IJetDataItemInfo itemInfo)
        {
            IMCParameterInfo info = itemInfo as IMCParameterInfo;

            string name = itemInfo.SymbolicName;
            string value = itemInfo.ValueInfo.DefaultValue;

            WriteLine(writer, uid, idx, info.FunctionID, info.ParameterID, name, value);
        }

        /// <summary>
        /// An idx above 0 adds a sub-index: Axis 3 with idx 2 gives "$AXIS [3][2]". An idx of 0
        /// omits it, which Parse reads back as sub ID -1.
        /// </summary>
        protected static void WriteLine<T>(StreamWriter writer, McxObjectUID uid, int idx, int fctNo, int paramNo, string name, T value)
        {
            string mcObjIdent = GetLinePrefix(uid);
            if (idx > 0)
            {
                mcObjIdent = string.Format("{0}[{1}]", mcObjIdent, idx);
            }

            string fctNrParamNr = string.Format("{0}-{1}", fctNo, paramNo);
            string valueAsString = string.Empty;

            if (typeof(T) == typeof(double))
                valueAsString = DoubleToString(Convert.ToDouble(value));
            else if (typeof(T) == typeof(float))
                valueAsString = DoubleToString(Convert.ToDouble(value));
            else
                valueAsString = Convert.ToString(value);

            // Columns are padded to 16, 12 and 40 characters. The space inside the prefix still
            // makes the ID a separate whitespace token for Parse.
            writer.WriteLine(string.Format("{0,-16}{1,-12}{2,-40}{3}", mcObjIdent, fctNrParamNr, name, valueAsString));
        }

        /// <summary>
        /// Creates a copy of the source file in which the value in every first column entry is replaced by the given
        /// number. The result is written to the target file.
        /// </summary>
        public static void PatchObjectID(FileInfo sourceFile, int newObjectID, FileInfo targetFile)
        {
            // Matches a bracketed number. Replace with count 1 changes only the first match per
            // line, so with ID 5, "$AXIS [3][2]" becomes "$AXIS [5][2]" and the sub-index is kept.
            Regex reg = new Regex(@"\[\d+\]", RegexOptions.IgnoreCase);

            string[] lines = File.ReadAllLines(sourceFile.FullName);
            for (int i = 0; i < lines.Length; i++)
            {
                // Unlike ReadFile, there is no Trim here, so indented parameter lines are copied
                // unchanged.
                if (lines[i].StartsWith("$"))
                {
                    lines[i] = reg.Replace(lines[i], string.Format("[{0}]", newObjectID), 1);
                }
            }
            File.WriteAllLines(targetFile.FullName, lines);
        }

        /// <summary>
        /// ReadFile's result. version is null without a version line, parameterEntries is null when
        /// a line failed to parse, and exception holds the last problem found.
        /// </summary>
        internal struct ParamFileContent
        {
            public Version version;
            public McxObjectUID mcxObject;
            public IEnumerable<ParamFileEntry> parameterEntries;
            public Exception exception;
        }

        /// <summary>
        /// One parsed "$" line. value is always a numeric string, and mcxObjID is -1 for lines that
        /// were not recognised.
        /// </summary>
        internal struct ParamFileEntry
        {
            public MCObjectClass mcxObjClass;
            public int mcxObjID;
            public int mcxSubID;
            public int mcxFctNo;
            public int mcxParamNo;
            public string comment;
            public string value;
        }
    }
}
