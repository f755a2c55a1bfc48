/*
 * Builds a WinForms setup page that draws a signal diagram out of line and symbol controls on an
 * azure panel. Its parameter fields are bound through JetID strings, and its section headers are
 * chosen by LabelNo. The constructor runs InitializeComponent, which creates every child, sets its
 * layout and adds it, all inside one SuspendLayout/ResumeLayout pair. Dispose releases the
 * component container. The optimization sub-control is created hidden.
 */
using Solnolia.Motion.Setup.View.WinForms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solnolia.Motion.Setup.Controls.MC.JM1xxx
{
    /// <summary>
    /// The user control for displaying the main page for the drive control when it is configured for velocity control.
    /// </summary>
    public class AxisSetupControlVelocity : SetupPage
    {
        #region constructor

        /// <summary>
        /// Initializes a new instance of <see cref="AxisSetupControlVelocity"/>.
        /// </summary>
        public AxisSetupControlVelocity()
        {
            // Must run before the page is used, because every child field stays null until this
            // call assigns it.
            InitializeComponent();
        }

        #endregion
        #region protected methods

        /// <summary>
        /// Closes and disposes all used resources.
        /// </summary>
        /// <param name="disposing"> <c>true</c> when a disposing call; otherwise, <c>false</c>. </param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit dispose call and only when one exists,
            // so managed children are left alone during finalization.
            if (disposing && (components != null)) components.Dispose();
            // Runs in both cases so the base page still releases its own resources.
            base.Dispose(disposing);
        }

        #endregion
        #region private methods

        /// <summary>
        /// This method is called by the constructor. It initializes the whole user control.
        /// </summary>
        private void InitializeComponent()
        {
            this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
            this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
            this.velocityControlOptimization = new Solnolia.Motion.Setup.Controls.MC.JM1xxx.VelocityControlOptimization();
            this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.symbolLimitation3 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLine4 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.zenriLixGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.symbolLimitation1 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLine7 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLimitation2 = new Solnolia.Motion.Setup.Controls.SymbolLimitation();
            this.symbolLine5 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine2 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.symbolLine1 = new Solnolia.Motion.Setup.Controls.SymbolLine();
            this.zenriLixLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
            this.jetGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl8 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetGenericControl5 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetUnitLabel1
            // 
            this.jetUnitLabel1.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel1.JetID = "DR126";
            this.jetUnitLabel1.Location = new System.Drawing.Point(499, 146);
            this.jetUnitLabel1.Name = "jetUnitLabel1";
            this.jetUnitLabel1.Size = new System.Drawing.Size(48, 20);
            this.jetUnitLabel1.TabIndex = 15;
            this.jetUnitLabel1.TabStop = false;
            this.jetUnitLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jetUnitLabel2
            // 
            this.jetUnitLabel2.BackColor = System.Drawing.Color.Azure;
            this.jetUnitLabel2.JetID = "DR111";
            this.jetUnitLabel2.Location = new System.Drawing.Point(109, 125);
            this.jetUnitLabel2.Name = "jetUnitLabel2";
            this.jetUnitLabel2.Size = new System.Drawing.Size(47, 20);
            this.jetUnitLabel2.TabIndex = 16;
            this.jetUnitLabel2.TabStop = false;
            this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // colorPanel1
            // 
            this.colorPanel1.BackColor = System.Drawing.Color.Azure;
            this.colorPanel1.Location = new System.Drawing.Point(12, 12);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Size = new System.Drawing.Size(720, 190);
            this.colorPanel1.TabIndex = 32;
            this.colorPanel1.TabStop = false;
            // 
            // velocityControlOptimization
            // 
            this.velocityControlOptimization.Location = new System.Drawing.Point(12, 319);
            this.velocityControlOptimization.Name = "velocityControlOptimization";
            this.velocityControlOptimization.Size = new System.Drawing.Size(735, 106);
            this.velocityControlOptimization.TabIndex = 6;
            this.velocityControlOptimization.Visible = false;
            // 
            // zenriLixGenericControl4
            // 
            this.zenriLixGenericControl4.JetID = "DM040511";
            this.zenriLixGenericControl4.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 290);
            this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
            this.zenriLixGenericControl4.NameWidth = 200;
            this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl4.TabIndex = 5;
            this.zenriLixGenericControl4.Tag = "";
            this.zenriLixGenericControl4.UnitWidth = 50;
            // 
            // zenriLixGenericControl3
            // 
            this.zenriLixGenericControl3.JetID = "DM040510";
            this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 264);
            this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
            this.zenriLixGenericControl3.NameWidth = 200;
            this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
            this.zenriLixGenericControl3.TabIndex = 4;
            this.zenriLixGenericControl3.Tag = "";
            this.zenriLixGenericControl3.UnitWidth = 50;
            // 
            // symbolLimitation3
            // 
            this.symbolLimitation3.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symbolLimitation3.JetID = null;
            this.symbolLimitation3.Location = new System.Drawing.Point(244, 125);
            this.symbolLimitation3.Name = "symbolLimitation3";
            this.symbolLimitation3.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation3.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramFilter;
            this.symbolLimitation3.TabIndex = 65;
            this.symbolLimitation3.TabStop = false;
            // 
            // symbolLine4
            // 
            this.symbolLine4.ArrowBotRight = false;
            this.symbolLine4.ArrowTopLeft = false;
            this.symbolLine4.BackColor = System.Drawing.Color.Azure;
            this.symbolLine4.Horizontal = true;
            this.symbolLine4.Location = new System.Drawing.Point(206, 146);
            this.symbolLine4.Name = "symbolLine4";
            this.symbolLine4.Size = new System.Drawing.Size(526, 10);
            this.symbolLine4.TabIndex = 55;
            this.symbolLine4.TabStop = false;
            this.symbolLine4.Thickness = 2F;
            // 
            // zenriLixGenericControl2
            // 
            this.zenriLixGenericControl2.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl2.JetID = "DM040508";
            this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl2.Location = new System.Drawing.Point(368, 104);
            this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
            this.zenriLixGenericControl2.NameWidth = 25;
            this.zenriLixGenericControl2.Size = new System.Drawing.Size(175, 20);
            this.zenriLixGenericControl2.TabIndex = 1;
            this.zenriLixGenericControl2.Tag = "";
            this.zenriLixGenericControl2.UnitWidth = 100;
            this.zenriLixGenericControl2.ValueWidth = 50;
            // 
            // zenriLixGenericControl1
            // 
            this.zenriLixGenericControl1.BackColor = System.Drawing.Color.Azure;
            this.zenriLixGenericControl1.JetID = "DM040507";
            this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.zenriLixGenericControl1.Location = new System.Drawing.Point(368, 78);
            this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
            this.zenriLixGenericControl1.NameWidth = 25;
            this.zenriLixGenericControl1.Size = new System.Drawing.Size(175, 20);
            this.zenriLixGenericControl1.TabIndex = 0;
            this.zenriLixGenericControl1.Tag = "";
            this.zenriLixGenericControl1.UnitWidth = 100;
            this.zenriLixGenericControl1.ValueWidth = 50;
            // 
            // symbolLimitation1
            // 
            this.symbolLimitation1.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation1.JetID = null;
            this.symbolLimitation1.Location = new System.Drawing.Point(195, 37);
            this.symbolLimitation1.Name = "symbolLimitation1";
            this.symbolLimitation1.Size = new System.Drawing.Size(20, 20);
            this.symbolLimitation1.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.Ellipse;
            this.symbolLimitation1.TabIndex = 52;
            this.symbolLimitation1.TabStop = false;
            // 
            // symbolLine7
            // 
            this.symbolLine7.ArrowBotRight = false;
            this.symbolLine7.ArrowTopLeft = false;
            this.symbolLine7.BackColor = System.Drawing.Color.Azure;
            this.symbolLine7.Horizontal = true;
            this.symbolLine7.Location = new System.Drawing.Point(215, 62);
            this.symbolLine7.Name = "symbolLine7";
            this.symbolLine7.Size = new System.Drawing.Size(8, 10);
            this.symbolLine7.TabIndex = 62;
            this.symbolLine7.TabStop = false;
            this.symbolLine7.Thickness = 2F;
            // 
            // symbolLimitation2
            // 
            this.symbolLimitation2.BackColor = System.Drawing.Color.Azure;
            this.symbolLimitation2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.symbolLimitation2.JetID = null;
            this.symbolLimitation2.Location = new System.Drawing.Point(368, 24);
            this.symbolLimitation2.Name = "symbolLimitation2";
            this.symbolLimitation2.Size = new System.Drawing.Size(50, 50);
            this.symbolLimitation2.Symbol = Solnolia.Motion.Setup.Controls.SymbolLimitation.SymbolType.DiagramLinear;
            this.symbolLimitation2.TabIndex = 57;
            this.symbolLimitation2.TabStop = false;
            // 
            // symbolLine5
            // 
            this.symbolLine5.ArrowBotRight = false;
            this.symbolLine5.ArrowTopLeft = true;
            this.symbolLine5.BackColor = System.Drawing.Color.Azure;
            this.symbolLine5.Horizontal = false;
            this.symbolLine5.Location = new System.Drawing.Point(199, 58);
            this.symbolLine5.Name = "symbolLine5";
            this.symbolLine5.Size = new System.Drawing.Size(10, 95);
            this.symbolLine5.TabIndex = 56;
            this.symbolLine5.TabStop = false;
            this.symbolLine5.Thickness = 2F;
            // 
            // symbolLine2
            // 
            this.symbolLine2.ArrowBotRight = false;
            this.symbolLine2.ArrowTopLeft = false;
            this.symbolLine2.BackColor = System.Drawing.Color.Azure;
            this.symbolLine2.Horizontal = true;
            this.symbolLine2.Location = new System.Drawing.Point(203, 42);
            this.symbolLine2.Name = "symbolLine2";
            this.symbolLine2.Size = new System.Drawing.Size(529, 10);
            this.symbolLine2.TabIndex = 53;
            this.symbolLine2.TabStop = false;
            this.symbolLine2.Thickness = 2F;
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = true;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = System.Drawing.Color.Azure;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new System.Drawing.Point(12, 42);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new System.Drawing.Size(185, 10);
            this.symbolLine1.TabIndex = 50;
            this.symbolLine1.TabStop = false;
            this.symbolLine1.Thickness = 2F;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel1.DefaultText = "";
            this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel1.LabelNo = 12004;
            this.zenriLixLabel1.Location = new System.Drawing.Point(386, 212);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel1.TabIndex = 9;
            this.zenriLixLabel1.TabStop = false;
            // 
            // zenriLixLabel4
            // 
            this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
            this.zenriLixLabel4.DefaultText = "";
            this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel4.LabelNo = 82252;
            this.zenriLixLabel4.Location = new System.Drawing.Point(12, 212);
            this.zenriLixLabel4.Name = "zenriLixLabel4";
            this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
            this.zenriLixLabel4.TabIndex = 8;
            this.zenriLixLabel4.TabStop = false;
            // 
            // jetGenericControl1
            // 
            this.jetGenericControl1.BackColor = System.Drawing.Color.Azure;
            this.jetGenericControl1.JetID = "DM040509";
            this.jetGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl1.Location = new System.Drawing.Point(303, 162);
            this.jetGenericControl1.Name = "jetGenericControl1";
            this.jetGenericControl1.NameWidth = 100;
            this.jetGenericControl1.Size = new System.Drawing.Size(200, 20);
            this.jetGenericControl1.TabIndex = 2;
            this.jetGenericControl1.Tag = "DriveControlVelocity.Tf";
            this.jetGenericControl1.UnitWidth = 50;
            this.jetGenericControl1.ValueWidth = 50;
            // 
            // jetGenericControl8
            // 
            this.jetGenericControl8.JetID = "DM040505";
            this.jetGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl8.Location = new System.Drawing.Point(386, 238);
            this.jetGenericControl8.Name = "jetGenericControl8";
            this.jetGenericControl8.NameWidth = 160;
            this.jetGenericControl8.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl8.TabIndex = 7;
            this.jetGenericControl8.TabStop = false;
            this.jetGenericControl8.Tag = "";
            this.jetGenericControl8.UnitWidth = 50;
            this.jetGenericControl8.ValueWidth = 80;
            // 
            // jetGenericControl5
            // 
            this.jetGenericControl5.JetID = "DM040504";
            this.jetGenericControl5.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
            this.jetGenericControl5.Location = new System.Drawing.Point(12, 238);
            this.jetGenericControl5.Name = "jetGenericControl5";
            this.jetGenericControl5.NameWidth = 200;
            this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
            this.jetGenericControl5.TabIndex = 3;
            this.jetGenericControl5.TabStop = false;
            this.jetGenericControl5.Tag = "";
            this.jetGenericControl5.UnitWidth = 50;
            // 
            // AxisSetupControlVelocity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.velocityControlOptimization);
            this.Controls.Add(this.zenriLixGenericControl4);
            this.Controls.Add(this.zenriLixGenericControl3);
            this.Controls.Add(this.symbolLimitation3);
            this.Controls.Add(this.symbolLine4);
            this.Controls.Add(this.zenriLixGenericControl2);
            this.Controls.Add(this.zenriLixGenericControl1);
            this.Controls.Add(this.symbolLimitation1);
            this.Controls.Add(this.symbolLine7);
            this.Controls.Add(this.symbolLimitation2);
            this.Controls.Add(this.symbolLine5);
            this.Controls.Add(this.symbolLine2);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.zenriLixLabel4);
            this.Controls.Add(this.jetGenericControl1);
            this.Controls.Add(this.jetUnitLabel2);
            this.Controls.Add(this.jetUnitLabel1);
            this.Controls.Add(this.jetGenericControl8);
            this.Controls.Add(this.jetGenericControl5);
            this.Controls.Add(this.colorPanel1);
            this.Name = "AxisSetupControlVelocity";
            this.Size = new System.Drawing.Size(770, 428);
            this.ResumeLayout(false);

        }
        #endregion
        #region private fields

        private System.ComponentModel.IContainer components;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl5;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl8;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
        /// <summary>
        /// This is the only generic field given a non-empty Tag.
        /// </summary>
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl jetGenericControl1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel4;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel zenriLixLabel1;
        /// <summary>
        /// Added to Controls last, so it gets the highest child index and is painted behind every
        /// other child as the diagram background.
        /// </summary>
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
        private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine5;
        private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine4;
        private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine2;
        private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation1;
        private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine1;
        private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation2;
        private Solnolia.Motion.Setup.Controls.SymbolLine symbolLine7;
        /// <summary>
        /// TabIndex 0 here, then 1, 2, 4 and 5 on the other generic fields, sets the keyboard
        /// order. jetGenericControl5 and jetGenericControl8 have TabStop false and are skipped.
        /// </summary>
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl1;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl2;
        private Solnolia.Motion.Setup.Controls.SymbolLimitation symbolLimitation3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl3;
        private Solnolia.Motion.Setup.Controls.ZenriLixGenericControl zenriLixGenericControl4;
        private VelocityControlOptimization velocityControlOptimization;
        #endregion
    }
}
