/*
 * Colors whole lines for enabled breakpoints and for the current statement, using brush pairs
 * built from colors stored in the registry. The constructor reads both color groups; for the
 * current statement it falls back to FormatOptions defaults when both stored colors are zero. Each
 * stored value is converted into frozen brushes. ColorizeLine does nothing until ColorizeLines is
 * set to true. It then looks up the line in the list given to SetBreakpoints and checks the line
 * set by SetCurrentStatementLine.
 */
using Solnolia.Common;
using Solnolia.Common.Options;
using Solnolia.Controls.AvalonEdit.Models;
using ICSharpCode.AvalonEdit.Document;
using ICSharpCode.AvalonEdit.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Solnolia.Controls.AvalonEdit.Views
{
    public class BreakpointColorizer : DocumentColorizingTransformer
    {
        private List<Breakpoint> _listBreakpoints;
        private int _nCurrentStatementLine;
        private TextDocument _textDocument;

        public SolidColorBrush Foreground { get; set; }
        public SolidColorBrush CurrentStatementForeground { get; set; }
        public SolidColorBrush Background { get; set; }
        public SolidColorBrush CurrentStatementBackground { get; set; }
        public bool ColorizeLines { get; set; }

        public BreakpointColorizer(TextDocument textDocument)
        {
            this._textDocument = textDocument;
            // -1 means there is no current statement line.
            _nCurrentStatementLine = -1;

            // Current Statement colors
            uint clrForeground = (uint)RegistryHelper.GetTypedValue<int>("SYMPASST\\Color Groups\\Current Statement", "Foreground", 0);
            uint clrBackground = (uint)RegistryHelper.GetTypedValue<int>("SYMPASST\\Color Groups\\Current Statement", "Background", 0);
            // Zero in both values is treated as unset: the defaults are used instead, and both
            // automatic-color flags for this group are written as false. The breakpoint colors
            // below have no such fallback and are used as read.
            if (clrForeground == 0 && clrBackground == 0)
            {
                FormatOptions formatOptions = new FormatOptions();
                clrForeground = formatOptions.DefaultColors("Current Statement", false);
                clrBackground = formatOptions.DefaultColors("Current Statement", true);

                RegistryHelper.SetValue("SYMPASST\\Color Groups\\Current Statement", "ForeColorAutomatic", false);
                RegistryHelper.SetValue("SYMPASST\\Color Groups\\Current Statement", "BackColorAutomatic", false);
            }
            this.SetColorInfo(clrForeground, clrBackground, out var fg, out var bg); ;
            this.CurrentStatementForeground = fg;
            this.CurrentStatementBackground = bg;

            // Breakpoint colors
            clrForeground = (uint)RegistryHelper.GetTypedValue<int>("SYMPASST\\Color Groups\\Breakpoints", "Foreground", 0);
            clrBackground = (uint)RegistryHelper.GetTypedValue<int>("SYMPASST\\Color Groups\\Breakpoints", "Background", 0);
            SetColorInfo(clrForeground, clrBackground, out fg, out bg);
            this.Foreground = fg;
            this.Background = bg;
        }

        /// <summary>
        /// Converts both packed colors into opaque brushes and freezes them, so they cannot be
        /// changed later.
        /// </summary>
        public void SetColorInfo(uint clrForeground, uint clrBackground, 
            out SolidColorBrush brushForeground, out SolidColorBrush brushBackground)
        {
            Tuple<byte, byte, byte> foregroundRgbTuple = this.ConvertColorInfo(clrForeground);
            Tuple<byte, byte, byte> backgroundRgbTuple = this.ConvertColorInfo(clrBackground);

            brushForeground = new SolidColorBrush(Color.FromRgb(foregroundRgbTuple.Item1, foregroundRgbTuple.Item2, foregroundRgbTuple.Item3));
            brushBackground = new SolidColorBrush(Color.FromRgb(backgroundRgbTuple.Item1, backgroundRgbTuple.Item2, backgroundRgbTuple.Item3));
            brushForeground.Freeze();
            brushBackground.Freeze();
        }

        /// <summary>
        /// Unpacks a value laid out as 0x00BBGGRR, with red in the low byte, and ignores the top
        /// byte. Example: 0x00336699 gives red 0x99, green 0x66 and blue 0x33.
        /// </summary>
        public Tuple<byte, byte, byte> ConvertColorInfo(uint clr)
        {
            byte blue = (byte)((clr & 0x00ff0000) >> 16);
            byte green = (byte)((clr & 0x0000ff00) >> 8);
            byte red = (byte)(clr & 0x000000ff);

            return new Tuple<byte, byte, byte>(red, green, blue);
        }

        public void SetBreakpoints(List<Breakpoint> listBreakpoints)
        {
            // Keeps the caller's list object itself, so later changes to that list show up in the
            // next colorize pass; a null list means no breakpoint lines are colored.
            this._listBreakpoints = listBreakpoints;
        }

        public void SetCurrentStatementLine(int nLine)
        {
            this._nCurrentStatementLine = nLine;
        }

        protected override void ColorizeLine(DocumentLine line)
        {
            if (!ColorizeLines)
            {
                return;
            }

            // Only the first breakpoint found on the line counts, and only if it is enabled;
            // disabled breakpoints give the line no color.
            Breakpoint breakpoint = _listBreakpoints?.FirstOrDefault(bp => bp.Location.Line == line.LineNumber);
            if (breakpoint != null)
            {
                if (breakpoint.Enabled)
                {
                    // Attaches this colorizer's document to a breakpoint that has none, which is a
                    // side effect of rendering.
                    if (breakpoint.Document == null)
                    {
                        breakpoint.Document = _textDocument;
                    }

                    ChangeLinePart(
                        line.Offset, // startOffset
                        line.EndOffset, // endOffset
                        ApplyChanges // colorize
                        );
                }
            }
            // Runs after the breakpoint coloring, so on a line that has both, the current
            // statement brushes replace the breakpoint brushes.
            if (_nCurrentStatementLine != -1 && line.LineNumber == _nCurrentStatementLine)
            {
                ChangeLinePart(
                   line.Offset, // startOffset
                   line.EndOffset, // endOffset
                   ApplyChangesCurrentStatement // colorize
                   );
            }
        }

        public void ApplyChanges(VisualLineElement element)
        {
            element.TextRunProperties.SetForegroundBrush(Foreground);
            element.TextRunProperties.SetBackgroundBrush(Background);
        }

        public void ApplyChangesCurrentStatement(VisualLineElement element)
        {
            element.TextRunProperties.SetForegroundBrush(CurrentStatementForeground);
            element.TextRunProperties.SetBackgroundBrush(CurrentStatementBackground);
        }
    }
}
