/*
 * Lets the user pick one workspace name from a drop-down list and exposes the pick through
 * StrSelectedWorkspace. Callers fill the list with AddChoiceWorkspaces and may preset the
 * selection before showing the form, because both are read when the form loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObreTo
{
    public class DlgChooseWorkspace : Form
    {
        // Public properties
        public string strSelectedWorkspace;
        public string StrSelectedWorkspace
        {
            get { return strSelectedWorkspace; }
            set { strSelectedWorkspace = value; }
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ComboBox cbWorkspace;
        private System.Windows.Forms.Button buttonCancel;

        // Construction
        public DlgChooseWorkspace()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Appends one entry; call it before showing the form, since the Load handler picks the
        /// initial selection from the entries present then.
        /// </summary>
        public void AddChoiceWorkspaces( string strWorkspace ){
            cbWorkspace.Items.Add(strWorkspace);
        }
        private void DlgChooseWorkspace_Load(object sender, EventArgs e)
        {
            
            if (cbWorkspace.Items.Count > 0)
            {
                if (String.IsNullOrEmpty(strSelectedWorkspace))
                {
                    cbWorkspace.SelectedIndex = 0;
                }
                else
                {
                    cbWorkspace.Text = strSelectedWorkspace;
                }
            }
            else cbWorkspace.Text = String.Empty;
        }
        /// <summary>
        /// Copies the shown entry back into the field, so the property holds the user's choice
        /// after the dialog closes.
        /// </summary>
        private void cbWorkspace_SelectedIndexChanged(object sender, EventArgs e)
        {
            strSelectedWorkspace = cbWorkspace.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DlgChooseWorkspace));
            this.buttonOK = new System.Windows.Forms.Button();
            this.cbWorkspace = new System.Windows.Forms.ComboBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // cbWorkspace
            // 
            this.cbWorkspace.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWorkspace.FormattingEnabled = true;
            resources.ApplyResources(this.cbWorkspace, "cbWorkspace");
            this.cbWorkspace.Name = "cbWorkspace";
            this.cbWorkspace.SelectedIndexChanged += new System.EventHandler(this.cbWorkspace_SelectedIndexChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // DlgChooseWorkspace
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.cbWorkspace);
            this.Controls.Add(this.buttonOK);
            this.Name = "DlgChooseWorkspace";
            this.Load += new System.EventHandler(this.DlgChooseWorkspace_Load);
            this.ResumeLayout(false);
        }
    }
}
