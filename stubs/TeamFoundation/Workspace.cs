// Stand-in of the Team Foundation workspace (mappings, get, pending add/edit/delete/rename, undo,
// check-in, conflicts), written from the calls in 003 SCC_TFS_17.cs and DlgHistory.cs. Local files are
// real files; their contents go into the InMemoryServer on check-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.TeamFoundation.VersionControl.Client
{
    public class Workspace
    {
        private readonly List<WorkingFolder> _folders = new List<WorkingFolder>();
        private readonly Dictionary<string, int> _localVersion = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, PendingChange> _pending = new Dictionary<string, PendingChange>(StringComparer.OrdinalIgnoreCase);
        private InMemoryServer Server => VersionControlServer.Server;

        internal Workspace(VersionControlServer server, string name, string owner, string computer)
        {
            VersionControlServer = server; Name = name; OwnerName = owner; Computer = computer;
        }

        public VersionControlServer VersionControlServer { get; }
        public string Name { get; }
        public string OwnerName { get; }
        public string Computer { get; }

        private static string Norm(string local)
            => Path.GetFullPath(local.Replace('\\', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar);

        public void Map(string serverItem, string localItem)
        {
            _folders.RemoveAll(f => string.Equals(f.ServerItem, serverItem, StringComparison.OrdinalIgnoreCase));
            _folders.Add(new WorkingFolder(serverItem.TrimEnd('/'), Norm(localItem)));
        }

        public bool IsLocalPathMapped(string localPath) => TryGetServerItemForLocalItem(localPath) != null;

        public string TryGetServerItemForLocalItem(string localPath)
        {
            if (string.IsNullOrEmpty(localPath) || localPath.StartsWith("$/")) return null;
            string p = Norm(localPath);
            foreach (var f in _folders.OrderByDescending(f => f.LocalItem.Length))
            {
                if (string.Equals(p, f.LocalItem, StringComparison.OrdinalIgnoreCase)) return f.ServerItem;
                if (p.StartsWith(f.LocalItem + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                    return f.ServerItem + "/" + p.Substring(f.LocalItem.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
            }
            return null;
        }

        public string TryGetLocalItemForServerItem(string serverItem)
        {
            foreach (var f in _folders.OrderByDescending(f => f.ServerItem.Length))
            {
                if (string.Equals(serverItem, f.ServerItem, StringComparison.OrdinalIgnoreCase)) return f.LocalItem;
                if (serverItem.StartsWith(f.ServerItem + "/", StringComparison.OrdinalIgnoreCase))
                    return Path.Combine(f.LocalItem, serverItem.Substring(f.ServerItem.Length + 1).Replace('/', Path.DirectorySeparatorChar));
            }
            return null;
        }

        public string GetLocalItemForServerItem(string serverItem)
            => TryGetLocalItemForServerItem(serverItem) ?? throw new InvalidOperationException("TF14040: " + serverItem + " is not mapped");

        public WorkingFolder GetWorkingFolderForServerItem(string serverItem)
            => new WorkingFolder(serverItem, TryGetLocalItemForServerItem(serverItem));

        public TeamProject GetTeamProjectForLocalPath(string localPath)
        {
            string server = TryGetServerItemForLocalItem(localPath);
            string name = server?.Substring(2).Split('/')[0];
            return Server.TeamProjects.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        private string ServerOf(string path)
            => (path.StartsWith("$/") ? path.TrimEnd('/') : TryGetServerItemForLocalItem(path)) ?? throw new InvalidOperationException("TF14045: " + path + " is not mapped");

        private static void SetReadOnly(string file, bool readOnly)
        {
            if (!File.Exists(file)) return;
            var a = File.GetAttributes(file);
            File.SetAttributes(file, readOnly ? a | FileAttributes.ReadOnly : a & ~FileAttributes.ReadOnly);
        }

        private void Write(string server, byte[] content, int version)
        {
            string local = GetLocalItemForServerItem(server);
            Directory.CreateDirectory(Path.GetDirectoryName(local));
            SetReadOnly(local, false);
            File.WriteAllBytes(local, content ?? new byte[0]);
            SetReadOnly(local, true);
            _localVersion[server] = version;
        }

        // ---- get ----
        public void Get(string[] items, VersionSpec version, RecursionType recursion, GetOptions options)
        {
            int cs = version.Resolve(Server);
            foreach (var item in items)
            {
                string server = ServerOf(item);
                var targets = new List<string> { server };
                if (recursion != RecursionType.None)
                {
                    string prefix = server + "/";
                    targets.AddRange(Server.Items.Keys.Where(k => k.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)
                                                                 && (recursion == RecursionType.Full || k.IndexOf('/', prefix.Length) < 0)));
                }
                foreach (var t in targets)
                {
                    var r = Server.Live(t, cs);
                    if (r == null || r.Type != ItemType.File || _pending.ContainsKey(t)) continue;
                    string local = GetLocalItemForServerItem(t);
                    bool have = _localVersion.TryGetValue(t, out int v) && File.Exists(local);
                    bool writable = File.Exists(local) && (File.GetAttributes(local) & FileAttributes.ReadOnly) == 0;
                    if (writable && (options & GetOptions.Overwrite) == 0) continue;
                    if (have && v == r.At(cs).Changeset && !writable && (options & GetOptions.GetAll) == 0) continue;
                    Write(t, r.At(cs).Content, r.At(cs).Changeset);
                }
            }
        }

        // ---- pending changes ----
        private void Pend(string server, string local, ChangeType type, int baseVersion, string source = null)
            => _pending[server] = new PendingChange { ServerItem = server, LocalItem = local, ChangeType = type, BaseVersion = baseVersion, SourceServerItem = source };

        public int PendAdd(string[] localItems)
        {
            int n = 0;
            foreach (var local in localItems)
            {
                string server = ServerOf(local);
                if (_pending.ContainsKey(server) || Server.Live(server, Server.LatestChangeset) != null) continue;
                if (!File.Exists(local)) throw new FileNotFoundException("TF10125: file not found", local);
                Pend(server, Norm(local), ChangeType.Add, 0);
                n++;
            }
            return n;
        }

        public int PendEdit(string[] items)
        {
            int n = 0;
            foreach (var item in items)
            {
                string server = ServerOf(item);
                var r = Server.Live(server, Server.LatestChangeset) ?? throw new InvalidOperationException("TF14087: " + item + " is not under source control");
                if (_pending.TryGetValue(server, out var p)) { p.ChangeType |= ChangeType.Edit; n++; continue; }
                // as TFS: an item locked by another user is a non-fatal failure, not pended and not counted
                if (r.LockOwner != null && r.LockOwner != OwnerName && r.Lock != LockLevel.None)
                    continue;
                if (GetTeamProjectForLocalPath(GetLocalItemForServerItem(server))?.ExclusiveCheckout == true) { r.LockOwner = OwnerName; r.Lock = LockLevel.CheckOut; }
                string local = GetLocalItemForServerItem(server);
                Pend(server, local, ChangeType.Edit, _localVersion.TryGetValue(server, out int v) ? v : r.Versions.Last().Changeset);
                SetReadOnly(local, false);
                n++;
            }
            return n;
        }

        /// <summary>
        /// This stub ignores recursion, lockLevel and updateDisk, always deletes the local file and
        /// returns the count of items passed in; in Team Foundation, updateDisk false leaves the
        /// local file in place and the return value counts the items actually pended.
        /// </summary>
        public int PendDelete(string[] items, RecursionType recursion, LockLevel lockLevel, bool updateDisk)
        {
            foreach (var item in items)
            {
                string server = ServerOf(item);
                var r = Server.Live(server, Server.LatestChangeset) ?? throw new InvalidOperationException("TF14087: " + item + " is not under source control");
                string local = GetLocalItemForServerItem(server);
                Pend(server, local, ChangeType.Delete, r.Versions.Last().Changeset);
                SetReadOnly(local, false);
                if (File.Exists(local)) File.Delete(local);
            }
            return items.Length;
        }

        public int PendRename(string oldPath, string newPath)
        {
            string from = ServerOf(oldPath);
            if (!Path.IsPathRooted(newPath) && !newPath.StartsWith("$/")) newPath = Path.Combine(Path.GetDirectoryName(GetLocalItemForServerItem(from)), newPath);
            string to = ServerOf(newPath);
            var r = Server.Live(from, Server.LatestChangeset) ?? throw new InvalidOperationException("TF14087: " + oldPath + " is not under source control");
            string fromLocal = GetLocalItemForServerItem(from), toLocal = GetLocalItemForServerItem(to);
            if (File.Exists(fromLocal)) { SetReadOnly(fromLocal, false); File.Move(fromLocal, toLocal); }
            int baseVersion = _localVersion.TryGetValue(from, out int v) ? v : r.Versions.Last().Changeset;
            _pending.Remove(from);
            Pend(to, toLocal, ChangeType.Rename, baseVersion, from);
            return 1;
        }

        public PendingChange[] GetPendingChanges(string item) => GetPendingChanges(new[] { item });

        public PendingChange[] GetPendingChanges(string[] items)
        {
            var servers = items.Select(i => i.StartsWith("$/") ? i.TrimEnd('/') : TryGetServerItemForLocalItem(i)).Where(s => s != null);
            return servers.Where(s => _pending.ContainsKey(s)).Select(s => _pending[s]).ToArray();
        }

        public int Undo(string[] items)
        {
            int n = 0;
            foreach (var item in items)
            {
                string server = ServerOf(item);
                if (!_pending.TryGetValue(server, out var p)) continue;
                _pending.Remove(server);
                n++;
                if (p.ChangeType.HasFlag(ChangeType.Rename))
                {
                    string back = GetLocalItemForServerItem(p.SourceServerItem);
                    if (File.Exists(p.LocalItem)) { SetReadOnly(p.LocalItem, false); File.Move(p.LocalItem, back); }
                    server = p.SourceServerItem;
                }
                if (p.ChangeType.HasFlag(ChangeType.Add)) continue;
                var r = Server.Items[server];
                if (r.Lock != LockLevel.None && r.LockOwner == OwnerName) { r.Lock = LockLevel.None; r.LockOwner = null; }
                var baseVersion = r.At(p.BaseVersion);
                Write(server, baseVersion.Content, baseVersion.Changeset);
            }
            return n;
        }

        // ---- conflicts and check-in ----
        private IEnumerable<PendingChange> Outdated(IEnumerable<PendingChange> changes)
            => changes.Where(c => !c.ChangeType.HasFlag(ChangeType.Add) && Server.Items.TryGetValue(c.SourceServerItem ?? c.ServerItem, out var r)
                                  && r.Versions.Last().Changeset > c.BaseVersion);

        /// <summary>
        /// The stub reads only the Conflicts flag of options and ignores allChanges, comment,
        /// checkinNote and workItemChanges, so its result never reports check-in note or policy
        /// failures, which the Team Foundation evaluation can.
        /// </summary>
        public CheckinEvaluationResult EvaluateCheckin(CheckinEvaluationOptions options, PendingChange[] allChanges, PendingChange[] changes,
                                                       string comment, object checkinNote, object workItemChanges)
            => new CheckinEvaluationResult
            {
                Conflicts = (options & CheckinEvaluationOptions.Conflicts) == 0 ? new CheckinConflict[0]
                    : Outdated(changes).Select(c => new CheckinConflict { ServerItem = c.ServerItem, Resolvable = !c.ChangeType.HasFlag(ChangeType.Delete), Message = "newer version on the server" }).ToArray()
            };

        /// <summary>
        /// This stub ignores recursive and matches only the exact paths given, whereas Team
        /// Foundation with recursive true also returns conflicts on items below a folder path.
        /// </summary>
        public Conflict[] QueryConflicts(string[] paths, bool recursive)
            => Outdated(GetPendingChanges(paths)).Select(c => new Conflict { ServerItem = c.ServerItem, LocalItem = c.LocalItem, TheirVersion = Server.Items[c.ServerItem].Versions.Last().Changeset }).ToArray();

        /// <summary>Line merge of the server's newer version into the local file: local lines first, then the server's lines the local file lacks.</summary>
        public bool MergeContent(Conflict conflict, bool useExternalTool)
        {
            // This stub ignores useExternalTool, always does its own line merge and returns true;
            // Team Foundation with useExternalTool true hands the merge to the configured external
            // tool.
            var theirs = VersionControlServer.ReadText(conflict.ServerItem, new ChangesetVersionSpec(conflict.TheirVersion));
            var mine = File.ReadAllLines(conflict.LocalItem).ToList();
            mine.AddRange(theirs.Where(l => !mine.Contains(l)));
            File.WriteAllLines(conflict.LocalItem, mine);
            return true;
        }

        /// <summary>
        /// Every resolution other than None is treated the same here: the local file is left
        /// untouched and only the pending change's base version moves to TheirVersion, whereas in
        /// Team Foundation a resolution that takes the server version also rewrites the local file.
        /// </summary>
        public void ResolveConflict(Conflict conflict, out Conflict[] resolvedConflicts)
        {
            resolvedConflicts = new Conflict[0];
            if (conflict.Resolution == Resolution.None) { resolvedConflicts = new[] { conflict }; return; }
            _pending[conflict.ServerItem].BaseVersion = conflict.TheirVersion;
        }

        public int CheckIn(PendingChange[] changes, string comment)
        {
            if (Outdated(changes).Any()) throw new InvalidOperationException("TF14098: conflicts must be resolved before check-in");
            int cs = Server.LatestChangeset + 1;
            var done = new List<Change>();
            foreach (var c in changes)
            {
                var r = Server.Items.TryGetValue(c.ServerItem, out var x) ? x : (Server.Items[c.ServerItem] = new InMemoryServer.ItemRec { Path = c.ServerItem, Type = ItemType.File });
                if (c.ChangeType.HasFlag(ChangeType.Rename))
                {
                    var old = Server.Items[c.SourceServerItem];
                    old.Versions.Add(new InMemoryServer.Version { Changeset = cs, Deleted = true });
                    _localVersion.Remove(c.SourceServerItem);
                }
                if (c.ChangeType.HasFlag(ChangeType.Delete))
                    r.Versions.Add(new InMemoryServer.Version { Changeset = cs, Deleted = true });
                else
                {
                    Server.Folder(InMemoryServer.ServerParent(c.ServerItem), cs);
                    r.Versions.Add(new InMemoryServer.Version { Changeset = cs, Content = File.ReadAllBytes(c.LocalItem) });
                    SetReadOnly(c.LocalItem, true);
                    _localVersion[c.ServerItem] = cs;
                }
                r.Lock = LockLevel.None; r.LockOwner = null;
                _pending.Remove(c.ServerItem);
                done.Add(new Change { ChangeType = c.ChangeType, Item = new Item { ServerItem = c.ServerItem, ItemType = ItemType.File, ChangesetId = cs } });
            }
            if (done.Count == 0) return 0;
            Server.Changesets.Add(new Changeset { ChangesetId = cs, Committer = OwnerName, CreationDate = DateTime.Now, Comment = comment, Changes = done.ToArray(), VersionControlServer = VersionControlServer });
            return cs;
        }
    }
}
