/*
 * Lists result messages, each with a warning or info icon, in a dialog closed by OK.
 * ResultDialogItem builds each message from a controller name, an optional IP address and the
 * text.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
  public class ResultDialog : Form
  {
    private IContainer components;
    private Button buttonOK;
    private ListView listViewResults;
    private ColumnHeader columnHeaderMessage;

    public ResultDialog()
    {
      InitializeComponent();
      StartPosition = FormStartPosition.CenterParent;
      // Overrides the List view set in the designer, so the single column is shown with a header
      // and can be resized.
      listViewResults.View = View.Details;
      // Image order must follow EnumIconLevel: Warning (0) uses the first image and Info (1) the
      // second, because AddItems uses the enum value as the image index.
      ImageList il = new ImageList { ColorDepth = ColorDepth.Depth24Bit };
      il.Images.Add(Resources.WarningIcon);
      il.Images.Add(Resources.InfoIcon);
      listViewResults.SmallImageList = il;
    }

    public void AddItems (List<ResultDialogItem> listItems)
    {
      ListViewItem[] items = new ListViewItem[listItems.Count];
      int nIndex = 0;
      var itemQuery = listItems.Select(resDlgItem => new ListViewItem(resDlgItem.Message, System.Convert.ToInt32(resDlgItem.IconLevel)));
      foreach (var item in itemQuery)
      {
        items.SetValue(item, nIndex);
        nIndex++;
      }
      listViewResults.Items.AddRange(items);
      // Fits the column width to the longest message.
      listViewResults.Columns[0].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
    }

    private void ButtonOKClick(object sender, System.EventArgs e)
    {
      // Setting DialogResult closes the dialog when it is shown with ShowDialog.
      DialogResult = DialogResult.OK;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      buttonOK = new Button();
      listViewResults = new ListView();
      columnHeaderMessage = new ColumnHeader();
      SuspendLayout();
      buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      buttonOK.Location = new Point(365, 233);
      buttonOK.Name = "buttonOK";
      buttonOK.Size = new Size(75, 23);
      buttonOK.TabIndex = 1;
      buttonOK.Text = "OK";
      buttonOK.UseVisualStyleBackColor = true;
      buttonOK.Click += ButtonOKClick;
      listViewResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      listViewResults.Columns.AddRange(new[] { columnHeaderMessage });
      listViewResults.Location = new Point(13, 13);
      listViewResults.Name = "listViewResults";
      listViewResults.Size = new Size(426, 205);
      listViewResults.TabIndex = 2;
      listViewResults.UseCompatibleStateImageBehavior = false;
      listViewResults.View = View.List;
      columnHeaderMessage.Text = "";
      AcceptButton = buttonOK;
      AutoScaleDimensions = new SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(450, 271);
      Controls.Add(listViewResults);
      Controls.Add(buttonOK);
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "ResultDialog";
      ShowIcon = false;
      ShowInTaskbar = false;
      Text = "JetSym";
      ResumeLayout(false);
    }
  }

  public class ResultDialogItem
  {
    public enum EnumIconLevel
    {
      Warning,
      Info
    }

    /// <summary>
    /// Example: controller "C1", address "X" and message "done" give "C1 (X) done"; a null or empty
    /// address gives "C1 done".
    /// </summary>
    public ResultDialogItem(EnumIconLevel iconLevel, string strMessage, string strControllerName, string strIPAddress)
    {
      IconLevel = iconLevel;
      if (string.IsNullOrEmpty(strIPAddress))
        Message = strControllerName + " " + strMessage;
      else
        Message = strControllerName + " (" + strIPAddress + ") " + strMessage;
    }
    public EnumIconLevel IconLevel { get; set; }

    public string Message { get; set; }
  }
}
