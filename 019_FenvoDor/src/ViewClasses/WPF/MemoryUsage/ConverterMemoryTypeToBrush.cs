/*
 * Maps a MemoryType value to a fixed solid brush color, so each kind of memory is drawn in its own
 * color. A value that is not a MemoryType is handled as BF_Back. Converting back throws.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using static Solnolia.Common.Jet32.Jet32Adapter;

namespace FenvoDor.ViewClasses.WPF.MemoryUsage
{
    public class ConverterMemoryTypeToBrush : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            // Null or a value of another type becomes BF_Back and so gets the back-buffer color.
            var memoryType = o is MemoryType ? (MemoryType)o : MemoryType.BF_Back;

            Color color;
            switch (memoryType)
            {
                case MemoryType.BF_Back:    // back buffer
                    // dark purple
                    color = Color.FromRgb(0xc5, 0x35, 0x67);
                    break;
                case MemoryType.Custom:     // custom, for user purpose
                    color = Color.FromRgb(0xe2, 0x8b, 0x6a); // orange
                    break;
                case MemoryType.IO_Buf:     // io buffers
                    color = Color.FromRgb(0xbb, 0xbc, 0x66); // yellow
                    break;
                case MemoryType.Process_Stack:   // tasks
                    color = Color.FromRgb(0x7b, 0x9b, 0x9c); // blue
                    break;
                case MemoryType.Prog_Variables:  // program memory
                    color = Color.FromRgb(0xa7, 0x73, 0x9c); // purple 
                    break;
                case MemoryType.Misc:       // misc system objects
                    color = Color.FromRgb(0xa6, 0xa6, 0xa6); // light gray
                    break;
                // Any MemoryType value not listed above gets the same color as BF_Back.
                default:
                    color = Color.FromRgb(0xc5, 0x35, 0x67);
                    break;
            }

            // A new brush is created on every call and is not cached, so equal types still give
            // distinct brush objects.
            return new SolidColorBrush(color);
        }

        [SuppressMessage("Microsoft.Performance", "CA1822:MarkMembersAsStatic", Justification = "Konverter Objekt")]
        public object ConvertBack(object o, Type type, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
