/*
 * Lays out an analog-output parameter page: an azure panel holding a diagram of symbol lines, an
 * ellipse, and name and unit labels, with two header labels and columns of parameter rows below
 * it. Each data-bound control takes its item from a JetID string. Apart from building the
 * controls, the class only disposes its container.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.Drawing;

namespace Solnolia.Motion.Setup.Controls.MC.JX3SV1
{
	public class AxisSetupControlAnalogOutput : Solnolia.Motion.Setup.View.WinForms.SetupPage
	{
		private IContainer components;

		public AxisSetupControlAnalogOutput()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
			this.jetUnitLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
			this.jetNameLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetNameLabel();
			this.symbolLine5 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLine4 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.symbolLimitation1 = new SymbolLimitation();
			this.symbolLine1 = new Solnolia.Motion.Setup.Controls.SymbolLine();
			this.zenriLixLabel1 = new ZenriLixLabel();
			this.zenriLixLabel4 = new ZenriLixLabel();
			this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
			this.jetNameLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetNameLabel();
			this.jetNameLabel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetNameLabel();
			this.jetGenericControl10 = new ZenriLixGenericControl();
			this.jetGenericControl7 = new ZenriLixGenericControl();
			this.jetGenericControl6 = new ZenriLixGenericControl();
			this.jetGenericControl5 = new ZenriLixGenericControl();
			this.zenriLixGenericControl3 = new ZenriLixGenericControl();
			this.colorPanel1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel();
			this.SuspendLayout();
			// 
			// jetGenericControl1
			// 
			this.jetGenericControl1.JetID = "DR112";
			this.jetGenericControl1.Location = new System.Drawing.Point(386, 246);
			this.jetGenericControl1.Name = "jetGenericControl1";
			this.jetGenericControl1.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl1.TabIndex = 6;
			this.jetGenericControl1.Tag = "";
			this.jetGenericControl1.UnitWidth = 50;
			// 
			// jetUnitLabel1
			// 
			this.jetUnitLabel1.BackColor = System.Drawing.Color.Azure;
			this.jetUnitLabel1.JetID = "DR550";
			this.jetUnitLabel1.Location = new System.Drawing.Point(558, 49);
			this.jetUnitLabel1.Name = "jetUnitLabel1";
			this.jetUnitLabel1.Size = new System.Drawing.Size(47, 20);
			this.jetUnitLabel1.TabIndex = 83;
			// 
			// jetNameLabel3
			// 
			this.jetNameLabel3.BackColor = System.Drawing.Color.Azure;
			this.jetNameLabel3.DragDropText = null;
			this.jetNameLabel3.JetID = "DR550";
			this.jetNameLabel3.Location = new System.Drawing.Point(491, 27);
			this.jetNameLabel3.Name = "jetNameLabel3";
			this.jetNameLabel3.Size = new System.Drawing.Size(126, 20);
			this.jetNameLabel3.TabIndex = 81;
			this.jetNameLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// symbolLine5
			// 
			this.symbolLine5.ArrowBotRight = false;
			this.symbolLine5.ArrowTopLeft = true;
			this.symbolLine5.BackColor = System.Drawing.Color.Azure;
			this.symbolLine5.Horizontal = false;
			this.symbolLine5.Location = new System.Drawing.Point(306, 114);
			this.symbolLine5.Name = "symbolLine5";
			this.symbolLine5.Size = new System.Drawing.Size(10, 68);
			this.symbolLine5.TabIndex = 78;
			this.symbolLine5.Thickness = 2F;
			// 
			// symbolLine4
			// 
			this.symbolLine4.ArrowBotRight = false;
			this.symbolLine4.ArrowTopLeft = false;
			this.symbolLine4.BackColor = System.Drawing.Color.Azure;
			this.symbolLine4.Horizontal = true;
			this.symbolLine4.Location = new System.Drawing.Point(310, 179);
			this.symbolLine4.Name = "symbolLine4";
			this.symbolLine4.Size = new System.Drawing.Size(422, 3);
			this.symbolLine4.TabIndex = 77;
			this.symbolLine4.Thickness = 2F;
			// 
			// symbolLimitation1
			// 
			this.symbolLimitation1.BackColor = System.Drawing.Color.Azure;
			this.symbolLimitation1.JetID = null;
			this.symbolLimitation1.Location = new System.Drawing.Point(302, 93);
			this.symbolLimitation1.Name = "symbolLimitation1";
			this.symbolLimitation1.Size = new System.Drawing.Size(20, 20);
			this.symbolLimitation1.Symbol = SymbolLimitation.SymbolType.Ellipse;
			this.symbolLimitation1.TabIndex = 73;
			// 
			// symbolLine1
			// 
			this.symbolLine1.ArrowBotRight = true;
			this.symbolLine1.ArrowTopLeft = false;
			this.symbolLine1.BackColor = System.Drawing.Color.Azure;
			this.symbolLine1.Horizontal = true;
			this.symbolLine1.Location = new System.Drawing.Point(12, 98);
			this.symbolLine1.Name = "symbolLine1";
			this.symbolLine1.Size = new System.Drawing.Size(289, 10);
			this.symbolLine1.TabIndex = 70;
			this.symbolLine1.Thickness = 2F;
			// 
			// zenriLixLabel1
			// 
			this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
			this.zenriLixLabel1.DefaultText = "";
			this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel1.LabelNo = 12004;
			this.zenriLixLabel1.Location = new System.Drawing.Point(386, 220);
			this.zenriLixLabel1.Name = "zenriLixLabel1";
			this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel1.TabIndex = 69;
			// 
			// zenriLixLabel4
			// 
			this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(0, 102, 153);
			this.zenriLixLabel4.DefaultText = "Analog Output (*)";
			this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel4.LabelNo = -1;
			this.zenriLixLabel4.Location = new System.Drawing.Point(12, 220);
			this.zenriLixLabel4.Name = "zenriLixLabel4";
			this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel4.TabIndex = 68;
			// 
			// jetUnitLabel2
			// 
			this.jetUnitLabel2.BackColor = System.Drawing.Color.Azure;
			this.jetUnitLabel2.JetID = "MC019205";
			this.jetUnitLabel2.Location = new System.Drawing.Point(216, 136);
			this.jetUnitLabel2.Name = "jetUnitLabel2";
			this.jetUnitLabel2.Size = new System.Drawing.Size(47, 20);
			this.jetUnitLabel2.TabIndex = 65;
			// 
			// jetNameLabel2
			// 
			this.jetNameLabel2.BackColor = System.Drawing.Color.Azure;
			this.jetNameLabel2.DragDropText = null;
			this.jetNameLabel2.JetID = "DR110";
			this.jetNameLabel2.Location = new System.Drawing.Point(320, 133);
			this.jetNameLabel2.Name = "jetNameLabel2";
			this.jetNameLabel2.Size = new System.Drawing.Size(83, 20);
			this.jetNameLabel2.TabIndex = 63;
			this.jetNameLabel2.Tag = "DR110";
			this.jetNameLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// jetNameLabel1
			// 
			this.jetNameLabel1.BackColor = System.Drawing.Color.Azure;
			this.jetNameLabel1.DragDropText = null;
			this.jetNameLabel1.JetID = "MC019205";
			this.jetNameLabel1.Location = new System.Drawing.Point(149, 114);
			this.jetNameLabel1.Name = "jetNameLabel1";
			this.jetNameLabel1.Size = new System.Drawing.Size(126, 20);
			this.jetNameLabel1.TabIndex = 61;
			this.jetNameLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// jetGenericControl10
			// 
			this.jetGenericControl10.JetID = "DR280";
			this.jetGenericControl10.Location = new System.Drawing.Point(12, 272);
			this.jetGenericControl10.Name = "jetGenericControl10";
			this.jetGenericControl10.NameWidth = 200;
			this.jetGenericControl10.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl10.TabIndex = 2;
			this.jetGenericControl10.Tag = "";
			this.jetGenericControl10.UnitWidth = 50;
			// 
			// jetGenericControl7
			// 
			this.jetGenericControl7.JetID = "DR285";
			this.jetGenericControl7.Location = new System.Drawing.Point(12, 350);
			this.jetGenericControl7.Name = "jetGenericControl7";
			this.jetGenericControl7.NameWidth = 200;
			this.jetGenericControl7.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl7.TabIndex = 5;
			this.jetGenericControl7.Tag = "";
			this.jetGenericControl7.UnitWidth = 50;
			// 
			// jetGenericControl6
			// 
			this.jetGenericControl6.JetID = "DR283";
			this.jetGenericControl6.Location = new System.Drawing.Point(12, 324);
			this.jetGenericControl6.Name = "jetGenericControl6";
			this.jetGenericControl6.NameWidth = 200;
			this.jetGenericControl6.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl6.TabIndex = 4;
			this.jetGenericControl6.Tag = "";
			this.jetGenericControl6.UnitWidth = 50;
			// 
			// jetGenericControl5
			// 
			this.jetGenericControl5.JetID = "DR281";
			this.jetGenericControl5.Location = new System.Drawing.Point(12, 298);
			this.jetGenericControl5.Name = "jetGenericControl5";
			this.jetGenericControl5.NameWidth = 200;
			this.jetGenericControl5.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl5.TabIndex = 3;
			this.jetGenericControl5.Tag = "";
			this.jetGenericControl5.UnitWidth = 50;
			// 
			// zenriLixGenericControl3
			// 
			this.zenriLixGenericControl3.JetID = "DR118";
			this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 246);
			this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
			this.zenriLixGenericControl3.NameWidth = 200;
			this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl3.TabIndex = 1;
			this.zenriLixGenericControl3.Tag = "";
			this.zenriLixGenericControl3.UnitWidth = 50;
			// 
			// colorPanel1
			// 
			this.colorPanel1.BackColor = System.Drawing.Color.Azure;
			this.colorPanel1.Location = new System.Drawing.Point(12, 12);
			this.colorPanel1.Name = "colorPanel1";
			this.colorPanel1.Size = new System.Drawing.Size(720, 190);
			this.colorPanel1.TabIndex = 67;
			// 
			// AxisSetupControlAnalogOutput
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.symbolLine4);
			this.Controls.Add(this.symbolLimitation1);
			this.Controls.Add(this.jetUnitLabel1);
			this.Controls.Add(this.jetNameLabel3);
			this.Controls.Add(this.symbolLine5);
			this.Controls.Add(this.symbolLine1);
			this.Controls.Add(this.zenriLixLabel1);
			this.Controls.Add(this.zenriLixLabel4);
			this.Controls.Add(this.jetUnitLabel2);
			this.Controls.Add(this.jetNameLabel2);
			this.Controls.Add(this.jetNameLabel1);
			this.Controls.Add(this.jetGenericControl10);
			this.Controls.Add(this.jetGenericControl7);
			this.Controls.Add(this.jetGenericControl6);
			this.Controls.Add(this.jetGenericControl5);
			this.Controls.Add(this.zenriLixGenericControl3);
			this.Controls.Add(this.colorPanel1);
			this.Controls.Add(this.jetGenericControl1);
			this.Name = "AxisSetupControlAnalogOutput";
			this.Size = new System.Drawing.Size(745, 380);
			this.ResumeLayout(false);

		}

		#endregion

		private ZenriLixGenericControl jetGenericControl1;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetNameLabel jetNameLabel3;
		private SymbolLine symbolLine5;
		private SymbolLine symbolLine4;
		/// <summary>
		/// The ellipse spans x 302 to 321; symbolLine1 runs from x 12 to 300 with its arrow
		/// pointing into it, and symbolLine5 rises from symbolLine4 at y 179 to its top arrow at y
		/// 114.
		/// </summary>
		private SymbolLimitation symbolLimitation1;
		private SymbolLine symbolLine1;
		private ZenriLixLabel zenriLixLabel1;
		private ZenriLixLabel zenriLixLabel4;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel2;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetNameLabel jetNameLabel2;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetNameLabel jetNameLabel1;
		/// <summary>
		/// It is added to Controls after the diagram controls, so it sits beneath them, because
		/// WinForms draws earlier children on top.
		/// </summary>
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.ColorPanel colorPanel1;
		private ZenriLixGenericControl jetGenericControl10;
		private ZenriLixGenericControl jetGenericControl7;
		private ZenriLixGenericControl jetGenericControl6;
		private ZenriLixGenericControl jetGenericControl5;
		private ZenriLixGenericControl zenriLixGenericControl3;
		private Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel jetUnitLabel1;
	}
}
