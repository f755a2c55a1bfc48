/*
 * Lists the modules found as rows of number and type in a details-view list. UpdateBindings stores
 * the data source and binds the module count parameter, and it must run before any value change
 * arrives. Each change of that count clears the list and rebuilds it, reading one module code per
 * row and looking up its display name in the hardware service.
 */
using Solnolia.Common.Services;
using Solnolia.Common.Services.Interfaces;
using Solnolia.Motion.Setup.Model.DataItems;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.BNEC
{
	/// <summary>
	/// Anzeige der gefundenen Module im BNEC
	/// </summary>
	public class BnecModuleList : JetSetupControl

	{
		private ISetupDataSource _setupDataSource;
		private IJetDataItem<int> _moduleCount;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Konstruktor
		/// </summary>
		public BnecModuleList()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Contextbindungen aufbauen
		/// </summary>
		public override void UpdateBindings(ISetupControlContext setupContext)
		{
			_setupDataSource = setupContext.DataSource;
			CreateDataItem (setupContext, "COF05000", out _moduleCount);
		}

		/// <summary>
		/// Reagieren auf Paremter?nderungen
		/// </summary>
		protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
		{
			// Only a change of the module count rebuilds the list; other bound items are ignored.
			if (Equals (jetItem, _moduleCount)) {
				UpdateModuleList ();
			}
		}

		//++++++++++++++++++++++++++++++++++++++++++++++++++++++
		// Modulliste neu aufbauen
		//++++++++++++++++++++++++++++++++++++++++++++++++++++++
		private void UpdateModuleList()
		{
			lvModules.Items.Clear ();
			// A count of zero or less skips the loop and leaves the list empty.
			int innerModCount = _moduleCount.Value;

			for (var i = 1; i <= innerModCount; i++) {
				// X2 gives two uppercase hex digits, so i = 10 reads "COF0500A".
				var modIndex = String.Format ("COF050{0:X2}", i);
				// Falls back to "?" if the read throws, or to the numeric code if the lookup
				// throws, since Single fails on zero or several matches.
				string typeText = "?";

				try {
					var moduleCode = _setupDataSource.GetValue<int> (modIndex);
					typeText = Convert.ToString (moduleCode);

					// Hardwaredatenbank nach Modulbezeichnung durchsuchen
					typeText = ServiceProvider.Get<IHardwareService> ().HardwareData.ModuleData.Single (m => m.ModuleCode == moduleCode).DisplayName;

				} catch (Exception) {
				}

				// The first column shows the 1-based loop index, not the module code.
				lvModules.Items.Add (new ListViewItem (new[] { Convert.ToString (i), typeText }));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.lvModules = new System.Windows.Forms.ListView ();
			this.colModuleNo = new System.Windows.Forms.ColumnHeader ();
			this.colType = new System.Windows.Forms.ColumnHeader ();
			this.SuspendLayout ();
			// 
			// lvModules
			// 
			this.lvModules.BackColor = System.Drawing.SystemColors.Control;
			this.lvModules.Columns.AddRange (new System.Windows.Forms.ColumnHeader[] {
			this.colModuleNo,
			this.colType});
			this.lvModules.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvModules.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvModules.LabelWrap = false;
			this.lvModules.Location = new System.Drawing.Point (0, 0);
			this.lvModules.Name = "lvModules";
			this.lvModules.Size = new System.Drawing.Size (287, 217);
			this.lvModules.TabIndex = 0;
			this.lvModules.UseCompatibleStateImageBehavior = false;
			this.lvModules.View = System.Windows.Forms.View.Details;
			// 
			// colModuleNo
			// 
			this.colModuleNo.Text = "Module No.";
			this.colModuleNo.Width = 80;
			// 
			// colType
			// 
			this.colType.Text = "Type";
			this.colType.Width = 180;
			// 
			// BnecModuleList
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add (this.lvModules);
			this.Name = "BnecModuleList";
			this.Size = new System.Drawing.Size (287, 217);
			this.ResumeLayout (false);
		}
		private ListView lvModules;
		private ColumnHeader colModuleNo;
		private ColumnHeader colType;

		#endregion
	}
}
