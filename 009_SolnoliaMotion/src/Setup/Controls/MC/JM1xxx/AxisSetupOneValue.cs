/*
 * Builds a fixed setup page. The constructor runs InitializeComponent, which creates header labels
 * and generic controls, gives each control a JetID and the one-line layout, and adds them all to
 * the page. The controls sit in two 350-pixel-wide columns at x 12 and x 389, with rows spaced 28
 * pixels apart, for example at 42, 70, 98 and 126. The class has no logic beyond construction and
 * disposal.
 */
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    public class AxisSetupOneValue : SetupPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AxisSetupOneValue()
        {
            // Every child control exists only after this call, so code that touches the fields
            // must run after construction.
            this.InitializeComponent();
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, not from a finalizer, while
            // the base page is disposed in both cases.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            zenriLixLabel5 = new ZenriLixLabel();
            zenriLixGenericControl13 = new ZenriLixGenericControl();
            zenriLixGenericControl10 = new ZenriLixGenericControl();
            zenriLixLabel4 = new ZenriLixLabel();
            zenriLixGenericControl9 = new ZenriLixGenericControl();
            zenriLixGenericControl8 = new ZenriLixGenericControl();
            zenriLixGenericControl7 = new ZenriLixGenericControl();
            zenriLixGenericControl6 = new ZenriLixGenericControl();
            zenriLixLabel1 = new ZenriLixLabel();
            zenriLixLabel3 = new ZenriLixLabel();
            jetGenericControl15 = new ZenriLixGenericControl();
            zenriLixGenericControl3 = new ZenriLixGenericControl();
            zenriLixGenericControl4 = new ZenriLixGenericControl();
            SuspendLayout();
            // 
            // zenriLixLabel5
            // 
            zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel5.DefaultText = "MC";
            zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel5.LabelNo = -1;
            zenriLixLabel5.Location = new System.Drawing.Point(12, 267);
            zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
            zenriLixLabel5.Name = "zenriLixLabel5";
            zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel5.TabIndex = 21;
            zenriLixLabel5.TabStop = false;
            // 
            // zenriLixGenericControl13
            // 
            zenriLixGenericControl13.JetID = "MC019208";
            zenriLixGenericControl13.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl13.Location = new System.Drawing.Point(12, 291);
            zenriLixGenericControl13.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            zenriLixGenericControl13.NameWidth = 180;
            zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl13.TabIndex = 20;
            zenriLixGenericControl13.Tag = "";
            zenriLixGenericControl13.UnitWidth = 70;
            // 
            // zenriLixGenericControl10
            // 
            zenriLixGenericControl10.JetID = "DM041003";
            zenriLixGenericControl10.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl10.Location = new System.Drawing.Point(389, 239);
            zenriLixGenericControl10.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            zenriLixGenericControl10.NameWidth = 180;
            zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl10.TabIndex = 19;
            zenriLixGenericControl10.Tag = "";
            zenriLixGenericControl10.UnitWidth = 70;
            // 
            // zenriLixLabel4
            // 
            zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel4.DefaultText = "Drive Status";
            zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel4.LabelNo = -1;
            zenriLixLabel4.Location = new System.Drawing.Point(389, 18);
            zenriLixLabel4.Margin = new System.Windows.Forms.Padding(4);
            zenriLixLabel4.Name = "zenriLixLabel4";
            zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel4.TabIndex = 16;
            zenriLixLabel4.TabStop = false;
            // 
            // zenriLixGenericControl9
            // 
            zenriLixGenericControl9.JetID = "CO607A00";
            zenriLixGenericControl9.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl9.Location = new System.Drawing.Point(12, 126);
            zenriLixGenericControl9.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            zenriLixGenericControl9.NameWidth = 180;
            zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl9.TabIndex = 14;
            zenriLixGenericControl9.Tag = "";
            zenriLixGenericControl9.UnitWidth = 70;
            // 
            // zenriLixGenericControl8
            // 
            zenriLixGenericControl8.JetID = "CO606400";
            zenriLixGenericControl8.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl8.Location = new System.Drawing.Point(12, 98);
            zenriLixGenericControl8.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            zenriLixGenericControl8.NameWidth = 180;
            zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl8.TabIndex = 13;
            zenriLixGenericControl8.Tag = "";
            zenriLixGenericControl8.UnitWidth = 70;
            // 
            // zenriLixGenericControl7
            // 
            zenriLixGenericControl7.JetID = "CO604100";
            zenriLixGenericControl7.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl7.Location = new System.Drawing.Point(12, 70);
            zenriLixGenericControl7.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            zenriLixGenericControl7.NameWidth = 180;
            zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl7.TabIndex = 12;
            zenriLixGenericControl7.Tag = "";
            zenriLixGenericControl7.UnitWidth = 70;
            // 
            // zenriLixGenericControl6
            // 
            zenriLixGenericControl6.JetID = "CO604000";
            zenriLixGenericControl6.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl6.Location = new System.Drawing.Point(12, 42);
            zenriLixGenericControl6.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            zenriLixGenericControl6.NameWidth = 180;
            zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl6.TabIndex = 11;
            zenriLixGenericControl6.Tag = "";
            zenriLixGenericControl6.UnitWidth = 70;
            // 
            // zenriLixLabel1
            // 
            zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel1.DefaultText = "CANopen";
            zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel1.LabelNo = -1;
            zenriLixLabel1.Location = new System.Drawing.Point(12, 18);
            zenriLixLabel1.Margin = new System.Windows.Forms.Padding(4);
            zenriLixLabel1.Name = "zenriLixLabel1";
            zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel1.TabIndex = 7;
            zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel3
            // 
            zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
            zenriLixLabel3.DefaultText = "Test mit einem Drive-Parameter";
            zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            zenriLixLabel3.LabelNo = -1;
            zenriLixLabel3.Location = new System.Drawing.Point(389, 267);
            zenriLixLabel3.Margin = new System.Windows.Forms.Padding(4);
            zenriLixLabel3.Name = "zenriLixLabel3";
            zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            zenriLixLabel3.TabIndex = 1;
            zenriLixLabel3.TabStop = false;
            // 
            // jetGenericControl15
            // 
            jetGenericControl15.JetID = "DM041103";
            jetGenericControl15.JetLayout = JetGenericControl.ControlLayout.OneLine;
            jetGenericControl15.Location = new System.Drawing.Point(389, 291);
            jetGenericControl15.Margin = new System.Windows.Forms.Padding(4);
            jetGenericControl15.Name = "jetGenericControl15";
            jetGenericControl15.NameWidth = 180;
            jetGenericControl15.Size = new System.Drawing.Size(350, 20);
            jetGenericControl15.TabIndex = 4;
            jetGenericControl15.Tag = "DriveMotor.VoltageConstant";
            jetGenericControl15.UnitWidth = 70;
            // 
            // zenriLixGenericControl3
            // 
            zenriLixGenericControl3.JetID = "DM040107";
            zenriLixGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl3.Location = new System.Drawing.Point(389, 154);
            zenriLixGenericControl3.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            zenriLixGenericControl3.NameWidth = 180;
            zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl3.TabIndex = 24;
            zenriLixGenericControl3.Tag = "";
            zenriLixGenericControl3.UnitWidth = 70;
            // 
            // zenriLixGenericControl4
            // 
            zenriLixGenericControl4.JetID = "DM040603";
            zenriLixGenericControl4.JetLayout = JetGenericControl.ControlLayout.OneLine;
            zenriLixGenericControl4.Location = new System.Drawing.Point(389, 182);
            zenriLixGenericControl4.Margin = new System.Windows.Forms.Padding(4);
            zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            zenriLixGenericControl4.NameWidth = 180;
            zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            zenriLixGenericControl4.TabIndex = 25;
            zenriLixGenericControl4.Tag = "";
            zenriLixGenericControl4.UnitWidth = 70;
            // 
            // AxisSetupOneValue
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(zenriLixGenericControl4);
            Controls.Add(zenriLixGenericControl3);
            Controls.Add(zenriLixLabel5);
            Controls.Add(zenriLixGenericControl13);
            Controls.Add(zenriLixGenericControl10);
            Controls.Add(zenriLixLabel4);
            Controls.Add(zenriLixGenericControl9);
            Controls.Add(zenriLixGenericControl8);
            Controls.Add(zenriLixGenericControl7);
            Controls.Add(zenriLixGenericControl6);
            Controls.Add(zenriLixLabel1);
            Controls.Add(zenriLixLabel3);
            Controls.Add(jetGenericControl15);
            Name = "AxisSetupOneValue";
            Size = new System.Drawing.Size(759, 351);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Each field is assigned once in InitializeComponent and added to Controls, so the page
        /// owns every one of them and disposes them with itself.
        /// </summary>
        private ZenriLixGenericControl jetGenericControl15;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
    }
}
