/*
 * Wraps an IClipboardData and reshapes its rows into a fixed column layout. The constructor reads
 * the wrapped data once. A single cell is kept as text in SingleValue. Otherwise a header row and
 * one reshaped row per source row are built into a read-only list. Rows, RowCount and ColumnCount
 * then report either that list or the wrapped data, depending on the wrapped column count.
 */
using DevExpress.XtraExport.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Solnolia.JetLiveView.View
{
    public class ConvertJS60ClipboardData : IClipboardData
    {
        private IClipboardData _clipboardData;
        private ReadOnlyCollection<IClipboardRow> _rows;

        public string SingleValue { get; set; }

        public ConvertJS60ClipboardData(IClipboardData clipboardData)
        {
            _clipboardData = clipboardData;

            var data = new List<IClipboardRow>();

            // Exactly one cell: its text goes to SingleValue and no reshaped rows are built.
            if (clipboardData != null && clipboardData.ColumnCount == 1 && clipboardData.Rows.Count == 1)
            {
                SingleValue = clipboardData.Rows[0].Cells[0].ToString();
            }
            else
            {
                if (clipboardData.Rows.Count > 0)
                {
                    data.Add(new ClipboardRow(new object[8] { "Line", "Favorite", "Name", "Forced", "Content", "Reg Number", "Comment", null }, 0));
                }

                // Source cells map by position: 0 to Line, 1 to Name, 4 to Forced and 5 to
                // Comment. Favorite is always "false", Content and Reg Number are empty, source
                // cells 2 and 3 are dropped, and null cells become empty strings. For example,
                // {a,b,c,d,e,f} becomes {a,"false",b,e,"","",f}. A shorter row stops early and
                // leaves the remaining cells null.
                foreach (var row in clipboardData.Rows)
                {
                    object[] cells = new object[7];

                    cells[0] = row.Cells[0] != null ? row.Cells[0] : string.Empty;
                    cells[1] = "false";

                    if (row.Cells.Length < 2)
                    {
                        data.Add(new ClipboardRow(cells, 0));
                    }
                    else
                    {
                        cells[2] = row.Cells[1] != null ? row.Cells[1] : string.Empty;

                        if (row.Cells.Length < 5)
                        {
                            data.Add(new ClipboardRow(cells, 0));
                        }
                        else
                        {
                            cells[3] = row.Cells[4] != null ? row.Cells[4] : string.Empty;
                            cells[4] = string.Empty;
                            cells[5] = string.Empty;

                            if (row.Cells.Length < 6)
                            {
                                data.Add(new ClipboardRow(cells, 0));
                            }
                            else
                            {
                                cells[6] = row.Cells[5] != null ? row.Cells[5] : string.Empty;
                                data.Add(new ClipboardRow(cells, 0));
                            }
                        }
                    }
                }

                _rows = new ReadOnlyCollection<IClipboardRow>(data);
            }
        }

        /// <summary>
        /// The reshaped rows are used only when the wrapped data has more than one column;
        /// otherwise the original rows pass through.
        /// </summary>
        public ReadOnlyCollection<IClipboardRow> Rows => _clipboardData.ColumnCount > 1 ? _rows : _clipboardData.Rows;
        /// <summary>
        /// Counts the added header row; for example, 3 rows of 6 columns report 4.
        /// </summary>
        public int RowCount => _clipboardData.RowCount + (_clipboardData.ColumnCount > 1 ? 1 : 0);
        public int ColumnCount => _clipboardData.ColumnCount + 1;
    }
}
