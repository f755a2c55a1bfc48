/*
 * Builds a fixed-layout setup page for axis referencing, with a status column and two command
 * buttons on the left and a settings column on the right. Each generic control carries a JetID and
 * a Tag naming an axis property, such as IAxisMoveHome.Mode, while the buttons carry only a JetID.
 * The constructor calls InitializeComponent once, and it creates, places and adds every control.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM2xx 
{ 
    public class AxisSetupReferencing : Solnolia.Controls.Setup.SetupPage 
    { 
        /// <summary> 
        /// Erforderliche Designervariable. 
        /// </summary> 
        private System.ComponentModel.IContainer components = null; 

        public AxisSetupReferencing() 
        { 
            // Every control field stays null until this call runs.
            InitializeComponent(); 
        } 
 
        /// <summary> 
        /// Verwendete Ressourcen bereinigen. 
        /// </summary> 
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param> 
        protected override void Dispose( bool disposing ) 
        { 
            // Disposes the designer container only on managed disposal, then always calls the base
            // page's cleanup.
            if( disposing && ( components != null ) ) { components.Dispose(); } base.Dispose( disposing ); 
        } 
 
        #region Vom Komponenten-Designer generierter Code 

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden. 
        /// </summary> 
        private void InitializeComponent() 
        { 
            this.jetCommandButton2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton(); 
            this.jetCommandButton1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton(); 
            this.jetGenericControl16 = new ZenriLixGenericControl(); 
            this.jetGenericControl15 = new ZenriLixGenericControl(); 
            this.jetGenericControl14 = new ZenriLixGenericControl(); 
            this.jetGenericControl9 = new ZenriLixGenericControl(); 
            this.jetGenericControl8 = new ZenriLixGenericControl(); 
            this.jetGenericControl7 = new ZenriLixGenericControl(); 
            this.jetGenericControl6 = new ZenriLixGenericControl(); 
            this.jetGenericControl5 = new ZenriLixGenericControl(); 
            this.jetGenericControl4 = new ZenriLixGenericControl(); 
            this.jetGenericControl3 = new ZenriLixGenericControl(); 
            this.jetGenericControl2 = new ZenriLixGenericControl(); 
            this.jetGenericControl1 = new ZenriLixGenericControl(); 
            this.zenriLixLabel1 = new ZenriLixLabel(); 
            this.axisPanel1 = new JetAxisAnimation(); 
            this.zenriLixLabel4 = new ZenriLixLabel(); 
            this.SuspendLayout(); 
            // 
            // jetCommandButton2 
            // 
            this.jetCommandButton2.JetID = "MCStartReferenceRun"; 
            this.jetCommandButton2.Location = new System.Drawing.Point(212, 350); 
            this.jetCommandButton2.Name = "jetCommandButton2"; 
            this.jetCommandButton2.Size = new System.Drawing.Size(150, 20); 
            this.jetCommandButton2.TabIndex = 17; 
            // 
            // jetCommandButton1 
            // 
            this.jetCommandButton1.JetID = "MCSetReference"; 
            this.jetCommandButton1.Location = new System.Drawing.Point(12, 350); 
            this.jetCommandButton1.Name = "jetCommandButton1"; 
            this.jetCommandButton1.Size = new System.Drawing.Size(150, 20); 
            this.jetCommandButton1.TabIndex = 16; 
            // 
            // jetGenericControl16 
            // 
            this.jetGenericControl16.JetID = "MC013404"; 
            this.jetGenericControl16.Location = new System.Drawing.Point(386, 350); 
            this.jetGenericControl16.Name = "jetGenericControl16"; 
            this.jetGenericControl16.NameWidth = 180; 
            this.jetGenericControl16.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl16.TabIndex = 15; 
            this.jetGenericControl16.Tag = "IAxisMoveHome.NormalPosition"; 
            this.jetGenericControl16.UnitWidth = 50; 
            // 
            // jetGenericControl15 
            // 
            this.jetGenericControl15.JetID = "MC013405"; 
            this.jetGenericControl15.Location = new System.Drawing.Point(386, 324); 
            this.jetGenericControl15.Name = "jetGenericControl15"; 
            this.jetGenericControl15.NameWidth = 180; 
            this.jetGenericControl15.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl15.TabIndex = 14; 
            this.jetGenericControl15.Tag = "IAxisMoveHome.ReferenceOffset"; 
            this.jetGenericControl15.UnitWidth = 50; 
            // 
            // jetGenericControl14 
            // 
            this.jetGenericControl14.JetID = "MC013410"; 
            this.jetGenericControl14.Location = new System.Drawing.Point(386, 272); 
            this.jetGenericControl14.Name = "jetGenericControl14"; 
            this.jetGenericControl14.NameWidth = 180; 
            this.jetGenericControl14.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl14.TabIndex = 13; 
            this.jetGenericControl14.Tag = "IAxisMoveHome.MaxDistanceSwitchSearch"; 
            this.jetGenericControl14.UnitWidth = 50; 
            // 
            // jetGenericControl9 
            // 
            this.jetGenericControl9.JetID = "MC013407"; 
            this.jetGenericControl9.Location = new System.Drawing.Point(386, 246); 
            this.jetGenericControl9.Name = "jetGenericControl9"; 
            this.jetGenericControl9.NameWidth = 180; 
            this.jetGenericControl9.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl9.TabIndex = 8; 
            this.jetGenericControl9.Tag = "IAxisMoveHome.SpeedSwitchSearch"; 
            this.jetGenericControl9.UnitWidth = 50; 
            // 
            // jetGenericControl8 
            // 
            this.jetGenericControl8.JetID = "MC013409"; 
            this.jetGenericControl8.Location = new System.Drawing.Point(386, 194); 
            this.jetGenericControl8.Name = "jetGenericControl8"; 
            this.jetGenericControl8.NameWidth = 180; 
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl8.TabIndex = 7; 
            this.jetGenericControl8.Tag = "IAxisMoveHome.MaxDistanceReferenceSearch"; 
            this.jetGenericControl8.UnitWidth = 50; 
            // 
            // jetGenericControl7 
            // 
            this.jetGenericControl7.JetID = "MC013406"; 
            this.jetGenericControl7.Location = new System.Drawing.Point(386, 168); 
            this.jetGenericControl7.Name = "jetGenericControl7"; 
            this.jetGenericControl7.NameWidth = 180; 
            this.jetGenericControl7.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl7.TabIndex = 6; 
            this.jetGenericControl7.Tag = "IAxisMoveHome.SpeedReferenceSearch"; 
            this.jetGenericControl7.UnitWidth = 50; 
            // 
            // jetGenericControl6 
            // 
            this.jetGenericControl6.JetID = "MC013408"; 
            this.jetGenericControl6.Location = new System.Drawing.Point(386, 116); 
            this.jetGenericControl6.Name = "jetGenericControl6"; 
            this.jetGenericControl6.NameWidth = 180; 
            this.jetGenericControl6.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl6.TabIndex = 5; 
            this.jetGenericControl6.Tag = "IAxisMoveHome.Acceleration"; 
            this.jetGenericControl6.UnitWidth = 50; 
            // 
            // jetGenericControl5 
            // 
            this.jetGenericControl5.JetID = "MC019006"; 
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 220); 
            this.jetGenericControl5.Name = "jetGenericControl5"; 
            this.jetGenericControl5.NameWidth = 180; 
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl5.TabIndex = 4; 
            this.jetGenericControl5.Tag = "IAxisMoveHome.IsReferenceSet"; 
            this.jetGenericControl5.UnitWidth = 50; 
            // 
            // jetGenericControl4 
            // 
            this.jetGenericControl4.JetID = "MC019208"; 
            this.jetGenericControl4.Location = new System.Drawing.Point(12, 168); 
            this.jetGenericControl4.Name = "jetGenericControl4"; 
            this.jetGenericControl4.NameWidth = 180; 
            this.jetGenericControl4.Size = new System.Drawing.Size(350, 20); 
            this.jetGenericControl4.TabIndex = 3; 
            this.jetGenericControl4.Tag = "IAxis.ActualPosition"; 
            this.jetGenericControl4.UnitWidth = 50; 
            // 
            // jetGenericControl3 
            // 
            this.jetGenericControl3.JetID = "MC013401"; 
            this.jetGenericControl3.Location = new System.Drawing.Point(386, 90); 
            this.jetGenericControl3.Name = "jetGenericControl3"; 
            this.jetGenericControl3.NameWidth = 180; 
            this.jetGenericControl3.Size = new System.Drawing.Size(350, 22); 
            this.jetGenericControl3.TabIndex = 2; 
            this.jetGenericControl3.Tag = "IAxisMoveHome.Mode"; 
            this.jetGenericControl3.UnitWidth = 0; 
            this.jetGenericControl3.ValueWidth = 150; 
            // 
            // jetGenericControl2 
            // 
            this.jetGenericControl2.JetID = "MC013402"; 
            this.jetGenericControl2.Location = new System.Drawing.Point(386, 64); 
            this.jetGenericControl2.Name = "jetGenericControl2"; 
            this.jetGenericControl2.NameWidth = 180; 
            this.jetGenericControl2.Size = new System.Drawing.Size(350, 22); 
            this.jetGenericControl2.TabIndex = 1; 
            this.jetGenericControl2.Tag = "IAxisMoveHome.SwitchConfig"; 
            this.jetGenericControl2.UnitWidth = 0; 
            this.jetGenericControl2.ValueWidth = 150; 
            // 
            // jetGenericControl1 
            // 
            this.jetGenericControl1.JetID = "MC013403"; 
            this.jetGenericControl1.Location = new System.Drawing.Point(386, 38); 
            this.jetGenericControl1.Name = "jetGenericControl1"; 
            this.jetGenericControl1.NameWidth = 180; 
            this.jetGenericControl1.Size = new System.Drawing.Size(350, 22); 
            this.jetGenericControl1.TabIndex = 0; 
            this.jetGenericControl1.Tag = "IAxisMoveHome.Direction"; 
            this.jetGenericControl1.UnitWidth = 0; 
            this.jetGenericControl1.ValueWidth = 150; 
            // 
            // zenriLixLabel1 
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153))))); 
            this.zenriLixLabel1.DefaultText = ""; 
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight; 
            this.zenriLixLabel1.LabelNo = 82223; 
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12); 
            this.zenriLixLabel1.Name = "zenriLixLabel1"; 
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16); 
            this.zenriLixLabel1.TabIndex = 62; 
            // 
            // axisPanel1 
            // 
            this.axisPanel1.Location = new System.Drawing.Point(12, 38); 
            this.axisPanel1.Name = "axisPanel1"; 
            this.axisPanel1.Size = new System.Drawing.Size(350, 120); 
            this.axisPanel1.TabIndex = 61; 
            // 
            // zenriLixLabel4 
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153))))); 
            this.zenriLixLabel4.DefaultText = "Einstellungen"; 
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); 
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight; 
            this.zenriLixLabel4.LabelNo = -1; 
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 12); 
            this.zenriLixLabel4.Name = "zenriLixLabel4"; 
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16); 
            this.zenriLixLabel4.TabIndex = 63; 
            // 
            // AxisSetupReferencing 
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
            this.Controls.Add(this.zenriLixLabel4); 
            this.Controls.Add(this.zenriLixLabel1); 
            this.Controls.Add(this.axisPanel1); 
            this.Controls.Add(this.jetCommandButton2); 
            this.Controls.Add(this.jetCommandButton1); 
            this.Controls.Add(this.jetGenericControl16); 
            this.Controls.Add(this.jetGenericControl15); 
            this.Controls.Add(this.jetGenericControl14); 
            this.Controls.Add(this.jetGenericControl9); 
            this.Controls.Add(this.jetGenericControl8); 
            this.Controls.Add(this.jetGenericControl7); 
            this.Controls.Add(this.jetGenericControl6); 
            this.Controls.Add(this.jetGenericControl5); 
            this.Controls.Add(this.jetGenericControl4); 
            this.Controls.Add(this.jetGenericControl3); 
            this.Controls.Add(this.jetGenericControl2); 
            this.Controls.Add(this.jetGenericControl1); 
            this.Name = "AxisSetupReferencing"; 
            this.Size = new System.Drawing.Size(747, 384); 
            this.ResumeLayout(false); 

        } 

        #endregion 

        /// <summary>
        /// A new control needs a field here, setup in InitializeComponent and a Controls.Add call,
        /// or it never appears.
        /// </summary>
        private ZenriLixGenericControl jetGenericControl1; 
        private ZenriLixGenericControl jetGenericControl2; 
        private ZenriLixGenericControl jetGenericControl3; 
        private ZenriLixGenericControl jetGenericControl4; 
        private ZenriLixGenericControl jetGenericControl5; 
        private ZenriLixGenericControl jetGenericControl6; 
        private ZenriLixGenericControl jetGenericControl7; 
        private ZenriLixGenericControl jetGenericControl8; 
        private ZenriLixGenericControl jetGenericControl9; 
        private ZenriLixGenericControl jetGenericControl14; 
        private ZenriLixGenericControl jetGenericControl15; 
        private ZenriLixGenericControl jetGenericControl16; 
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton jetCommandButton1; 
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton jetCommandButton2; 
        private ZenriLixLabel zenriLixLabel1; 
        private JetAxisAnimation axisPanel1; 
        private ZenriLixLabel zenriLixLabel4; 
    } 
} 
