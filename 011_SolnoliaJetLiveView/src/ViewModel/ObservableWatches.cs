/*
 * Keeps a flat, ordered list of watch rows in which a variable tree is encoded by each row's
 * hierarchy depth and parent ID, plus favorites and comments stored by watch name. UpdateFromModel
 * rebuilds rows from the model, assigns parent IDs and re-applies stored expand states.
 * TransferToModel writes rows back, leaving out those hidden under collapsed parents.
 * ExpandComplexWatch inserts child rows for arrays, structures and enum bits right after their
 * parent, recursing under one shared element count, while CollapseComplexWatch removes deeper rows
 * and may leave a placeholder. Rows change through the event-free SmartCollection methods, and
 * notifications are raised in bulk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solnolia.JetLiveView.Model;
using System.Windows.Forms;
using System.Threading;
using Solnolia.Common.VelneNex;
using Solnolia.JetLiveView.Properties;

namespace Solnolia.JetLiveView.ViewModel
{
    /// <summary>
    /// Favorites and comments are keyed by watch name rather than by row, so they survive a rebuild
    /// and also reach child rows that ExpandComplexWatch creates later under a matching name.
    /// </summary>
    public class ObservableWatches : SmartCollection<ObservableWatch>, IObservableWatches
    {
        /// <summary>
        /// Null or empty names are ignored here and in RemoveFavorite; adding a name already
        /// present changes nothing, since the set keeps each name once.
        /// </summary>
        public void AddFavorite(string watchName) { if (!string.IsNullOrEmpty(watchName)) _favoriteWatchNames.Add(watchName); }
        public void RemoveFavorite(string watchName) { if (!string.IsNullOrEmpty(watchName)) _favoriteWatchNames.Remove(watchName); }
        public bool IsFavorite(string watchName) { return !string.IsNullOrEmpty(watchName) && _favoriteWatchNames.Contains(watchName); }

        private readonly HashSet<string> _favoriteWatchNames = new HashSet<string>();
        /// <summary>
        /// Maps a watch name to its comment; a key exists only with a non-empty comment, because
        /// SetComment removes the key when given none.
        /// </summary>
        private readonly Dictionary<string, string> _watchComments = new Dictionary<string, string>();

        // ---------------------------------------------------------------------------
        #region Management Objects
        public void SetComment(string watchName, string comment)
        {
            if (string.IsNullOrEmpty(watchName)) return;
            
            // A null or empty comment deletes the entry instead of storing it, so GetComment then
            // returns null for that name.
            if (!string.IsNullOrEmpty(comment)) 
                _watchComments[watchName] = comment;
            else
                _watchComments.Remove(watchName);
        }
        public void RemoveComment(string watchName)
        {
            if (!string.IsNullOrEmpty(watchName)) 
                _watchComments.Remove(watchName);
        }

        public string GetComment(string watchName)
        { 
            string comment;
            // A missing key and a null or empty name both give null, which ExpandComplexWatch
            // treats as no comment to copy onto a child watch.
            return (!string.IsNullOrEmpty(watchName) && 
                    _watchComments.TryGetValue(watchName, out comment)
                    ) ? comment : null;
        }
        #endregion

        // ---------------------------------------------------------------------------
        #region Instance creation

        public ObservableWatches(ILiveViewModel model, LiveViewViewModel viewModel)
            : base()
        {
            _model = model;
            _viewModel = viewModel;

            // The model and view model fields are set before the first rebuild because the rebuild
            // reads _viewModel, and the placeholder rows it may insert use _model.
            UpdateFromModel(model, viewModel);

            _thread = System.Threading.Thread.CurrentThread;
        }

        private Thread _thread;
        private ILiveViewModel _model;
        private LiveViewViewModel _viewModel;

        #endregion

        // ---------------------------------------------------------------------------
        #region Update Watch lists

        public void UpdateFromModel(ILiveViewModel model, LiveViewViewModel viewModel)
        {
            // savedLockNotification keeps the caller's lock state so it can be put back on both
            // the normal and the exception path; lockSaved tells the catch block whether a state
            // was taken at all.
            bool savedLockNotification = false;
            bool lockSaved = false;
            try
            {
                // Rows, favorites and comments are cleared first so the rebuild replaces the
                // previous state rather than merging with it; ClearItems raises no change event.
                ClearItems();

                _favoriteWatchNames.Clear();
                if (model.FavoriteWatchNames != null)
                {
                    foreach (var name in model.FavoriteWatchNames)
                        _favoriteWatchNames.Add(name);
                }

                _watchComments.Clear();
                if (model.WatchComments != null)
                {
                    foreach (var kvp in model.WatchComments)
                        _watchComments[kvp.Key] = kvp.Value;
                }

                // parentPath[d] holds the ID that a row at depth d takes as parent, so depths must
                // stay below 100. Slot 0 starts with a fresh ID that serves as parent of the
                // top-level rows.
                int[] parentPath = new int[100];
                parentPath[0] = ObservableWatch.CreateNewGridRowId();
                int lastDepth = 0;
                int lastID = parentPath[0];
                int insertIndex = 0;
                // While locked, NotifyItemsChanged on the view model's collection returns at once,
                // so collapses during the rebuild raise no event each; putting back an unlocked
                // saved state at the end raises a single reset.
                if (_viewModel._observableWatches != null)
                {
                    savedLockNotification = _viewModel._observableWatches.LockNotifications;
                    _viewModel._observableWatches.LockNotifications = true;
                    lockSaved = true;
                }

                // Example with depths 0, 1, 1, 0, 0 for rows A to E: A takes the root ID in
                // parentPath[0]; B is deeper, so parentPath[1] becomes A's ID and B's parent is A;
                // C reuses parentPath[1], also A; D steps back to 0, takes the root ID and then
                // renews parentPath[0], so E's parent is that new ID.
                foreach (Watch w in model.Watches)
                {
                    // A row without hierarchy data gets no parent and leaves lastDepth as it was,
                    // but it still becomes lastID, so a deeper row right after it takes it as
                    // parent.
                    if (w.Variable.HierarchyData != null)
                    {
                        if (w.Variable.HierarchyData.HierarchyDepth > lastDepth)
                        {
                            parentPath[w.Variable.HierarchyData.HierarchyDepth] = lastID;    // save current variable as future parent
                        }
                        w.Variable.HierarchyData.ParentId = parentPath[w.Variable.HierarchyData.HierarchyDepth];     // save parent ID
                        // Only a return to depth 0 renews a slot; a row returning to a deeper
                        // level takes the ID stored when that level was last entered from above.
                        if (w.Variable.HierarchyData.HierarchyDepth < lastDepth && w.Variable.HierarchyData.HierarchyDepth == 0)
                            parentPath[w.Variable.HierarchyData.HierarchyDepth] = ObservableWatch.CreateNewGridRowId();    // prepare for new parent variable
                        lastDepth = w.Variable.HierarchyData.HierarchyDepth;
                    }
                    lastID = ObservableWatch.CreateNewGridRowId();
                    ObservableWatch newO = new ObservableWatch(
                                                    lastID,
                                                    w,
                                                    model,
                                                    viewModel,
                                                    _thread
                    );
                    if (IsFavorite(newO.Name))
                    {
                        newO.Favorite = true;
                    }
                    AddItem(newO);
                    insertIndex++;
                }

                // expand hierarchy if needed
                foreach (ObservableWatch o in this.ToList())
                {
                    // The loop runs over a ToList snapshot because CollapseComplexWatch removes
                    // and inserts rows, which would break enumeration of the live list. Rows
                    // flagged IsComment are left out of both state checks but are still disabled
                    // below.
                    if (o.Watch.Variable.HierarchyData != null)
                    {
                        if (!o.IsComment && o.Watch.Variable.HierarchyData.HierarchyState == HierarchyState.expanded)
                        {
                            o.NoExpandComplexWatchRecursion = true;
                            o.ExpandState = true;
                            o.NoExpandComplexWatchRecursion = false;
                        }
                        if (!o.IsComment && o.Watch.Variable.HierarchyData.HierarchyState == HierarchyState.collapsed)
                        {
                            // Resolved rows other than array properties lose their deeper rows and
                            // get a placeholder child, which ExpandComplexWatch later finds by
                            // name and removes; other rows are only marked not expanded.
                            if (o.Resolved && !o.ResolvedVar.IsArrayProperty)
                                CollapseComplexWatch(o, true);
                            o.ExpandState = false;
                        }
                    }
                    else
                    {
                        CollapseComplexWatch(o, true);
                        o.ExpandState = false;
                    }
                    o.Disabled = !model.Settings.Active;
                }
                if (_viewModel._observableWatches != null)
                    _viewModel._observableWatches.LockNotifications = savedLockNotification;
            }
            catch (Exception ex)
            {
                // Errors are only logged; the list may be left half built, and the previous lock
                // state is put back if an exception occurs.
                Console.WriteLine(ex);
                if (lockSaved && _viewModel._observableWatches != null)
                    _viewModel._observableWatches.LockNotifications = savedLockNotification;
            }
        }

        private const int _maxObservableWatches = 2147483647;
        /// <summary>
        /// Name of placeholder rows; ExpandComplexWatch removes the row directly under a parent
        /// only when its variable has exactly this name.
        /// </summary>
        private const string PLACEHOLDER_MARKER = "*** PLACEHOLDER ***";

        public void TransferToModel(ILiveViewModel model, LiveViewViewModel viewModel)
        {
            try
            {
                // The model's watch list is rebuilt from scratch; favorites and comments are
                // copied only when the model supplies containers for them. An exception stops the
                // transfer with the model partly filled.
                model.Watches.Clear();

                if (model.FavoriteWatchNames != null)
                {
                    model.FavoriteWatchNames.Clear();
                    foreach (var name in _favoriteWatchNames)
                        model.FavoriteWatchNames.Add(name);
                }

                if (model.WatchComments != null)
                {
                    model.WatchComments.Clear();
                    foreach (var kvp in _watchComments)
                        model.WatchComments[kvp.Key] = kvp.Value;
                }

                // omit children (hierarchy) if collapsed
                List<ObservableWatch> haveToCollapse = this.ToList();
                // collaplsingDepth is the deepest depth still visible: a row is written only if
                // its depth is at most this value. An expanded written row raises it to its depth
                // plus one, and a collapsed written row sets it to its own depth, hiding its
                // descendants.
                int collaplsingDepth = 0;
                // Example: A(0, expanded), A.x(1), A.y(1, collapsed), A.y.p(2), B(0, collapsed),
                // B.q(1). A is written and raises the limit to 1; A.x and A.y are written, A.y
                // keeps it at 1; A.y.p at depth 2 is skipped; B is written and lowers it to 0; B.q
                // is skipped.
                for (int i = 0; i < this.Count; i++)
                {
                    // Each row's watch gets a new Variable built from the row's Variable before
                    // its state is written.
                    haveToCollapse[i].Watch.Variable = new Solnolia.JetLiveView.Model.Variable(haveToCollapse[i].Variable);
                    {
                        // Rows without hierarchy data are written whatever the current limit.
                        if (haveToCollapse[i].Variable.HierarchyData != null)
                        {
                            // Rows in state none stay none; any other row has its current
                            // ExpandState stored as expanded or collapsed, which the next
                            // UpdateFromModel re-applies.
                            if (haveToCollapse[i].Variable.HierarchyData.HierarchyState != HierarchyState.none)
                                haveToCollapse[i].Watch.Variable.HierarchyData.HierarchyState = haveToCollapse[i].ExpandState ? HierarchyState.expanded : HierarchyState.collapsed;
                            if (haveToCollapse[i].Variable.HierarchyData.HierarchyState == HierarchyState.collapsed && haveToCollapse[i].Variable.HierarchyData.HierarchyDepth <= collaplsingDepth)
                            {
                                model.Watches.Add(haveToCollapse[i].Watch);
                                collaplsingDepth = haveToCollapse[i].Variable.HierarchyData.HierarchyDepth;
                            }
                            else if (haveToCollapse[i].Variable.HierarchyData.HierarchyDepth <= collaplsingDepth)
                            {
                                model.Watches.Add(haveToCollapse[i].Watch);
                                if (haveToCollapse[i].Variable.HierarchyData.HierarchyState == HierarchyState.expanded)
                                    collaplsingDepth = haveToCollapse[i].Variable.HierarchyData.HierarchyDepth + 1;
                            }
                        }
                        else
                            model.Watches.Add(haveToCollapse[i].Watch);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }
        
        #endregion

        // ---------------------------------------------------------------------------
        #region Collapse / Expand complex watches

        /// <summary>
        /// Collapse complex variable (struct with sub elements or array), remove sub elements from Watch list
        /// </summary>
        /// <param name="observableWatch">Element which has to be collapsed</param>
        public void CollapseComplexWatch(ObservableWatch observableWatch, bool bInsertPlaceholder)
        {
            // A non-expandable row skips removal and only refreshes its resolving; a row absent
            // from the list returns before any refresh.
            if (observableWatch.Expandable)
            {
                int idx = IndexOf(observableWatch);
                if (idx == -1) return;

                Cursor ssave = System.Windows.Forms.Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // i stays at the slot right after the parent, since each RemoveItem shifts the
                // next row into it. Removal stops at the first row no deeper than the parent, at
                // the list's end or at a row with an empty name; excetionPreventer caps the passes
                // at ushort.MaxValue.
                int i = idx + 1;
                for (int excetionPreventer = 0; excetionPreventer < ushort.MaxValue && i < Count; excetionPreventer++)
                {
                    if (this[i].Variable.HierarchyData != null)
                    {
                        // Example: collapsing a level-1 row followed by rows at depths 2, 3, 2 and
                        // 1 removes the three deeper rows and stops at the depth-1 row.
                        if (this[i].Variable.HierarchyData.HierarchyDepth <= observableWatch.HierarchyLevel)
                        {
                            break;
                        }
                        RemoveItem(this[i]);
                    }
                    if (i >= Count || string.IsNullOrEmpty(this[i].Name))
                    {
                        break;
                    }
                }

                // Because i never moved, the placeholder lands directly under the parent, one
                // level deeper.
                if (bInsertPlaceholder)
                    InsertPlaceholder(observableWatch, i);
                Cursor.Current = ssave;
                NotifyItemsChanged();
            }
            observableWatch.RefreshResolving();
        }

        /// <summary>
        /// Expands complex watch, insert sub elements to watch list
        /// </summary>
        /// <param name="observableWatch">Element which have to be expanded</param>
        /// <param name="maxRecursionDepth">Handled internally - Maximum recursion depth</param>
        /// <param name="expandStates">Expand state of subsequent watches. Can take longer time</param>
        /// <returns>Number of inserted watches or -1 if an error occured</returns>
        public int ExpandComplexWatch(ObservableWatch observableWatch, int maxRecursionDepth, bool expandStates, int continueOffset = -1, int insertIndex = -1)
        {
            // The public overload starts the element count at zero, so the MaxStructuralElements
            // cap applies to this whole expansion, recursion included.
            uint count = 0;
            return ExpandComplexWatch(observableWatch, ref count, maxRecursionDepth, expandStates, continueOffset, insertIndex);
        }

        private void InsertMaxNumberElementsNotification(ObservableWatch observableWatch, int atIndex)
        {
            // Builds the row that reports the element cap was reached: a child one level below the
            // parent with the parent's ID, an empty RegNumber and IsNotAllExpandedMarker set.
            Watch w = new Watch();
            w.Variable.Name = Solnolia.JetLiveView.Properties.Resources.MaxNumberElementsReached;
            w.Variable.HierarchyData = new HierarchyData();
            w.Variable.HierarchyData.HierarchyState = Solnolia.JetLiveView.Model.HierarchyState.none;
            w.Variable.HierarchyData.HierarchyDepth = observableWatch.Variable.HierarchyData.HierarchyDepth + 1;
            w.Variable.HierarchyData.ParentId = observableWatch.ID;
            ObservableWatch markerRow = new ObservableWatch(
                ObservableWatch.CreateNewGridRowId(),
                w,
                _model,
                _viewModel,
                _thread
            );
            markerRow.RegNumber = string.Empty;
            markerRow.IsNotAllExpandedMarker = true;
            // An index at or past the end appends instead of inserting; InsertPlaceholder does the
            // same.
            if (atIndex < Count)
                InsertItem(atIndex, markerRow);
            else
                AddItem(markerRow);
        }

        private void InsertPlaceholder(ObservableWatch observableWatch, int atIndex)
        {
            Watch w = new Watch();
            w.Variable.Name = PLACEHOLDER_MARKER;
            w.Variable.HierarchyData = new HierarchyData();
            w.Variable.HierarchyData.HierarchyState = Solnolia.JetLiveView.Model.HierarchyState.none;
            w.Variable.HierarchyData.HierarchyDepth = observableWatch.Variable.HierarchyData.HierarchyDepth + 1;
            w.Variable.HierarchyData.ParentId = observableWatch.ID;
            ObservableWatch placeholderRow = new ObservableWatch(
                ObservableWatch.CreateNewGridRowId(),
                w,
                _model,
                _viewModel,
                _thread
            );
            if (atIndex < Count)
                InsertItem(atIndex, placeholderRow);
            else
                AddItem(placeholderRow);
        }

        /// <summary>
        /// Returns the number of rows inserted under the parent, nested rows and any cap marker
        /// included; -1 when the row is null, unresolved, not in the list or of no expandable kind;
        /// 0 for an array property. elementsExpanded is shared by reference through the recursion,
        /// so child and placeholder rows of the whole tree count toward the cap.
        /// </summary>
        public int ExpandComplexWatch(ObservableWatch observableWatch, ref uint elementsExpanded, int maxRecursionDepth, bool expandStates, int continueOffset = -1, int insertIndex = -1)
        {
            if (observableWatch == null || observableWatch.UnResolved)
            {
                return -1;
            }
            else if (observableWatch.ResolvedVar.IsArrayProperty)
            {
                return 0;
            }
            else
            {
                int maxElements = (int)_viewModel._model.Settings.MaxStructuralElements;
                // The kinds are tested in the order array, structure, enum bits, so a row matching
                // more than one takes the first branch.
                bool array = observableWatch.ResolvedVar.IsArray || observableWatch.ResolvedVar.IsPointerToArray;
                bool structure = observableWatch.ResolvedVar.IsStruct || observableWatch.ResolvedVar.IsObject || observableWatch.ResolvedVar.IsInterface || observableWatch.ResolvedVar.IsPointerToStruct || observableWatch.ResolvedVar.IsPointerToObject;
                bool enumbits = observableWatch.IsEnumBits;
                if (array || structure || enumbits)
                {
                    // insertIndex lets a caller give the parent's position instead of searching
                    // for it; i then moves to the first child slot.
                    int i = insertIndex != -1 ? insertIndex : IndexOf(observableWatch);
                    if (i == -1)
                    {
                        return -1;
                    }
                    i++;

                    int start_i;

                    // A negative continueOffset starts a fresh expansion; zero or more continues
                    // one, skipping that many leading children and leaving the parent's state,
                    // ExpandState and placeholder as they are.
                    if (continueOffset < 0)
                    {
                        observableWatch.Variable.HierarchyData.HierarchyState = HierarchyState.collapsed;
                        // With the depth budget used up, one placeholder stands in for the
                        // children; it counts toward the cap and the method reports one row.
                        if (maxRecursionDepth <= 0)
                        {
                            InsertPlaceholder(observableWatch, i);
                            elementsExpanded++;
                            return 1; // we cannot decide 1 or 0 because we are called recursively!
                        }
                        else
                        {
                            // remove potential expanded state            
                            if (observableWatch.ExpandState)
                            {
                                observableWatch.ExpandState = false;
                            }

                            // In case of a complex watch variable (i.e. observableWatch.Variable.HierarchyData.HierarchyState==HierarchyState.ChildCount),
                            // there is a child place holder which shows how many childs there are. That's why this has to be expanded!

                            ObservableWatch checkChildCountPlaceHolder = i < Count ? this[i] : null;
                            // If the parent is the last row there is no placeholder to check.
                            if (checkChildCountPlaceHolder != null && checkChildCountPlaceHolder.Variable.Name != null)
                            {
                                // Only a row with exactly the placeholder name is removed, so a
                                // real first child in that slot is kept.
                                if (checkChildCountPlaceHolder.Variable.Name.Equals(PLACEHOLDER_MARKER))
                                {
                                    RemoveItem(checkChildCountPlaceHolder);
                                }
                            }
                        }
                    }
                    // start_i marks the first child slot; i - start_i at the end is the row count
                    // returned.
                    start_i = i;

                    if (array)
                    {
                        // Names are baseName plus the index shifted by the array offset. Example:
                        // baseName arr, offset 1, size 3, range start 0 and no range end: j runs 0
                        // to 2 and the rows are arr[1], arr[2] and arr[3].
                        int arrayOffset = observableWatch.ResolvedVar.GetArrayOffset();
                        int arraySize = observableWatch.ResolvedVar.GetArraySize();
                        ObservableWatch lastExpandedWatch = null;
                        string rangeDescription = observableWatch.ResolvedVar.GetRangeDescription();
                        string baseName = observableWatch.Name.Replace(rangeDescription, string.Empty);

                        // Determine display range
                        int displayStart = observableWatch.ResolvedVar._nRangeStart;
                        int displayEnd = observableWatch.ResolvedVar._nRangeEnd;
                        // A range end of 0 or less means none was set, so the last index arraySize
                        // - 1 is used. LastChild compares j with arraySize - 1, so it is set only
                        // when the shown range reaches the array's last element.
                        int maxDisplay = displayEnd > 0 ? displayEnd : arraySize - 1;
                        
                        for (int j = displayStart; j <= maxDisplay; j++)
                        {
                            if (continueOffset > 0)
                            {
                                continueOffset--;
                                continue;
                            }

                            // Stops once at least maxElements rows are counted. Example: with 100,
                            // counts 0 to 99 pass; at 100 a marker row is inserted, counted in i
                            // but not in elementsExpanded, and the loop ends.
                            if (elementsExpanded > maxElements - 1)
                            {
                                InsertMaxNumberElementsNotification(observableWatch, i);
                                i++;
                                break;
                            }

                            Watch w = new Watch();
                            w.Variable.Name = $"{baseName}[{j + arrayOffset}]";
                            w.Variable.HierarchyData = new HierarchyData()
                            {
                                HierarchyState = HierarchyState.none,
                                HierarchyDepth = observableWatch.Variable.HierarchyData.HierarchyDepth + 1,
                                ConsiderHierarchy = observableWatch.Variable.HierarchyData.HierarchyDepth + 1, // this is our model for meshing things with UI
                                ParentId = observableWatch.ID,
                                LastChild = (j == arraySize - 1)
                            };
                            lastExpandedWatch = new ObservableWatch(
                                                        ObservableWatch.CreateNewGridRowId(),
                                                        w,
                                                        _model,
                                                        _viewModel,
                                                        _thread
                            );
                            // Generated rows are read-only and take the favorite flag and comment
                            // stored under their generated names; the comment goes onto the watch
                            // before the row is inserted.
                            lastExpandedWatch.Readonly = true;
                            if (this.IsFavorite(lastExpandedWatch.Name)) lastExpandedWatch.Favorite = true;
                            var childComment = this.GetComment(lastExpandedWatch.Name);
                            if (childComment != null) w.Comment = childComment;
                            
                            InsertItem(i, lastExpandedWatch);
                            elementsExpanded++;
                            i++;

                            // Only resolved elements expand further, each with one less depth
                            // budget; the returned count moves i past the nested rows so the next
                            // element goes after them, and -1 counts as none.
                            if (lastExpandedWatch.Resolved)
                            {
                                // Check for array of arrays (multidimensional arrays)
                                int remainingDimensions = observableWatch.GetArrayDimension();
                                if (remainingDimensions > 1)
                                {
                                    // Array of arrays: recursively expand to create next dimension
                                    int countR = ExpandComplexWatch(lastExpandedWatch, ref elementsExpanded, maxRecursionDepth - 1, expandStates, -1, -1);
                                    if (countR < 0) countR = 0;
                                    i += countR;
                                }
                                else if (lastExpandedWatch.ResolvedVar.IsStruct || lastExpandedWatch.ResolvedVar.IsPointerToStruct || lastExpandedWatch.ResolvedVar.IsObject
                                || lastExpandedWatch.ResolvedVar.IsInterface)
                                {
                                    int countR = ExpandComplexWatch(lastExpandedWatch, ref elementsExpanded, maxRecursionDepth - 1, expandStates, -1, -1);
                                    if (countR < 0) countR = 0;
                                    i += countR;
                                }
                            }
                        } // for j
                    }
                    else if (structure)
                    {
                        // Functions and member subs are skipped before the continue offset is
                        // applied, so the offset counts only data members.
                        List<Symbol> childs = new List<Symbol>();
                        observableWatch.ResolvedVar.GetStructElements(childs);
                        int j = 0;
                        string rangeDescription = observableWatch.ResolvedVar.GetRangeDescription();
                        foreach (var child in childs)
                        {
                            // Skip special method symbols
                            if (child.IsFunction() || child.IsMemberSub())
                                continue;
                            
                            if (continueOffset > 0)
                            {
                                continueOffset--;
                            }
                            else
                            {
                                if (elementsExpanded > maxElements - 1)
                                {
                                    InsertMaxNumberElementsNotification(observableWatch, i);
                                    i++;
                                    break;
                                }

                                Watch w = new Watch();
                                // Member rows are named parent name, a dot and the member's text,
                                // for example motor.speed for a member speed of motor.
                                w.Variable.Name = $"{observableWatch.Name}.{child}";
                                w.Variable.HierarchyData = new HierarchyData()
                                {
                                    HierarchyState = HierarchyState.none,
                                    HierarchyDepth = observableWatch.Variable.HierarchyData.HierarchyDepth + 1,
                                    ConsiderHierarchy = observableWatch.Variable.HierarchyData.HierarchyDepth + 1, // this is our model for meshing things with UI
                                    ParentId = observableWatch.ID,
                                    LastChild = j + 1 == childs.Count
                                };
                                ObservableWatch iw = new ObservableWatch(
                                                            ObservableWatch.CreateNewGridRowId(),
                                                            w,
                                                            _model,
                                                            _viewModel,
                                                            _thread
                                );
                                iw.Readonly = true;
                                if (this.IsFavorite(iw.Name)) iw.Favorite = true;
                                var childComment = this.GetComment(iw.Name);
                                if (childComment != null) w.Comment = childComment;
                                
                                InsertItem(i, iw);
                                elementsExpanded++;
                                i++;

                                if (iw.Resolved)
                                {
                                    if (iw.ResolvedVar.IsInterface && iw.ResolvedVar.IsProperty)
                                    {
                                        iw.RegNumber = Solnolia.JetLiveView.Properties.Resources.ValueCannotBeDisplayed;
                                    }
                                    
                                    // Array members expand unless the parent is a property;
                                    // pointers to arrays expand either way. Struct-like members
                                    // and enum bits expand too, each with one less depth budget.
                                    if ((iw.ResolvedVar.IsArray && !observableWatch.ResolvedVar.IsProperty) || iw.ResolvedVar.IsPointerToArray)
                                    {
                                        int countR = ExpandComplexWatch(iw, ref elementsExpanded, maxRecursionDepth - 1, expandStates, -1, -1);
                                        if (countR < 0) countR = 0;
                                        i += countR;
                                    }
                                    else if (iw.ResolvedVar.IsStruct || iw.ResolvedVar.IsPointerToStruct || iw.ResolvedVar.IsObject || iw.ResolvedVar.IsPointerToObject
                                        || iw.ResolvedVar.IsInterface || iw.IsEnumBits)
                                    {
                                        int countR = ExpandComplexWatch(iw, ref elementsExpanded, maxRecursionDepth - 1, expandStates, -1, -1);
                                        if (countR < 0) countR = 0;
                                        i += countR;
                                    }
                                }                                
                            }
                            // j counts members skipped by the offset as well as inserted ones, and
                            // LastChild compares it with the member list's length.
                            j++;
                        } // foreach member
                    }
                    else // Enum bits
                    {
                        List<Symbol> list = new List<Symbol>();
                        int j = 0;
                        Symbol child = observableWatch.ResolvedVar._pType.Link; // Here we are taking the LINK of the enum type
                        string rangeDescription = observableWatch.ResolvedVar.GetRangeDescription();
                        // The walk ends at the node whose Next points to itself; that node gets no
                        // row.
                        while (child.Next != child)
                        {
                            if (continueOffset > 0)
                            {
                                continueOffset--;
                                child = child.Next;
                            }
                            else
                            {
                                if (elementsExpanded > maxElements - 1)
                                {
                                    InsertMaxNumberElementsNotification(observableWatch, i);
                                    i++;
                                    break;
                                }

                                Watch w = new Watch();
                                // The range text is removed from the parent name before the member
                                // is appended; bit rows get no LastChild flag.
                                string baseName = observableWatch.Name.Replace(rangeDescription, string.Empty);
                                w.Variable.Name = $"{baseName}.{child}";
                                w.Variable.HierarchyData = new HierarchyData()
                                {
                                    HierarchyState = HierarchyState.none,
                                    HierarchyDepth = observableWatch.Variable.HierarchyData.HierarchyDepth + 1,
                                    ConsiderHierarchy = observableWatch.Variable.HierarchyData.HierarchyDepth + 1, // this is our model for meshing things with UI
                                    ParentId = observableWatch.ID
                                };
                                ObservableWatch iw = new ObservableWatch(
                                                            ObservableWatch.CreateNewGridRowId(),
                                                            w,
                                                            _model,
                                                            _viewModel,
                                                            _thread
                                );
                                if (this.IsFavorite(iw.Name)) iw.Favorite = true;
                                var childComment = this.GetComment(iw.Name);
                                if (childComment != null) w.Comment = childComment;
                                
                                InsertItem(i, iw);
                                elementsExpanded++;
                                i++;

                                iw.Readonly = true;
                                if (iw.Resolved)
                                {
                                    if (iw.ResolvedVar.IsInterface && iw.ResolvedVar.IsProperty)
                                    {
                                        iw.RegNumber = Solnolia.JetLiveView.Properties.Resources.ValueCannotBeDisplayed;
                                    }
                                }
                                j++;
                                // child advances in both branches, so skipped members are passed
                                // over as well.
                                child = child.Next;
                            }
                        }
                    }

                    if (expandStates)
                    {
                        observableWatch.NoExpandComplexWatchRecursion = true;
                        observableWatch.ExpandState = true;
                        observableWatch.NoExpandComplexWatchRecursion = false;
                    }
                    return i - start_i;    // after return all childs are expanded
                }
                else
                    return -1;
            }
        }
        #endregion

        // ---------------------------------------------------------------------------

        public ObservableWatch FindParentObservableWatch(ObservableWatch observableWatch, out int continueOffset)
        {
            // Returns the nearest earlier row exactly one level above the given one, or null if
            // the row is absent, the start is reached, or a row with an empty name comes first; a
            // level-0 row never finds a depth of -1.
            continueOffset = -1;
            int idx = IndexOf(observableWatch);
            if (idx == -1) return null;

            int i = idx - 1;
            int count = 0;
            for (int excetionPreventer = 0; i >= 0; excetionPreventer++)
            {
                if (this[i].Variable.HierarchyData != null)
                {
                    if (this[i].Variable.HierarchyData.HierarchyDepth == observableWatch.HierarchyLevel - 1)
                    {
                        continueOffset = count;
                        return this[i];
                    }
                    // continueOffset counts the rows in between that sit at the row's own level or
                    // shallower, plus rows without hierarchy data. Example: P(0), c1(1), c1.a(2),
                    // c2(1), then target c3(1): walking back counts c2 and c1 but not c1.a, so P
                    // is returned with continueOffset 2, the two children ExpandComplexWatch would
                    // then skip.
                    if (this[i].Variable.HierarchyData.HierarchyDepth <= observableWatch.HierarchyLevel)
                        count++;
                }
                else
                    count++;

                // A row with an empty name ends the search unless it was itself the parent checked
                // above.
                if (string.IsNullOrEmpty(this[i].Name))
                    return null;

                i--;
            }

            return null;
        }
    }
} /** namespace */
