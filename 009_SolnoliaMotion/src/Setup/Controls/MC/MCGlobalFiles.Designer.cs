using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC
{
    partial class MCGlobalFiles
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
            this.zenriLixLabelFiles = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.SuspendLayout();
            // 
            // zenriLixLabelFiles
            // 
            this.zenriLixLabelFiles.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(152)))), ((int)(((byte)(216)))));
            this.zenriLixLabelFiles.DefaultText = "";
            this.zenriLixLabelFiles.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabelFiles.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabelFiles.LabelNo = 50025;
            this.zenriLixLabelFiles.Location = new System.Drawing.Point(15, 20);
            this.zenriLixLabelFiles.Name = "zenriLixLabelFiles";
            this.zenriLixLabelFiles.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabelFiles.TabIndex = 27;
            // 
            // MCGlobalFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixLabelFiles);
            this.Name = "MCGlobalFiles";
            this.Size = new System.Drawing.Size(762, 353);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixLabel zenriLixLabelFiles;
    }
}
