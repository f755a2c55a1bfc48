/*
 * Editor font settings plus color groups that are read and stored by name through GetColorGroup
 * and SetColorGroup.
 */
using System.Collections.Generic;

namespace Solnolia.Common.Options.Interfaces
{
    public interface IFormatOptions
    {
        string FontName { get; set; }
        int Bold { get; set; }
        int Italic { get; set; }
        int Size { get; set; }

        IEnumerable<string> ColorGroupNames { get; }

        IColorGroup GetColorGroup(string colorGroupName);
        void SetColorGroup(string colorGroupName, IColorGroup colorGroup);

        /// <summary>
        /// FormatReset has only a setter, so it cannot be read back.
        /// </summary>
        bool FormatReset { set; }
    }
}
