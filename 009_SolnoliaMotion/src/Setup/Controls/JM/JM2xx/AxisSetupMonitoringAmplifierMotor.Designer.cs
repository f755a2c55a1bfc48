using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
 partial class AxisSetupMonitoringAmplifierMotor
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
   this.jetGenericControl18 = new ZenriLixGenericControl();
   this.jetGenericControl19 = new ZenriLixGenericControl();
   this.zenriLixLabel3 = new ZenriLixLabel();
   this.zenriLixGenericControl5 = new ZenriLixGenericControl();
   this.zenriLixGenericControl6 = new ZenriLixGenericControl();
   this.jetGenericControl10 = new ZenriLixGenericControl();
   this.jetGenericControl12 = new ZenriLixGenericControl();
   this.zenriLixGenericControl8 = new ZenriLixGenericControl();
   this.zenriLixGenericControl11 = new ZenriLixGenericControl();
   this.zenriLixGenericControl12 = new ZenriLixGenericControl();
   this.zenriLixGenericControl13 = new ZenriLixGenericControl();
   this.zenriLixGenericControl14 = new ZenriLixGenericControl();
   this.zenriLixGenericControl15 = new ZenriLixGenericControl();
   this.zenriLixGenericControl16 = new ZenriLixGenericControl();
   this.zenriLixGenericControl17 = new ZenriLixGenericControl();
   this.zenriLixGenericControl18 = new ZenriLixGenericControl();
   this.zenriLixGenericControl19 = new ZenriLixGenericControl();
   this.zenriLixGenericControl20 = new ZenriLixGenericControl();
   this.zenriLixGenericControl21 = new ZenriLixGenericControl();
   this.zenriLixLabel2 = new ZenriLixLabel();
   this.SuspendLayout();
   // 
   // jetGenericControl18
   // 
   this.jetGenericControl18.JetID = "DR602";
   this.jetGenericControl18.Location = new System.Drawing.Point(386, 113);
   this.jetGenericControl18.Name = "jetGenericControl18";
   this.jetGenericControl18.NameWidth = 180;
   this.jetGenericControl18.Size = new System.Drawing.Size(350, 20);
   this.jetGenericControl18.TabIndex = 16;
   this.jetGenericControl18.TabStop = false;
   this.jetGenericControl18.Tag = "DR602";
   this.jetGenericControl18.UnitWidth = 50;
   // 
   // jetGenericControl19
   // 
   this.jetGenericControl19.JetID = "DR603";
   this.jetGenericControl19.Location = new System.Drawing.Point(386, 139);
   this.jetGenericControl19.Name = "jetGenericControl19";
   this.jetGenericControl19.NameWidth = 180;
   this.jetGenericControl19.Size = new System.Drawing.Size(350, 20);
   this.jetGenericControl19.TabIndex = 17;
   this.jetGenericControl19.TabStop = false;
   this.jetGenericControl19.Tag = "DR603";
   this.jetGenericControl19.UnitWidth = 50;
   // 
   // zenriLixLabel3
   // 
   this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel3.DefaultText = "Motor";
   this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel3.LabelNo = 10030;
   this.zenriLixLabel3.Location = new System.Drawing.Point(386, 12);
   this.zenriLixLabel3.Name = "zenriLixLabel3";
   this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel3.TabIndex = 12;
   this.zenriLixLabel3.TabStop = false;
   // 
   // zenriLixGenericControl5
   // 
   this.zenriLixGenericControl5.JetID = "DR562";
   this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 87);
   this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
   this.zenriLixGenericControl5.NameWidth = 180;
   this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl5.TabIndex = 15;
   this.zenriLixGenericControl5.TabStop = false;
   this.zenriLixGenericControl5.Tag = "DriveMotor.Temperature";
   this.zenriLixGenericControl5.UnitWidth = 50;
   // 
   // zenriLixGenericControl6
   // 
   this.zenriLixGenericControl6.JetID = "DR565";
   this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 34);
   this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
   this.zenriLixGenericControl6.NameWidth = 180;
   this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl6.TabIndex = 13;
   this.zenriLixGenericControl6.TabStop = false;
   this.zenriLixGenericControl6.Tag = "DriveMotor.ShaftPosition";
   this.zenriLixGenericControl6.UnitWidth = 50;
   // 
   // jetGenericControl10
   // 
   this.jetGenericControl10.JetID = "DR648";
   this.jetGenericControl10.Location = new System.Drawing.Point(386, 165);
   this.jetGenericControl10.Name = "jetGenericControl10";
   this.jetGenericControl10.NameWidth = 180;
   this.jetGenericControl10.Size = new System.Drawing.Size(350, 20);
   this.jetGenericControl10.TabIndex = 18;
   this.jetGenericControl10.TabStop = false;
   this.jetGenericControl10.Tag = "DriveMotor.I2TValue";
   this.jetGenericControl10.UnitWidth = 50;
   // 
   // jetGenericControl12
   // 
   this.jetGenericControl12.JetID = "DR653";
   this.jetGenericControl12.Location = new System.Drawing.Point(386, 191);
   this.jetGenericControl12.Name = "jetGenericControl12";
   this.jetGenericControl12.NameWidth = 180;
   this.jetGenericControl12.Size = new System.Drawing.Size(350, 20);
   this.jetGenericControl12.TabIndex = 19;
   this.jetGenericControl12.TabStop = false;
   this.jetGenericControl12.Tag = "DriveMotor.I2TULValue";
   this.jetGenericControl12.UnitWidth = 50;
   // 
   // zenriLixGenericControl8
   // 
   this.zenriLixGenericControl8.JetID = "DR116";
   this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 61);
   this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
   this.zenriLixGenericControl8.NameWidth = 180;
   this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl8.TabIndex = 14;
   this.zenriLixGenericControl8.TabStop = false;
   this.zenriLixGenericControl8.Tag = "DriveMotor.CommutationOffset";
   this.zenriLixGenericControl8.UnitWidth = 50;
   // 
   // zenriLixGenericControl11
   // 
   this.zenriLixGenericControl11.JetID = "DR600";
   this.zenriLixGenericControl11.Location = new System.Drawing.Point(386, 223);
   this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
   this.zenriLixGenericControl11.NameWidth = 180;
   this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl11.TabIndex = 20;
   this.zenriLixGenericControl11.TabStop = false;
   this.zenriLixGenericControl11.Tag = "DR600";
   this.zenriLixGenericControl11.UnitWidth = 50;
   // 
   // zenriLixGenericControl12
   // 
   this.zenriLixGenericControl12.JetID = "DR501";
   this.zenriLixGenericControl12.Location = new System.Drawing.Point(20, 62);
   this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
   this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl12.TabIndex = 3;
   this.zenriLixGenericControl12.Tag = "DriveAmplifier.RatedCurrent";
   this.zenriLixGenericControl12.UnitWidth = 50;
   // 
   // zenriLixGenericControl13
   // 
   this.zenriLixGenericControl13.JetID = "DR500";
   this.zenriLixGenericControl13.Location = new System.Drawing.Point(20, 35);
   this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
   this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl13.TabIndex = 2;
   this.zenriLixGenericControl13.Tag = "DriveAmplifier.RatedVoltage";
   this.zenriLixGenericControl13.UnitWidth = 50;
   // 
   // zenriLixGenericControl14
   // 
   this.zenriLixGenericControl14.JetID = "DR567";
   this.zenriLixGenericControl14.Location = new System.Drawing.Point(20, 88);
   this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
   this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl14.TabIndex = 4;
   this.zenriLixGenericControl14.Tag = "DriveAmplifier.ActualMainsVoltage";
   this.zenriLixGenericControl14.UnitWidth = 50;
   // 
   // zenriLixGenericControl15
   // 
   this.zenriLixGenericControl15.JetID = "DR566";
   this.zenriLixGenericControl15.Location = new System.Drawing.Point(20, 115);
   this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
   this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl15.TabIndex = 5;
   this.zenriLixGenericControl15.Tag = "DriveAmplifier.ActualInputCurrent";
   this.zenriLixGenericControl15.UnitWidth = 50;
   // 
   // zenriLixGenericControl16
   // 
   this.zenriLixGenericControl16.JetID = "DR560";
   this.zenriLixGenericControl16.Location = new System.Drawing.Point(20, 142);
   this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
   this.zenriLixGenericControl16.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl16.TabIndex = 6;
   this.zenriLixGenericControl16.Tag = "DriveAmplifier.ActualDCLinkVoltage";
   this.zenriLixGenericControl16.UnitWidth = 50;
   // 
   // zenriLixGenericControl17
   // 
   this.zenriLixGenericControl17.JetID = "DR604";
   this.zenriLixGenericControl17.Location = new System.Drawing.Point(20, 249);
   this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
   this.zenriLixGenericControl17.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl17.TabIndex = 10;
   this.zenriLixGenericControl17.Tag = "DR604";
   this.zenriLixGenericControl17.UnitWidth = 50;
   // 
   // zenriLixGenericControl18
   // 
   this.zenriLixGenericControl18.JetID = "DR564";
   this.zenriLixGenericControl18.Location = new System.Drawing.Point(20, 195);
   this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
   this.zenriLixGenericControl18.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl18.TabIndex = 8;
   this.zenriLixGenericControl18.Tag = "DriveAmplifier.ActualBallastLoad";
   this.zenriLixGenericControl18.UnitWidth = 50;
   // 
   // zenriLixGenericControl19
   // 
   this.zenriLixGenericControl19.JetID = "DR563";
   this.zenriLixGenericControl19.Location = new System.Drawing.Point(20, 169);
   this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
   this.zenriLixGenericControl19.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl19.TabIndex = 7;
   this.zenriLixGenericControl19.Tag = "DriveAmplifier.ActualHeatSinkTemperature";
   this.zenriLixGenericControl19.UnitWidth = 50;
   // 
   // zenriLixGenericControl20
   // 
   this.zenriLixGenericControl20.JetID = "DR606";
   this.zenriLixGenericControl20.Location = new System.Drawing.Point(20, 223);
   this.zenriLixGenericControl20.Name = "zenriLixGenericControl20";
   this.zenriLixGenericControl20.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl20.TabIndex = 9;
   this.zenriLixGenericControl20.Tag = "DR606";
   this.zenriLixGenericControl20.UnitWidth = 50;
   // 
   // zenriLixGenericControl21
   // 
   this.zenriLixGenericControl21.JetID = "DR605";
   this.zenriLixGenericControl21.Location = new System.Drawing.Point(20, 276);
   this.zenriLixGenericControl21.Name = "zenriLixGenericControl21";
   this.zenriLixGenericControl21.Size = new System.Drawing.Size(350, 20);
   this.zenriLixGenericControl21.TabIndex = 11;
   this.zenriLixGenericControl21.Tag = "DR605";
   this.zenriLixGenericControl21.UnitWidth = 50;
   // 
   // zenriLixLabel2
   // 
   this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
   this.zenriLixLabel2.DefaultText = "Verstärker";
   this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
   this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
   this.zenriLixLabel2.LabelNo = 10020;
   this.zenriLixLabel2.Location = new System.Drawing.Point(20, 12);
   this.zenriLixLabel2.Name = "zenriLixLabel2";
   this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
   this.zenriLixLabel2.TabIndex = 1;
   this.zenriLixLabel2.TabStop = false;
   // 
   // AxisSetupMonitoringAmplifierMotor
   // 
   this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
   this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
   this.Controls.Add(this.zenriLixLabel2);
   this.Controls.Add(this.zenriLixGenericControl11);
   this.Controls.Add(this.zenriLixGenericControl21);
   this.Controls.Add(this.zenriLixGenericControl20);
   this.Controls.Add(this.zenriLixGenericControl19);
   this.Controls.Add(this.zenriLixGenericControl18);
   this.Controls.Add(this.zenriLixGenericControl17);
   this.Controls.Add(this.zenriLixGenericControl8);
   this.Controls.Add(this.zenriLixLabel3);
   this.Controls.Add(this.zenriLixGenericControl16);
   this.Controls.Add(this.zenriLixGenericControl15);
   this.Controls.Add(this.zenriLixGenericControl14);
   this.Controls.Add(this.zenriLixGenericControl13);
   this.Controls.Add(this.zenriLixGenericControl12);
   this.Controls.Add(this.jetGenericControl19);
   this.Controls.Add(this.jetGenericControl18);
   this.Controls.Add(this.jetGenericControl12);
   this.Controls.Add(this.jetGenericControl10);
   this.Controls.Add(this.zenriLixGenericControl5);
   this.Controls.Add(this.zenriLixGenericControl6);
   this.Name = "AxisSetupMonitoringAmplifierMotor";
   this.Size = new System.Drawing.Size(750, 306);
   this.ResumeLayout(false);

  }

  #endregion
  private ZenriLixGenericControl jetGenericControl18;
  private ZenriLixGenericControl jetGenericControl19;
  private ZenriLixLabel zenriLixLabel3;
  private ZenriLixGenericControl zenriLixGenericControl5;
  private ZenriLixGenericControl zenriLixGenericControl6;
  private ZenriLixGenericControl jetGenericControl10;
  private ZenriLixGenericControl jetGenericControl12;
  private ZenriLixGenericControl zenriLixGenericControl8;
  private ZenriLixGenericControl zenriLixGenericControl11;
  private ZenriLixGenericControl zenriLixGenericControl12;
  private ZenriLixGenericControl zenriLixGenericControl13;
  private ZenriLixGenericControl zenriLixGenericControl14;
  private ZenriLixGenericControl zenriLixGenericControl15;
  private ZenriLixGenericControl zenriLixGenericControl16;
  private ZenriLixGenericControl zenriLixGenericControl17;
  private ZenriLixGenericControl zenriLixGenericControl18;
  private ZenriLixGenericControl zenriLixGenericControl19;
  private ZenriLixGenericControl zenriLixGenericControl20;
  private ZenriLixGenericControl zenriLixGenericControl21;
  private ZenriLixLabel zenriLixLabel2;
 }
}
