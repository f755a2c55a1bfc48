/*
 * Maps a help request to a named control and shows a text popup for it. Mouse requests descend
 * from a parent control to the deepest child under a screen point. Keyboard requests search a
 * control tree for the focused control. Either path yields the owning form's name and the
 * control's name. The control name is looked up in a caller-supplied table of help IDs, and a
 * matched ID is passed to the HTML Help interop to display a popup near the control.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Solnolia.Common
{
    public class FocusHelper
    {

        //Retrieve control focus
        public static Control GetFocusControl(Control.ControlCollection ctrlColl)
        {
            // Depth-first search in collection order: a control is tested before its children, so
            // a focused container wins over any focused descendant.
            foreach (Control ctrl in ctrlColl)
            {
                if (ctrl.Focused)
                {
                    return ctrl;
                }
                if (ctrl.Controls.Count > 0)
                {
                    var focusControl = GetFocusControl(ctrl.Controls);
                    if (focusControl != null)
                    {
                        return focusControl;
                    }
                }
            }

            // Null means nothing in this collection or any nested collection has focus.
            return null;
        }

        public static Control GetClickedControl(Control ctrl, Point screenPt)
        {
            // The screen point is converted into this control's client coordinates, which is the
            // space GetChildAtPoint expects.
            Point pt = ctrl.PointToClient(screenPt);

            // The lambda ignores each child and repeats the same hit test, so the result is
            // GetChildAtPoint's answer whenever ctrl has at least one child. It is null when ctrl
            // has no children or no child covers the point.
            return ctrl.Controls.Cast<Control>().Select(ctl => ctrl.GetChildAtPoint(pt)).FirstOrDefault(child => child != null);
        }

        public static void HandleRButtonClick(Point pt, Control ctrl, out string strFormName, out string strControlName, out Control lastClickControl)
        {
            //Initialization parameter
            strFormName = string.Empty;
            strControlName = string.Empty;
            // Each level calls GetClickedControl with the original screen point, so every level
            // converts it into its own client coordinates.
            Control currentClickedControl = GetClickedControl(ctrl, pt);
            lastClickControl = currentClickedControl;

            // The descent stops at a control with no children, or at a container with no child
            // under the point. lastClickControl still holds the deepest control found.
            while (null != currentClickedControl && currentClickedControl.Controls.Count > 0)
            {
                currentClickedControl = GetClickedControl(currentClickedControl, pt);

                if (null != currentClickedControl)
                {
                    lastClickControl = currentClickedControl;
                }
            }

            // Both names stay empty when the point is over no child, or when the control has no
            // form.
            if (null == lastClickControl)
            {
                return;
            }

            //Form Name
            Form frmWorking = lastClickControl.FindForm();

            if (null == frmWorking)
            {
                return;
            }

            strFormName = frmWorking.Name;

            //Control Name
            strControlName = lastClickControl.Name;
        }
        //Soluation F1
        public static void HandleF1(Control.ControlCollection ctrlColl, out string strFormName, out string strControlName, out Control lastFocusControl)
        {
            //Initialization parameter
            strFormName = string.Empty;
            strControlName = string.Empty;
            lastFocusControl = null;

            // The focused control found by the recursive search is treated as the control the help
            // request is about.
            Control clickedControl = GetFocusControl(ctrlColl);
            if (clickedControl == null)
            {
                return;
            }

            //Form Name
            Form frmWorking = clickedControl.FindForm();
            if (frmWorking == null)
            {
                return;
            }

            strFormName = frmWorking.Name;

            //Control Name
            strControlName = clickedControl.Name;
            // This is set only after a form is found, so a focused control outside any form yields
            // null and no popup.
            lastFocusControl = clickedControl;
        }

        public static void HandleContextHelp(Control ctrl, Point pt, string strHelpFileName, Dictionary<string, uint> mapHelpIDs)
        {
            //Retrieve Control
            Control lastClickControl;
            string strFormName, strControlName;
            // The form name is returned but not used here. The control name is the only key into
            // mapHelpIDs.
            FocusHelper.HandleRButtonClick(pt, ctrl, out strFormName, out strControlName, out lastClickControl);

            //Error Control
            if (null == lastClickControl)
            {
                return;
            }

            //Click Control's Screen Location
            Point point = ctrl.PointToScreen(lastClickControl.Location);
            // The popup anchor is the horizontal centre of the control's top edge. For example, a
            // control whose Location converts to screen (110, 220) with client width 80 gives an
            // anchor at (150, 220).
            point.X = point.X + lastClickControl.ClientSize.Width / 2;

            //Judge exist Control ID
            uint id;
            // Controls with no entry in the map get no popup.
            if (mapHelpIDs.TryGetValue(strControlName, out id))
            {
                // Initialize the popup text structure.
                HH1Interop.HH_POPUP hh_popup = new HH1Interop.HH_POPUP();
                hh_popup.clrBackground = 0xFFFFFF;
                hh_popup.clrForeground = -1;
                hh_popup.hinst = new IntPtr(0);
                hh_popup.idString = id;
                hh_popup.pt.x = point.X;
                hh_popup.pt.y = point.Y;
                // All four margins are set to -1.
                hh_popup.rcMargins.left = -1;
                hh_popup.rcMargins.top = -1;
                hh_popup.rcMargins.right = -1;
                hh_popup.rcMargins.bottom = -1;
                //Displays a text pop-up window
                HH1Interop.HtmlHelpDisplayTextPopup(lastClickControl.Handle, strHelpFileName, ref hh_popup);
            }
        }

        public static void HandleHelp(Control parentCtrl, Control.ControlCollection ctrlColl, string strHelpFileName, Dictionary<string, uint> mapHelpIDs)
        {
            //Retrieve Control
            Control lastFocusControl;
            string strFormName, strControlName;
            FocusHelper.HandleF1(ctrlColl, out strFormName, out strControlName, out lastFocusControl);

            //Error Control
            if (null == lastFocusControl)
            {
                return;
            }

            //Click Control's Screen Location
            Point point = parentCtrl.PointToScreen(lastFocusControl.Location);
            point.X = point.X + lastFocusControl.ClientSize.Width / 2;

            //Judge exist Control ID
            uint id;
            if (mapHelpIDs.TryGetValue(strControlName, out id))
            {
                //Initialize the popup text structure.
                HH1Interop.HH_POPUP hh_popup = new HH1Interop.HH_POPUP();
                hh_popup.clrBackground = 0xFFFFFF;
                hh_popup.clrForeground = -1;
                hh_popup.hinst = new IntPtr(0);
                hh_popup.idString = id;
                hh_popup.pt.x = point.X;
                hh_popup.pt.y = point.Y;
                hh_popup.rcMargins.left = -1;
                hh_popup.rcMargins.top = -1;
                hh_popup.rcMargins.right = -1;
                hh_popup.rcMargins.bottom = -1;
                //Displays a text pop-up window
                HH1Interop.HtmlHelpDisplayTextPopup(lastFocusControl.Handle, strHelpFileName, ref hh_popup);
            }
        }
    }
}
