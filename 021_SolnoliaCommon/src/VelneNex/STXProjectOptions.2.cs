/*
 * Holds a set of project options as plain settable values, with no logic or validation. Every flag
 * defaults to false and WarnLevel defaults to 0 until a caller sets them.
 */
namespace Solnolia.Common.VelneNex
{
    public class STXProjectOptions
    {
        public bool MapFile
        {
            get;
            set;
        }

        public bool ListFile
        {
            get;
            set;
        }

        public bool DataFile
        {
            get;
            set;
        }

        public bool ExportFile
        {
            get;
            set;
        }

        public bool DiagnosticFile
        {
            get;
            set;
        }

        public bool ArrayIndexCheck
        {
            get;
            set;
        }

        public bool MemoryProtection
        {
            get;
            set;
        }

        public bool CodeOptimization
        {
            get;
            set;
        }

        public bool HighMathPrecision
        {
            get;
            set;
        }

        public bool GenerateCaseTables
        {
            get;
            set;
        }

        public bool DivisionByZeroCheck
        {
            get;
            set;
        }

        public bool ShortBoolOptimization
        {
            get;
            set;
        }

        public bool AllowVLDeclInSRAM
        {
            get;
            set;
        }

        public bool ReadDefFile
        {
            get;
            set;
        }

        public bool ExtendedCasts
        {
            get;
            set;
        }

        public bool ExtendedFCasts
        {
            get;
            set;
        }

        /// <summary>
        /// Any int is accepted, since no range is checked here.
        /// </summary>
        public int WarnLevel
        {
            get;
            set;
        }
    }
}
