/*
 * A DataGridView that, after each row is painted, draws the row's 1-based number into the row
 * header and widens the header column to fit it. When MaxNumber is above zero, "/MaxNumber" is
 * appended to the number. A warning icon is overlaid on every row whose zero-based index is at or
 * beyond MaxNumber.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FenvoDor.ViewClasses
{
  public class DataGridViewRowNumber : DataGridView
  {
    #region Properties
    /// <summary>
    /// When false, OnRowPostPaint returns right after the base paint, so neither the number nor the
    /// warning icon is drawn.
    /// </summary>
    public bool RowNumbers { get; set; }
    /// <summary>
    /// Zero means no "/max" suffix, but the icon test in OnRowPostPaint is index &gt;= MaxNumber,
    /// so with zero every row gets the icon.
    /// </summary>
    public int MaxNumber { get; set; }
    #endregion

    [DllImport("user32.dll")]
    private static extern bool DestroyIcon(System.IntPtr hIcon);

    public DataGridViewRowNumber()
        : base()
    {
      RowNumbers = true;
      MaxNumber = 0;
    }

    #region Events
    protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
    {
      base.OnRowPostPaint(e);

      if (!RowNumbers)
        return;

      // The number is padded to the digit count of RowCount so numbers line up; e.g. RowCount 120
      // and row index 4 give "  5".
      string strRowNumber = (e.RowIndex + 1).ToString(
          System.Globalization.CultureInfo.InvariantCulture).PadLeft(RowCount.ToString(
              System.Globalization.CultureInfo.InvariantCulture).Length);

      if (MaxNumber > 0)
      {
        // For example, "  5" with MaxNumber 100 becomes "  5/100".
        strRowNumber = strRowNumber + "/" + MaxNumber.ToString();
      }

      SizeF size = e.Graphics.MeasureString(strRowNumber, Font);
      // The header only ever grows here: 20 px covers the 15 px left offset used for the text plus
      // a margin.
      if (RowHeadersWidth < (int)(size.Width + 20))
        RowHeadersWidth = (int)(size.Width + 20);

      // The text is centred vertically: a 22 px row with 14 px text is drawn 4 px below the row
      // top.
      e.Graphics.DrawString(strRowNumber, Font, SystemBrushes.ControlText, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - size.Height) / 2);

      if (e.RowIndex >= MaxNumber)
      {
        System.IntPtr hIcon;
        // A new native icon handle is made from a bitmap copy of the warning icon resource; this
        // method owns it, and the finally block frees it even if drawing throws.
        using (Bitmap bitmap = Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.WarningIcon.Handle))
          hIcon = bitmap.GetHicon();
        try
        {
          using (Icon icon = Icon.FromHandle(hIcon))
          {
            // The icon is a fixed 16x16 square placed 2 px in from the row's top-left corner.
            int x = e.RowBounds.X + 2;
            int y = e.RowBounds.Y + 2;
            Rectangle rect = new Rectangle(x, y, 16, 16);
            e.Graphics.DrawIcon(icon, rect);
          }
        }
        finally
        {
          DestroyIcon(hIcon);
        }
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    private System.ComponentModel.IContainer components;

    private void InitializeComponent()
    {
      //
      // DataGridViewRowNumber
      //
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
