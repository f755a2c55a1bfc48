/*
 * Lays out a fixed WinForms setup page of item controls and heading labels, with no logic beyond
 * construction and disposal. The constructor runs InitializeComponent, which creates every
 * control, gives each a JetID string, a position and column widths, and adds it to the page
 * between SuspendLayout and ResumeLayout. The left column (x 12) holds busy and operating state
 * items, and the right column (x 395) holds configuration items.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.ComponentModel;
using System.Windows.Forms;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis;

public class AxisSetupStatusX : SetupPage
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;
    private ZenriLixGenericControl zenriLixGenericControl4;
    private ZenriLixGenericControl zenriLixGenericControl10;
    private ZenriLixLabel zenriLixLabel3;
    private ZenriLixGenericControl zenriLixGenericControl22;
    private ZenriLixGenericControl zenriLixGenericControl1;
    private ZenriLixGenericControl zenriLixGenericControl2;
    private ZenriLixGenericControl zenriLixGenericControl3;
    private ZenriLixLabel zenriLixLabel1;
    private ZenriLixGenericControl zenriLixGenericControl5;
    private ZenriLixGenericControl zenriLixGenericControl6;
    private ZenriLixGenericControl zenriLixGenericControl7;
    private ZenriLixLabel zenriLixLabel2;

    public AxisSetupStatusX()
    {
        // Every control field stays null until this call creates it.
        InitializeComponent();
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // The container is released only on the explicit Dispose path (disposing true).
        // base.Dispose then handles the child controls that InitializeComponent added.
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
        this.zenriLixGenericControl7 = new ZenriLixGenericControl();
        this.zenriLixGenericControl6 = new ZenriLixGenericControl();
        this.zenriLixGenericControl5 = new ZenriLixGenericControl();
        this.zenriLixLabel1 = new ZenriLixLabel();
        this.zenriLixGenericControl3 = new ZenriLixGenericControl();
        this.zenriLixGenericControl2 = new ZenriLixGenericControl();
        this.zenriLixGenericControl1 = new ZenriLixGenericControl();
        this.zenriLixGenericControl22 = new ZenriLixGenericControl();
        this.zenriLixLabel3 = new ZenriLixLabel();
        this.zenriLixGenericControl10 = new ZenriLixGenericControl();
        this.zenriLixGenericControl4 = new ZenriLixGenericControl();
        this.zenriLixLabel2 = new ZenriLixLabel();
        this.SuspendLayout();
        // 
        // zenriLixGenericControl7
        // 
        this.zenriLixGenericControl7.JetID = "MC010002";
        this.zenriLixGenericControl7.Location = new System.Drawing.Point(12, 134);
        this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
        this.zenriLixGenericControl7.NameWidth = 180;
        this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl7.TabIndex = 96;
        this.zenriLixGenericControl7.Tag = "";
        this.zenriLixGenericControl7.UnitWidth = 0;
        this.zenriLixGenericControl7.ValueWidth = 170;
        // 
        // zenriLixGenericControl6
        // 
        this.zenriLixGenericControl6.JetID = "MC019003";
        this.zenriLixGenericControl6.Location = new System.Drawing.Point(12, 102);
        this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
        this.zenriLixGenericControl6.NameWidth = 180;
        this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl6.TabIndex = 95;
        this.zenriLixGenericControl6.Tag = "";
        this.zenriLixGenericControl6.UnitWidth = 50;
        // 
        // zenriLixGenericControl5
        // 
        this.zenriLixGenericControl5.JetID = "MC.Obj.BusyState.0";
        this.zenriLixGenericControl5.Location = new System.Drawing.Point(12, 70);
        this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
        this.zenriLixGenericControl5.NameWidth = 180;
        this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 20);
        this.zenriLixGenericControl5.TabIndex = 94;
        this.zenriLixGenericControl5.UnitWidth = 50;
        // 
        // zenriLixLabel1
        // 
        this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
        this.zenriLixLabel1.DefaultText = "Konfiguration HW-Manager";
        this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
        this.zenriLixLabel1.LabelNo = -1;
        this.zenriLixLabel1.Location = new System.Drawing.Point(395, 12);
        this.zenriLixLabel1.Name = "zenriLixLabel1";
        this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
        this.zenriLixLabel1.TabIndex = 93;
        // 
        // zenriLixGenericControl3
        // 
        this.zenriLixGenericControl3.JetID = "VIRT.Config.Axis.ModuloType";
        this.zenriLixGenericControl3.Location = new System.Drawing.Point(395, 134);
        this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
        this.zenriLixGenericControl3.NameWidth = 180;
        this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl3.TabIndex = 92;
        this.zenriLixGenericControl3.Tag = "";
        this.zenriLixGenericControl3.UnitWidth = 50;
        // 
        // zenriLixGenericControl2
        // 
        this.zenriLixGenericControl2.JetID = "VIRT.Config.Axis.Mechanism";
        this.zenriLixGenericControl2.Location = new System.Drawing.Point(395, 102);
        this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
        this.zenriLixGenericControl2.NameWidth = 180;
        this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl2.TabIndex = 91;
        this.zenriLixGenericControl2.Tag = "";
        this.zenriLixGenericControl2.UnitWidth = 50;
        // 
        // zenriLixGenericControl1
        // 
        this.zenriLixGenericControl1.JetID = "VIRT.Config.Axis.DriveType";
        this.zenriLixGenericControl1.Location = new System.Drawing.Point(395, 70);
        this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
        this.zenriLixGenericControl1.NameWidth = 180;
        this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl1.TabIndex = 90;
        this.zenriLixGenericControl1.Tag = "";
        this.zenriLixGenericControl1.UnitWidth = 50;
        // 
        // zenriLixGenericControl22
        // 
        this.zenriLixGenericControl22.JetID = "MC.Obj.BusyState";
        this.zenriLixGenericControl22.Location = new System.Drawing.Point(12, 38);
        this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
        this.zenriLixGenericControl22.NameWidth = 180;
        this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
        this.zenriLixGenericControl22.TabIndex = 89;
        this.zenriLixGenericControl22.UnitWidth = 50;
        // 
        // zenriLixLabel3
        // 
        this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
        this.zenriLixLabel3.DefaultText = "Erweiterter Betriebszustand";
        this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
        this.zenriLixLabel3.LabelNo = -1;
        this.zenriLixLabel3.Location = new System.Drawing.Point(12, 12);
        this.zenriLixLabel3.Name = "zenriLixLabel3";
        this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
        this.zenriLixLabel3.TabIndex = 56;
        // 
        // zenriLixGenericControl10
        // 
        this.zenriLixGenericControl10.JetID = "VIRT.OperatingState";
        this.zenriLixGenericControl10.Location = new System.Drawing.Point(12, 238);
        this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
        this.zenriLixGenericControl10.NameWidth = 180;
        this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl10.TabIndex = 47;
        this.zenriLixGenericControl10.Tag = "";
        this.zenriLixGenericControl10.UnitWidth = 50;
        // 
        // zenriLixGenericControl4
        // 
        this.zenriLixGenericControl4.JetID = "VIRT.Config.Axis.AxisType";
        this.zenriLixGenericControl4.Location = new System.Drawing.Point(395, 38);
        this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
        this.zenriLixGenericControl4.NameWidth = 180;
        this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 26);
        this.zenriLixGenericControl4.TabIndex = 44;
        this.zenriLixGenericControl4.Tag = "";
        this.zenriLixGenericControl4.UnitWidth = 50;
        // 
        // zenriLixLabel2
        // 
        this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
        this.zenriLixLabel2.DefaultText = "Berechnete Zustände";
        this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
        this.zenriLixLabel2.LabelNo = -1;
        this.zenriLixLabel2.Location = new System.Drawing.Point(12, 216);
        this.zenriLixLabel2.Name = "zenriLixLabel2";
        this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
        this.zenriLixLabel2.TabIndex = 97;
        // 
        // AxisSetupStatusX
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.zenriLixLabel2);
        this.Controls.Add(this.zenriLixGenericControl7);
        this.Controls.Add(this.zenriLixGenericControl6);
        this.Controls.Add(this.zenriLixGenericControl5);
        this.Controls.Add(this.zenriLixLabel1);
        this.Controls.Add(this.zenriLixGenericControl3);
        this.Controls.Add(this.zenriLixGenericControl2);
        this.Controls.Add(this.zenriLixGenericControl1);
        this.Controls.Add(this.zenriLixGenericControl22);
        this.Controls.Add(this.zenriLixLabel3);
        this.Controls.Add(this.zenriLixGenericControl10);
        this.Controls.Add(this.zenriLixGenericControl4);
        this.Name = "AxisSetupStatusX";
        this.Size = new System.Drawing.Size(754, 286);
        this.ResumeLayout(false);
    }

    #endregion
}
