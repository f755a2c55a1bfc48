using Solnolia.Controls.Setup;
using Solnolia.Common.Jet32;


namespace Solnolia.Motion.Setup.Controls
{
    partial class MotionSetupHeader
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnWarning = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnLoad = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnDownload = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnUpload = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnEditSettings = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnSave = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.btnShowHelp = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.picOnline = new global::System.Windows.Forms.PictureBox();
            this.lblTitle = new global::System.Windows.Forms.Label();
            ((global::System.ComponentModel.ISupportInitialize)(this.picOnline)).BeginInit();
            this.SuspendLayout();
            // 
            // btnWarning
            // 
            this.btnWarning.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnWarning.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnWarning.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnWarning.Image = null;
            this.btnWarning.JetID = "UpdateAxisType";
            this.btnWarning.Location = new global::System.Drawing.Point(6, 3);
            this.btnWarning.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnWarning.Name = "btnWarning";
            this.btnWarning.Size = new global::System.Drawing.Size(30, 31);
            this.btnWarning.TabIndex = 1;
            // 
            // btnLoad
            // 
            this.btnLoad.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnLoad.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoad.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnLoad.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnLoad.Image = null;
            this.btnLoad.JetID = "LoadParameterFileCommand";
            this.btnLoad.Location = new global::System.Drawing.Point(398, 3);
            this.btnLoad.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new global::System.Drawing.Size(30, 31);
            this.btnLoad.TabIndex = 2;
            // 
            // btnDownload
            // 
            this.btnDownload.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnDownload.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownload.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnDownload.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnDownload.Image = null;
            this.btnDownload.JetID = "DownloadParameterFileCommand";
            this.btnDownload.Location = new global::System.Drawing.Point(472, 3);
            this.btnDownload.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new global::System.Drawing.Size(30, 31);
            this.btnDownload.TabIndex = 4;
            // 
            // btnUpload
            // 
            this.btnUpload.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnUpload.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpload.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnUpload.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnUpload.Image = null;
            this.btnUpload.JetID = "UploadParameterFileCommand";
            this.btnUpload.Location = new global::System.Drawing.Point(510, 3);
            this.btnUpload.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new global::System.Drawing.Size(30, 31);
            this.btnUpload.TabIndex = 5;
            // 
            // btnEditSettings
            // 
            this.btnEditSettings.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnEditSettings.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnEditSettings.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnEditSettings.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnEditSettings.Image = null;
            this.btnEditSettings.JetID = "EditSettingsCommand";
            this.btnEditSettings.Location = new global::System.Drawing.Point(588, 3);
            this.btnEditSettings.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnEditSettings.Name = "btnEditSettings";
            this.btnEditSettings.Size = new global::System.Drawing.Size(30, 31);
            this.btnEditSettings.TabIndex = 7;
            // 
            // btnSave
            // 
            this.btnSave.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnSave.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnSave.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnSave.Image = null;
            this.btnSave.JetID = "SaveParameterFileCommand";
            this.btnSave.Location = new global::System.Drawing.Point(435, 3);
            this.btnSave.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new global::System.Drawing.Size(30, 31);
            this.btnSave.TabIndex = 3;
            // 
            // btnShowHelp
            // 
            this.btnShowHelp.AcceleratorKey = global::System.Windows.Forms.Keys.None;
            this.btnShowHelp.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.btnShowHelp.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.btnShowHelp.FlatStyle = global::System.Windows.Forms.FlatStyle.Popup;
            this.btnShowHelp.Image = null;
            this.btnShowHelp.JetID = "ShowHelpCommand";
            this.btnShowHelp.Location = new global::System.Drawing.Point(549, 3);
            this.btnShowHelp.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.btnShowHelp.Name = "btnShowHelp";
            this.btnShowHelp.Size = new global::System.Drawing.Size(30, 31);
            this.btnShowHelp.TabIndex = 6;
            // 
            // picOnline
            // 
            this.picOnline.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.picOnline.ErrorImage = null;
            this.picOnline.InitialImage = null;
            this.picOnline.Location = new global::System.Drawing.Point(628, 3);
            this.picOnline.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.picOnline.Name = "picOnline";
            this.picOnline.Size = new global::System.Drawing.Size(122, 31);
            this.picOnline.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picOnline.TabIndex = 8;
            this.picOnline.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
                        | global::System.Windows.Forms.AnchorStyles.Right)));
            this.lblTitle.Font = new global::System.Drawing.Font("Verdana", 9.0F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new global::System.Drawing.Point(42, 3);
            this.lblTitle.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new global::System.Drawing.Size(344, 31);
            this.lblTitle.TabIndex = 9;
            this.lblTitle.Text = "<title>";
            this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MotionSetupHeader
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picOnline);
            this.Controls.Add(this.btnShowHelp);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnEditSettings);
            this.Controls.Add(this.btnUpload);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnWarning);
            this.Controls.Add(this.lblTitle);
            this.Margin = new global::System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MinimumSize = new global::System.Drawing.Size(750, 37);
            this.Name = "MotionSetupHeader";
            this.Size = new global::System.Drawing.Size(750, 37);
            ((global::System.ComponentModel.ISupportInitialize)(this.picOnline)).EndInit();
            this.ResumeLayout(false);
        }
 #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnWarning;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnLoad;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnDownload;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnUpload;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnEditSettings;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnSave;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton btnShowHelp;
        private global::System.Windows.Forms.PictureBox picOnline;
        private global::System.Windows.Forms.Label lblTitle;
    }
}
