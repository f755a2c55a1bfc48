/*
 * Pairs an integer id with a display name for drop-down lists; ToString yields the name.
 */
namespace Solnolia.JetLiveView.View
{
    public class DropDownEntry
    {
        public int Id { get; set; }

        public string Name { get; set; }

        public DropDownEntry(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public override string ToString() => Name;
    }
}
