/*
 * Paints word-wrapped text in which any part enclosed in square brackets is drawn in a smaller
 * font and raised as a superscript. On each paint the text (or DefaultText when Text is empty) is
 * broken into lines that fit the control width, and GetDy turns TextAlign into a vertical offset.
 * Each line is then cut at the brackets into plain and superscript tokens, which are drawn left to
 * right with a small gap after each one. The paint Graphics does all the measuring, so wrapping,
 * alignment and drawing use the same sizes.
 */
using Solnolia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Solnolia.Controls.Setup
{
    ///////////////////////////////////////////////////////////////////////////

    public class JetLabel : UserControl
    {
        private IContainer components;

        private static SizeF MeasureString(Graphics g, string s, Font f)
        {
            return g.MeasureString(s, f);
        }
        public JetLabel()
        {
            InitializeComponent();

            // User painting with double buffering means OnPaint draws the whole surface without
            // flicker, and a transparent back colour is allowed.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Only in the designer, a dashed outline marks the bounds, so an empty label can still
            // be found and selected.
            if (DesignMode)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    Color.Black, ButtonBorderStyle.Dashed);
            }

            var graphics = e.Graphics;
            var foreBrush = new SolidBrush(ForeColor);
            // The superscript font is 85% of the base size, e.g. a 10 pt font gives 8.5 pt.
            var superScriptFont = new Font(Font.FontFamily, Font.Size * 0.85f);

            // Split text into lines based on width.
            var lines = SplitIntoLines(GetText(), graphics);
            float currentY = 0;
            float yOffset = GetDy(graphics, lines);

            // This is the ratio of the applied DPI to the 96 DPI baseline, e.g. 144 DPI gives 1.5.
            // It scales the superscript offset and the gap between tokens.
            var dpi = RegistryHelper.GetAppliedDpi() / 96f;

            foreach (var line in lines)
            {
                var currentX = 0f;
                var lineSize = MeasureString(graphics, line, Font);

                // Splitting on both bracket characters makes every odd-indexed token a bracketed
                // part. For example, "m[2]" gives "m", "2" and "", and only "2" is superscript.
                var tokens = line.Split('[', ']');
                for (var i = 0; i < tokens.Length; i++)
                {
                    var superscript = i % 2 > 0;
                    var token = tokens[i];
                    var font = superscript ? superScriptFont : Font;
                    // A superscript token is placed at dpi * Font.Size / 2 instead of at the y of
                    // the current line.
                    var y = superscript ? dpi * Font.Size / 2 : currentY;
                    graphics.DrawString(token, font, foreBrush, currentX, y + yOffset);
                    currentX += MeasureString(graphics, token, font).Width;
                    // The gap after each token is a quarter of the width of one space, plus one
                    // more space for each whitespace character in the token, scaled by dpi.
                    currentX += MeasureString(graphics, new string(' ', 1 + token.ToCharArray().Count(char.IsWhiteSpace)), font).Width * 0.25f * dpi;
                }
                // Line advance is the base-font height of the whole line (brackets included) plus
                // 1 pixel, the same sum GetDy uses.
                currentY += lineSize.Height + 1;
            }
        }

        /// <summary>
        /// Sums each line's height plus 1 pixel, the same way OnPaint advances, so the computed
        /// block height matches what is drawn.
        /// </summary>
        private float GetDy(Graphics g, IEnumerable<string> lines)
        {
            // Calc actual y range.
            var height = 0f;
            foreach (var line in lines)
            {
                var lineSize = MeasureString(g, line, Font);
                height += lineSize.Height;
                height++;
            }

            // Calculate y-offset based on alignment.
            var yOffset = Math.Max(0f, Height - height);
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    yOffset = 0;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    yOffset /= 2;
                    break;
                // Bottom alignments keep the whole remaining space as the offset, so the text ends
                // at the lower edge.
                case ContentAlignment.BottomLeft:
                    break;
                case ContentAlignment.BottomCenter:
                    break;
                case ContentAlignment.BottomRight:
                    break;
            }

            return yOffset;
        }
        /// <summary>
        /// Wraps greedily, one space-separated word at a time. With Width 100, if "Flow" measures
        /// 40 and "Flow rate" measures 110, the result is "Flow" and "rate". A word wider than the
        /// control still gets its own line, because the break needs a non-empty line. Null text
        /// yields one empty line.
        /// </summary>
        private string[] SplitIntoLines(string text, Graphics graphics)
        {
            var lines = new List<string>();

            if (text == null)
            {
                lines.Add("");
            }
            else
            {
                // Split text into words.
                var words = text.Split(' ').ToList();

                // Split words into lines based on width.
                while (words.Count > 0)
                {
                    var sb = new StringBuilder();
                    while (words.Count > 0)
                    {
                        // The builder already ends with a separator space, so the candidate
                        // measures the line exactly as it would be joined.
                        var candidateLine = sb + words[0];
                        var candidateWidth = MeasureString(graphics, candidateLine, Font).Width;
                        if (candidateWidth > Width && sb.Length > 0)
                        {
                            break;
                        }
                        sb.Append(words[0] + " ");
                        words.RemoveAt(0);
                    }
                    // Trim drops the trailing separator space that each appended word leaves
                    // behind.
                    lines.Add(sb.ToString().Trim());
                }
            }

            return lines.ToArray();
        }

        /// <summary>
        /// Repaints synchronously, tracing any exception instead of passing it on.
        /// </summary>
        private void Redraw()
        {
            try
            {
                Refresh();
            }
            catch (Exception ex)
            {
                Trace.TraceInformation("Redraw failed: " + ex.Message);
            }
        }

        private string GetText()
        {
            // An empty or null Text falls back to DefaultText, which may itself be null.
            // SplitIntoLines then yields a single blank line.
            return string.IsNullOrEmpty(Text) ? DefaultText : Text;
        }

        [Browsable(true), DefaultValue("")]
        public string DefaultText { get; set; }

        [Browsable(true)]
        public ContentAlignment TextAlign { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(3, 0, 3, 0);
            this.Name = "JetLabel";
            this.Size = new Size(109, 23);
            this.ResumeLayout(false);
        }
    }
}
