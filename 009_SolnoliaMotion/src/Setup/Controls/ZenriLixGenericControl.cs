/*
 * Shows one drive data item as a name label and a value control, using ZenriLixNameLabel and
 * ZenriLixDoubleBox in place of the base class's controls. GetDesignModeInfo builds the
 * design-time caption from the first item registry that knows the JetID. CreateValueControl lets
 * the base class build the value control, then swaps a double box for the derived one or picks LED
 * colours for certain bit IDs.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Motion.Data;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Properties;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using Solnolia.Motion.Setup.Controls.Design;
using System.Drawing.Design;
using System.Drawing;

namespace Solnolia.Motion.Setup.Controls
{
    public class ZenriLixGenericControl : JetGenericControl
    {
        public ZenriLixGenericControl()
            : base()
        {
        }

        protected override string GetDesignModeInfo()
        {
            string name = "<unknown>";

            try
            {
                IJetDataItemInfo parameter = null;

                // Registries are checked in a fixed order and the first whose Exists returns true
                // supplies the item, so an ID known to several uses the JM2xx register entry.
                if (JM2xxRegisterInfo.Exists(this.JetID))
                    parameter = JM2xxRegisterInfo.GetItem(this.JetID);
                else if (DevicePropertyInfo.Exists(this.JetID))
                    parameter = DevicePropertyInfo.GetItem(this.JetID);
                else if (MCDataItemInfo.Exists(this.JetID))
                    parameter = MCDataItemInfo.GetItem(this.JetID);
                else if (CANopenObjectInfo.Exists(this.JetID))
                    parameter = CANopenObjectInfo.GetItem(this.JetID);
                else if (ConfigDataItemInfo.Exists(this.JetID))
                    parameter = ConfigDataItemInfo.GetItem(this.JetID);

                if (parameter != null)
                    name = parameter.Name;
            }
            catch (Exception ex)
            {
                // On any lookup exception the stack trace replaces the name, so the caption shows
                // where the lookup failed.
                name = ex.StackTrace;
            }

            // An ID found in no registry gives "<unknown> [ID]".
            return string.Format("{0} [{1}]", name, this.JetID);
        }

        protected override JetDataItemControl CreateNameControl(IJetDataItemInfo parameter)
        {
            // The name label is left-aligned and bound by the parameter's ID alone.
            return new ZenriLixNameLabel { JetID = parameter.ID, TextAlign = ContentAlignment.MiddleLeft };
        }

        protected override JetDataItemControl CreateValueControl(IJetDataItemInfo p)
        {
            JetDataItemControl result = base.CreateValueControl(p);

            // The replacement copies ID, location and size. The base box is detached from its
            // parent before disposal so it no longer sits among the child controls.
            if (result is JetDoubleBox)
            {
                ZenriLixDoubleBox doubleBox = new ZenriLixDoubleBox();
                doubleBox.JetID = result.JetID;
                doubleBox.Location = result.Location;
                doubleBox.Size = result.Size;
                result.Parent = null;
                result.Dispose();

                result = doubleBox;
            }
            else if (result is JetBoolLed)
            {
                JetBoolLed jetLed = (JetBoolLed)result;

                // Prefixes include the dot, so they match bits of DR170, DR581, DR585 and DR586
                // but not longer register numbers such as DR1700.
                if (result.JetID.StartsWith("DR170."))
                    jetLed.ImageTrue = Properties.Resources.LED_Yellow;
                else if (result.JetID.StartsWith("DR581."))
                    jetLed.ImageTrue = Properties.Resources.LED_Yellow;
                else if (result.JetID.StartsWith("DR585.") || result.JetID.StartsWith("DR586."))
                    jetLed.ImageTrue = Properties.Resources.LED_Red;
                else
                {
                    // DR100 bits are matched exactly, so "DR100.40" matches no case, and any ID
                    // not listed keeps the LED's default ImageTrue.
                    switch (result.JetID)
                    {
                        case "DR100.4":
                        case "DR100.5":
                        case "DR100.7":
                        case "DR100.8":
                        case "DR100.18":
                        case "DR100.20":
                            jetLed.ImageTrue = Properties.Resources.LED_Yellow;
                            break;
                        case "DR100.19":
                            jetLed.ImageTrue = Properties.Resources.LED_Red;
                            break;
                    }
                }

            }

            return result;
        }

        #region designer
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Overridden only to add designer attributes, the Data category and JetIDPropertyEditor;
        /// get and set pass straight to the base.
        /// </summary>
        [Browsable(true), Category("Data"), Editor(typeof(JetIDPropertyEditor), typeof(UITypeEditor))]
        public override string JetID
        {
            get
            {
                return base.JetID;
            }
            set
            {
                base.JetID = value;
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZenriLixGenericControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ZenriLixGenericControl";
            this.Size = new System.Drawing.Size(350, 20);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
