/*
 * A setup page that shows every entry of the "JM2xx" motion parameter file as a column of generic
 * controls in a scrolling panel. UpdateBindings stores the context and binds the base page. It
 * then has GetDataItemInfos fetch an item info from the data source for each section entry, and
 * has AddParameter build one control per info. AddParameter binds the base page again with the
 * stored context once the controls are added.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Solnolia.Common.DataTypes;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.JM.JM2xx
{
	public class AxisSetupParameterFile : SetupPage
	{
		/// <summary>
		/// Set by UpdateBindings; AddParameter rebinds with it, so a call before UpdateBindings
		/// passes null.
		/// </summary>
		private ISetupControlContext _dataModel;
        private System.ComponentModel.IContainer components;
        private Panel pnlItems;

		public AxisSetupParameterFile()
		{
			InitializeComponent();
		}

		public override void UpdateBindings(ISetupControlContext setupDataModel)
		{
			_dataModel = setupDataModel;

			base.UpdateBindings(setupDataModel);

			AddParameter(GetDataItemInfos(_dataModel), false);
		}

		private static List<IJetDataItemInfo> GetDataItemInfos(ISetupControlContext dataModel)
		{
			var dataItemInfos = new List<IJetDataItemInfo>();

			// A null context yields an empty list. Otherwise the list holds one info per entry, in
			// section-then-entry order, with duplicates kept.
			if (dataModel != null)
			{
				var sections = MotionParameterFile.Get("JM2xx");
				foreach (MotionParameterFile.Section section in sections)
				{
					foreach (MotionParameterFile.SectionEntry entry in section.Entries)
					{
						string dataItemId = entry.ID;
						IJetDataItemInfo info = dataModel.DataSource.GetDataItemInfo(dataItemId);
						dataItemInfos.Add(info);
					}
				}
			}

			return dataItemInfos;
		}

		protected void AddParameter(List<IJetDataItemInfo> list, bool append)
		{
			pnlItems.SuspendLayout();
			// Passing false clears the panel; passing true continues below its last control.
			if (!append)
				pnlItems.Controls.Clear();

			int top = 0;
			if (pnlItems.Controls.Count > 0)
			{
				Control ctrl = pnlItems.Controls[pnlItems.Controls.Count - 1];
				// The next row starts 2 pixels below the last control: Y 44 with height 20 gives a
				// top of 66.
				top = ctrl.Location.Y + ctrl.Height + 2;
			}

			foreach (IJetDataItemInfo info in list)
			{
				Control c = CreateControl(info, true);
				// Each control is placed at X 20, so heights of 20 give Y positions 0, 22, 44.
				c.Location = new System.Drawing.Point(20, top);
				pnlItems.Controls.Add(c);
				top += c.Height + 2;
			}
			
			// Runs after the controls exist, with the context stored by UpdateBindings.
			base.UpdateBindings(_dataModel);

			// Layout was suspended before the additions, so it runs once here and not once per
			// control.
			pnlItems.ResumeLayout();
			pnlItems.PerformLayout();

		}

		/// <summary>
		/// The horizontal flag is ignored; this calls the virtual overload, which subclasses can
		/// replace.
		/// </summary>
		private Control CreateControl(IJetDataItemInfo dataItem, bool horizontal)
		{
			return CreateControl(dataItem);
		}

		protected virtual Control CreateControl(IJetDataItemInfo dataItem)
		{
			// Only JetID is set; every other property keeps its default.
			return new ZenriLixGenericControl { JetID = dataItem.ID };
		}

        /// <summary>
        /// Entfernt alle verwendeten Ressourcen.
        /// </summary>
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
            this.pnlItems = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlItems
            // 
            this.pnlItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlItems.AutoScroll = true;
            this.pnlItems.Location = new System.Drawing.Point(4, 3);
            this.pnlItems.Name = "pnlItems";
            this.pnlItems.Size = new System.Drawing.Size(303, 141);
            this.pnlItems.TabIndex = 0;
            // 
            // AxisSetupParameterFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlItems);
            this.Name = "AxisSetupParameterFile";
            this.Size = new System.Drawing.Size(310, 178);
            this.ResumeLayout(false);

		}
        #endregion
    }
}
