/*
 * Lays out a page with a heading label over six one-line parameter rows. Each row is bound to a
 * parameter through its JetID and uses the same 175/75 name and unit widths. The class has no
 * logic beyond building and disposing these controls.
 */
using Solnolia.Motion.Setup.View;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;
using System;

namespace Solnolia.Motion.Setup.Controls.MC.ExternalAxis
{
	/// <summary>
	/// Base Control Class
	/// </summary>
	public class AxisSetupMechanism : MotionSetupPage
	{
        // Variablendeklaration 
        private System.ComponentModel.IContainer components;
        private ZenriLixLabel zenriLixLabel5;
        /// <summary>
        /// This is the travel range row at y=113. Its TabStop is false, so keyboard tabbing skips
        /// it, unlike the other five rows.
        /// </summary>
        private ZenriLixGenericControl zenriLixGenericControl1;
        private ZenriLixGenericControl zenriLixGenericControl3;
        private ZenriLixGenericControl zenriLixGenericControl4;
        /// <summary>
        /// The field order does not follow screen order. Rows sit 26 px apart from y=35, in the
        /// order MC013003, MC013004, MC013002, the travel range, MC013006 and MC013005.
        /// </summary>
        private ZenriLixGenericControl jetGenericControl4;
        private ZenriLixGenericControl jetGenericControl3;
        private ZenriLixGenericControl jetGenericControl2;

        #region Constructor & Destructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public AxisSetupMechanism()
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
			// Components are released only when disposing is true, while base.Dispose is always
			// called.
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
			this.zenriLixLabel5 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.ZenriLixLabel();
			this.zenriLixGenericControl1 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.zenriLixGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl4 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl3 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.jetGenericControl2 = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
			this.SuspendLayout();

			//
			//zenriLixLabel5
			//           
			this.zenriLixLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.zenriLixLabel5.BackColor = System.Drawing.Color.FromArgb((System.Byte)(0), (System.Byte)(102), (System.Byte)(153));
			this.zenriLixLabel5.ForeColor = System.Drawing.SystemColors.ControlLight;
			this.zenriLixLabel5.LabelNo = 7019;
			this.zenriLixLabel5.Location = new System.Drawing.Point(12, 13);
			this.zenriLixLabel5.Name = "zenriLixLabel5";
			this.zenriLixLabel5.Size = new System.Drawing.Size(350, 16);
			this.zenriLixLabel5.TabIndex = 69;
			this.zenriLixLabel5.DefaultText = "*** Verfahrbereich und Übersetzungen";
            //          
			//zenriLixGenericControl1
			//
			this.zenriLixGenericControl1.JetID = "VIRT.MCAxis.TravelRange";
			this.zenriLixGenericControl1.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl1.Location = new System.Drawing.Point(12, 113);
			this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
			this.zenriLixGenericControl1.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl1.NameWidth = 175;
			this.zenriLixGenericControl1.UnitWidth = 75;
			this.zenriLixGenericControl1.Tag = "";
			this.zenriLixGenericControl1.TabIndex = 73;
			this.zenriLixGenericControl1.TabStop = false;

			//
			//zenriLixGenericControl3
			//
			this.zenriLixGenericControl3.JetID = "MC013005";
			this.zenriLixGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl3.Location = new System.Drawing.Point(12, 165);
			this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
			this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl3.NameWidth = 175;
			this.zenriLixGenericControl3.UnitWidth = 75;
			this.zenriLixGenericControl3.Tag = "";
			this.zenriLixGenericControl3.TabIndex = 75;

			//
			//zenriLixGenericControl4
			//
			this.zenriLixGenericControl4.JetID = "MC013006";
			this.zenriLixGenericControl4.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.zenriLixGenericControl4.Location = new System.Drawing.Point(12, 139);
			this.zenriLixGenericControl4.Name = "zenriLixGenericControl4";
			this.zenriLixGenericControl4.Size = new System.Drawing.Size(350, 20);
			this.zenriLixGenericControl4.NameWidth = 175;
			this.zenriLixGenericControl4.UnitWidth = 75;
			this.zenriLixGenericControl4.Tag = "";
			this.zenriLixGenericControl4.TabIndex = 74;

			//
			//jetGenericControl4
			//
			this.jetGenericControl4.JetID = "MC013002";
			this.jetGenericControl4.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl4.Location = new System.Drawing.Point(12, 87);
			this.jetGenericControl4.Name = "jetGenericControl4";
			this.jetGenericControl4.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl4.NameWidth = 175;
			this.jetGenericControl4.UnitWidth = 75;
			this.jetGenericControl4.Tag = "";
			this.jetGenericControl4.TabIndex = 72;

			//
			//jetGenericControl3
			//
			this.jetGenericControl3.JetID = "MC013004";
			this.jetGenericControl3.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl3.Location = new System.Drawing.Point(12, 61);
			this.jetGenericControl3.Name = "jetGenericControl3";
			this.jetGenericControl3.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl3.NameWidth = 175;
			this.jetGenericControl3.UnitWidth = 75;
			this.jetGenericControl3.Tag = "";
			this.jetGenericControl3.TabIndex = 71;

			//
			//jetGenericControl2
			//
			this.jetGenericControl2.JetID = "MC013003";
			this.jetGenericControl2.JetLayout = JetGenericControl.ControlLayout.OneLine;
			this.jetGenericControl2.Location = new System.Drawing.Point(12, 35);
			this.jetGenericControl2.Name = "jetGenericControl2";
			this.jetGenericControl2.Size = new System.Drawing.Size(350, 20);
			this.jetGenericControl2.NameWidth = 175;
			this.jetGenericControl2.UnitWidth = 75;
			this.jetGenericControl2.Tag = "";
			this.jetGenericControl2.TabIndex = 70;

			//
			//AxisSetupMechanism
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.zenriLixGenericControl1);
			this.Controls.Add(this.zenriLixGenericControl3);
			this.Controls.Add(this.zenriLixGenericControl4);
			this.Controls.Add(this.jetGenericControl4);
			this.Controls.Add(this.jetGenericControl3);
			this.Controls.Add(this.jetGenericControl2);
			this.Controls.Add(this.zenriLixLabel5);
			this.Name = "AxisSetupMechanism";
			this.Size = new System.Drawing.Size(790, 248);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
