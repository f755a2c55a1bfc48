/*
 * Shows a modal dialog for editing which axes, and optionally other axis groups, make up one axis
 * group. The constructor fills the right list with the group's current axes and the left list with
 * eligible axes not yet in it. Add, Insert, Remove and double-clicks move names between the lists
 * through ExchangeListSelection, and every selection change re-runs SetCheckButtonDisableState. On
 * OK the right list's final order is copied into ListCompositions for the caller. WndProc
 * intercepts help messages and shows context help looked up through a map from control names to
 * help IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Solnolia.Common;
using Solnolia.Common.Hardware;
using FenvoDor.Properties;

namespace FenvoDor.ViewClasses
{
    public class AddGroupAxesDialog : Form
    {
        HardwareManagerMDIClient _hwmdiClient;
        /// <summary>
        /// Starts false; the MotionGroupCascading setter compares against it so that group names
        /// are added to the left list only on an off-to-on switch.
        /// </summary>
        bool _bMotionGroupCascading;
        AxisGroupData _axisGroupData;
        List<IAxis> _listAxesData;
        List<AxisGroupData> _listAxesGroupData;
        /// <summary>
        /// Holds the group's axis names until OK, when ButtonOKClick rebuilds it from the right
        /// list box; the caller should read ListCompositions only after DialogResult.OK.
        /// </summary>
        List<String> _listCompositions;
        List<String> _listAxes;
        ToolTip _ttAdd;
        ToolTip _ttInsert;

        /// <summary>
        /// Keyed by each control's Name as set in InitializeComponent, so renaming a control
        /// without updating its key loses its help topic.
        /// </summary>
        readonly Dictionary<string, uint> _mapHelpIDs;
        const int WM_HELP = 0x0053;	// triggered by keyboard:  SHIFT-F1
        const int WM_CONTEXTMENU = 0x007B;	// triggered by mouse: Right click

        public AddGroupAxesDialog(HardwareManagerMDIClient hwmdiClient, AxisGroupData axisGroupData, List<IAxis> listAxesData, List<AxisGroupData> listAxesGroupData)
        {
            // Must run first: the list boxes and buttons used below are created there.
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;

            _hwmdiClient = hwmdiClient;
            _axisGroupData = axisGroupData;
            _listAxesData = listAxesData;
            _listAxesGroupData = listAxesGroupData;
            _listCompositions = new List<String>();
            _listAxes = new List<String>();
            _ttAdd = new ToolTip();
            _ttAdd.SetToolTip(buttonAdd, Resources.TooltipAddAxis);
            _ttInsert = new ToolTip();
            _ttInsert.SetToolTip(buttonInsert, Resources.TooltipInsertAxis);

            textBoxAxisGroupName.Text = _axisGroupData.Name;
            foreach (AxisCompound atAxis in _axisGroupData.Axes)
            {
                _listCompositions.Add(atAxis.Name);
                listBoxGroupComposition.Items.Add(atAxis.Name);
            }

            // The FindAxis exclusion keeps an axis name from appearing in both lists at once.
            foreach (IAxis axisData in _listAxesData.Where(axisData => CanAddToGroup(axisData) && !_axisGroupData.FindAxis(axisData.Name)))
            {
                _listAxes.Add(axisData.Name);
                listBoxAxesGroups.Items.Add(axisData.Name);
            }

            if (MotionGroupCascading)
                foreach (AxisGroupData axisGrpData in _listAxesGroupData.Where(axisGrpData => axisGrpData.Name != _axisGroupData.Name))
                {
                    listBoxAxesGroups.Items.Add(axisGrpData.Name);
                }
            buttonAdd.Click    += new EventHandler(ButtonAddClick);
            buttonInsert.Click += new EventHandler(ButtonInsertClick);
            buttonRemove.Click += new EventHandler(ButtonRemoveClick);

            listBoxAxesGroups.SelectedIndexChanged += new EventHandler(ListBoxAxesGroupsSelectedIndexChanged);
            listBoxAxesGroups.DoubleClick += new EventHandler(ListBoxAxesGroupsDoubleClick);
            listBoxGroupComposition.SelectedIndexChanged += new EventHandler(ListBoxGroupCompositionSelectedIndexChanged);
            listBoxGroupComposition.DoubleClick += new EventHandler(ListBoxGroupCompositionDoubleClick);

            // No item is selected yet, so this starts Add, Insert and Remove disabled.
            SetCheckButtonDisableState();

            // to map control IDs with context help IDs
            _mapHelpIDs = new Dictionary<string, uint>
            {
                { "textBoxAxisGroupName", 131813u },
                { "listBoxAxesGroups", 131811u },
                { "listBoxGroupComposition", 131812u },
                { "buttonAdd", 131808u },
                { "buttonInsert", 131809u },
                { "buttonRemove", 131810u }
            };
        }

        public bool CanAddToGroup(IAxis axisData)
        {
           // An axis needs motion control and a positive object number; for example MotionControl
           // true with ObjectNumber 0 is rejected.
           return axisData.MotionControl && axisData.ObjectNumber > 0;
        }

        public void SetCheckButtonDisableState()
        {
            bool bAxesSelected = (listBoxAxesGroups.SelectedIndices.Count > 0);
            bool bGroupSelected = (listBoxGroupComposition.SelectedIndices.Count > 0);
            buttonAdd.Enabled = bAxesSelected;
            // Insert needs a target position, so it requires a selection in both lists, while Add
            // only needs a source selection.
            buttonInsert.Enabled = bAxesSelected & bGroupSelected;
            
            bool bGroupsSelected = (listBoxGroupComposition.SelectedIndices.Count > 0);
            buttonRemove.Enabled =  bGroupsSelected;
        }

        private void ButtonCancelClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void ButtonOKClick(object sender, EventArgs e)
        {
            // Rebuilt from the list box rather than updated per move, so insertions, removals and
            // order are all captured in one pass.
            _listCompositions.Clear();
            foreach (var item in listBoxGroupComposition.Items)
                _listCompositions.Add(item.ToString());
            this.DialogResult = DialogResult.OK;
        }

        public void ListBoxAxesGroupsSelectedIndexChanged(object sender, EventArgs e)
        {
            SetCheckButtonDisableState();
        }

        public void ListBoxGroupCompositionSelectedIndexChanged(object sender, EventArgs e)
        {
            SetCheckButtonDisableState();
        }

        public void ButtonAddClick(object sender, EventArgs e)
        {
            ExchangeListSelection(listBoxAxesGroups, listBoxGroupComposition, true);
        }

        public void ButtonInsertClick(object sender, EventArgs e)
        {
            ExchangeListSelection(listBoxAxesGroups, listBoxGroupComposition, false);
        }

        public void ButtonRemoveClick(object sender, EventArgs e)
        {
            ExchangeListSelection(listBoxGroupComposition, listBoxAxesGroups, true);
        }

        public void ListBoxAxesGroupsDoubleClick(object sender, EventArgs e)
        {
            ButtonAddClick(sender, e);
        }

        public void ListBoxGroupCompositionDoubleClick(object sender, EventArgs e)
        {
            ButtonRemoveClick(sender, e);
        }

        /// <summary>
        /// Copies the text of listFrom's selected items into listTo, then deletes them from
        /// listFrom. With bAdd false, items go in at the first selected index of listTo; with
        /// nothing selected there, it falls back to appending.
        /// </summary>
        public void ExchangeListSelection(ListBox listFrom, ListBox listTo, bool bAdd)
        {
            int nSelectedFrom = listFrom.SelectedItems.Count;
            int nInsertionAfter = 0;
            if (!bAdd)
            {
                if (listTo.SelectedItems.Count <= 0)
                    bAdd = true;
                else
                    nInsertionAfter = listTo.SelectedIndices[0];
            }
            for (int n = 0; n < nSelectedFrom; n++)
            {
                string strFrom = listFrom.SelectedItems[n].ToString();
                // Appending into listBoxAxesGroups still ends in alphabetical order, because that
                // list has Sorted set.
                if (bAdd)
                    listTo.Items.Add(strFrom);
                else
                    listTo.Items.Insert(nInsertionAfter+n, strFrom);
            }
            // SelectedIndices is ascending and updates live as items go, so removal runs from the
            // last selected index down. With indices 1 and 3, removing 3 first leaves index 1
            // valid. Going upward would shift the remaining index and then read past the shrunken
            // collection.
            for (int n = (nSelectedFrom-1); n >= 0; n--)
                listFrom.Items.RemoveAt(listFrom.SelectedIndices[n]);
        }

		public bool MotionGroupCascading
		{
			get { return _bMotionGroupCascading; }
			set
			{
				// Switching on adds every other group's name once; switching off does not remove
				// names already added.
				if (value && !_bMotionGroupCascading)
					foreach (AxisGroupData axisGrpData in _listAxesGroupData.Where(axisGrpData => axisGrpData.Name != _axisGroupData.Name))
						listBoxAxesGroups.Items.Add(axisGrpData.Name);
				_bMotionGroupCascading = value;
			}
		}

        public List<String> ListCompositions
        {
            get { return _listCompositions; }
            // Replacing the list is allowed, but ButtonOKClick clears and refills whichever list
            // is held at that moment.
            set { _listCompositions = value; }
        }

        // to activate context help
        protected override void WndProc(ref Message m)
        {
            if (IsHandleCreated)
            {
                // this is the target form (dialog)
                if (m.HWnd.Equals(Handle))
                {
                    switch (m.Msg)
                    {
                        case WM_HELP:	// triggered by keyboard: SHIFT-F1
                            FocusHelper.HandleHelp(this, Controls, _hwmdiClient.HWMClient.GetHelpFileName(), _mapHelpIDs);
                            // Returning here skips base.WndProc, so default help processing does
                            // not run as well.
                            return;
                        case WM_CONTEXTMENU:	// triggered by mouse: Right Click
                            // The low 16 bits of LParam hold X and the next 16 hold Y; for example
                            // 0x00C80064 gives X = 100 and Y = 200.
                            int clientAreaPosX = m.LParam.ToInt32() & 0xFFFF;
                            int clientAreaPosY = (m.LParam.ToInt32() >> 16) & 0xFFFF;
                            FocusHelper.HandleContextHelp(this, new Point(clientAreaPosX, clientAreaPosY), _hwmdiClient.HWMClient.GetHelpFileName(), _mapHelpIDs);
                            return;
                    }
                }
            }
            // Every message not handled above keeps its default behaviour.
            base.WndProc(ref m);
        }

        #region Windows Forms Designer generated code
        /// <summary>
        /// Disposes the designer's components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }



        private IContainer components;
        private MyLabel labelName;
        private MyTextBox textBoxAxisGroupName;
        private MyButton buttonOK;
        private MyButton buttonCancel;
        private MyLabel labelAxesGroups;
        private MyLabel labelGroupComposition;
        private ListBox listBoxAxesGroups;
        private ListBox listBoxGroupComposition;
        private MyButton buttonAdd;
        private MyButton buttonInsert;
        private MyButton buttonRemove;

        /// <summary>
        /// Texts and layout come from the form's resources. Both lists use MultiSimple, so each
        /// click toggles an item's selection. Only the left list is sorted, and the group name box
        /// is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddGroupAxesDialog));
            this.labelName = new MyLabel();
            this.textBoxAxisGroupName = new MyTextBox();
            this.buttonOK = new MyButton();
            this.buttonCancel = new MyButton();
            this.labelAxesGroups = new MyLabel();
            this.labelGroupComposition = new MyLabel();
            this.listBoxAxesGroups = new ListBox();
            this.listBoxGroupComposition = new ListBox();
            this.buttonAdd = new MyButton();
            this.buttonInsert = new MyButton();
            this.buttonRemove = new MyButton();
            this.SuspendLayout();

            resources.ApplyResources(this.labelName, "labelName");
            this.labelName.Name = "labelName";

            resources.ApplyResources(this.textBoxAxisGroupName, "textBoxAxisGroupName");
            this.textBoxAxisGroupName.Name = "textBoxAxisGroupName";
            this.textBoxAxisGroupName.ReadOnly = true;

            resources.ApplyResources(this.buttonOK, "buttonOK");
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.UseVisualStyleBackColor = true;
		    this.buttonOK.Click += new EventHandler(ButtonOKClick);

            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(ButtonCancelClick);

            resources.ApplyResources(this.labelAxesGroups, "labelAxesGroups");
            this.labelAxesGroups.Name = "labelAxesGroups";

            resources.ApplyResources(this.labelGroupComposition, "labelGroupComposition");
            this.labelGroupComposition.Name = "labelGroupComposition";

            
            resources.ApplyResources(this.listBoxAxesGroups, "listBoxAxesGroups");
            this.listBoxAxesGroups.FormattingEnabled = true;
            this.listBoxAxesGroups.Name = "listBoxAxesGroups";
            this.listBoxAxesGroups.SelectionMode = SelectionMode.MultiSimple;
            this.listBoxAxesGroups.Sorted = true;
            
            resources.ApplyResources(this.listBoxGroupComposition, "listBoxGroupComposition");
            this.listBoxGroupComposition.FormattingEnabled = true;
            this.listBoxGroupComposition.Name = "listBoxGroupComposition";
            this.listBoxGroupComposition.SelectionMode = SelectionMode.MultiSimple;
            
            resources.ApplyResources(this.buttonAdd, "buttonAdd");
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.UseVisualStyleBackColor = true;

            resources.ApplyResources(this.buttonInsert, "buttonInsert");
            this.buttonInsert.Name = "buttonInsert";
            this.buttonInsert.UseVisualStyleBackColor = true;
            
            resources.ApplyResources(this.buttonRemove, "buttonRemove");
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.UseVisualStyleBackColor = true;
            
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.buttonOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.Controls.Add(this.buttonRemove);
            this.Controls.Add(this.buttonInsert);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.listBoxGroupComposition);
            this.Controls.Add(this.listBoxAxesGroups);
            this.Controls.Add(this.labelGroupComposition);
            this.Controls.Add(this.labelAxesGroups);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.textBoxAxisGroupName);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddGroupAxesDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
