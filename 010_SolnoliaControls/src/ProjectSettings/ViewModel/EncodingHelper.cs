using System.IO;

namespace Solnolia.Controls.ProjectSettings.ViewModel
{
    /// <summary>
    /// Tells the text encoding of a file without byte-order mark from its content, for the
    /// project's encoding conversion (ProjectSettingsViewModel.AnalyzeOrConvertProject).
    /// </summary>
    public static class EncodingHelper
    {
        public enum FileEncoding
        {
            /// <summary>Only 7-bit characters.</summary>
            ASCII,
            /// <summary>Valid UTF-8 multi-byte sequences and no byte-order mark.</summary>
            UTF8WithoutBOM,
            /// <summary>8-bit characters that are no valid UTF-8: the system code page.</summary>
            Ansi
        }

        /// <summary>
        /// Reads the stream from its position to the end; firstByte and secondByte are the two
        /// bytes before that position, already read by the caller.
        /// </summary>
        public static FileEncoding AutoDetectEx(Stream stream, byte firstByte, byte secondByte)
        {
            bool multiByte = false;
            int pending = 0;
            bool Next(int b)
            {
                if (pending > 0)
                {
                    if ((b & 0xC0) != 0x80)
                        return false;
                    pending--;
                    return true;
                }
                if (b < 0x80)
                    return true;
                multiByte = true;
                if ((b & 0xE0) == 0xC0) pending = 1;
                else if ((b & 0xF0) == 0xE0) pending = 2;
                else if ((b & 0xF8) == 0xF0) pending = 3;
                else return false;
                return true;
            }

            if (!Next(firstByte) || !Next(secondByte))
                return FileEncoding.Ansi;
            for (int b = stream.ReadByte(); b >= 0; b = stream.ReadByte())
            {
                if (!Next(b))
                    return FileEncoding.Ansi;
            }
            if (pending > 0)
                return FileEncoding.Ansi;
            return multiByte ? FileEncoding.UTF8WithoutBOM : FileEncoding.ASCII;
        }
    }
}
