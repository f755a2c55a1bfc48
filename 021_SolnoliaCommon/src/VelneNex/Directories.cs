using System.Collections.Generic;
using System.IO;

namespace Solnolia.Common.VelneNex
{
    /// <summary>
    /// Search paths set by the PATH pragma (include, symbol and library paths), one list per kind.
    /// </summary>
    public class Directories
    {
        public enum TPATH_KIND
        {
            pkINCLUDE,
            pkSYMBOLS,
            pkLIBRARY
        }

        public static Directories GetDirectories { get; } = new Directories();

        private readonly Dictionary<TPATH_KIND, List<string>> _paths = new Dictionary<TPATH_KIND, List<string>>();

        /// <summary>Adds a path to a kind's list once.</summary>
        public void AddDirectory(TPATH_KIND kind, string path)
        {
            if (!_paths.TryGetValue(kind, out var list))
                _paths[kind] = list = new List<string>();
            if (!list.Contains(path))
                list.Add(path);
        }

        public static string AbsolutePathname(string path)
        {
            return Path.GetFullPath(path.Trim('"'));
        }
    }

    /// <summary>
    /// Memory segments declared by the MEMORY pragma (segment, address, length), in order.
    /// </summary>
    public class Memory
    {
        public class Segment
        {
            public int Number { get; set; }
            public int Address { get; set; }
            public int Length { get; set; }
        }

        public static Memory GetMemory { get; } = new Memory();

        private readonly List<Segment> _segments = new List<Segment>();

        public int Count => _segments.Count;

        public Segment AddSegment(int segment, int address, int length)
        {
            var added = new Segment { Number = segment, Address = address, Length = length };
            _segments.Add(added);
            return added;
        }
    }
}
