using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LorlaTra
{
   public class DlgChooseWorkspace : Form
   {

      private IContainer components = null;

      public string strSelectedWorkspace;



      public string StrSelectedWorkspace
      {
         get { return strSelectedWorkspace; }
         set { strSelectedWorkspace = value; }
      }


      public DlgChooseWorkspace()
      {
         InitializeComponent();
      }


      public void
      AddChoiceWorkspaces(string strWorkspace)
      {
         cbWorkspace.Items.Add(strWorkspace);
      }

      private void
      DlgChooseWorkspace_Load(object sender, EventArgs e)
      {
         if (cbWorkspace.Items.Count > 0)
         {
            if (string.IsNullOrEmpty(strSelectedWorkspace))
            {
               cbWorkspace.SelectedIndex = 0; 
            }
            else
            {
               cbWorkspace.Text = strSelectedWorkspace;
            }
         }
         else
         {
            cbWorkspace.Text = string.Empty;
         }
      }

      private void cbWorkspace_SelectedIndexChanged(object sender, EventArgs e)
      {
         strSelectedWorkspace = cbWorkspace.Text;
      }

      protected override void
      Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void
      InitializeComponent()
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

      #endregion

      private System.Windows.Forms.Button buttonOK;
      private System.Windows.Forms.ComboBox cbWorkspace;
      private System.Windows.Forms.Button buttonCancel;
   }

}
