// Stand-in of the Team Foundation client (collection connection, identity, project picker), written
// from the calls in 003 SCC_TFS_17.cs. A collection is served by an InMemoryServer registered for its
// URI in this process; there is no network and no real server.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.TeamFoundation.Framework.Common;
using Microsoft.TeamFoundation.Server;
using Microsoft.TeamFoundation.VersionControl.Client;

namespace Microsoft.TeamFoundation.Common
{
    /// <summary>Placeholder of the common namespace (SCC_TFS_17 imports it).</summary>
    internal static class NamespaceMarker { }
}

namespace Microsoft.TeamFoundation.Framework.Common
{
    /// <summary>The authenticated user; attributes "Domain" and "Account".</summary>
    public class TeamFoundationIdentity
    {
        private readonly Dictionary<string, string> _attributes;
        public TeamFoundationIdentity(string domain, string account)
        {
            _attributes = new Dictionary<string, string> { { "Domain", domain }, { "Account", account } };
        }
        public string GetAttribute(string name, string defaultValue) => _attributes.TryGetValue(name, out var v) ? v : defaultValue;
        public override string ToString() => _attributes["Domain"] + "\\" + _attributes["Account"];
    }
}

namespace Microsoft.TeamFoundation.Server
{
    public class ProjectInfo
    {
        public ProjectInfo(string name) { Name = name; }
        public string Name { get; }
    }
}

namespace Microsoft.TeamFoundation.Client
{
    [Flags]
    public enum ConnectOptions { None = 0, IncludeServices = 1 }

    public class TfsTeamProjectCollection : IDisposable
    {
        private InMemoryServer _server;

        public TfsTeamProjectCollection(Uri uri) { Uri = uri ?? throw new ArgumentNullException(nameof(uri)); }

        public Uri Uri { get; }
        public Guid InstanceId => Server.InstanceId;
        public bool HasAuthenticated { get; private set; }
        public TeamFoundationIdentity AuthorizedIdentity { get; private set; }

        private InMemoryServer Server => _server ?? throw new InvalidOperationException("Not connected: " + Uri);

        /// <summary>Finds the server of this URI and signs in as the current user.</summary>
        public void Authenticate()
        {
            _server = InMemoryServer.Find(Uri) ?? throw new InvalidOperationException("TF30063: no collection at " + Uri);
            AuthorizedIdentity = InMemoryServer.CurrentIdentity;
            HasAuthenticated = true;
        }

        public void EnsureAuthenticated() { if (!HasAuthenticated) Authenticate(); }

        public void Connect(ConnectOptions options) => EnsureAuthenticated();

        public T GetService<T>() => (T)GetService(typeof(T));

        public object GetService(Type t)
        {
            EnsureAuthenticated();
            // Only VersionControlServer is served here, and every other service type gives null,
            // whereas the real collection also hands out its other services.
            return t == typeof(VersionControlServer) ? Server.VersionControl : null;
        }

        public void Dispose() { _server = null; HasAuthenticated = false; }
    }

    public interface ITeamProjectPickerDefaultSelectionProvider
    {
        Guid? GetDefaultCollectionId(Uri instanceUri);
        IEnumerable<string> GetDefaultProjects(Guid collectionId);
        Uri GetDefaultServerUri();
    }

    public enum TeamProjectPickerMode { NoProject, SingleProject, MultiProject }

    /// <summary>Picker of a collection and a team project of the servers registered in this process.</summary>
    public class TeamProjectPicker
    {
        private readonly TeamProjectPickerMode _mode;
        private ITeamProjectPickerDefaultSelectionProvider _defaults;

        /// <summary>
        /// The disableCollectionChange argument is ignored in this stub, whereas the real picker
        /// uses it to keep the user from switching collection.
        /// </summary>
        public TeamProjectPicker(TeamProjectPickerMode mode, bool disableCollectionChange) { _mode = mode; }

        public TfsTeamProjectCollection SelectedTeamProjectCollection { get; private set; }
        public ProjectInfo[] SelectedProjects { get; private set; } = new ProjectInfo[0];

        public void SetDefaultSelectionProvider(ITeamProjectPickerDefaultSelectionProvider provider) { _defaults = provider; }

        public DialogResult ShowDialog()
        {
            var entries = InMemoryServer.All.SelectMany(s => s.TeamProjects.Select(p => new { s, p })).ToList();
            using (var form = new Form { Text = "Connect to Team Project", Width = 420, Height = 300 })
            using (var list = new ListBox { Dock = DockStyle.Fill })
            using (var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK })
            {
                foreach (var e in entries) list.Items.Add(e.s.Uri + "  " + e.p.Name);
                var preferred = _defaults?.GetDefaultProjects(_defaults.GetDefaultCollectionId(_defaults.GetDefaultServerUri()) ?? Guid.Empty)?.FirstOrDefault();
                int idx = entries.FindIndex(e => e.p.Name == preferred);
                if (list.Items.Count > 0) list.SelectedIndex = Math.Max(idx, 0);
                form.Controls.Add(list);
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                var res = form.ShowDialog();
                if (res != DialogResult.OK || list.SelectedIndex < 0) return DialogResult.Cancel;
                var sel = entries[list.SelectedIndex];
                SelectedTeamProjectCollection = new TfsTeamProjectCollection(sel.s.Uri);
                // At most one project is selected here, even in MultiProject mode, where the real
                // picker lets the user choose several.
                SelectedProjects = _mode == TeamProjectPickerMode.NoProject ? new ProjectInfo[0] : new[] { new ProjectInfo(sel.p.Name) };
                return DialogResult.OK;
            }
        }
    }
}
