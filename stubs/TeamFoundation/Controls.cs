// Stand-in of the Team Foundation version-control path helpers and dialogs (VersionControl.Common /
// .Controls) that 020's DlgChooseDollarSourceLocation reaches, partly by reflection.
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace Microsoft.TeamFoundation.VersionControl.Common
{
    public static class VersionControlPath
    {
        public static string GetFolderName(string item) { int i = item.TrimEnd('/').LastIndexOf('/'); return i <= 1 ? "$/" : item.Substring(0, i); }
        public static string GetFileName(string item) { string t = item.TrimEnd('/'); return t.Substring(t.LastIndexOf('/') + 1); }
    }
}

namespace Microsoft.TeamFoundation.VersionControl.Controls
{
    /// <summary>Public type of the controls assembly (used to find the assembly).</summary>
    public class ControlAddItemsExclude : UserControl { }

    /// <summary>Chooser of a "$/" server item (internal, reached by reflection).</summary>
    internal class DialogChooseItem : Form
    {
        private readonly ListBox _list = new ListBox { Dock = DockStyle.Fill };
        private readonly Item[] _items;

        internal DialogChooseItem(VersionControlServer server) : this(server, "$/", null) { }

        internal DialogChooseItem(VersionControlServer server, string folder, string item)
        {
            Text = "Browse";
            _items = server.GetItems(folder.TrimEnd('/') + "/*", RecursionType.Full).Items;
            _list.Items.AddRange(_items.Select(i => (object)i.ServerItem).ToArray());
            _list.SelectedItem = _items.Select(i => i.ServerItem).FirstOrDefault(s => s == item);
            var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(_list);
            Controls.Add(ok);
            AcceptButton = ok;
        }

        internal Item SelectedItem => _list.SelectedIndex < 0 ? null : _items[_list.SelectedIndex];
    }
}
