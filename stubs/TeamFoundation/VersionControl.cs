// Stand-in of the Team Foundation version-control client (server, workspaces, pending changes,
// changesets, history, diff), written from the calls in 003/020 (SCC_TFS_17, DlgHistory,
// DlgChooseDollarSourceLocation). The repository is kept in memory by InMemoryServer; workspaces map
// server folders to real local folders, and get/check-in copy file contents between the two.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.TeamFoundation.Framework.Common;

namespace Microsoft.TeamFoundation.VersionControl.Client
{
    [Flags] public enum GetOptions { None = 0, Overwrite = 1, GetAll = 2 }
    public enum RecursionType { None = 0, OneLevel = 1, Full = 2 }
    public enum DeletedState { Any = 0, NonDeleted = 1, Deleted = 2 }
    public enum ItemType { Any = 0, Folder = 1, File = 2 }
    public enum LockLevel { None = 0, Checkin = 1, CheckOut = 2, Unchanged = 3 }
    [Flags] public enum ChangeType { None = 0, Add = 2, Edit = 4, Delete = 16, Rename = 32 }
    [Flags] public enum DestroyFlags { None = 0, StartCleanup = 1, Silent = 2 }
    [Flags] public enum CheckinEvaluationOptions { Notes = 1, Policies = 2, Conflicts = 4, All = 7 }
    public enum Resolution { None, AcceptMerge, AcceptTheirs, AcceptYours }

    public abstract class VersionSpec
    {
        public static readonly VersionSpec Latest = new LatestVersionSpec();
        internal abstract int Resolve(InMemoryServer server);
        private sealed class LatestVersionSpec : VersionSpec { internal override int Resolve(InMemoryServer s) => s.LatestChangeset; }
    }

    public class ChangesetVersionSpec : VersionSpec
    {
        public ChangesetVersionSpec(int changeset) { ChangesetId = changeset; }
        public ChangesetVersionSpec(string changeset) : this(int.Parse(changeset.TrimStart('C', 'c'))) { }
        public int ChangesetId { get; }
        internal override int Resolve(InMemoryServer s) => ChangesetId;
    }

    public class ItemSpec
    {
        public ItemSpec(string item, RecursionType recursion) { Item = item; RecursionType = recursion; }
        public string Item { get; }
        public RecursionType RecursionType { get; }
    }

    public class Item
    {
        public string ServerItem { get; internal set; }
        public ItemType ItemType { get; internal set; }
        public int ChangesetId { get; internal set; }
    }

    public class ItemSet
    {
        public Item[] Items { get; internal set; }
    }

    public class ExtendedItem
    {
        public string TargetServerItem { get; internal set; }
        public string LockOwner { get; internal set; }
        public LockLevel LockStatus { get; internal set; }
    }

    public class Change
    {
        public Item Item { get; internal set; }
        public ChangeType ChangeType { get; internal set; }
    }

    public class Changeset
    {
        public int ChangesetId { get; internal set; }
        public string Committer { get; internal set; }
        public DateTime CreationDate { get; internal set; }
        public string Comment { get; internal set; }
        public Change[] Changes { get; internal set; }
        public VersionControlServer VersionControlServer { get; internal set; }
    }

    public class PendingChange
    {
        public string ServerItem { get; internal set; }
        public string LocalItem { get; internal set; }
        public ChangeType ChangeType { get; internal set; }
        internal string SourceServerItem;
        internal int BaseVersion;
    }

    public class TeamProject
    {
        public string Name { get; internal set; }
        public string ServerItem => "$/" + Name;
        public bool ExclusiveCheckout { get; set; }
    }

    public class WorkingFolder
    {
        public WorkingFolder(string serverItem, string localItem) { ServerItem = serverItem; LocalItem = localItem; }
        public string ServerItem { get; }
        public string LocalItem { get; }
    }

    public class CheckinConflict
    {
        public string ServerItem { get; internal set; }
        public bool Resolvable { get; internal set; }
        public string Message { get; internal set; }
    }

    public class CheckinEvaluationResult
    {
        public CheckinConflict[] Conflicts { get; internal set; }
    }

    public class Conflict
    {
        public string ServerItem { get; internal set; }
        public string LocalItem { get; internal set; }
        public int TheirVersion { get; internal set; }
        public Resolution Resolution { get; set; }
    }

    public class Workstation
    {
        public static Workstation Current { get; } = new Workstation();
        /// <summary>
        /// The body is empty in this stub. The real method refreshes the local cache of workspace
        /// information from the server, while here workspaces are always looked up in
        /// InMemoryServer.
        /// </summary>
        public void EnsureUpdateWorkspaceInfoCache(VersionControlServer server, string owner) { }
    }

    /// <summary>Stand-in of the visual diff tool: writes a line diff of the two versions to standard output.</summary>
    public static class Difference
    {
        public static void VisualDiffFiles(VersionControlServer server, string source, VersionSpec sourceVersion, string target, VersionSpec targetVersion)
        {
            string[] a = server.ReadText(source, sourceVersion), b = server.ReadText(target, targetVersion);
            Console.Out.WriteLine("--- " + source + "\n+++ " + target);
            foreach (var line in DiffLines(a, b)) Console.Out.WriteLine(line);
        }

        /// <summary>Longest-common-subsequence line diff ("  ", "- ", "+ " prefixes).</summary>
        public static IEnumerable<string> DiffLines(string[] a, string[] b)
        {
            var l = new int[a.Length + 1, b.Length + 1];
            for (int i = a.Length - 1; i >= 0; i--)
                for (int j = b.Length - 1; j >= 0; j--)
                    l[i, j] = a[i] == b[j] ? l[i + 1, j + 1] + 1 : Math.Max(l[i + 1, j], l[i, j + 1]);
            int x = 0, y = 0;
            while (x < a.Length || y < b.Length)
            {
                if (x < a.Length && y < b.Length && a[x] == b[y]) { yield return "  " + a[x]; x++; y++; }
                else if (y < b.Length && (x == a.Length || l[x, y + 1] >= l[x + 1, y])) yield return "+ " + b[y++];
                else yield return "- " + a[x++];
            }
        }
    }

    /// <summary>
    /// Stand-in only: the in-memory server of one collection URI (items with their versions,
    /// changesets, team projects, workspaces, locks). Tests and the example host register one with
    /// Create and add team projects and workspaces to it.
    /// </summary>
    public class InMemoryServer
    {
        private static readonly List<InMemoryServer> _servers = new List<InMemoryServer>();
        internal static IEnumerable<InMemoryServer> All { get { lock (_servers) return _servers.ToList(); } }

        internal sealed class Version { public int Changeset; public byte[] Content; public bool Deleted; }
        internal sealed class ItemRec
        {
            public string Path; public ItemType Type; public List<Version> Versions = new List<Version>();
            public string LockOwner; public LockLevel Lock;
            public Version At(int cs) => Versions.LastOrDefault(v => v.Changeset <= cs);
        }

        internal readonly Dictionary<string, ItemRec> Items = new Dictionary<string, ItemRec>(StringComparer.OrdinalIgnoreCase);
        internal readonly List<Changeset> Changesets = new List<Changeset>();
        internal readonly List<Workspace> Workspaces = new List<Workspace>();
        internal readonly List<TeamProject> TeamProjects = new List<TeamProject>();
        internal int LatestChangeset => Changesets.Count == 0 ? 0 : Changesets[Changesets.Count - 1].ChangesetId;

        public Uri Uri { get; }
        public Guid InstanceId { get; } = Guid.NewGuid();
        public VersionControlServer VersionControl { get; }

        /// <summary>The signed-in user ("Domain\Account" from the environment).</summary>
        public static TeamFoundationIdentity CurrentIdentity => new TeamFoundationIdentity(Environment.UserDomainName, Environment.UserName);

        private InMemoryServer(Uri uri) { Uri = uri; VersionControl = new VersionControlServer(this); }

        /// <summary>Registers a new, empty collection at uri (replacing one there before).</summary>
        public static InMemoryServer Create(Uri uri)
        {
            var s = new InMemoryServer(uri);
            lock (_servers) { _servers.RemoveAll(x => x.Uri == uri); _servers.Add(s); }
            return s;
        }

        internal static InMemoryServer Find(Uri uri) { lock (_servers) return _servers.FirstOrDefault(s => s.Uri == uri); }

        public TeamProject AddTeamProject(string name, bool exclusiveCheckout = false)
        {
            var p = new TeamProject { Name = name, ExclusiveCheckout = exclusiveCheckout };
            TeamProjects.Add(p);
            Folder("$/" + name, 0);
            return p;
        }

        /// <summary>Creates a workspace of owner ("Domain\Account") on this computer, mapping serverFolder to localFolder.</summary>
        public Workspace CreateWorkspace(string name, string owner, string serverFolder, string localFolder)
        {
            var ws = new Workspace(VersionControl, name, owner, Environment.MachineName);
            ws.Map(serverFolder, localFolder);
            Workspaces.Add(ws);
            return ws;
        }

        internal void Folder(string path, int cs)
        {
            for (string p = path; p != null && p != "$/" && p.Length > 2; p = ServerParent(p))
                if (!Items.ContainsKey(p))
                    Items[p] = new ItemRec { Path = p, Type = ItemType.Folder, Versions = { new Version { Changeset = cs } } };
        }

        internal static string ServerParent(string p) { int i = p.LastIndexOf('/'); return i <= 1 ? "$/" : p.Substring(0, i); }

        internal ItemRec Live(string serverPath, int cs)
        {
            return serverPath != null && Items.TryGetValue(serverPath.TrimEnd('/'), out var r) && r.At(cs) != null && !r.At(cs).Deleted ? r : null;
        }
    }

    public class VersionControlServer
    {
        internal readonly InMemoryServer Server;
        internal VersionControlServer(InMemoryServer server) { Server = server; }

        public string AuthorizedUser => InMemoryServer.CurrentIdentity.ToString();

        /// <summary>
        /// A missing workspace gives InvalidOperationException here, whereas the real client throws
        /// WorkspaceNotFoundException.
        /// </summary>
        public Workspace GetWorkspace(string name, string owner)
            => Server.Workspaces.FirstOrDefault(w => string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase) && string.Equals(w.OwnerName, owner, StringComparison.OrdinalIgnoreCase))
               ?? throw new InvalidOperationException("TF14061: The workspace " + name + ";" + owner + " does not exist.");

        public Workspace GetWorkspace(string localPath)
            => TryGetWorkspace(localPath) ?? throw new InvalidOperationException("TF14045: no workspace maps " + localPath);

        public Workspace TryGetWorkspace(string localPath) => Server.Workspaces.FirstOrDefault(w => w.IsLocalPathMapped(localPath));

        public Workspace[] QueryWorkspaces(string name, string owner, string computer)
            => Server.Workspaces.Where(w => (name == null || string.Equals(w.Name, name, StringComparison.OrdinalIgnoreCase))
                                         && (owner == null || string.Equals(w.OwnerName, owner, StringComparison.OrdinalIgnoreCase))
                                         && (computer == null || string.Equals(w.Computer, computer, StringComparison.OrdinalIgnoreCase))).ToArray();

        /// <summary>Server path of a server or mapped local path (null when neither).</summary>
        internal string ToServer(string path)
        {
            if (path == null) return null;
            if (path.StartsWith("$/")) return path.TrimEnd('/');
            return Server.Workspaces.Select(w => w.TryGetServerItemForLocalItem(path)).FirstOrDefault(s => s != null);
        }

        /// <summary>Items matching path (a '*' / '?' wildcard in the last segment) with the given recursion.</summary>
        public ItemSet GetItems(string path, RecursionType recursion)
        {
            string server = ToServer(path) ?? throw new ArgumentException("Not a server or mapped path: " + path);
            int cs = Server.LatestChangeset;
            string folder = InMemoryServer.ServerParent(server), name = server.Substring(server.LastIndexOf('/') + 1);
            var result = new List<string>();
            if (name.IndexOfAny(new[] { '*', '?' }) >= 0)
            {
                var re = new Regex("^" + Regex.Escape(name).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase);
                foreach (var r in Server.Items.Values.Where(r => Server.Live(r.Path, cs) != null && Below(r.Path, folder, recursion == RecursionType.Full ? int.MaxValue : 1)))
                    if (re.IsMatch(r.Path.Substring(r.Path.LastIndexOf('/') + 1)))
                    {
                        result.Add(r.Path);
                        if (recursion == RecursionType.Full && r.Type == ItemType.Folder && name != "*")
                            result.AddRange(Server.Items.Values.Where(c => Server.Live(c.Path, cs) != null && Below(c.Path, r.Path, int.MaxValue)).Select(c => c.Path));
                    }
            }
            else if (Server.Live(server, cs) != null)
            {
                result.Add(server);
                int depth = recursion == RecursionType.Full ? int.MaxValue : recursion == RecursionType.OneLevel ? 1 : 0;
                result.AddRange(Server.Items.Values.Where(c => Server.Live(c.Path, cs) != null && Below(c.Path, server, depth)).Select(c => c.Path));
            }
            return new ItemSet
            {
                Items = result.Distinct(StringComparer.OrdinalIgnoreCase).OrderBy(p => p, StringComparer.OrdinalIgnoreCase)
                              .Select(p => new Item { ServerItem = p, ItemType = Server.Items[p].Type, ChangesetId = Server.Items[p].Versions.Last().Changeset }).ToArray()
            };
        }

        private static bool Below(string path, string folder, int depth)
        {
            string prefix = folder.TrimEnd('/') + "/";
            if (!path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) || path.Length == prefix.Length) return false;
            return path.Substring(prefix.Length).Count(c => c == '/') < depth;
        }

        public ExtendedItem[] GetExtendedItems(string path, DeletedState deleted, ItemType type)
        {
            string server = ToServer(path);
            if (server == null || !Server.Items.TryGetValue(server, out var r)) return new ExtendedItem[0];
            bool isDeleted = r.Versions.Last().Deleted;
            if ((deleted == DeletedState.NonDeleted && isDeleted) || (deleted == DeletedState.Deleted && !isDeleted) || (type != ItemType.Any && type != r.Type))
                return new ExtendedItem[0];
            return new[] { new ExtendedItem { TargetServerItem = r.Path, LockOwner = r.LockOwner, LockStatus = r.Lock } };
        }

        public bool ServerItemExists(string path, ItemType type)
        {
            var r = Server.Live(ToServer(path), Server.LatestChangeset);
            return r != null && (type == ItemType.Any || r.Type == type);
        }

        /// <summary>Changesets that touched the item (or, with full recursion, anything below it), newest first.</summary>
        public System.Collections.IEnumerable QueryHistory(string path, VersionSpec version, int deletionId, RecursionType recursion, string user,
                                                           VersionSpec versionFrom, VersionSpec versionTo, int maxCount, bool includeChanges, bool slotMode)
        {
            // Only path, recursion, user and maxCount are used. Version, deletionId, versionFrom,
            // versionTo, includeChanges and slotMode are ignored, so every matching changeset
            // comes back with its changes. The real call limits the range to versionFrom through
            // versionTo and leaves the changes out unless includeChanges is set.
            string server = ToServer(path) ?? throw new ArgumentException("Not a server or mapped path: " + path);
            return Server.Changesets.Where(c => c.Changes.Any(ch => string.Equals(ch.Item.ServerItem, server, StringComparison.OrdinalIgnoreCase)
                                                                  || (recursion == RecursionType.Full && Below(ch.Item.ServerItem, server, int.MaxValue))))
                                    .Where(c => user == null || c.Committer == user)
                                    .Reverse().Take(maxCount).ToList();
        }

        public void Destroy(ItemSpec item, VersionSpec version, string stopAt, DestroyFlags flags)
        {
            string server = ToServer(item.Item);
            // Version, stopAt and flags are ignored here. The item, and with full recursion
            // everything below it, is removed outright from Items while changesets still list it,
            // whereas the real destroy can use stopAt to keep part of the history.
            var gone = Server.Items.Keys.Where(k => string.Equals(k, server, StringComparison.OrdinalIgnoreCase) || (item.RecursionType == RecursionType.Full && Below(k, server, int.MaxValue))).ToList();
            if (gone.Count == 0) throw new InvalidOperationException("TF14019: " + item.Item + " not found");
            foreach (var k in gone) Server.Items.Remove(k);
        }

        /// <summary>Text lines of a server item at a version, or of a local file when version is null.</summary>
        internal string[] ReadText(string path, VersionSpec version)
        {
            if (version == null) return File.ReadAllLines(path);
            var r = Server.Live(ToServer(path), version.Resolve(Server)) ?? throw new FileNotFoundException("No such item at that version", path);
            using (var rd = new StreamReader(new MemoryStream(r.At(version.Resolve(Server)).Content ?? new byte[0])))
            {
                var lines = new List<string>();
                for (string l; (l = rd.ReadLine()) != null;) lines.Add(l);
                return lines.ToArray();
            }
        }
    }
}
