using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.Techno
{

	partial class TechnoSetupStatus
	{
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlEnable = new System.Windows.Forms.Panel();
            this.zenriLixGenericControl1 = new ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new ZenriLixGenericControl();
            this.jetCommandButton2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetCommandButton3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetGenericControl4 = new ZenriLixGenericControl();
            this.jetGenericControl3 = new ZenriLixGenericControl();
            this.jetGenericControl2 = new ZenriLixGenericControl();
            this.jetGenericControl1 = new ZenriLixGenericControl();
            this.jetErrorPanel = new MCErrorPanel();
            this.jetCommandButton1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
            this.jetStatusLed1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetStatusLed6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetIntegerLed();
            this.jetGenericControl6 = new ZenriLixGenericControl();
            this.jetGenericControl7 = new ZenriLixGenericControl();
            this.pnlEnable.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEnable
            // 
            this.pnlEnable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlEnable.Controls.Add(this.zenriLixGenericControl1);
            this.pnlEnable.Controls.Add(this.zenriLixGenericControl2);
            this.pnlEnable.Controls.Add(this.jetCommandButton2);
            this.pnlEnable.Controls.Add(this.jetCommandButton3);
            this.pnlEnable.Controls.Add(this.jetGenericControl4);
            this.pnlEnable.Controls.Add(this.jetGenericControl3);
            this.pnlEnable.Controls.Add(this.jetGenericControl2);
            this.pnlEnable.Controls.Add(this.jetGenericControl1);
            this.pnlEnable.Location = new System.Drawing.Point(319, 7);
            this.pnlEnable.Name = "pnlEnable";
            this.pnlEnable.Size = new System.Drawing.Size(431, 66);
            this.pnlEnable.TabIndex = 16;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC029003=4";
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(207, 34);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 180;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(95, 20);
            this.zenriLixGenericControl1.TabIndex = 27;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 50;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC029003=3";
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(207, 6);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 180;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(95, 20);
            this.zenriLixGenericControl2.TabIndex = 26;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 50;
            // 
            // jetCommandButton2
            // 
            this.jetCommandButton2.JetID = "MCEnable";
            this.jetCommandButton2.Location = new System.Drawing.Point(308, 3);
            this.jetCommandButton2.Name = "jetCommandButton2";
            this.jetCommandButton2.Size = new System.Drawing.Size(120, 24);
            this.jetCommandButton2.TabIndex = 16;
            // 
            // jetCommandButton3
            // 
            this.jetCommandButton3.JetID = "MCDisable";
            this.jetCommandButton3.Location = new System.Drawing.Point(308, 30);
            this.jetCommandButton3.Name = "jetCommandButton3";
            this.jetCommandButton3.Size = new System.Drawing.Size(120, 24);
            this.jetCommandButton3.TabIndex = 17;
            // 
            // jetGenericControl4
            // 
            this.jetGenericControl4.JetID = "MC029003=4";
            this.jetGenericControl4.Location = new System.Drawing.Point(106, 34);
            this.jetGenericControl4.Name = "jetGenericControl4";
            this.jetGenericControl4.NameWidth = 180;
            this.jetGenericControl4.Size = new System.Drawing.Size(95, 20);
            this.jetGenericControl4.TabIndex = 21;
            this.jetGenericControl4.Tag = "";
            this.jetGenericControl4.UnitWidth = 50;
            // 
            // jetGenericControl3
            // 
            this.jetGenericControl3.JetID = "MC029003=3";
            this.jetGenericControl3.Location = new System.Drawing.Point(106, 6);
            this.jetGenericControl3.Name = "jetGenericControl3";
            this.jetGenericControl3.NameWidth = 180;
            this.jetGenericControl3.Size = new System.Drawing.Size(95, 20);
            this.jetGenericControl3.TabIndex = 20;
            this.jetGenericControl3.Tag = "";
            this.jetGenericControl3.UnitWidth = 50;
            // 
            // jetGenericControl2
            // 
            this.jetGenericControl2.JetID = "MC029003=1";
            this.jetGenericControl2.Location = new System.Drawing.Point(3, 34);
            this.jetGenericControl2.Name = "jetGenericControl2";
            this.jetGenericControl2.NameWidth = 180;
            this.jetGenericControl2.Size = new System.Drawing.Size(96, 20);
            this.jetGenericControl2.TabIndex = 19;
            this.jetGenericControl2.Tag = "";
            this.jetGenericControl2.UnitWidth = 50;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.JetID = "MC029003=2";
            this.jetGenericControl1.Location = new System.Drawing.Point(3, 6);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 180;
            this.jetGenericControl1.Size = new System.Drawing.Size(96, 20);
            this.jetGenericControl1.TabIndex = 18;
            this.jetGenericControl1.Tag = "";
            this.jetGenericControl1.UnitWidth = 50;
            // 
            // jetErrorPanel
            // 
            this.jetErrorPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.jetErrorPanel.BackColor = System.Drawing.SystemColors.Control;
            this.jetErrorPanel.MCClassID = (int)McxProxy.MCObjectClass.Techno;
            this.jetErrorPanel.Location = new System.Drawing.Point(107, 5);
            this.jetErrorPanel.Name = "jetErrorPanel";
            this.jetErrorPanel.Size = new System.Drawing.Size(206, 90);
            this.jetErrorPanel.TabIndex = 21;
            // 
            // jetCommandButton1
            // 
            this.jetCommandButton1.JetID = "MCClearErrors";
            this.jetCommandButton1.Location = new System.Drawing.Point(4, 78);
            this.jetCommandButton1.Name = "jetCommandButton1";
            this.jetCommandButton1.Size = new System.Drawing.Size(100, 20);
            this.jetCommandButton1.TabIndex = 19;
            // 
            // jetStatusLed1
            // 
            this.jetStatusLed1.JetID = null;
            this.jetStatusLed1.Location = new System.Drawing.Point(4, 17);
            this.jetStatusLed1.Name = "jetStatusLed1";
            this.jetStatusLed1.Size = new System.Drawing.Size(78, 21);
            this.jetStatusLed1.TabIndex = 0;
            this.jetStatusLed1.TabStop = false;
            this.jetStatusLed1.ValueOn = -1;
            // 
            // jetStatusLed2
            // 
            this.jetStatusLed2.JetID = null;
            this.jetStatusLed2.Location = new System.Drawing.Point(97, 17);
            this.jetStatusLed2.Name = "jetStatusLed2";
            this.jetStatusLed2.Size = new System.Drawing.Size(83, 21);
            this.jetStatusLed2.TabIndex = 1;
            this.jetStatusLed2.TabStop = false;
            this.jetStatusLed2.ValueOn = -1;
            // 
            // jetStatusLed3
            // 
            this.jetStatusLed3.JetID = null;
            this.jetStatusLed3.Location = new System.Drawing.Point(323, 17);
            this.jetStatusLed3.Name = "jetStatusLed3";
            this.jetStatusLed3.Size = new System.Drawing.Size(114, 21);
            this.jetStatusLed3.TabIndex = 2;
            this.jetStatusLed3.TabStop = false;
            this.jetStatusLed3.ValueOn = -1;
            // 
            // jetStatusLed4
            // 
            this.jetStatusLed4.JetID = null;
            this.jetStatusLed4.Location = new System.Drawing.Point(323, 52);
            this.jetStatusLed4.Name = "jetStatusLed4";
            this.jetStatusLed4.Size = new System.Drawing.Size(114, 21);
            this.jetStatusLed4.TabIndex = 3;
            this.jetStatusLed4.TabStop = false;
            this.jetStatusLed4.ValueOn = -1;
            // 
            // jetStatusLed5
            // 
            this.jetStatusLed5.JetID = null;
            this.jetStatusLed5.Location = new System.Drawing.Point(452, 17);
            this.jetStatusLed5.Name = "jetStatusLed5";
            this.jetStatusLed5.Size = new System.Drawing.Size(107, 21);
            this.jetStatusLed5.TabIndex = 4;
            this.jetStatusLed5.TabStop = false;
            this.jetStatusLed5.ValueOn = -1;
            // 
            // jetStatusLed6
            // 
            this.jetStatusLed6.JetID = null;
            this.jetStatusLed6.Location = new System.Drawing.Point(452, 52);
            this.jetStatusLed6.Name = "jetStatusLed6";
            this.jetStatusLed6.Size = new System.Drawing.Size(107, 21);
            this.jetStatusLed6.TabIndex = 5;
            this.jetStatusLed6.TabStop = false;
            this.jetStatusLed6.ValueOn = -1;
            // 
            // jetGenericControl6
            // 
            this.jetGenericControl6.JetID = "VIRT.MCTechno.UserError";
            this.jetGenericControl6.Location = new System.Drawing.Point(4, 28);
            this.jetGenericControl6.Name = "jetGenericControl6";
            this.jetGenericControl6.NameWidth = 75;
            this.jetGenericControl6.Size = new System.Drawing.Size(100, 20);
            this.jetGenericControl6.TabIndex = 22;
            this.jetGenericControl6.UnitWidth = 0;
            this.jetGenericControl6.ValueWidth = 20;
            // 
            // jetGenericControl7
            // 
            this.jetGenericControl7.JetID = "VIRT.MCTechno.TechnoError";
            this.jetGenericControl7.Location = new System.Drawing.Point(4, 52);
            this.jetGenericControl7.Name = "jetGenericControl7";
            this.jetGenericControl7.NameWidth = 75;
            this.jetGenericControl7.Size = new System.Drawing.Size(100, 20);
            this.jetGenericControl7.TabIndex = 23;
            this.jetGenericControl7.UnitWidth = 0;
            this.jetGenericControl7.ValueWidth = 20;
            // 
            // TechnoSetupStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jetErrorPanel);
            this.Controls.Add(this.jetGenericControl7);
            this.Controls.Add(this.jetGenericControl6);
            this.Controls.Add(this.jetCommandButton1);
            this.Controls.Add(this.pnlEnable);
            this.Name = "TechnoSetupStatus";
            this.Size = new System.Drawing.Size(750, 100);
            this.pnlEnable.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.Panel pnlEnable;
        private JetCommandButton jetCommandButton1;
        private JetCommandButton jetCommandButton3;
        private JetCommandButton jetCommandButton2;
        private ZenriLixGenericControl jetGenericControl1;
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl2;
        private MCErrorPanel jetErrorPanel;
        private JetIntegerLed jetStatusLed1;
        private JetIntegerLed jetStatusLed2;
        private JetIntegerLed jetStatusLed3;
        private JetIntegerLed jetStatusLed4;
        private JetIntegerLed jetStatusLed5;
        private JetIntegerLed jetStatusLed6;
        private ZenriLixGenericControl jetGenericControl6;
        private ZenriLixGenericControl jetGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
	}
}
