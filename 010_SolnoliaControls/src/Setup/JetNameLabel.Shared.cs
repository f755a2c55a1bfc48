/*
 * Shows a data item's name through an embedded JetLabel that fills the control. It keeps the
 * label's text, the control's visibility and the tooltip in step with the item's Name, IsAvailable
 * and TargetInfo notifications. A left-button press on the label starts a copy drag of
 * DragDropText, and a right-button press opens the label's context menu. Text, TextAlign and
 * ContextMenuStrip read and write the inner label, which does all the drawing.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Solnolia.Controls.Setup
{
    ///////////////////////////////////////////////////////////////////////////

    public class JetNameLabel : JetDataItemControl
    {
        private IContainer components;
        private JetLabel label;
        public JetNameLabel()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // The inner label covers the whole client area, so mouse presses are taken from it
            // rather than from this control.
            label.MouseDown += OnMouseDown;
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            label.AutoSize = false;

            // On disposal the handler is detached, and any menu assigned through ContextMenuStrip
            // is disposed along with this control.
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

            if (DesignMode)
            {
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle,
                    System.Drawing.Color.Black, ButtonBorderStyle.Dashed);
            }
        }

        ///////////////////////////////////////////////////////////////////////

        [Browsable(false)]
        public override string Text
        {
            get
            {
                return label.Text;
            }
            set
            {
                // Null is stored as empty. The inner label then falls back to its DefaultText,
                // which InitializeComponent sets to null, so an empty name paints as a blank line.
                // Refresh repaints at once instead of waiting for the next paint.
                label.Text = string.IsNullOrEmpty(value) ? "" : value;
                label.Refresh();
            }
        }

        [Browsable(false)]
        public string DragDropText { get; set; }

        [Browsable(false)]
        public ContextMenuStrip ContextMenuStrip
        {
            get
            {
                return label.ContextMenuStrip;
            }
            set
            {
                label.ContextMenuStrip = value;
            }
        }

        [Browsable(true)]
        public System.Drawing.ContentAlignment TextAlign
        {
            get
            {
                return label.TextAlign;
            }
            set
            {
                label.TextAlign = value;
            }
        }

        ///////////////////////////////////////////////////////////////////////

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    // With no DragDropText, a left press does nothing.
                    if (!string.IsNullOrEmpty(DragDropText))
                    {
                        label.DoDragDrop(DragDropText, DragDropEffects.Copy);
                    }
                    break;

                case MouseButtons.Right:
                    // The menu opens only when it has at least one item.
                    if (label.ContextMenuStrip != null && label.ContextMenuStrip.Items.Count > 0)
                    {
                        label.ContextMenuStrip.Show();
                    }
                    break;
            }
        }

        protected override void OnNameChanged(Common.Setup.IJetDataItemBase jetItem)
        {
            // Assigning through Text means a null name shows as empty and is repainted
            // immediately.
            Text = jetItem.Name;
        }

        protected override void OnIsAvailableChanged(Common.Setup.IJetDataItemBase jetItem)
        {
            Visible = jetItem.IsAvailable;
        }

        protected override void OnTargetInfoChanged(Common.Setup.IJetDataItemBase jetItem)
        {
            // The tooltip goes on the inner label, because that is the control under the pointer.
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

        private void InitializeComponent()
        {
            this.label = new JetLabel();
            this.SuspendLayout();
            // 
            // label
            // 
            this.label.DefaultText = null;
            this.label.Dock = DockStyle.Fill;
            this.label.Location = new System.Drawing.Point(0, 0);
            this.label.Margin = new Padding(0);
            this.label.Name = "label";
            this.label.Size = new System.Drawing.Size(150, 20);
            this.label.TabIndex = 0;
            this.label.TabStop = false;
            this.label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // JetNameLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label);
            this.Name = "JetNameLabel";
            this.Size = new System.Drawing.Size(150, 20);
            this.ResumeLayout(false);
        }
    }
}
