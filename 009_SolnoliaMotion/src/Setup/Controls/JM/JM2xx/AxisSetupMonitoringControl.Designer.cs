using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
 partial class AxisSetupMonitoringControl
 {
  /// <summary> 
  /// Erforderliche Designervariable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary> 
  /// Verwendete Ressourcen bereinigen.
  /// </summary>
  /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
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
  /// Erforderliche Methode für die Designerunterstützung. 
  /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
  /// </summary>
  private void InitializeComponent()
  {
   this.zenriLixGenericControl4 = new ZenriLixGenericControl();
   this.zenriLixLabel3 = new ZenriLixLabel();
   this.zenriLixGenericControl1 = new ZenriLixGenericControl();
   this.zenriLixGenericControl2 = new ZenriLixGenericControl();
   this.zenriLixGenericControl3 = new ZenriLixGenericControl();
   this.zenriLixGenericControl6 = new ZenriLixGenericControl();
   this.zenriLixGenericControl7 = new ZenriLixGenericControl();
   this.zenriLixGenericControl8 = new ZenriLixGenericControl();
   this.zenriLixGenericControl9 = new ZenriLixGenericControl();
   this.zenriLixGenericControl10 = new ZenriLixGenericControl();
   this.zenriLixGenericControl12 = new ZenriLixGenericControl();
   this.zenriLixGenericControl13 = new ZenriLixGenericControl();
   this.zenriLixLabel7 = new ZenriLixLabel();
   this.zenriLixLabel1 = new ZenriLixLabel();
   this.zenriLixLabel8 = new ZenriLixLabel();
   this.zenriLixLabel9 = new ZenriLixLabel();
   this.SuspendLayout();
   // 
   // zenriLixGenericControl4
   // 
   this.zenriLixGenericControl4.JetID = "VIRT.Config.Axis.OSVersion";
   this.zenriLixGenericControl4.Location = new System.Drawing.Point(388, 143);
   this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
   this.zenriLixGenericControl4.NameWidth = 180;
   this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl4.TabIndex = 16;
   this.zenriLixGenericControl4.TabStop = false;
   this.zenriLixGenericControl4.UnitWidth = 50;
   // 
   // zenriLixLabel3
   // 
   this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel3.DefaultText = "Betriebssystem";
   this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel3.LabelNo = 7105;
   this.zenriLixLabel3.Location = new System.Drawing.Point(388, 116);
   this.zenriLixLabel3.Name = "zenriLixLabel3";
   this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel3.TabIndex = 15;
   this.zenriLixLabel3.TabStop = false;
   // 
   // zenriLixGenericControl1
   // 
   this.zenriLixGenericControl1.JetID = "DR112";
   this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 164);
   this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
   this.zenriLixGenericControl1.NameWidth = 180;
   this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl1.TabIndex = 6;
   this.zenriLixGenericControl1.TabStop = false;
   this.zenriLixGenericControl1.Tag = "";
   this.zenriLixGenericControl1.UnitWidth = 50;
   // 
   // zenriLixGenericControl2
   // 
   this.zenriLixGenericControl2.JetID = "DR507";
   this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 190);
   this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
   this.zenriLixGenericControl2.NameWidth = 180;
   this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl2.TabIndex = 7;
   this.zenriLixGenericControl2.TabStop = false;
   this.zenriLixGenericControl2.Tag = "";
   this.zenriLixGenericControl2.UnitWidth = 50;
   // 
   // zenriLixGenericControl3
   // 
   this.zenriLixGenericControl3.JetID = "DR119";
   this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 62);
   this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
   this.zenriLixGenericControl3.NameWidth = 180;
   this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl3.TabIndex = 3;
   this.zenriLixGenericControl3.TabStop = false;
   this.zenriLixGenericControl3.Tag = "";
   this.zenriLixGenericControl3.UnitWidth = 50;
   // 
   // zenriLixGenericControl6
   // 
   this.zenriLixGenericControl6.JetID = "DR561";
   this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 269);
   this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
   this.zenriLixGenericControl6.NameWidth = 180;
   this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl6.TabIndex = 9;
   this.zenriLixGenericControl6.TabStop = false;
   this.zenriLixGenericControl6.Tag = "DriveControlCurrent.ActualCurrent";
   this.zenriLixGenericControl6.UnitWidth = 50;
   // 
   // zenriLixGenericControl7
   // 
   this.zenriLixGenericControl7.JetID = "DR620";
   this.zenriLixGenericControl7.Location = new System.Drawing.Point(12, 296);
   this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
   this.zenriLixGenericControl7.NameWidth = 180;
   this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl7.TabIndex = 10;
   this.zenriLixGenericControl7.TabStop = false;
   this.zenriLixGenericControl7.Tag = "DriveControlCurrent.ActualCurrentPercent";
   this.zenriLixGenericControl7.UnitWidth = 50;
   // 
   // zenriLixGenericControl8
   // 
   this.zenriLixGenericControl8.JetID = "DR621";
   this.zenriLixGenericControl8.Location = new System.Drawing.Point(12, 323);
   this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
   this.zenriLixGenericControl8.NameWidth = 180;
   this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl8.TabIndex = 11;
   this.zenriLixGenericControl8.TabStop = false;
   this.zenriLixGenericControl8.Tag = "DriveControlCurrent.ActualTorque";
   this.zenriLixGenericControl8.UnitWidth = 50;
   // 
   // zenriLixGenericControl9
   // 
   this.zenriLixGenericControl9.JetID = "DR109";
   this.zenriLixGenericControl9.Location = new System.Drawing.Point(12, 36);
   this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
   this.zenriLixGenericControl9.NameWidth = 180;
   this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl9.TabIndex = 2;
   this.zenriLixGenericControl9.TabStop = false;
   this.zenriLixGenericControl9.Tag = "";
   this.zenriLixGenericControl9.UnitWidth = 50;
   // 
   // zenriLixGenericControl10
   // 
   this.zenriLixGenericControl10.JetID = "DR111";
   this.zenriLixGenericControl10.Location = new System.Drawing.Point(12, 138);
   this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
   this.zenriLixGenericControl10.NameWidth = 180;
   this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl10.TabIndex = 5;
   this.zenriLixGenericControl10.TabStop = false;
   this.zenriLixGenericControl10.Tag = "";
   this.zenriLixGenericControl10.UnitWidth = 50;
   // 
   // zenriLixGenericControl12
   // 
   this.zenriLixGenericControl12.JetID = "DR600";
   this.zenriLixGenericControl12.Location = new System.Drawing.Point(388, 37);
   this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
   this.zenriLixGenericControl12.NameWidth = 180;
   this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl12.TabIndex = 13;
   this.zenriLixGenericControl12.TabStop = false;
   this.zenriLixGenericControl12.Tag = "DR600";
   this.zenriLixGenericControl12.UnitWidth = 50;
   // 
   // zenriLixGenericControl13
   // 
   this.zenriLixGenericControl13.JetID = "DR601";
   this.zenriLixGenericControl13.Location = new System.Drawing.Point(388, 63);
   this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
   this.zenriLixGenericControl13.NameWidth = 180;
   this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl13.TabIndex = 14;
   this.zenriLixGenericControl13.TabStop = false;
   this.zenriLixGenericControl13.Tag = "DR601";
   this.zenriLixGenericControl13.UnitWidth = 50;
   // 
   // zenriLixLabel7
   // 
   this.zenriLixLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel7.DefaultText = "Lageregler";
   this.zenriLixLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel7.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel7.LabelNo = 82253;
   this.zenriLixLabel7.Location = new System.Drawing.Point(12, 14);
   this.zenriLixLabel7.Name = "zenriLixLabel7";
   this.zenriLixLabel7.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel7.TabIndex = 1;
   this.zenriLixLabel7.TabStop = false;
   // 
   // zenriLixLabel1
   // 
   this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel1.DefaultText = "Stromregler";
   this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel1.LabelNo = 82251;
   this.zenriLixLabel1.Location = new System.Drawing.Point(12, 243);
   this.zenriLixLabel1.Name = "zenriLixLabel1";
   this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel1.TabIndex = 8;
   this.zenriLixLabel1.TabStop = false;
   // 
   // zenriLixLabel8
   // 
   this.zenriLixLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel8.DefaultText = "Device";
   this.zenriLixLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel8.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel8.LabelNo = 7104;
   this.zenriLixLabel8.Location = new System.Drawing.Point(388, 14);
   this.zenriLixLabel8.Name = "zenriLixLabel8";
   this.zenriLixLabel8.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel8.TabIndex = 12;
   this.zenriLixLabel8.TabStop = false;
   // 
   // zenriLixLabel9
   // 
   this.zenriLixLabel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel9.DefaultText = "Drehzahlregler";
   this.zenriLixLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel9.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel9.LabelNo = 82252;
   this.zenriLixLabel9.Location = new System.Drawing.Point(12, 116);
   this.zenriLixLabel9.Name = "zenriLixLabel9";
   this.zenriLixLabel9.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel9.TabIndex = 4;
   this.zenriLixLabel9.TabStop = false;
   // 
   // AxisSetupMonitoringControl
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.zenriLixLabel9);
   this.Controls.Add(this.zenriLixLabel8);
   this.Controls.Add(this.zenriLixLabel1);
   this.Controls.Add(this.zenriLixLabel7);
   this.Controls.Add(this.zenriLixLabel3);
   this.Controls.Add(this.zenriLixGenericControl13);
   this.Controls.Add(this.zenriLixGenericControl4);
   this.Controls.Add(this.zenriLixGenericControl12);
   this.Controls.Add(this.zenriLixGenericControl1);
   this.Controls.Add(this.zenriLixGenericControl2);
   this.Controls.Add(this.zenriLixGenericControl10);
   this.Controls.Add(this.zenriLixGenericControl3);
   this.Controls.Add(this.zenriLixGenericControl9);
   this.Controls.Add(this.zenriLixGenericControl6);
   this.Controls.Add(this.zenriLixGenericControl7);
   this.Controls.Add(this.zenriLixGenericControl8);
   this.Name = "AxisSetupMonitoringControl";
   this.Size = new System.Drawing.Size(752, 357);
   this.ResumeLayout(false);

  }

  #endregion

  private ZenriLixGenericControl zenriLixGenericControl4;
  private ZenriLixLabel zenriLixLabel3;
  private ZenriLixGenericControl zenriLixGenericControl1;
  private ZenriLixGenericControl zenriLixGenericControl2;
  private ZenriLixGenericControl zenriLixGenericControl3;
  private ZenriLixGenericControl zenriLixGenericControl6;
  private ZenriLixGenericControl zenriLixGenericControl7;
  private ZenriLixGenericControl zenriLixGenericControl8;
  private ZenriLixGenericControl zenriLixGenericControl9;
  private ZenriLixGenericControl zenriLixGenericControl10;
  private ZenriLixGenericControl zenriLixGenericControl12;
  private ZenriLixGenericControl zenriLixGenericControl13;
  private ZenriLixLabel zenriLixLabel7;
  private ZenriLixLabel zenriLixLabel1;
  private ZenriLixLabel zenriLixLabel8;
  private ZenriLixLabel zenriLixLabel9;
 }
}
