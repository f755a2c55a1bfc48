/*
 * Builds a read-only status page on a setup page base. InitializeComponent creates header labels
 * and generic value controls and gives each value control a JetID, such as a version entry or a
 * numbered bit like DR100.8. It then places them in two columns, at x 12 and x 386, and adds them
 * to the page. Every control has TabStop false, so the page never takes keyboard focus.
 */
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
    public class AxisSetupStatus : Solnolia.Motion.Setup.View.WinForms.SetupPage
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public AxisSetupStatus()
        {
            // InitializeComponent must run before the page is shown, or it stays empty.
            InitializeComponent();
        }

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so this branch only matters if
            // components is assigned elsewhere; the child controls are released through
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs on both branches so the page's handle and child controls are freed.
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl6 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl10 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl9 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl7 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl11 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl12 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl13 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl14 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel6 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixGenericControl15 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl16 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl17 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl18 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl19 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "Software";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 7105;
            this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 24;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.JetID = "VIRT.Config.Axis.OSVersion";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 38);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 230;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl1.TabIndex = 27;
            this.zenriLixGenericControl1.TabStop = false;
            this.zenriLixGenericControl1.UnitWidth = 0;
            this.zenriLixGenericControl1.ValueWidth = 120;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.JetID = "VIRT.Drive.OSVersionInstalled";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(12, 64);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 230;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl2.TabIndex = 28;
            this.zenriLixGenericControl2.TabStop = false;
            this.zenriLixGenericControl2.UnitWidth = 0;
            this.zenriLixGenericControl2.ValueWidth = 120;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "IO Status";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 7801;
            this.zenriLixLabel4.Location = new System.Drawing.Point(386, 96);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 39;
            this.zenriLixLabel4.TabStop = false;
            // 
            // jetGenericControl13
            // 
            this.jetGenericControl13.JetID = "DR100.8";
            this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl13.Location = new System.Drawing.Point(386, 226);
            this.jetGenericControl13.Name = "jetGenericControl13";
            this.jetGenericControl13.NameWidth = 330;
            this.jetGenericControl13.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl13.TabIndex = 38;
            this.jetGenericControl13.TabStop = false;
            this.jetGenericControl13.Tag = "";
            this.jetGenericControl13.UnitWidth = 0;
            this.jetGenericControl13.ValueWidth = 20;
            // 
            // jetGenericControl12
            // 
            this.jetGenericControl12.JetID = "DR100.7";
            this.jetGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl12.Location = new System.Drawing.Point(386, 200);
            this.jetGenericControl12.Name = "jetGenericControl12";
            this.jetGenericControl12.NameWidth = 330;
            this.jetGenericControl12.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl12.TabIndex = 37;
            this.jetGenericControl12.TabStop = false;
            this.jetGenericControl12.Tag = "";
            this.jetGenericControl12.UnitWidth = 0;
            this.jetGenericControl12.ValueWidth = 20;
            // 
            // jetGenericControl11
            // 
            this.jetGenericControl11.JetID = "DR100.6";
            this.jetGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl11.Location = new System.Drawing.Point(386, 122);
            this.jetGenericControl11.Name = "jetGenericControl11";
            this.jetGenericControl11.NameWidth = 330;
            this.jetGenericControl11.Size = new System.Drawing.Size(350, 22);
            this.jetGenericControl11.TabIndex = 36;
            this.jetGenericControl11.TabStop = false;
            this.jetGenericControl11.Tag = "";
            this.jetGenericControl11.UnitWidth = 0;
            this.jetGenericControl11.ValueWidth = 20;
            // 
            // zenriLixGenericControl6
            // 
            this.zenriLixGenericControl6.JetID = "DR100.5";
            this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 174);
            this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
            this.zenriLixGenericControl6.NameWidth = 330;
            this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl6.TabIndex = 35;
            this.zenriLixGenericControl6.TabStop = false;
            this.zenriLixGenericControl6.Tag = "";
            this.zenriLixGenericControl6.UnitWidth = 0;
            this.zenriLixGenericControl6.ValueWidth = 20;
            // 
            // zenriLixGenericControl5
            // 
            this.zenriLixGenericControl5.JetID = "DR100.4";
            this.zenriLixGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl5.Location = new System.Drawing.Point(386, 148);
            this.zenriLixGenericControl5.Name = "zenriLixGenericControl5";
            this.zenriLixGenericControl5.NameWidth = 330;
            this.zenriLixGenericControl5.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl5.TabIndex = 34;
            this.zenriLixGenericControl5.TabStop = false;
            this.zenriLixGenericControl5.Tag = "";
            this.zenriLixGenericControl5.UnitWidth = 0;
            this.zenriLixGenericControl5.ValueWidth = 20;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel2.DefaultText = "";
            this.zenriLixLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel2.LabelNo = 82223;
            this.zenriLixLabel2.Location = new System.Drawing.Point(12, 342);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel2.TabIndex = 62;
            this.zenriLixLabel2.TabStop = false;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DR100.0";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 368);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 330;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 61;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "IAxisMoveHome.IsReferenceSet";
            this.jetGenericControl5.UnitWidth = 0;
            this.jetGenericControl5.ValueWidth = 20;
            // 
            // zenriLixGenericControl10
            // 
            this.zenriLixGenericControl10.JetID = "DR100.15";
            this.zenriLixGenericControl10.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl10.Location = new System.Drawing.Point(556, 38);
            this.zenriLixGenericControl10.Name = "zenriLixGenericControl10";
            this.zenriLixGenericControl10.NameWidth = 160;
            this.zenriLixGenericControl10.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl10.TabIndex = 67;
            this.zenriLixGenericControl10.TabStop = false;
            this.zenriLixGenericControl10.Tag = "";
            this.zenriLixGenericControl10.UnitWidth = 0;
            this.zenriLixGenericControl10.ValueWidth = 20;
            // 
            // zenriLixGenericControl9
            // 
            this.zenriLixGenericControl9.JetID = "DR100.14";
            this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl9.Location = new System.Drawing.Point(556, 64);
            this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
            this.zenriLixGenericControl9.NameWidth = 160;
            this.zenriLixGenericControl9.Size = new System.Drawing.Size(180, 20);
            this.zenriLixGenericControl9.TabIndex = 66;
            this.zenriLixGenericControl9.TabStop = false;
            this.zenriLixGenericControl9.Tag = "";
            this.zenriLixGenericControl9.UnitWidth = 0;
            this.zenriLixGenericControl9.ValueWidth = 20;
            // 
            // zenriLixGenericControl8
            // 
            this.zenriLixGenericControl8.JetID = "DR100.16";
            this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 64);
            this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
            this.zenriLixGenericControl8.NameWidth = 144;
            this.zenriLixGenericControl8.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl8.TabIndex = 65;
            this.zenriLixGenericControl8.TabStop = false;
            this.zenriLixGenericControl8.Tag = "";
            this.zenriLixGenericControl8.UnitWidth = 0;
            this.zenriLixGenericControl8.ValueWidth = 20;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DR100.1";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 38);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 144;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(164, 20);
            this.zenriLixGenericControl3.TabIndex = 64;
            this.zenriLixGenericControl3.TabStop = false;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 0;
            this.zenriLixGenericControl3.ValueWidth = 20;
            // 
            // zenriLixLabel3
            // 
            this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel3.DefaultText = "";
            this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = 2536;
            this.zenriLixLabel3.Location = new System.Drawing.Point(386, 12);
            this.zenriLixLabel3.Name = "zenriLixLabel3";
            this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel3.TabIndex = 63;
            this.zenriLixLabel3.TabStop = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DR100.2";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 394);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 330;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 68;
            this.zenriLixGenericControl4.TabStop = false;
            this.zenriLixGenericControl4.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl4.UnitWidth = 0;
            this.zenriLixGenericControl4.ValueWidth = 20;
            // 
            // zenriLixGenericControl7
            // 
            this.zenriLixGenericControl7.JetID = "DR100.18";
            this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl7.Location = new System.Drawing.Point(12, 258);
            this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
            this.zenriLixGenericControl7.NameWidth = 330;
            this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl7.TabIndex = 69;
            this.zenriLixGenericControl7.TabStop = false;
            this.zenriLixGenericControl7.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl7.UnitWidth = 0;
            this.zenriLixGenericControl7.ValueWidth = 20;
            // 
            // zenriLixGenericControl11
            // 
            this.zenriLixGenericControl11.JetID = "DR100.19";
            this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl11.Location = new System.Drawing.Point(12, 284);
            this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
            this.zenriLixGenericControl11.NameWidth = 330;
            this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl11.TabIndex = 70;
            this.zenriLixGenericControl11.TabStop = false;
            this.zenriLixGenericControl11.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl11.UnitWidth = 0;
            this.zenriLixGenericControl11.ValueWidth = 20;
            // 
            // zenriLixGenericControl12
            // 
            this.zenriLixGenericControl12.JetID = "DR100.11";
            this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl12.Location = new System.Drawing.Point(12, 200);
            this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
            this.zenriLixGenericControl12.NameWidth = 330;
            this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl12.TabIndex = 73;
            this.zenriLixGenericControl12.TabStop = false;
            this.zenriLixGenericControl12.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl12.UnitWidth = 0;
            this.zenriLixGenericControl12.ValueWidth = 20;
            // 
            // zenriLixGenericControl13
            // 
            this.zenriLixGenericControl13.JetID = "DR100.10";
            this.zenriLixGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl13.Location = new System.Drawing.Point(12, 174);
            this.zenriLixGenericControl13.Name = "zenriLixGenericControl13";
            this.zenriLixGenericControl13.NameWidth = 330;
            this.zenriLixGenericControl13.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl13.TabIndex = 72;
            this.zenriLixGenericControl13.TabStop = false;
            this.zenriLixGenericControl13.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl13.UnitWidth = 0;
            this.zenriLixGenericControl13.ValueWidth = 20;
            // 
            // zenriLixGenericControl14
            // 
            this.zenriLixGenericControl14.JetID = "DR100.21";
            this.zenriLixGenericControl14.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl14.Location = new System.Drawing.Point(12, 148);
            this.zenriLixGenericControl14.Name = "zenriLixGenericControl14";
            this.zenriLixGenericControl14.NameWidth = 330;
            this.zenriLixGenericControl14.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl14.TabIndex = 71;
            this.zenriLixGenericControl14.TabStop = false;
            this.zenriLixGenericControl14.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl14.UnitWidth = 0;
            this.zenriLixGenericControl14.ValueWidth = 20;
            // 
            // zenriLixLabel5
            // 
            this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel5.DefaultText = "Drive";
            this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel5.LabelNo = -1;
            this.zenriLixLabel5.Location = new System.Drawing.Point(12, 122);
            this.zenriLixLabel5.Name = "zenriLixLabel5";
            this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel5.TabIndex = 74;
            this.zenriLixLabel5.TabStop = false;
            // 
            // zenriLixLabel6
            // 
            this.zenriLixLabel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel6.DefaultText = "Fehler und Warnungen";
            this.zenriLixLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel6.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel6.LabelNo = 12000;
            this.zenriLixLabel6.Location = new System.Drawing.Point(12, 232);
            this.zenriLixLabel6.Name = "zenriLixLabel6";
            this.zenriLixLabel6.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel6.TabIndex = 75;
            this.zenriLixLabel6.TabStop = false;
            // 
            // zenriLixGenericControl15
            // 
            this.zenriLixGenericControl15.JetID = "DR100.20";
            this.zenriLixGenericControl15.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl15.Location = new System.Drawing.Point(12, 310);
            this.zenriLixGenericControl15.Name = "zenriLixGenericControl15";
            this.zenriLixGenericControl15.NameWidth = 330;
            this.zenriLixGenericControl15.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl15.TabIndex = 76;
            this.zenriLixGenericControl15.TabStop = false;
            this.zenriLixGenericControl15.Tag = "IAxisMoveHome.IsReferenceSet";
            this.zenriLixGenericControl15.UnitWidth = 0;
            this.zenriLixGenericControl15.ValueWidth = 20;
            // 
            // zenriLixGenericControl16
            // 
            this.zenriLixGenericControl16.JetID = "DR511.5";
            this.zenriLixGenericControl16.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl16.Location = new System.Drawing.Point(386, 252);
            this.zenriLixGenericControl16.Name = "zenriLixGenericControl16";
            this.zenriLixGenericControl16.NameWidth = 330;
            this.zenriLixGenericControl16.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl16.TabIndex = 77;
            this.zenriLixGenericControl16.TabStop = false;
            this.zenriLixGenericControl16.Tag = "";
            this.zenriLixGenericControl16.UnitWidth = 0;
            this.zenriLixGenericControl16.ValueWidth = 20;
            // 
            // zenriLixGenericControl17
            // 
            this.zenriLixGenericControl17.JetID = "DR511.6";
            this.zenriLixGenericControl17.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl17.Location = new System.Drawing.Point(386, 278);
            this.zenriLixGenericControl17.Name = "zenriLixGenericControl17";
            this.zenriLixGenericControl17.NameWidth = 330;
            this.zenriLixGenericControl17.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl17.TabIndex = 78;
            this.zenriLixGenericControl17.TabStop = false;
            this.zenriLixGenericControl17.Tag = "";
            this.zenriLixGenericControl17.UnitWidth = 0;
            this.zenriLixGenericControl17.ValueWidth = 20;
            // 
            // zenriLixGenericControl18
            // 
            this.zenriLixGenericControl18.JetID = "DR511.7";
            this.zenriLixGenericControl18.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl18.Location = new System.Drawing.Point(386, 304);
            this.zenriLixGenericControl18.Name = "zenriLixGenericControl18";
            this.zenriLixGenericControl18.NameWidth = 330;
            this.zenriLixGenericControl18.Size = new System.Drawing.Size(350, 22);
            this.zenriLixGenericControl18.TabIndex = 79;
            this.zenriLixGenericControl18.TabStop = false;
            this.zenriLixGenericControl18.Tag = "";
            this.zenriLixGenericControl18.UnitWidth = 0;
            this.zenriLixGenericControl18.ValueWidth = 20;
            // 
            // zenriLixGenericControl19
            // 
            this.zenriLixGenericControl19.JetID = "VIRT.Drive.OEMVersion";
            this.zenriLixGenericControl19.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl19.Location = new System.Drawing.Point(12, 90);
            this.zenriLixGenericControl19.Name = "zenriLixGenericControl19";
            this.zenriLixGenericControl19.NameWidth = 230;
            this.zenriLixGenericControl19.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl19.TabIndex = 80;
            this.zenriLixGenericControl19.TabStop = false;
            this.zenriLixGenericControl19.UnitWidth = 0;
            this.zenriLixGenericControl19.ValueWidth = 120;
            // 
            // AxisSetupStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.zenriLixGenericControl19);
            this.Controls.Add(this.zenriLixGenericControl18);
            this.Controls.Add(this.zenriLixGenericControl17);
            this.Controls.Add(this.zenriLixGenericControl16);
            this.Controls.Add(this.zenriLixGenericControl15);
            this.Controls.Add(this.zenriLixLabel6);
            this.Controls.Add(this.zenriLixLabel5);
            this.Controls.Add(this.zenriLixGenericControl12);
            this.Controls.Add(this.zenriLixGenericControl13);
            this.Controls.Add(this.zenriLixGenericControl14);
            this.Controls.Add(this.zenriLixGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl7);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl10);
            this.Controls.Add(this.zenriLixGenericControl9);
            this.Controls.Add(this.zenriLixGenericControl8);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.zenriLixLabel3);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetGenericControl13);
            this.Controls.Add(this.jetGenericControl12);
            this.Controls.Add(this.jetGenericControl11);
            this.Controls.Add(this.zenriLixGenericControl6);
            this.Controls.Add(this.zenriLixGenericControl5);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Name = "AxisSetupStatus";
            this.Size = new System.Drawing.Size(743, 430);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Only InitializeComponent uses these fields. The JetID, not the field name, decides what
        /// each control shows: jetGenericControl13 shows DR100.8, and zenriLixGenericControl16
        /// shows DR511.5.
        /// </summary>
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl2;
        private ZenriLixLabel zenriLixLabel4;
        private ZenriLixGenericControl jetGenericControl13;
        private ZenriLixGenericControl jetGenericControl12;
        private ZenriLixGenericControl jetGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl6;
        private ZenriLixGenericControl zenriLixGenericControl5;
        private ZenriLixLabel zenriLixLabel2;
        private ZenriLixGenericControl jetGenericControl5;
        private ZenriLixGenericControl zenriLixGenericControl10;
        private ZenriLixGenericControl zenriLixGenericControl9;
        private ZenriLixGenericControl zenriLixGenericControl8;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixLabel zenriLixLabel3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        private ZenriLixGenericControl zenriLixGenericControl7;
        private ZenriLixGenericControl zenriLixGenericControl11;
        private ZenriLixGenericControl zenriLixGenericControl12;
        private ZenriLixGenericControl zenriLixGenericControl13;
        private ZenriLixGenericControl zenriLixGenericControl14;
        private ZenriLixLabel zenriLixLabel5;
        private ZenriLixLabel zenriLixLabel6;
        private ZenriLixGenericControl zenriLixGenericControl15;
        private ZenriLixGenericControl zenriLixGenericControl16;
        private ZenriLixGenericControl zenriLixGenericControl17;
        private ZenriLixGenericControl zenriLixGenericControl18;
        private ZenriLixGenericControl zenriLixGenericControl19;
    }
}
