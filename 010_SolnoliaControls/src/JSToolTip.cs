/*
 * A ToolTip that, whenever the mouse enters a control with a non-empty caption, switches Active
 * off and back on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
namespace Solnolia.Controls
{
    public class JSToolTip : ToolTip
    {
        public JSToolTip()
            : base()
        {
            
        }
        public JSToolTip(IContainer components)
            : base (components)
        {
        }

        public new void SetToolTip(Control ctl, string caption)
        {
            // Removing the handler first stops repeated calls for one control from attaching it
            // twice, and a null or empty caption leaves it detached.
            ctl.MouseEnter -= ToolTipMouseEnter;
            base.SetToolTip(ctl, caption);
            if (!string.IsNullOrEmpty(caption))
            {
                ctl.MouseEnter += ToolTipMouseEnter;
            }
        }
        private void ToolTipMouseEnter(Object sender, EventArgs e)
        {
            Active = false;
            Active = true;
        }
    }
}
