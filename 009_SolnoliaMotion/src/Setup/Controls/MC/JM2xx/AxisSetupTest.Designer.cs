namespace Solnolia.Motion.Setup.Controls.MC.JM2xx
{
    partial class AxisSetupTest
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
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl5 = new ZenriLixGenericControl();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetIntegerBox1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "MC013401";
            this.jetGenericControl1.Location = new System.Drawing.Point(32, 53);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 200;
            this.jetGenericControl1.Size = new System.Drawing.Size(320, 20);
            this.jetGenericControl1.TabIndex = 1;
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC013402=0";
            this.jetGenericControl3.Location = new System.Drawing.Point(32, 198);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 200;
            this.jetGenericControl3.Size = new System.Drawing.Size(320, 20);
            this.jetGenericControl3.TabIndex = 4;
            this.jetGenericControl3.Tag = "MC013402=0";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC013402=1";
            this.jetGenericControl4.Location = new System.Drawing.Point(32, 224);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 200;
            this.jetGenericControl4.Size = new System.Drawing.Size(320, 20);
            this.jetGenericControl4.TabIndex = 5;
            this.jetGenericControl4.Tag = "MC013402=1";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "MC013402=2";
            this.jetGenericControl5.Location = new System.Drawing.Point(32, 250);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 200;
            this.jetGenericControl5.Size = new System.Drawing.Size(320, 20);
            this.jetGenericControl5.TabIndex = 6;
            this.jetGenericControl5.Tag = "MC013402=2";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "MC013402=3";
            this.jetGenericControl6.Location = new System.Drawing.Point(32, 276);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 200;
            this.jetGenericControl6.Size = new System.Drawing.Size(320, 20);
            this.jetGenericControl6.TabIndex = 7;
            this.jetGenericControl6.Tag = "MC013402=3";
            this.jetGenericControl6.UnitWidth = 50;
            // 
            // jetIntegerBox1
            // 
            this.jetIntegerBox1.JetID = "MC013402";
            this.jetIntegerBox1.Location = new System.Drawing.Point(73, 141);
            this.jetIntegerBox1.Name = "jetIntegerBox1";
            this.jetIntegerBox1.Size = new System.Drawing.Size(100, 20);
            this.jetIntegerBox1.TabIndex = 3;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC013402";
            this.jetGenericControl2.Location = new System.Drawing.Point(32, 94);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 200;
            this.jetGenericControl2.Size = new System.Drawing.Size(320, 20);
            this.jetGenericControl2.TabIndex = 2;
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // AxisSetupTest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.jetGenericControl2);
            this.Controls.Add(this.jetIntegerBox1);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.jetGenericControl4);
            this.Controls.Add(this.jetGenericControl3);
            this.Controls.Add(this.jetGenericControl1);
            this.Name = "AxisSetupTest";
            this.Size = new System.Drawing.Size(719, 434);
            this.ResumeLayout(false);
        }

        #endregion

        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl jetGenericControl6;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerBox jetIntegerBox1;
        private ZenriLixGenericControl jetGenericControl2;
    }
}
