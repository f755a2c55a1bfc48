using System;
using System.Windows;
using Solnolia.Motion.Setup.View.WinForms;
using ItemControls = Solnolia.Motion.Setup.View.WinForms.ItemControls;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    partial class AxisSetupStatusMcx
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
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl20 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl21 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl22 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl23 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl24 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl25 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl26 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl27 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl28 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl29 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "MC019208";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(387, 64);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 200;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl10.TabIndex = 19;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 50;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "MC019211";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(387, 90);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 200;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl9.TabIndex = 20;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 50;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "MC019212";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(387, 118);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 200;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl8.TabIndex = 21;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 50;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "MC019205";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(387, 38);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 200;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 18;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "Sonstige";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 2538;
            this.zenriLixLabel2.Location = new System.Drawing.Point(387, 12);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 17;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "MC019213";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(387, 144);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 200;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 22;
            this.zenriLixGenericControl12.Tag = "";
            this.zenriLixGenericControl12.UnitWidth = 50;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "MC019214";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(387, 170);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 200;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 23;
            this.zenriLixGenericControl13.Tag = "";
            this.zenriLixGenericControl13.UnitWidth = 50;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "MC019011";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(12, 314);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 170;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 14;
            this.zenriLixGenericControl11.Tag = "";
            this.zenriLixGenericControl11.UnitWidth = 0;
            this.zenriLixGenericControl11.ValueWidth = 180;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "MC019010";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(12, 288);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 170;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 13;
            this.zenriLixGenericControl14.Tag = "";
            this.zenriLixGenericControl14.UnitWidth = 0;
            this.zenriLixGenericControl14.ValueWidth = 180;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "MC019004";
            this.zenriLixGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(12, 208);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.NameWidth = 170;
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl15.TabIndex = 10;
            this.zenriLixGenericControl15.Tag = "";
            this.zenriLixGenericControl15.UnitWidth = 0;
            this.zenriLixGenericControl15.ValueWidth = 180;
            // 
            // zenriLixGenericControl17
            // 
            this.zenriLixGenericControl17.JetID = "MC019005";
            this.zenriLixGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl17.Location = new System.Drawing.Point(12, 234);
            this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
            this.zenriLixGenericControl17.NameWidth = 170;
            this.zenriLixGenericControl17.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl17.TabIndex = 11;
            this.zenriLixGenericControl17.Tag = "";
            this.zenriLixGenericControl17.UnitWidth = 0;
            this.zenriLixGenericControl17.ValueWidth = 180;
            // 
            // zenriLixGenericControl18
            // 
            this.zenriLixGenericControl18.JetID = "MC019006";
            this.zenriLixGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl18.Location = new System.Drawing.Point(12, 262);
            this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
            this.zenriLixGenericControl18.NameWidth = 170;
            this.zenriLixGenericControl18.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl18.TabIndex = 12;
            this.zenriLixGenericControl18.Tag = "";
            this.zenriLixGenericControl18.UnitWidth = 0;
            this.zenriLixGenericControl18.ValueWidth = 180;
            // 
            // zenriLixGenericControl19
            // 
            this.zenriLixGenericControl19.JetID = "MC019002";
            this.zenriLixGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl19.Location = new System.Drawing.Point(12, 182);
            this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
            this.zenriLixGenericControl19.NameWidth = 170;
            this.zenriLixGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl19.TabIndex = 9;
            this.zenriLixGenericControl19.Tag = "";
            this.zenriLixGenericControl19.UnitWidth = 0;
            this.zenriLixGenericControl19.ValueWidth = 180;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "Sonstige";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 12004;
            this.zenriLixLabel3.Location = new System.Drawing.Point(12, 156);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 8;
            // 
            // zenriLixGenericControl20
            // 
            this.zenriLixGenericControl20.JetID = "MC019003=4";
            this.zenriLixGenericControl20.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl20.Location = new System.Drawing.Point(12, 116);
            this.zenriLixGenericControl20.Name = "zenriLixGenericControl20";
            this.zenriLixGenericControl20.NameWidth = 140;
            this.zenriLixGenericControl20.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl20.TabIndex = 7;
            this.zenriLixGenericControl20.Tag = "";
            this.zenriLixGenericControl20.UnitWidth = 0;
            this.zenriLixGenericControl20.ValueWidth = 20;
            // 
            // zenriLixGenericControl21
            // 
            this.zenriLixGenericControl21.JetID = "MC019003=3";
            this.zenriLixGenericControl21.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl21.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl21.Name = "zenriLixGenericControl21";
            this.zenriLixGenericControl21.NameWidth = 140;
            this.zenriLixGenericControl21.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl21.TabIndex = 5;
            this.zenriLixGenericControl21.Tag = "";
            this.zenriLixGenericControl21.UnitWidth = 0;
            this.zenriLixGenericControl21.ValueWidth = 20;
            // 
            // zenriLixGenericControl22
            // 
            this.zenriLixGenericControl22.JetID = "MC019003=2";
            this.zenriLixGenericControl22.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl22.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
            this.zenriLixGenericControl22.NameWidth = 140;
            this.zenriLixGenericControl22.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl22.TabIndex = 3;
            this.zenriLixGenericControl22.Tag = "";
            this.zenriLixGenericControl22.UnitWidth = 0;
            this.zenriLixGenericControl22.ValueWidth = 20;
            // 
            // zenriLixGenericControl23
            // 
            this.zenriLixGenericControl23.JetID = "MC019003=1";
            this.zenriLixGenericControl23.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl23.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl23.Name = "zenriLixGenericControl23";
            this.zenriLixGenericControl23.NameWidth = 140;
            this.zenriLixGenericControl23.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl23.TabIndex = 1;
            this.zenriLixGenericControl23.Tag = "";
            this.zenriLixGenericControl23.UnitWidth = 0;
            this.zenriLixGenericControl23.ValueWidth = 20;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "Betriebszustand";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82210;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 0;
            // 
            // zenriLixGenericControl24
            // 
            this.zenriLixGenericControl24.JetID = "MC019050";
            this.zenriLixGenericControl24.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl24.Location = new System.Drawing.Point(12, 340);
            this.zenriLixGenericControl24.Name = "zenriLixGenericControl24";
            this.zenriLixGenericControl24.NameWidth = 170;
            this.zenriLixGenericControl24.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl24.TabIndex = 15;
            this.zenriLixGenericControl24.Tag = "";
            this.zenriLixGenericControl24.UnitWidth = 0;
            this.zenriLixGenericControl24.ValueWidth = 180;
            // 
            // zenriLixGenericControl25
            // 
            this.zenriLixGenericControl25.JetID = "MC019051";
            this.zenriLixGenericControl25.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl25.Location = new System.Drawing.Point(12, 366);
            this.zenriLixGenericControl25.Name = "zenriLixGenericControl25";
            this.zenriLixGenericControl25.NameWidth = 170;
            this.zenriLixGenericControl25.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl25.TabIndex = 16;
            this.zenriLixGenericControl25.Tag = "";
            this.zenriLixGenericControl25.UnitWidth = 0;
            this.zenriLixGenericControl25.ValueWidth = 180;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "MC019215";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(387, 234);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 200;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 25;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 150;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "MC019003=6";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(202, 90);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 140;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl2.TabIndex = 6;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 20;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "MC019003=5";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(202, 64);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 140;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl3.TabIndex = 4;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 20;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "MC019003=0";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(202, 38);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 140;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(160, 20);
            this.zenriLixGenericControl5.TabIndex = 2;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 20;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "MC019216";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(387, 262);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 200;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl6.TabIndex = 26;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 150;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "MC019217";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(387, 314);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 250;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 27;
            this.zenriLixGenericControl7.Tag = "";
            this.zenriLixGenericControl7.UnitWidth = 0;
            // 
            // zenriLixGenericControl16
            // 
            this.zenriLixGenericControl16.JetID = "MC019218";
            this.zenriLixGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl16.Location = new System.Drawing.Point(387, 340);
            this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
            this.zenriLixGenericControl16.NameWidth = 250;
            this.zenriLixGenericControl16.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl16.TabIndex = 28;
            this.zenriLixGenericControl16.Tag = "";
            this.zenriLixGenericControl16.UnitWidth = 0;
            // 
            // zenriLixGenericControl26
            // 
            this.zenriLixGenericControl26.JetID = "MC019219";
            this.zenriLixGenericControl26.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl26.Location = new System.Drawing.Point(387, 366);
            this.zenriLixGenericControl26.Name = "zenriLixGenericControl26";
            this.zenriLixGenericControl26.NameWidth = 250;
            this.zenriLixGenericControl26.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl26.TabIndex = 29;
            this.zenriLixGenericControl26.Tag = "";
            this.zenriLixGenericControl26.UnitWidth = 0;
            // 
            // zenriLixGenericControl27
            // 
            this.zenriLixGenericControl27.JetID = "MC019250";
            this.zenriLixGenericControl27.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl27.Location = new System.Drawing.Point(387, 196);
            this.zenriLixGenericControl27.Name = "zenriLixGenericControl27";
            this.zenriLixGenericControl27.NameWidth = 200;
            this.zenriLixGenericControl27.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl27.TabIndex = 24;
            this.zenriLixGenericControl27.Tag = "";
            this.zenriLixGenericControl27.UnitWidth = 50;
            // 
            // zenriLixGenericControl28
            // 
            this.zenriLixGenericControl28.JetID = "VIRT.MCX.Version";
            this.zenriLixGenericControl28.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl28.Location = new System.Drawing.Point(12, 404);
            this.zenriLixGenericControl28.Name = "zenriLixGenericControl28";
            this.zenriLixGenericControl28.NameWidth = 170;
            this.zenriLixGenericControl28.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl28.TabIndex = 30;
            this.zenriLixGenericControl28.Tag = "";
            this.zenriLixGenericControl28.UnitWidth = 0;
            this.zenriLixGenericControl28.ValueWidth = 180;
            // 
            // zenriLixGenericControl29
            // 
            this.zenriLixGenericControl29.JetID = "MC009013";
            this.zenriLixGenericControl29.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl29.Location = new System.Drawing.Point(387, 404);
            this.zenriLixGenericControl29.Name = "zenriLixGenericControl29";
            this.zenriLixGenericControl29.NameWidth = 170;
            this.zenriLixGenericControl29.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl29.TabIndex = 31;
            this.zenriLixGenericControl29.Tag = "";
            this.zenriLixGenericControl29.UnitWidth = 0;
            this.zenriLixGenericControl29.ValueWidth = 180;
            // 
            // AxisSetupStatusMcx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl29);
            this.Controls.Add(this.zenriLixGenericControl28);
            this.Controls.Add(this.zenriLixGenericControl27);
            this.Controls.Add(this.zenriLixGenericControl26);
            this.Controls.Add(this.zenriLixGenericControl16);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixGenericControl25);
            this.Controls.Add(this.zenriLixGenericControl24);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixGenericControl17);
            this.Controls.Add(this.zenriLixGenericControl18);
            this.Controls.Add(this.zenriLixGenericControl19);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixGenericControl20);
            this.Controls.Add(this.zenriLixGenericControl21);
            this.Controls.Add(this.zenriLixGenericControl22);
            this.Controls.Add(this.zenriLixGenericControl23);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixLabel2);
            this.Name = "AxisSetupStatusMcx";
            this.Size = new System.Drawing.Size(749, 437);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixGenericControl zenriLixGenericControl15;
        private ZenriLixGenericControl zenriLixGenericControl17;
        private ZenriLixGenericControl zenriLixGenericControl18;
        private ZenriLixGenericControl zenriLixGenericControl19;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl20;
        private ZenriLixGenericControl zenriLixGenericControl21;
        private ZenriLixGenericControl zenriLixGenericControl22;
        private ZenriLixGenericControl zenriLixGenericControl23;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl zenriLixGenericControl24;
        private ZenriLixGenericControl zenriLixGenericControl25;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl16;
        private ZenriLixGenericControl zenriLixGenericControl26;
        private ZenriLixGenericControl zenriLixGenericControl27;
        private ZenriLixGenericControl zenriLixGenericControl28;
        private ZenriLixGenericControl zenriLixGenericControl29;
    }
}
