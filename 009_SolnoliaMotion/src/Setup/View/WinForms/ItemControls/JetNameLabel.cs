/*
 * Shows a data item's name in a label that fills the control, hides itself when the item is
 * unavailable and shows the item's target info as the label's tooltip. The inner label carries all
 * visible behavior: Text, TextAlign and ContextMenuStrip forward to it, and its MouseDown handler
 * starts a copy drag of DragDropText on a left press or opens the context menu on a right press.
 * The data item hooks overridden below update the text, visibility and tooltip, and the Disposed
 * handler unhooks the mouse handler and disposes any context menu attached to the label.
 */
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.View.WinForms.ItemControls
{
    /*
     * This class shows a label item
     * The DataItem used is of type IJetDataItemBase
     */

    [DebuggerDisplay("{GetType().Name} - Name='{label.Text}'")]
    public class JetNameLabel : JetDataItemControl
    {
        public JetNameLabel()
        {
            InitializeComponent();

            // The control paints itself inside WM_PAINT into a buffer, which avoids flicker, and a
            // transparent BackColor is allowed.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            label.MouseDown += OnMouseDown;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.AutoSize = false;

            // Any menu set through ContextMenuStrip is disposed together with this control, so one
            // menu must not be shared between several of these labels.
            Disposed += (a, b) =>
                        {
                            label.MouseDown -= OnMouseDown;
                            if (label.ContextMenuStrip != null)
                            {
                                label.ContextMenuStrip.Dispose();
                            }
                        };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The dashed border appears only in the designer, so an empty label can still be seen
            // and selected there.
            if (DesignMode)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Black, ButtonBorderStyle.Dashed);
            }
        }

        [Browsable(false)]
        public override string Text
        {
            get { return label?.Text ?? string.Empty; } // label is null while the base constructor runs (Mono reads Text there)
            set
            {
                // Null is stored as an empty string, and Refresh repaints at once instead of
                // waiting for the next paint message.
                label.Text = string.IsNullOrEmpty(value) ? "" : value;
                label.Refresh();
            }
        }

        [Browsable(false)]
        public string DragDropText { get; set; }

        [Browsable(false)]
        public ContextMenuStrip ContextMenuStrip
        {
            get { return label.ContextMenuStrip; }
            set { label.ContextMenuStrip = value; }
        }

        [Browsable(true)]
        public ContentAlignment TextAlign
        {
            get { return label.TextAlign; }
            set { label.TextAlign = value; }
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // With no DragDropText set, a left press does nothing, so the label is not a
                    // drag source.
                    if (!string.IsNullOrEmpty(DragDropText))
                    {
                        label.DoDragDrop(DragDropText, DragDropEffects.Copy);
                    }
                    break;
                case MouseButtons.Right:
                    // A menu with no items is not shown.
                    if (label.ContextMenuStrip != null && label.ContextMenuStrip.Items.Count > 0)
                    {
                        label.ContextMenuStrip.Show();
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void OnNameChanged(Model.DataItems.IJetDataItemBase jetItem)
        {
            Text = jetItem.Name;
        }

        protected override void OnIsAvailableChanged(Model.DataItems.IJetDataItemBase jetItem)
        {
            Visible = jetItem.IsAvailable;
        }

        protected override void OnTargetInfoChanged(Model.DataItems.IJetDataItemBase jetItem)
        {
            SetToolTip(label, jetItem.TargetInfo);
        }

        protected override void Dispose(bool disposing) 
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private JetLabel label;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label = new JetLabel();
            SuspendLayout();
            // 
            // label
            // 
            label.DefaultText = null;
            label.Dock = DockStyle.Fill;
            label.Location = new Point(0, 0);
            label.Margin = new Padding(0);
            label.Name = "label";
            label.Size = new Size(150, 20);
            label.TabIndex = 0;
            label.TabStop = false;
            label.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // JetNameLabel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(label);
            Name = "JetNameLabel";
            Size = new Size(150, 20);
            ResumeLayout(false);
        }

        #endregion
    }
}
