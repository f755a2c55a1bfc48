using System;
using DevExpress.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Grid.Internal;
using DevExpress.XtraExport.Helpers;

namespace Solnolia.JetLiveView.View
{
    public class TreeListViewEx : TreeListView
    {
        private LiveViewView _liveViewView;

        /// <summary>
        /// Routes the view to TreeListDataProviderEx so the patched data controller is created for
        /// this grid.
        /// </summary>
        protected override DevExpress.Xpf.Grid.TreeList.TreeListDataProvider CreateDataProvider()
        {
            return new TreeListDataProviderEx(this);
        }

        /// <summary>
        /// Without this call _liveViewView stays null, so paste cannot lock watch notifications.
        /// </summary>
        internal void SetModel(LiveViewView liveViewView)
        {
            _liveViewView = liveViewView;
        }

        /// <summary>
        /// Gives number of lines clipboard has.
        /// Needed to give autoaddfields a hint how many lines might be inserted.
        /// </summary>
        /// <returns></returns>
        public int PreviewLineCountToBeInserted()
        {
            // Reads the clipboard without pasting. Returns 0 when there is no source or no data.
            var clipboardSource = ClipboardSourceFactory<DevExpress.Xpf.Grid.Printing.ColumnWrapper, DevExpress.Xpf.Grid.TreeList.TreeListNodeWrapper>.CreateSource(ClipboardPasteHelper);
            if (clipboardSource != null)
            {
                var clipboardData = clipboardSource.GetData();
                if (clipboardData != null) return clipboardData.Rows.Count;
            }

            return 0;
        }

        public override void OnPaste()
        {
            OnPasteWithCaretPos();
        }

        /// <summary>
        /// Paste data from Js60 clipboard: either single value or table with multiple lines
        /// In case of single value insert where caret position is
        /// In case of lines do following: 
        /// 1st column containts a number: assume it to be the js60 row numbers. onetime insert it immediatly, look for filling grid.
        /// otherwise correct shortdef quta to shortdef only. Insert below selected line.
        /// </summary>
        /// <returns>Zero based current caret position inside text. -1L if not text caret.</returns>
        public int OnPasteWithCaretPos()
        {
            // Saves the previous lock state so the finally block restores it instead of clearing
            // it. This keeps nested callers that already hold the lock correct.
            var wasLocked = _liveViewView?.LockWatchNotifications ?? false;
            if (_liveViewView != null) _liveViewView.LockWatchNotifications = true;
            int caretPos;
            try
            {
                // Here and at the single-value return, the caret position is handed back before
                // the background refresh is queued.
                if (!AllowClipboardPaste)
                {
                    caretPos = -1;
                    return caretPos;
                }

                var cbSource = ClipboardSourceFactory<DevExpress.Xpf.Grid.Printing.ColumnWrapper, DevExpress.Xpf.Grid.TreeList.TreeListNodeWrapper>.CreateSource(ClipboardPasteHelper);
                if (cbSource != null)
                {
                    var data = cbSource.GetData();
                    // paste expression below selected line
                    if (data != null && data.Rows.Count > 0)
                    {
                        // trace out of js60
                        if (data.Rows.Count > 1 && !int.TryParse(data.Rows[0].Cells[0].ToString(), out _) &&
                                                  int.TryParse(data.Rows[1].Cells[0].ToString(), out _))
                        {
                            // A trace row starts with the row-number column. When that column is
                            // not focused, moving two cells left lines the data up with the grid
                            // columns. This assumes the caret sits two columns to the right.
                            if (!_liveViewView.IsRowNumberColumn())
                            {
                                MovePrevCell();
                                MovePrevCell();
                            }
                            ClipboardPasteManager.Paste(data);
                        }
                        else // expression out of js60
                        {
                            var convertedData = new ConvertJS60ClipboardData(data);
                            if (convertedData.SingleValue != null) // take single value out of js60 and input inside content editor
                            {
                                // In case of input being inactive, the single value can neither be pasted directy nor can be input into the content -> AddRow
                                // if content editor is selected and displayed, the content got overwritten by single value from js60
                                if (ActiveEditor is TextEdit baseEdit && baseEdit.Text != null)
                                {
                                    // Replaces the selected text with the value. Example: "abcd"
                                    // with SelectionStart 1 and SelectionLength 2 plus "X" gives
                                    // "aXd", and the caret ends at 2.
                                    var newText = baseEdit.Text.Substring(0, baseEdit.SelectionStart) + convertedData.SingleValue +
                                              baseEdit.Text.Substring(baseEdit.SelectionStart + baseEdit.SelectionLength);
                                    caretPos = baseEdit.SelectionStart + convertedData.SingleValue.Length;
                                    baseEdit.Text = newText;
                                    return caretPos;
                                }
                            }
                            else // copy converted watch table before currently selected line        
                            {
                                // Moving right then back left leaves the focused cell where it
                                // was, while making the grid register the pasted rows.
                                ClipboardPasteManager.Paste(convertedData);
                                MoveNextCell();
                                MovePrevCell();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            finally
            {
                // never copy to observablewatch while copying to cliptet33 again
                if (_liveViewView != null) _liveViewView.LockWatchNotifications = wasLocked;
            }

            // The refresh is queued at Background priority so it runs after the paste has settled.
            // The caret result is always -1 on this path.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                DataControl?.RefreshData();
            }), System.Windows.Threading.DispatcherPriority.Background);

            caretPos = -1;
            return caretPos;
        }
    }
}
