/*
 * Builds a two-column status page that derives from SetupPage directly. The left column has the
 * "Mechanik / Last" heading, an axis animation and one parameter row. The right column has the
 * "Software" heading and a version row. Every control has TabStop false.
 */
using Solnolia.Motion.Setup.View;
using System;

using Solnolia.Motion.Setup.View.WinForms.ItemControls;
namespace Solnolia.Motion.Setup.Controls.MC.ExternalAxis
{
	/// <summary>
	/// Base Control Class
	/// </summary>
	public class AxisSetupStatus : Solnolia.Motion.Setup.View.WinForms.SetupPage
	{		
		private ZenriLixLabel zenriLixLabel3;
		/// <summary>
		/// Its UnitWidth is 0, so the name and value widths (230 + 120) fill the full 350-pixel
		/// row.
		/// </summary>
		private ZenriLixGenericControl zenriLixGenericControl22;
		private System.ComponentModel.IContainer components;
		private ZenriLixLabel zenriLixLabel4;
		/// <summary>
		/// This animation is set to the MC_JM2xx axis category, with SwitchesSupported turned off.
		/// </summary>
		private JetAxisAnimation axisPanel1;
		/// <summary>
		/// The name, unit and value widths (140 + 50 + 160) also add up to the 350-pixel row width.
		/// </summary>
		private ZenriLixGenericControl jetMC019208 ;

		#region Constructor & Destructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public AxisSetupStatus()
		{
			/// <summary>
			/// Initialisierung der WinForm-Designerunterstützung.
			/// </summary>
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are released only when disposing is true, while base.Dispose always runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion

		#region Form Designer-Quelltext

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.zenriLixLabel3 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl22 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixLabel4 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.axisPanel1 = new Solnolia.Motion.Setup.Controls.JetAxisAnimation();
			this.jetMC019208 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			
			this.SuspendLayout();
			//
			//zenriLixLabel3
			//
			this.zenriLixLabel3.BackColor = System.Drawing.Color.FromArgb((System.Byte)(0), (System.Byte)(102), (System.Byte)(153));
			this.zenriLixLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel3.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.zenriLixLabel3.LabelNo = -1;
			this.zenriLixLabel3.Location = new System.Drawing.Point(386, 12);
			this.zenriLixLabel3.Name = "zenriLixLabel3";
			this.zenriLixLabel3.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel3.TabIndex = 56;
			this.zenriLixLabel3.TabStop = false;
            this.zenriLixLabel3.DefaultText = "Software";

			//
			//zenriLixGenericControl22
			//
			this.zenriLixGenericControl22.JetID = "VIRT.MC.Version";
			this.zenriLixGenericControl22.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl22.Location = new System.Drawing.Point(386, 38);
			this.zenriLixGenericControl22.Name = "zenriLixGenericControl22";
			this.zenriLixGenericControl22.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl22.NameWidth = 230;
			this.zenriLixGenericControl22.UnitWidth = 0;
			this.zenriLixGenericControl22.ValueWidth = 120;
			this.zenriLixGenericControl22.TabIndex = 89;
			this.zenriLixGenericControl22.TabStop = false;
			//
			//zenriLixLabel4
			//
			this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb((System.Byte)(0), (System.Byte)(102), (System.Byte)(153));
			this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel4.LabelNo = 11001;
			this.zenriLixLabel4.Location = new System.Drawing.Point(13, 12);
			this.zenriLixLabel4.Name = "zenriLixLabel4";
			this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel4.TabIndex = 94;
			this.zenriLixLabel4.TabStop = false;
            this.zenriLixLabel4.DefaultText = "Mechanik / Last";
			//
			//axisPanel1 
			//
			this.axisPanel1.AxCategory = AxisCategory.MC_JM2xx;
			this.axisPanel1.Location = new System.Drawing.Point(13, 38);
			this.axisPanel1.Name = "axisPanel1";
			this.axisPanel1.SwitchesSupported = false;
			this.axisPanel1.Size = new System.Drawing.Size(350, 120);
			this.axisPanel1.TabIndex = 90;
			this.axisPanel1.TabStop = false;

			//
			//jetMC019208 
			//
			this.jetMC019208.JetID = "MC019208";
			this.jetMC019208.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.jetMC019208.Location = new System.Drawing.Point(13, 168);
			this.jetMC019208.Name = "jetMC019208";
			this.jetMC019208.Size = new System.Drawing.Size(350, 20);
			this.jetMC019208.NameWidth = 140;
			this.jetMC019208.UnitWidth = 50;
			this.jetMC019208.ValueWidth = 160;
			this.jetMC019208.Tag = "";
			this.jetMC019208.TabIndex = 91;
			this.jetMC019208.TabStop = false;
			// 
			// AxisSetupStatus
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.zenriLixLabel4);
			this.Controls.Add(this.axisPanel1);
			this.Controls.Add(this.jetMC019208);			
			this.Controls.Add(this.zenriLixGenericControl22);
			this.Controls.Add(this.zenriLixLabel3);
			this.Name = "AxisSetupStatus";
			this.Size = new System.Drawing.Size(749, 437);
			this.ResumeLayout(false);
		}		
		#endregion
	}	
}
