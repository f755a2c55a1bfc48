// Stand-in for the clipboard paste part of the WPF control suite's grid (DevExpress.XtraExport.Helpers clipboard
// data, DevExpress.Xpf.Grid.Internal paste helper/manager) that 011's live view uses: the clipboard text is read as
// tab-separated rows and pasted into the grid rows from the focused one, by column field name.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using DevExpress.XtraExport.Helpers;

namespace DevExpress.XtraExport.Helpers
{
    public interface IClipboardRow
    {
        object[] Cells { get; }
    }

    public interface IClipboardData
    {
        ReadOnlyCollection<IClipboardRow> Rows { get; }
        int RowCount { get; }
        int ColumnCount { get; }
    }

    public class ClipboardRow : IClipboardRow
    {
        public ClipboardRow(object[] cells, int index) { Cells = cells; Index = index; }
        public object[] Cells { get; }
        public int Index { get; }
    }

    /// <summary>Clipboard text as rows of tab-separated cells.</summary>
    public class ClipboardData : IClipboardData
    {
        public ClipboardData(string text)
        {
            var lines = (text ?? "").Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            Rows = new ReadOnlyCollection<IClipboardRow>(lines.Where(l => l.Length > 0)
                .Select((l, i) => (IClipboardRow)new ClipboardRow(l.Split('\t').Cast<object>().ToArray(), i)).ToList());
        }
        public ReadOnlyCollection<IClipboardRow> Rows { get; }
        public int RowCount => Rows.Count;
        public int ColumnCount => Rows.Count == 0 ? 0 : Rows.Max(r => r.Cells.Length);
    }

    public class ClipboardSource
    {
        /// <summary>The clipboard text as data, or null when the clipboard holds no text.</summary>
        public IClipboardData GetData() => Clipboard.ContainsText() ? new ClipboardData(Clipboard.GetText()) : null;
    }

    public static class ClipboardSourceFactory<TColumn, TRow>
    {
        public static ClipboardSource CreateSource(object pasteHelper) => new ClipboardSource();
    }
}

namespace DevExpress.Xpf.Grid.Printing
{
    public class ColumnWrapper { }
}

namespace DevExpress.Xpf.Grid.Internal
{
    /// <summary>Finds where clipboard data goes: the start row and the visible columns from the current one.</summary>
    public class ClipboardPasteHelper
    {
        private readonly DataViewBase _view;
        public ClipboardPasteHelper(DataViewBase view) { _view = view; }

        public int GetStartRow() => Math.Max(0, _view.FocusedRowHandle);

        public IList<ColumnBase> GetTargetColumns(int columnCount, int startRow)
        {
            var columns = _view.DataControl?.Columns.Where(c => c.Visible).ToList<ColumnBase>() ?? new List<ColumnBase>();
            int first = Math.Max(0, columns.IndexOf(_view.DataControl?.CurrentColumn));
            return columns.Skip(first).Take(columnCount).ToList();
        }

        /// <summary>True when each cell holds its column's header text.</summary>
        public bool IsCaptionRows(IClipboardRow row, IList<ColumnBase> targetColumns) =>
            targetColumns.Count > 0 && targetColumns.Select((c, i) => i < row.Cells.Length && Equals(row.Cells[i]?.ToString(), c.Header?.ToString())).All(b => b);
    }

    /// <summary>Writes clipboard rows into the grid rows from the start row, cell by cell into the target columns.</summary>
    public class ClipboardPasteManager
    {
        private readonly ClipboardPasteHelper _helper;
        private readonly DataViewBase _view;
        public ClipboardPasteManager(DataViewBase view, ClipboardPasteHelper helper) { _view = view; _helper = helper; }

        public void Paste(IClipboardData data)
        {
            var grid = _view.DataControl;
            if (grid == null || data == null) return;
            int rowHandle = _helper.GetStartRow();
            var columns = _helper.GetTargetColumns(data.ColumnCount, rowHandle);
            foreach (var clipboardRow in data.Rows)
            {
                if (_helper.IsCaptionRows(clipboardRow, columns)) continue;
                var row = grid.GetRow(rowHandle++);
                if (row == null) break;
                for (int i = 0; i < columns.Count && i < clipboardRow.Cells.Length; i++)
                {
                    var property = TypeDescriptor.GetProperties(row)[columns[i].FieldName ?? ""];
                    if (property == null || property.IsReadOnly) continue;
                    var value = clipboardRow.Cells[i];
                    property.SetValue(row, value == null || property.PropertyType.IsInstanceOfType(value) ? value : property.Converter.ConvertFrom(value));
                }
            }
        }
    }
}

namespace DevExpress.Xpf.Grid
{
    public interface ITableView
    {
        bool AllowClipboardPaste { get; }
    }
}
