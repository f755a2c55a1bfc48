/*
 * Describes a setup topic by its id, its backslash-separated name and its help id. Equality,
 * hashing and ordering all use the string Name#HelpID, so ID plays no part. Two topics with the
 * same name and help id but different ids are therefore equal.
 */
using System;

namespace Solnolia.Controls.Setup
{
    public class SetupTopic : IComparable<SetupTopic>
    {
        public SetupTopic(string id, string name, string helpID)
        {
            ID = id;
            Name = name;
            HelpID = helpID;
        }

        public SetupTopic(string id, string[] path, string helpID)
        {
            ID = id;

            // path needs at least one element; {"Motion Setup", "Axis"} joins to Motion
            // Setup\Axis.
            var joinedPath = path[0];
            for (int i = 1; i < path.Length; i++)
                joinedPath = joinedPath + '\\' + path[i];

            Name = joinedPath;
            HelpID = helpID;
        }

        public string ID { get; private set; }
        public string Name { get; private set; }
        public string HelpID { get; private set; }

        public override int GetHashCode()
        {
            return ToString().GetHashCode();
        }

        public override bool Equals(object obj)
        {
            return ToString().Equals(obj.ToString());
        }

        public override string ToString()
        {
            return string.Format("{0}#{1}", Name, HelpID);
        }

        public int CompareTo(SetupTopic other)
        {
            // The comparison is ordinal, so ordering is by character code and is case-sensitive.
            return string.Compare(ToString(), other.ToString(), StringComparison.Ordinal);
        }

        public static readonly SetupTopic EmptyTopic = new SetupTopic("", "", "");
    }
}
