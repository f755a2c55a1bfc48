/*
 * Shows two link labels, each drawn over a steel-blue rounded rectangle, and passes their clicks
 * to the base page's link handling. InitializeComponent creates and places the controls and gives
 * each link a setup path in Tag. The constructor then replaces the placeholder link texts with
 * strings from MotionResources.Strings, so that lookup must come after InitializeComponent.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System.Drawing;

namespace Solnolia.Motion.Setup.Controls.MC.JX3SV1
{
	public class AxisSetupControl : MotionSetupPage
	{
		/// <summary>
		/// This stays null because InitializeComponent never assigns it, which is why Dispose
		/// checks for null.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public AxisSetupControl()
		{
			InitializeComponent();
			linkAnalogOutput.Text = MotionResources.Strings.GetString(10150);
			linkPositionController.Text = MotionResources.Strings.GetString(10110);
		}

		void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Both link labels subscribe here, and sender is passed on unchanged so the base
			// handler can tell the two apart.
			base.OnLinkClicked(sender, e);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
		{
			this.roundRectangle1 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
			this.roundRectangle2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle();
			this.zenriLixLabel5 = new ZenriLixLabel();
			this.symbolLimitation5 = new SymbolLimitation();
			this.symbolLimitation4 = new SymbolLimitation();
			linkAnalogOutput = new System.Windows.Forms.LinkLabel();
			linkPositionController = new System.Windows.Forms.LinkLabel();
			SuspendLayout();
			// 
			// roundRectangle1
			// 
			this.roundRectangle1.BackColor = System.Drawing.SystemColors.Control;
			this.roundRectangle1.FillColor = Color.SteelBlue;
			this.roundRectangle1.Location = new System.Drawing.Point(12, 53);
			this.roundRectangle1.Name = "roundRectangle1";
			this.roundRectangle1.Radius = 30;
			this.roundRectangle1.Size = new System.Drawing.Size(250, 40);
			this.roundRectangle1.TabIndex = 0;
			// 
			// roundRectangle2
			// 
			this.roundRectangle2.BackColor = System.Drawing.SystemColors.Control;
			this.roundRectangle2.FillColor = Color.SteelBlue;
			this.roundRectangle2.Location = new System.Drawing.Point(12, 156);
			this.roundRectangle2.Name = "roundRectangle2";
			this.roundRectangle2.Radius = 30;
			this.roundRectangle2.Size = new System.Drawing.Size(250, 40);
			this.roundRectangle2.TabIndex = 4;
			// 
			// zenriLixLabel5
			// 
			this.zenriLixLabel5.BackColor = System.Drawing.SystemColors.Control;
			this.zenriLixLabel5.DefaultText = "Bremse";
			this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			this.zenriLixLabel5.ForeColor = System.Drawing.Color.Black;
			this.zenriLixLabel5.LabelNo = 10100;
			this.zenriLixLabel5.Location = new System.Drawing.Point(12, 12);
			this.zenriLixLabel5.Margin = new System.Windows.Forms.Padding(4);
			this.zenriLixLabel5.Name = "zenriLixLabel5";
			this.zenriLixLabel5.Size = new System.Drawing.Size(350, 20);
			this.zenriLixLabel5.TabIndex = 9;
			this.zenriLixLabel5.TabStop = false;
			// 
			// symbolLimitation5
			// 
			this.symbolLimitation5.JetID = null;
			this.symbolLimitation5.Location = new System.Drawing.Point(23, 165);
			this.symbolLimitation5.Name = "symbolLimitation5";
			this.symbolLimitation5.Size = new System.Drawing.Size(24, 24);
			this.symbolLimitation5.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
			this.symbolLimitation5.TabIndex = 7;
			this.symbolLimitation5.Visible = false;
			// 
			// symbolLimitation4
			// 
			this.symbolLimitation4.JetID = null;
			this.symbolLimitation4.Location = new System.Drawing.Point(23, 62);
			this.symbolLimitation4.Name = "symbolLimitation4";
			this.symbolLimitation4.Size = new System.Drawing.Size(24, 24);
			this.symbolLimitation4.Symbol = SymbolLimitation.SymbolType.DiagramLinear;
			this.symbolLimitation4.TabIndex = 6;
			this.symbolLimitation4.Visible = false;
			// 
			// linkAnalogOutput
			// 
			linkAnalogOutput.AutoSize = true;
			linkAnalogOutput.BackColor = System.Drawing.Color.SteelBlue;
			linkAnalogOutput.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			linkAnalogOutput.LinkColor = System.Drawing.SystemColors.ControlLight;
			linkAnalogOutput.Location = new System.Drawing.Point(23, 65);
			linkAnalogOutput.Name = "linkAnalogOutput";
			linkAnalogOutput.Size = new System.Drawing.Size(117, 16);
			linkAnalogOutput.TabIndex = 51;
			linkAnalogOutput.TabStop = true;
			linkAnalogOutput.Tag = "\\Motion Setup\\Drive\\Control\\AnalogOutput";
			linkAnalogOutput.Text = "<AnalogOutput>";
			linkAnalogOutput.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkClicked);
			// 
			// linkPositionController
			// 
			linkPositionController.AutoSize = true;
			linkPositionController.BackColor = System.Drawing.Color.SteelBlue;
			linkPositionController.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			linkPositionController.LinkColor = System.Drawing.SystemColors.ControlLight;
			linkPositionController.Location = new System.Drawing.Point(23, 169);
			linkPositionController.Name = "linkPositionController";
			linkPositionController.Size = new System.Drawing.Size(147, 16);
			linkPositionController.TabIndex = 52;
			linkPositionController.TabStop = true;
			linkPositionController.Tag = "\\Motion Setup\\Drive\\Control\\Position";
			linkPositionController.Text = "<PositionController>";
			linkPositionController.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkClicked);
			// 
			// AxisSetupControl
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(linkPositionController);
			Controls.Add(linkAnalogOutput);
			Controls.Add(this.zenriLixLabel5);
			Controls.Add(this.symbolLimitation5);
			Controls.Add(this.symbolLimitation4);
			Controls.Add(this.roundRectangle1);
			Controls.Add(this.roundRectangle2);
			Name = "AxisSetupControl";
			Size = new System.Drawing.Size(283, 219);
			ResumeLayout(false);
			PerformLayout();
		}
        #endregion

        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle1;
        private Solnolia.Motion.Setup.View.WinForms.ItemControls.RoundRectangle roundRectangle2;
        private SymbolLimitation symbolLimitation4;
        private SymbolLimitation symbolLimitation5;
        private ZenriLixLabel zenriLixLabel5;
        private System.Windows.Forms.LinkLabel linkAnalogOutput;
        private System.Windows.Forms.LinkLabel linkPositionController;
    }
}
