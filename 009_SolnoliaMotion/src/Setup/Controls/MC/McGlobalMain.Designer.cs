using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC
{
    partial class MCGlobalMain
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.picManualOperations = new System.Windows.Forms.PictureBox();
            this.boxLogger = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.boxErrors = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.boxFiles = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
            this.picMechanism = new System.Windows.Forms.PictureBox();
            this.picDrive = new System.Windows.Forms.PictureBox();
            this.linkErrors = new System.Windows.Forms.LinkLabel();
            this.linkFiles = new System.Windows.Forms.LinkLabel();
            this.linkLogger = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.picManualOperations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMechanism)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrive)).BeginInit();
            this.SuspendLayout();
            // 
            // picManualOperations
            // 
            this.picManualOperations.Location = new System.Drawing.Point(398, 60);
            this.picManualOperations.Name = "picManualOperations";
            this.picManualOperations.Size = new System.Drawing.Size(24, 24);
            this.picManualOperations.TabIndex = 45;
            this.picManualOperations.TabStop = false;
            this.picManualOperations.Visible = false;
            // 
            // boxLogger
            // 
            this.boxLogger.BackColor = System.Drawing.SystemColors.Control;
            this.boxLogger.FillColor = System.Drawing.Color.SteelBlue;
            this.boxLogger.Location = new System.Drawing.Point(384, 53);
            this.boxLogger.Name = "boxLogger";
            this.boxLogger.Radius = 30;
            this.boxLogger.Size = new System.Drawing.Size(250, 40);
            this.boxLogger.TabIndex = 39;
            this.boxLogger.TabStop = false;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.zenriLixLabel5.DefaultText = "Motion Setup";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
            this.zenriLixLabel5.TabIndex = 38;
            this.zenriLixLabel5.TabStop = false;
            // 
            // boxErrors
            // 
            this.boxErrors.BackColor = System.Drawing.SystemColors.Control;
            this.boxErrors.FillColor = System.Drawing.Color.SteelBlue;
            this.boxErrors.Location = new System.Drawing.Point(12, 53);
            this.boxErrors.Name = "boxErrors";
            this.boxErrors.Radius = 30;
            this.boxErrors.Size = new System.Drawing.Size(250, 40);
            this.boxErrors.TabIndex = 34;
            this.boxErrors.TabStop = false;
            // 
            // boxFiles
            // 
            this.boxFiles.BackColor = System.Drawing.SystemColors.Control;
            this.boxFiles.FillColor = System.Drawing.Color.SteelBlue;
            this.boxFiles.Location = new System.Drawing.Point(12, 156);
            this.boxFiles.Name = "boxFiles";
            this.boxFiles.Radius = 30;
            this.boxFiles.Size = new System.Drawing.Size(250, 40);
            this.boxFiles.TabIndex = 37;
            this.boxFiles.TabStop = false;
            // 
            // picMechanism
            // 
            this.picMechanism.Location = new System.Drawing.Point(23, 60);
            this.picMechanism.Name = "picMechanism";
            this.picMechanism.Size = new System.Drawing.Size(24, 24);
            this.picMechanism.TabIndex = 47;
            this.picMechanism.TabStop = false;
            this.picMechanism.Visible = false;
            // 
            // picDrive
            // 
            this.picDrive.Image = global::Solnolia.Motion.Properties.Resources.Drive;
            this.picDrive.Location = new System.Drawing.Point(23, 164);
            this.picDrive.Name = "picDrive";
            this.picDrive.Size = new System.Drawing.Size(24, 24);
            this.picDrive.TabIndex = 48;
            this.picDrive.TabStop = false;
            this.picDrive.Visible = false;
            // 
            // linkErrors
            // 
            this.linkErrors.AutoSize = true;
            this.linkErrors.BackColor = System.Drawing.Color.SteelBlue;
            this.linkErrors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkErrors.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkErrors.Location = new System.Drawing.Point(20, 64);
            this.linkErrors.Name = "linkErrors";
            this.linkErrors.Size = new System.Drawing.Size(66, 16);
            this.linkErrors.TabIndex = 1;
            this.linkErrors.TabStop = true;
            this.linkErrors.Tag = "\\Motion Setup\\Errors";
            this.linkErrors.Text = "<Errors>";
            this.linkErrors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkFiles
            // 
            this.linkFiles.AutoSize = true;
            this.linkFiles.BackColor = System.Drawing.Color.SteelBlue;
            this.linkFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkFiles.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkFiles.Location = new System.Drawing.Point(20, 168);
            this.linkFiles.Name = "linkFiles";
            this.linkFiles.Size = new System.Drawing.Size(58, 16);
            this.linkFiles.TabIndex = 3;
            this.linkFiles.TabStop = true;
            this.linkFiles.Tag = "\\Motion Setup\\Files";
            this.linkFiles.Text = "<Files>";
            this.linkFiles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // linkLogger
            // 
            this.linkLogger.AutoSize = true;
            this.linkLogger.BackColor = System.Drawing.Color.SteelBlue;
            this.linkLogger.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLogger.LinkColor = System.Drawing.SystemColors.ControlLight;
            this.linkLogger.Location = new System.Drawing.Point(395, 64);
            this.linkLogger.Name = "linkLogger";
            this.linkLogger.Size = new System.Drawing.Size(73, 16);
            this.linkLogger.TabIndex = 2;
            this.linkLogger.TabStop = true;
            this.linkLogger.Tag = "\\Motion Setup\\Logger";
            this.linkLogger.Text = "<Logger>";
            this.linkLogger.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkClicked);
            // 
            // MCGlobalMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.linkLogger);
            this.Controls.Add(this.linkFiles);
            this.Controls.Add(this.linkErrors);
            this.Controls.Add(this.picDrive);
            this.Controls.Add(this.picMechanism);
            this.Controls.Add(this.picManualOperations);
            this.Controls.Add(this.boxLogger);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.boxErrors);
            this.Controls.Add(this.boxFiles);
            this.Name = "MCGlobalMain";
            this.Size = new System.Drawing.Size(649, 215);
            ((System.ComponentModel.ISupportInitialize)(this.picManualOperations)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMechanism)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picDrive)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picManualOperations;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxLogger;
        private ZenriLixLabel zenriLixLabel5;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxErrors;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle boxFiles;
        private System.Windows.Forms.PictureBox picMechanism;
        private System.Windows.Forms.PictureBox picDrive;
        private System.Windows.Forms.LinkLabel linkErrors;
        private System.Windows.Forms.LinkLabel linkFiles;
        private System.Windows.Forms.LinkLabel linkLogger;
    }
}
