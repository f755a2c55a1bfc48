using System;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.TreeList;
using Solnolia.Common;
using Rectangle = System.Windows.Shapes.Rectangle;

namespace Solnolia.JetLiveView.View
{
    /// <summary>
    /// Data controller whose node-state save and focus restore are no-ops, so whatever the base
    /// class would save or restore there is skipped.
    /// </summary>
    public class TreeListDataControllerEx : TreeListDataController
    {
        public TreeListDataControllerEx(TreeListDataProvider dataProvider) : base(dataProvider)
        {
        }

        public override void SaveNodesState()
        {
            //nothing! Default implementation saves the nodes state in a list and DA takes at least 200 ms for 100 nodes
        }

        public override void RestoreFocusState()
        {
            //nothing! Default implementation takes at least 450 ms for 100 nodes
        }

    }

    public class TreeListDataProviderEx : TreeListDataProvider
    {
        public TreeListDataProviderEx(TreeListView view) : base(view)
        {
        }

        /// <summary>
        /// Factory hook so every tree list built on this provider uses the controller above.
        /// </summary>
        protected override TreeListDataController CreateDataController()
        {
            return new TreeListDataControllerEx(this);
        }
    }

    public class TreeListViewEx : TreeListView
    {
        private LiveViewView? _liveViewView;

        /// <summary>
        /// This view uses the provider above, which in turn creates the no-op controller.
        /// </summary>
        protected override TreeListDataProvider CreateDataProvider()
        {
            return new TreeListDataProviderEx(this);
        }

        /// <summary>
        /// Until this is called, paste neither locks watch notifications nor moves the current
        /// column.
        /// </summary>
        internal void SetModel(LiveViewView liveViewView) => _liveViewView = liveViewView;

        /// <summary>
        /// Counts the rows a paste would add, without pasting. Returns 0 for an empty clipboard and
        /// for data that converts to a single value, since a single value goes into the active
        /// editor instead of rows.
        /// </summary>
        public int GetRowCountToBePasted()
        {
            var clipboardSource = DevExpress.XtraExport.Helpers.ClipboardSourceFactory<DevExpress.Xpf.Grid.Printing.ColumnWrapper,
                TreeListNodeWrapper>.CreateSource(ClipboardPasteHelper);
            var clipboardData = clipboardSource?.GetData();

            if (clipboardData == null || clipboardData.Rows.Count == 0) return 0;

            var rowOffset = 0;
            if (!IsLiveViewFormat(clipboardData))
            {
                // Non-LiveView data with more than one column has its first row left out of the
                // count.
                if (clipboardData.ColumnCount > 1)
                    rowOffset = 1;

                clipboardData = new ConvertJS60ClipboardData(clipboardData);
                if (((ConvertJS60ClipboardData) clipboardData).SingleValue != null)
                    return 0;
            }
            var pasteHelper = ClipboardPasteHelper;

            var targetColumns = pasteHelper.GetTargetColumns(clipboardData.ColumnCount, pasteHelper.GetStartRow());

            // Rows without cells and caption rows are not counted.
            return clipboardData.Rows.Skip(rowOffset).Count(row => ((object[]) row?.Cells)!= null && !pasteHelper.IsCaptionRows(row, targetColumns));


        }

        /// <summary>
        /// Paste is a row for several watched signals with the same index e.g. from the C600 printer
        /// TAGNo  PV      SP
        /// 0.01	200	201
        /// 
        /// </summary>
        private static bool IsLiveViewFormat(DevExpress.XtraExport.Helpers.IClipboardData data)
        {
            // LiveView format needs at least two rows, a first cell in row one that is not an
            // Int32 and one in row two that is, e.g. "Name" then "3". A single row never
            // qualifies.
            Int32 n;
            return data.Rows.Count > 1 && !Int32.TryParse(((object[]) data.Rows[0].Cells)[0].ToString(), out n) && Int32.TryParse(((object[]) data.Rows[1].Cells)[0].ToString(), out n);
        }

        public int OnPasteWithCaretPos()
        {
            // The previous lock value is restored in finally, so a paste inside an already locked
            // section leaves it locked, and the lock is lifted even when the paste throws.
            var lockWatchNotificationsValue = _liveViewView?.LockWatchNotifications ?? false;
            if (_liveViewView != null) _liveViewView.LockWatchNotifications = true;

            //cancel key event if editing (this means doing nothing on copy from liveview and converting copy from JS600) (otherwise the text would be copied twice into the watch value column by the edit control and the pastehelper)
            try
            {
                // Early returns here and at the caret return still restore the lock but skip the
                // background refresh at the end.
                if (!((ITableView) this).AllowClipboardPaste) return -1;

                var clipboardSource = DevExpress.XtraExport.Helpers.ClipboardSourceFactory<DevExpress.Xpf.Grid.Printing.ColumnWrapper, TreeListNodeWrapper>
                    .CreateSource(ClipboardPasteHelper);
                if (clipboardSource != null)
                {
                    var data = clipboardSource.GetData();
                    if (data != null && data.Rows.Count > 0)
                    {
                        if (IsLiveViewFormat(data))
                        {
                            //Enter() kann nicht verwendet werden; wenn ein selektierter Text ersetzt werden soll - siehe Issue 445 (paste in hexcolumn wird ntm nicht angezeigt, funktionierit nicht)
                            if (_liveViewView != null)
                                if (_liveViewView.IsRowNumberColumn() == false)
                                    _liveViewView.SetCurrentColumnToRowNumber();
                            // The paste starts from the row number column, so the current column
                            // is moved there first when a view is set.
                            ClipboardPasteManager.Paste(data);
                        }
                        else
                        {
                            var converted = new ConvertJS60ClipboardData(data);

                            if (converted.SingleValue != null)
                            {
                                // A single value replaces the editor's selected text, e.g.
                                // "abcdef" with SelectionStart 2, SelectionLength 2 and value "XY"
                                // gives "abXYef". With no TextEdit active the value is dropped and
                                // -1 is returned.
                                if (ActiveEditor is TextEdit textEditor && textEditor.Text != null)
                                {
                                    var newText = textEditor.Text.Substring(0, textEditor.SelectionStart) + converted.SingleValue + textEditor.Text.Substring(textEditor.SelectionStart + textEditor.SelectionLength);
                                    // The caller gets a caret position: SelectionStart read before
                                    // the text is set, plus the pasted length.
                                    var caretPos = textEditor.SelectionStart + converted.SingleValue.Length;
                                    textEditor.Text = newText;
                                    return caretPos;
                                }
                            }
                            else
                            {
                                //Enter() kann nicht verwendet werden; wenn ein selektierter Text ersetzt werden soll - siehe Issue 445 (paste in hexcolumn wird ntm nicht angezeigt, funktionierit nicht)
                                if (_liveViewView != null)
                                    if (_liveViewView.IsRowNumberColumn() == false)
                                        _liveViewView.SetCurrentColumnToRowNumber();
                                ClipboardPasteManager.Paste(converted);

                                // Focus goes to the next cell and back, ending on the same cell.
                                MoveNextCell();
                                MovePrevCell();

                            }
                        }
                    }
                }
            }
            //if paste pane has the focus then a exception occurs
            catch (Exception)
            {
                //ignore this paste call
            }
            finally
            {
                // Runs on every exit, including swallowed exceptions and early returns.
                if (_liveViewView != null) _liveViewView.LockWatchNotifications = lockWatchNotificationsValue;
            }
            //refresh data - include paste events right after an edit value event
            Dispatcher.BeginInvoke(new Action(()=>
            {
                // Background priority lets queued edit-value work run before the refresh.
                DataControl?.RefreshData();
            }), System.Windows.Threading.DispatcherPriority.Background);

            // -1 means there is no caret position to set.
            return -1;
        }

        public override void OnPaste()
        {
            // Replaces the base paste entirely; the caret result is discarded here.
            OnPasteWithCaretPos();
        }

    }


    //Template selector for "Editable" - needed for performance improvement in TreeListControl/LiveView 
    public class ValueColumnTemplateSelector : DataTemplateSelector
    {
        //reduce to check for changed registry often! This significantly reduces the time for switching between nodes
        private bool _currentChangeContentWithDlg = true;
        private int _changeContentWithDlgDivider = 0;

        /// <summary>
        /// Reads the registry setting only on calls 0, 100, 200 and so on. Calls in between return
        /// the cached value, so a changed setting shows up within 100 calls.
        /// </summary>
        private bool ChangeContentWithDialog() 
        {
            if (_changeContentWithDlgDivider % 100 == 0)
                _currentChangeContentWithDlg = RegistryHelper.GetTypedValue<bool>("Editor", "ChangeContentWithDlg", true);
            _changeContentWithDlgDivider++;

            return _currentChangeContentWithDlg;
        }
    }
}
