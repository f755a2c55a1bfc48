/*
 * Holds one PDO entry's name, index, entry text and address as plain settable values.
 */
namespace FenvoDor
{
    public class ActivePDOEntry
    {
        public string PDOName { get; set; }
        public uint PDOIndex { get; set; }
        public string PDOEntry { get; set; }
        public string Address { get; set; }
    }
}
