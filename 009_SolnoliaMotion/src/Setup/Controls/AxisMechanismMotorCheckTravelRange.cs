/*
 * Shows the mechanical travel parameters of an axis as a formula, next to the required and the
 * maximum number of motor revolutions, and shows a warning when the maximum is lower than the
 * required count. The constructor picks one of three static alias-to-ID maps by axis category and
 * writes its IDs into the child item controls. UpdateBindings then creates four data items from
 * the same map and binds any nested setup controls. Every value change runs Refresh, which sets
 * the scaling-factor box and the warning label. ShowDialog builds the control, binds it, refreshes
 * it, shows it through CustomDialog and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls
{
    public class AxisMechanismMotorCheckTravelRange : JetSetupControl
    {
        /// <summary>
        /// Keys shared by all three maps. Every map must hold every alias, because each lookup uses
        /// the dictionary indexer, which throws KeyNotFoundException for a missing key.
        /// </summary>
        private enum ItemAlias
        {
            AxisMechanism,
            UnitPosition,
            TravelLimitPos,
            TravelLimitNeg,
            LinearRotationRatio,
            GearRatioMotor,
            GearRatioMechanism,
            ReqNoOfMotorRevs,
            MaxNoOfMotorRevs
        }

        #region Map

        private static readonly Dictionary<ItemAlias, string> MAP_JM2xx =
            new Dictionary<ItemAlias, string>();

        private static readonly Dictionary<ItemAlias, string> MAP_MC_JM2xx =
            new Dictionary<ItemAlias, string>();

        private static readonly Dictionary<ItemAlias, string> MAP_MC_JM1xxx =
            new Dictionary<ItemAlias, string>();

        /// <summary>
        /// Runs once, before the first instance is created, so the maps are full before any
        /// constructor reads them. The two MC maps hold the same IDs except for MaxNoOfMotorRevs.
        /// </summary>
        static AxisMechanismMotorCheckTravelRange()
        {
            MAP_JM2xx.Add(
                ItemAlias.AxisMechanism,
                "VIRT.Config.Axis.Mechanism"
            );
            MAP_JM2xx.Add(
                ItemAlias.UnitPosition,
                "VIRT.Config.Unit.Position"
            );
            MAP_JM2xx.Add(
                ItemAlias.TravelLimitPos,
                "DR182"
            );
            MAP_JM2xx.Add(
                ItemAlias.TravelLimitNeg,
                "DR183"
            );
            MAP_JM2xx.Add(
                ItemAlias.LinearRotationRatio,
                "DR196"
            );
            MAP_JM2xx.Add(
                ItemAlias.GearRatioMotor,
                "DR194"
            );
            MAP_JM2xx.Add(
                ItemAlias.GearRatioMechanism,
                "DR195"
            );
            MAP_JM2xx.Add(
                ItemAlias.ReqNoOfMotorRevs,
                "VIRT.JMAxis.RequiredNoOfMotorRevolutions"
            );
            MAP_JM2xx.Add(
                ItemAlias.MaxNoOfMotorRevs,
                "VIRT.Drive.MaxNoOfPresMotorRevs"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.AxisMechanism,
                "VIRT.Config.Axis.Mechanism"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.UnitPosition,
                "VIRT.Config.Unit.Position"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.TravelLimitPos,
                "MC013005"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.TravelLimitNeg,
                "MC013006"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.LinearRotationRatio,
                "MC013002"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.GearRatioMotor,
                "MC013003"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.GearRatioMechanism,
                "MC013004"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.ReqNoOfMotorRevs,
                "VIRT.MCAxis.RequiredNoOfMotorRevolutions"
            );
            MAP_MC_JM2xx.Add(
                ItemAlias.MaxNoOfMotorRevs,
                "VIRT.Drive.MaxNoOfPresMotorRevs"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.AxisMechanism,
                "VIRT.Config.Axis.Mechanism"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.UnitPosition,
                "VIRT.Config.Unit.Position"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.TravelLimitPos,
                "MC013005"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.TravelLimitNeg,
                "MC013006"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.LinearRotationRatio,
                "MC013002"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.GearRatioMotor,
                "MC013003"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.GearRatioMechanism,
                "MC013004"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.ReqNoOfMotorRevs,
                "VIRT.MCAxis.RequiredNoOfMotorRevolutions"
            );
            MAP_MC_JM1xxx.Add(
                ItemAlias.MaxNoOfMotorRevs,
                "VIRT.DP.MaxNoOfPresMotorRevs"
            );
        }

        /// <summary>
        /// Maps the position unit text to the text shown for one revolution. A unit that is not a
        /// key here is shown as "???".
        /// </summary>
        private static readonly Dictionary<String, String> scalingFactors =
            new Dictionary<string, string>()
            {
                { "°", "360°" },
                { "rad", "2 π" },
                { "rev", "1" }
            };

        #endregion Map

        /// <summary>
        /// Points to one of the shared static maps and is never changed after the constructor.
        /// </summary>
        private readonly Dictionary<ItemAlias, string> _itemMap;

        /// <summary>
        /// These four items stay null until UpdateBindings runs, so Refresh and the two properties
        /// check for null before reading them.
        /// </summary>
        private IJetDataItem<Int32> _axisMechanism;
        private IJetDataItem<String> _unitPosition;
        private IJetDataItem<Double> _reqNoOfMotorRevs;
        private IJetDataItem<Int32> _maxNoOfMotorRevs;

        #region Konstruktor

        /// <summary>
        /// Defaults to the MC_JM1xxx map, so a control built without a category gets that map's
        /// IDs.
        /// </summary>
        public AxisMechanismMotorCheckTravelRange() 
            : this(AxisCategory.MC_JM1xxx)
        {
            // Nothing
        }

        public AxisMechanismMotorCheckTravelRange(AxisCategory axisCategory)
        {
            // Must come before UpdateItemIDs, because that method writes into the child controls
            // created here and replaces their designer JetIDs.
            InitializeComponent();

            switch (axisCategory)
            {
                case AxisCategory.JM2xx:
                    _itemMap = MAP_JM2xx;
                    break;
                case AxisCategory.MC_JM2xx:
                    _itemMap = MAP_MC_JM2xx;
                    break;
                case AxisCategory.MC_JM1xxx:
                // MC_JM3xxx uses the same map as MC_JM1xxx.
                case AxisCategory.MC_JM3xxx:
                    _itemMap = MAP_MC_JM1xxx;
                    break;
            }

            UpdateItemIDs();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Sets the JetID of the seven item controls. AxisMechanism and UnitPosition have no
        /// control of their own and are only read as data items in UpdateBindings.
        /// </summary>
        protected void UpdateItemIDs()
        {
            itemTravelLimitPos.JetID = _itemMap[ItemAlias.TravelLimitPos];
            itemTravelLimitNeg.JetID = _itemMap[ItemAlias.TravelLimitNeg];
            itemLinRotRatio.JetID = _itemMap[ItemAlias.LinearRotationRatio];
            itemGearRatioMotor.JetID = _itemMap[ItemAlias.GearRatioMotor];
            itemGearRatioMech.JetID = _itemMap[ItemAlias.GearRatioMechanism];
            itemRequiredNoOfMotorRevs.JetID = _itemMap[ItemAlias.ReqNoOfMotorRevs];
            itemMaxNoOfMotorRevs.JetID = _itemMap[ItemAlias.MaxNoOfMotorRevs];
        }

        #endregion

        #region UpdateBindings

        public override void UpdateBindings(ISetupControlContext setupContext)
        {
            CreateDataItem(setupContext, _itemMap[ItemAlias.AxisMechanism], out _axisMechanism);
            CreateDataItem(setupContext, _itemMap[ItemAlias.UnitPosition], out _unitPosition);
            CreateDataItem(setupContext, _itemMap[ItemAlias.ReqNoOfMotorRevs], out _reqNoOfMotorRevs);
            CreateDataItem(setupContext, _itemMap[ItemAlias.MaxNoOfMotorRevs], out _maxNoOfMotorRevs);

            // Walks the direct children, and through the helper every level below them, so nested
            // setup controls bind to the same context.
            foreach (Control c in Controls)
                UpdateBindings(setupContext, c);
        }

        /// <summary>
        /// Each call has its own try block. If a child's binding throws, the error is shown in a
        /// message box and that child's own subtree is skipped, while the caller's loop goes on
        /// with the next sibling.
        /// </summary>
        private void UpdateBindings(ISetupControlContext setupContext, Control control)
        {
            try
            {
                if (control is JetSetupControl setupControl)
                    setupControl.UpdateBindings(setupContext);

                foreach (Control c in control.Controls)
                    UpdateBindings(setupContext, c);

            }
            catch (Exception ex)
            {
                MessageBox.Show($"{GetType().FullName} - Internal Error: {ex.Message}");
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns 0 while the item is unbound.
        /// </summary>
        private int MaxNoOfMotorRevolutions
        {
            get
            {
                if (_maxNoOfMotorRevs != null)
                    return _maxNoOfMotorRevs.Value;

                return 0;
            }
        }

        private int RequiredNoOfMotorRevolutions
        {
            get
            {
                // Rounds the required count up to a whole revolution, so 12.2 becomes 13. While
                // the item is unbound the value is 0.
                return Convert.ToInt32(Math.Ceiling((_reqNoOfMotorRevs == null) ? 0 : _reqNoOfMotorRevs.Value));
            }
        }

        #endregion

        #region Refresh

        /// <summary>
        /// A change in any bound item redraws the whole check.
        /// </summary>
        protected override void OnValueChanged<T>(IJetDataItem<T> jetItem)
        {
            Refresh();
        }

        public override void Refresh()
        {
            // Does nothing until both items exist, which means UpdateBindings has to run first.
            if (_axisMechanism == null || _unitPosition == null)
                return;

            // A mechanism value of 1 hides the scaling-factor box. Any other value shows the
            // factor for the current unit, so "rad" shows "2 π".
            if (_axisMechanism.Value == 1)
            {
                pi360.Text = String.Empty;
                pi360.Visible = false;
            }
            else
            {
                var unitPos = (_unitPosition == null) ? string.Empty : _unitPosition.Value;

                pi360.Text = scalingFactors.ContainsKey(unitPos) ? scalingFactors[unitPos] : "???";
                pi360.Visible = true;
            }

            var sb = new System.Text.StringBuilder();

            // Example: a maximum of 10 and a required 12.3, rounded to 13, gives 10 < 13, so the
            // two resource strings make up the warning. Equal counts give no message, and so does
            // the case where both items are unbound and both counts are 0.
            if (MaxNoOfMotorRevolutions < RequiredNoOfMotorRevolutions)
            {
                sb.AppendLine(MotionResources.Strings.GetString(71108) + "\n");
                sb.AppendLine(MotionResources.Strings.GetString(100007));
            }

            // An empty builder hides the label.
            SetMessage(sb.ToString());
        }

        /// <summary>
        /// Keeps the label hidden whenever there is nothing to say.
        /// </summary>
        private void SetMessage(string text)
        {
            lblMessage.Text = text;
            lblMessage.Visible = !string.IsNullOrEmpty(text);
        }

        #endregion

        #region ShowDialog

        public static void ShowDialog(IWin32Window owner, ISetupDataSource setupContext, AxisCategory axisCategory, string text)
        {
            var form = new AxisMechanismMotorCheckTravelRange(axisCategory);
            // Binding must come before Refresh, which would otherwise return early with nothing
            // set.
            form.UpdateBindings(new SetupControlContext(setupContext));
            form.Refresh();

            // The dialog title comes from resource string 100008, and the only button offered is
            // Close.
            CustomDialog.Instance.Show(owner, form, MotionResources.Strings.GetString(100008), CustomDialog.ButtonClose);

            // Runs after Show returns, once the dialog no longer uses the control.
            form.Dispose();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Frees the designer container only on an explicit dispose, then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Designer-Code

        private IContainer components; 

        private void InitializeComponent()
        {
            this.multiply2 = new Label();
            this.lblMessage = new Label();
            this.itemMaxNoOfMotorRevs = new ZenriLixGenericControl();
            this.symbolLine1 = new SymbolLine();
            this.itemTravelLimitNeg = new ZenriLixGenericControl();
            this.itemRequiredNoOfMotorRevs = new ZenriLixGenericControl();
            this.itemGearRatioMech = new ZenriLixGenericControl();
            this.itemLinRotRatio = new ZenriLixGenericControl();
            this.itemGearRatioMotor = new ZenriLixGenericControl();
            this.itemTravelLimitPos = new ZenriLixGenericControl();
            this.zenriLixLabel2 = new ZenriLixLabel();
            this.zenriLixLabel1 = new ZenriLixLabel();
            this.equalsBottom1 = new SymbolLine();
            this.equalsBottom2 = new SymbolLine();
            this.fractionLine2 = new SymbolLine();
            this.fractionLine1 = new SymbolLine();
            this.pi360 = new TextBox();
            this.SuspendLayout();
            // 
            // multiply2
            // 
            this.multiply2.AutoSize = true;
            this.multiply2.Font = new Font("Microsoft Sans Serif", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.multiply2.Location = new Point(324, 165);
            this.multiply2.Name = "multiply2";
            this.multiply2.Size = new Size(27, 25);
            this.multiply2.TabIndex = 46;
            this.multiply2.Text = "X";
            // 
            // lblMessage
            // 
            this.lblMessage.BackColor = Color.MistyRose;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.ForeColor = Color.Red;
            this.lblMessage.Location = new Point(12, 259);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(666, 74);
            this.lblMessage.TabIndex = 63;
            this.lblMessage.Text = "Text";
            // 
            // itemMaxNoOfMotorRevs
            // 
            this.itemMaxNoOfMotorRevs.JetID = "VIRT.DP.MaxNoOfPresMotorRevs";
            this.itemMaxNoOfMotorRevs.JetLayout = JetGenericControl.ControlLayout.OneLine;
            this.itemMaxNoOfMotorRevs.Location = new Point(12, 41);
            this.itemMaxNoOfMotorRevs.Margin = new Padding(4);
            this.itemMaxNoOfMotorRevs.Name = "itemMaxNoOfMotorRevs";
            this.itemMaxNoOfMotorRevs.NameWidth = 526;
            this.itemMaxNoOfMotorRevs.Size = new Size(616, 20);
            this.itemMaxNoOfMotorRevs.TabIndex = 103;
            this.itemMaxNoOfMotorRevs.Tag = "DR103";
            this.itemMaxNoOfMotorRevs.UnitWidth = 10;
            this.itemMaxNoOfMotorRevs.ValueWidth = 80;
            // 
            // symbolLine1
            // 
            this.symbolLine1.ArrowBotRight = false;
            this.symbolLine1.ArrowTopLeft = false;
            this.symbolLine1.BackColor = SystemColors.ControlLight;
            this.symbolLine1.Horizontal = true;
            this.symbolLine1.Location = new Point(155, 152);
            this.symbolLine1.Name = "symbolLine1";
            this.symbolLine1.Size = new Size(16, 10);
            this.symbolLine1.TabIndex = 102;
            this.symbolLine1.Thickness = 2F;
            // 
            // itemTravelLimitNeg
            // 
            this.itemTravelLimitNeg.JetID = "MC013006";
            this.itemTravelLimitNeg.JetLayout = JetGenericControl.ControlLayout.TwoLines;
            this.itemTravelLimitNeg.Location = new Point(183, 124);
            this.itemTravelLimitNeg.Margin = new Padding(4);
            this.itemTravelLimitNeg.Name = "itemTravelLimitNeg";
            this.itemTravelLimitNeg.NameWidth = 140;
            this.itemTravelLimitNeg.Size = new Size(140, 45);
            this.itemTravelLimitNeg.TabIndex = 101;
            this.itemTravelLimitNeg.Tag = "";
            this.itemTravelLimitNeg.UnitWidth = 60;
            this.itemTravelLimitNeg.ValueWidth = 80;
            // 
            // itemRequiredNoOfMotorRevs
            // 
            this.itemRequiredNoOfMotorRevs.JetID = "VIRT.MCAxis.RequiredNoOfMotorRevolutions";
            this.itemRequiredNoOfMotorRevs.JetLayout = JetGenericControl.ControlLayout.TwoLines;
            this.itemRequiredNoOfMotorRevs.Location = new Point(538, 127);
            this.itemRequiredNoOfMotorRevs.Margin = new Padding(4);
            this.itemRequiredNoOfMotorRevs.Name = "itemRequiredNoOfMotorRevs";
            this.itemRequiredNoOfMotorRevs.NameWidth = 140;
            this.itemRequiredNoOfMotorRevs.Size = new Size(140, 68);
            this.itemRequiredNoOfMotorRevs.TabIndex = 98;
            this.itemRequiredNoOfMotorRevs.Tag = "";
            this.itemRequiredNoOfMotorRevs.UnitWidth = 60;
            this.itemRequiredNoOfMotorRevs.ValueWidth = 80;
            // 
            // itemGearRatioMech
            // 
            this.itemGearRatioMech.JetID = "MC013004";
            this.itemGearRatioMech.JetLayout = JetGenericControl.ControlLayout.TwoLines;
            this.itemGearRatioMech.Location = new Point(352, 188);
            this.itemGearRatioMech.Margin = new Padding(4);
            this.itemGearRatioMech.Name = "itemGearRatioMech";
            this.itemGearRatioMech.NameWidth = 140;
            this.itemGearRatioMech.Size = new Size(140, 54);
            this.itemGearRatioMech.TabIndex = 97;
            this.itemGearRatioMech.Tag = "";
            this.itemGearRatioMech.UnitWidth = 60;
            this.itemGearRatioMech.ValueWidth = 80;
            // 
            // itemLinRotRatio
            // 
            this.itemLinRotRatio.JetID = "MC013002";
            this.itemLinRotRatio.JetLayout = JetGenericControl.ControlLayout.TwoLines;
            this.itemLinRotRatio.Location = new Point(98, 188);
            this.itemLinRotRatio.Margin = new Padding(4);
            this.itemLinRotRatio.Name = "itemLinRotRatio";
            this.itemLinRotRatio.NameWidth = 140;
            this.itemLinRotRatio.Size = new Size(140, 54);
            this.itemLinRotRatio.TabIndex = 96;
            this.itemLinRotRatio.Tag = "";
            this.itemLinRotRatio.UnitWidth = 60;
            this.itemLinRotRatio.ValueWidth = 80;
            // 
            // itemGearRatioMotor
            // 
            this.itemGearRatioMotor.JetID = "MC013003";
            this.itemGearRatioMotor.JetLayout = JetGenericControl.ControlLayout.TwoLines;
            this.itemGearRatioMotor.Location = new Point(352, 124);
            this.itemGearRatioMotor.Margin = new Padding(4);
            this.itemGearRatioMotor.Name = "itemGearRatioMotor";
            this.itemGearRatioMotor.NameWidth = 140;
            this.itemGearRatioMotor.Size = new Size(140, 45);
            this.itemGearRatioMotor.TabIndex = 95;
            this.itemGearRatioMotor.Tag = "";
            this.itemGearRatioMotor.UnitWidth = 60;
            this.itemGearRatioMotor.ValueWidth = 80;
            // 
            // itemTravelLimitPos
            // 
            this.itemTravelLimitPos.JetID = "MC013005";
            this.itemTravelLimitPos.JetLayout = JetGenericControl.ControlLayout.TwoLines;
            this.itemTravelLimitPos.Location = new Point(12, 124);
            this.itemTravelLimitPos.Margin = new Padding(4);
            this.itemTravelLimitPos.Name = "itemTravelLimitPos";
            this.itemTravelLimitPos.NameWidth = 140;
            this.itemTravelLimitPos.Size = new Size(140, 45);
            this.itemTravelLimitPos.TabIndex = 94;
            this.itemTravelLimitPos.Tag = "";
            this.itemTravelLimitPos.UnitWidth = 60;
            this.itemTravelLimitPos.ValueWidth = 80;
            // 
            // zenriLixLabel2
            // 
            this.zenriLixLabel2.DefaultText = "Maximale Anzahl an Motorumdrehungen";
            this.zenriLixLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel2.LabelNo = 100009;
            this.zenriLixLabel2.Location = new Point(12, 8);
            this.zenriLixLabel2.Margin = new Padding(4, 4, 4, 4);
            this.zenriLixLabel2.Name = "zenriLixLabel2";
            this.zenriLixLabel2.Size = new Size(311, 25);
            this.zenriLixLabel2.TabIndex = 57;
            // 
            // zenriLixLabel1
            // 
            this.zenriLixLabel1.DefaultText = "X Mechanische Parameter";
            this.zenriLixLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.zenriLixLabel1.LabelNo = 71104;
            this.zenriLixLabel1.Location = new Point(12, 85);
            this.zenriLixLabel1.Margin = new Padding(4, 4, 4, 4);
            this.zenriLixLabel1.Name = "zenriLixLabel1";
            this.zenriLixLabel1.Size = new Size(196, 25);
            this.zenriLixLabel1.TabIndex = 56;
            // 
            // equalsBottom1
            // 
            this.equalsBottom1.ArrowBotRight = false;
            this.equalsBottom1.ArrowTopLeft = false;
            this.equalsBottom1.BackColor = SystemColors.ControlLight;
            this.equalsBottom1.Horizontal = true;
            this.equalsBottom1.Location = new Point(502, 166);
            this.equalsBottom1.Name = "equalsBottom1";
            this.equalsBottom1.Size = new Size(25, 10);
            this.equalsBottom1.TabIndex = 48;
            this.equalsBottom1.Thickness = 2F;
            // 
            // equalsBottom2
            // 
            this.equalsBottom2.ArrowBotRight = false;
            this.equalsBottom2.ArrowTopLeft = false;
            this.equalsBottom2.BackColor = SystemColors.ControlLight;
            this.equalsBottom2.Horizontal = true;
            this.equalsBottom2.Location = new Point(502, 177);
            this.equalsBottom2.Name = "equalsBottom2";
            this.equalsBottom2.Size = new Size(25, 10);
            this.equalsBottom2.TabIndex = 47;
            this.equalsBottom2.Thickness = 2F;
            // 
            // fractionLine2
            // 
            this.fractionLine2.ArrowBotRight = false;
            this.fractionLine2.ArrowTopLeft = false;
            this.fractionLine2.BackColor = SystemColors.ControlLight;
            this.fractionLine2.Horizontal = true;
            this.fractionLine2.Location = new Point(352, 171);
            this.fractionLine2.Name = "fractionLine2";
            this.fractionLine2.Size = new Size(140, 10);
            this.fractionLine2.TabIndex = 39;
            this.fractionLine2.Thickness = 2F;
            // 
            // fractionLine1
            // 
            this.fractionLine1.ArrowBotRight = false;
            this.fractionLine1.ArrowTopLeft = false;
            this.fractionLine1.BackColor = SystemColors.ControlLight;
            this.fractionLine1.Horizontal = true;
            this.fractionLine1.Location = new Point(12, 171);
            this.fractionLine1.Name = "fractionLine1";
            this.fractionLine1.Size = new Size(311, 10);
            this.fractionLine1.TabIndex = 36;
            this.fractionLine1.Thickness = 2F;
            // 
            // pi360
            // 
            this.pi360.Location = new Point(139, 219);
            this.pi360.Name = "pi360";
            this.pi360.ReadOnly = true;
            this.pi360.Size = new Size(51, 20);
            this.pi360.TabIndex = 105;
            this.pi360.TextAlign = HorizontalAlignment.Center;
            // 
            // AxisMechanismMotorCheckTravelRange
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlLight;
            this.Controls.Add(this.pi360);
            this.Controls.Add(this.itemMaxNoOfMotorRevs);
            this.Controls.Add(this.symbolLine1);
            this.Controls.Add(this.itemTravelLimitNeg);
            this.Controls.Add(this.multiply2);
            this.Controls.Add(this.itemRequiredNoOfMotorRevs);
            this.Controls.Add(this.itemGearRatioMech);
            this.Controls.Add(this.itemLinRotRatio);
            this.Controls.Add(this.itemGearRatioMotor);
            this.Controls.Add(this.itemTravelLimitPos);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.zenriLixLabel2);
            this.Controls.Add(this.zenriLixLabel1);
            this.Controls.Add(this.equalsBottom1);
            this.Controls.Add(this.equalsBottom2);
            this.Controls.Add(this.fractionLine2);
            this.Controls.Add(this.fractionLine1);
            this.Name = "AxisMechanismMotorCheckTravelRange";
            this.Size = new Size(694, 349);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Label multiply2;
        private SymbolLine fractionLine1;
        private SymbolLine fractionLine2;
        private SymbolLine equalsBottom2;
        private SymbolLine equalsBottom1;
        private ZenriLixLabel zenriLixLabel1;
        private ZenriLixLabel zenriLixLabel2;
        /// <summary>
        /// Holds the warning text. SetMessage shows it only when the text is not empty.
        /// </summary>
        private Label lblMessage;
        private ZenriLixGenericControl itemTravelLimitPos;
        private ZenriLixGenericControl itemGearRatioMotor;
        private ZenriLixGenericControl itemLinRotRatio;
        private ZenriLixGenericControl itemGearRatioMech;
        private ZenriLixGenericControl itemRequiredNoOfMotorRevs;
        private ZenriLixGenericControl itemTravelLimitNeg;
        private SymbolLine symbolLine1;
        /// <summary>
        /// Its JetID is replaced by UpdateItemIDs, so the designer value is used only by the
        /// MC_JM1xxx map, which holds the same ID.
        /// </summary>
        private ZenriLixGenericControl itemMaxNoOfMotorRevs;
        /// <summary>
        /// A read-only box that Refresh fills with the scaling factor for the position unit, or
        /// hides when the mechanism value is 1.
        /// </summary>
        private TextBox pi360;

        #endregion
    }
}
