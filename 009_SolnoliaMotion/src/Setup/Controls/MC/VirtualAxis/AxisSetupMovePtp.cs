/*
 * Lays out a setup page for one motion axis. It holds an axis animation with a slope-state
 * indicator over it, a stop button, a three-tab strip for step, endless and target moves, and a
 * column of parameter controls under section labels. Each item control is tied to its data or
 * command by the JetID string set in InitializeComponent. The constructor builds the controls
 * first and then overwrites the designer tab titles with localized strings.
 */
using System.ComponentModel;
using System.Windows.Forms;


using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls.MC.VirtualAxis
{
  /// <summary>
  /// A virtual motion control axis setup.
  /// </summary>
  public class AxisSetupMovePtp : SetupPage
  {
    private System.ComponentModel.IContainer components = null;
    private JetAxisAnimation      axisPanel1;
    private JetCommandButton      btnStop;
    private ZenriLixLabel        zenriLixLabel1;
    private TabControl            tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private JetCommandButton      btnMoveStepForward;
    private JetCommandButton      btnMoveStepBackward;
    private JetUnitLabel          jetUnitLabel2;
    /// <summary>
    /// Shares its JetID with jetUnitLabel2, so the step size box and the unit label beside it refer
    /// to the same item.
    /// </summary>
    private ZenriLixDoubleBox    jetDoubleBox2;
    private System.Windows.Forms.TabPage tabPage3;
    private ZenriLixGenericControl zenriLixGenericControl1;
    private JetCommandButton      btnMoveToTargetPosition;
    private ZenriLixLabel        zenriLixLabel4;
    private JetCommandButton      btnSetReferenceToTargetPos;
    private ZenriLixLabel        zenriLixLabel7;
    private ZenriLixGenericControl zenriLixGenericControl2;
    private ZenriLixGenericControl zenriLixGenericControl3;
    private ZenriLixGenericControl zenriLixGenericControl6;
    private ZenriLixGenericControl zenriLixGenericControl7;
    private ZenriLixGenericControl zenriLixGenericControl8;
    private ZenriLixGenericControl zenriLixGenericControl9;
    private ZenriLixGenericControl zenriLixGenericControl11;
    private ZenriLixGenericControl jetGenericControl13;
    private ZenriLixGenericControl zenriLixGenericControl12;
    private ZenriLixLabel        zenriLixLabel8;
    /// <summary>
    /// Placed inside the bounds of axisPanel1 and added to Controls first, which puts it in front
    /// of the animation.
    /// </summary>
    private JetSlopeState         jetSlopeState;
    /// <summary>
    /// Both endless buttons stop with MCForceStop; only their start commands differ by direction.
    /// </summary>
    private JetCommandStartStopButton btnMoveEndlessBackward;
    private JetCommandStartStopButton btnMoveEndlessForward;

    public AxisSetupMovePtp()
    {
      // Must run before the Text assignments below, because the tab page fields stay null until it
      // creates them.
      InitializeComponent();
      tabPage1.Text = MotionResources.Strings.GetString(82225);
      tabPage2.Text = MotionResources.Strings.GetString(82224);
      tabPage3.Text = MotionResources.Strings.GetString(7900);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // When disposing is false, the call comes from a finalizer, and the managed container is
      // left alone.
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisSetupMovePtp));
      this.btnStop = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.btnMoveStepForward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
      this.btnMoveStepBackward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
      this.jetUnitLabel2 = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetUnitLabel();
      this.jetDoubleBox2 = new ZenriLixDoubleBox();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.btnMoveEndlessBackward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton();
      this.btnMoveEndlessForward = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandStartStopButton();
      this.tabPage3 = new System.Windows.Forms.TabPage();
      this.zenriLixGenericControl1 = new ZenriLixGenericControl();
      this.btnMoveToTargetPosition = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
      this.zenriLixLabel4 = new ZenriLixLabel();
      this.btnSetReferenceToTargetPos = new Solnolia.Motion.Setup.View.WinForms.ItemControls.JetCommandButton();
      this.zenriLixLabel7 = new ZenriLixLabel();
      this.zenriLixGenericControl2 = new ZenriLixGenericControl();
      this.zenriLixGenericControl3 = new ZenriLixGenericControl();
      this.zenriLixGenericControl6 = new ZenriLixGenericControl();
      this.zenriLixGenericControl7 = new ZenriLixGenericControl();
      this.zenriLixGenericControl8 = new ZenriLixGenericControl();
      this.zenriLixGenericControl9 = new ZenriLixGenericControl();
      this.zenriLixGenericControl11 = new ZenriLixGenericControl();
      this.jetGenericControl13 = new ZenriLixGenericControl();
      this.zenriLixGenericControl12 = new ZenriLixGenericControl();
      this.zenriLixLabel8 = new ZenriLixLabel();
      this.zenriLixLabel1 = new ZenriLixLabel();
      this.axisPanel1 = new JetAxisAnimation();
      this.jetSlopeState = new JetSlopeState();
      this.tabControl1.SuspendLayout();
      this.tabPage1.SuspendLayout();
      this.tabPage2.SuspendLayout();
      this.tabPage3.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnStop
      // 
      this.btnStop.AcceleratorKey = System.Windows.Forms.Keys.None;
      this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
      this.btnStop.Image = ((System.Drawing.Image)(resources.GetObject("btnStop.Image")));
      this.btnStop.JetID = "MCStop";
      this.btnStop.Location = new System.Drawing.Point(312, 184);
      this.btnStop.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btnStop.Name = "btnStop";
      this.btnStop.Size = new System.Drawing.Size(50, 20);
      this.btnStop.TabIndex = 51;
      // 
      // tabControl1
      // 
      this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Bottom;
      this.tabControl1.Controls.Add(this.tabPage1);
      this.tabControl1.Controls.Add(this.tabPage2);
      this.tabControl1.Controls.Add(this.tabPage3);
      this.tabControl1.Location = new System.Drawing.Point(12, 168);
      this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(280, 68);
      this.tabControl1.TabIndex = 83;
      // 
      // tabPage1
      // 
      this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage1.Controls.Add(this.btnMoveStepForward);
      this.tabPage1.Controls.Add(this.btnMoveStepBackward);
      this.tabPage1.Controls.Add(this.jetUnitLabel2);
      this.tabPage1.Controls.Add(this.jetDoubleBox2);
      this.tabPage1.Location = new System.Drawing.Point(4, 4);
      this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.Size = new System.Drawing.Size(272, 42);
      this.tabPage1.TabIndex = 0;
      this.tabPage1.Text = "Step";
      // 
      // btnMoveStepForward
      // 
      this.btnMoveStepForward.AcceleratorKey = System.Windows.Forms.Keys.None;
      this.btnMoveStepForward.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
      this.btnMoveStepForward.Image = null;
      this.btnMoveStepForward.JetID = "MCMoveStepForward";
      this.btnMoveStepForward.Location = new System.Drawing.Point(230, 12);
      this.btnMoveStepForward.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btnMoveStepForward.Name = "btnMoveStepForward";
      this.btnMoveStepForward.Size = new System.Drawing.Size(39, 20);
      this.btnMoveStepForward.TabIndex = 56;
      // 
      // btnMoveStepBackward
      // 
      this.btnMoveStepBackward.AcceleratorKey = System.Windows.Forms.Keys.None;
      this.btnMoveStepBackward.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
      this.btnMoveStepBackward.Image = null;
      this.btnMoveStepBackward.JetID = "MCMoveStepBackward";
      this.btnMoveStepBackward.Location = new System.Drawing.Point(0, 12);
      this.btnMoveStepBackward.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btnMoveStepBackward.Name = "btnMoveStepBackward";
      this.btnMoveStepBackward.Size = new System.Drawing.Size(39, 20);
      this.btnMoveStepBackward.TabIndex = 53;
      // 
      // jetUnitLabel2
      // 
      this.jetUnitLabel2.BackColor = System.Drawing.Color.Transparent;
      this.jetUnitLabel2.JetID = "VIRT.MCAxis.MovePtpStep";
      this.jetUnitLabel2.Location = new System.Drawing.Point(167, 12);
      this.jetUnitLabel2.Name = "jetUnitLabel2";
      this.jetUnitLabel2.Size = new System.Drawing.Size(57, 20);
      this.jetUnitLabel2.TabIndex = 80;
      this.jetUnitLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // jetDoubleBox2
      // 
      this.jetDoubleBox2.JetID = "VIRT.MCAxis.MovePtpStep";
      this.jetDoubleBox2.Location = new System.Drawing.Point(54, 12);
      this.jetDoubleBox2.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
      this.jetDoubleBox2.Name = "jetDoubleBox2";
      this.jetDoubleBox2.Size = new System.Drawing.Size(107, 20);
      this.jetDoubleBox2.TabIndex = 79;
      // 
      // tabPage2
      // 
      this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage2.Controls.Add(this.btnMoveEndlessBackward);
      this.tabPage2.Controls.Add(this.btnMoveEndlessForward);
      this.tabPage2.Location = new System.Drawing.Point(4, 4);
      this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.Size = new System.Drawing.Size(272, 42);
      this.tabPage2.TabIndex = 1;
      this.tabPage2.Text = "Endless";
      // 
      // btnMoveEndlessBackward
      // 
      this.btnMoveEndlessBackward.Location = new System.Drawing.Point(0, 12);
      this.btnMoveEndlessBackward.Name = "btnMoveEndlessBackward";
      this.btnMoveEndlessBackward.Size = new System.Drawing.Size(40, 20);
      this.btnMoveEndlessBackward.StartCmdJetID = "MCMoveEndlessBackward";
      this.btnMoveEndlessBackward.StopCmdJetID = "MCForceStop";
      this.btnMoveEndlessBackward.TabIndex = 76;
      // 
      // btnMoveEndlessForward
      // 
      this.btnMoveEndlessForward.Location = new System.Drawing.Point(90, 12);
      this.btnMoveEndlessForward.Name = "btnMoveEndlessForward";
      this.btnMoveEndlessForward.Size = new System.Drawing.Size(40, 20);
      this.btnMoveEndlessForward.StartCmdJetID = "MCMoveEndlessForward";
      this.btnMoveEndlessForward.StopCmdJetID = "MCForceStop";
      this.btnMoveEndlessForward.TabIndex = 77;
      // 
      // tabPage3
      // 
      this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
      this.tabPage3.Controls.Add(this.zenriLixGenericControl1);
      this.tabPage3.Controls.Add(this.btnMoveToTargetPosition);
      this.tabPage3.Location = new System.Drawing.Point(4, 4);
      this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
      this.tabPage3.Name = "tabPage3";
      this.tabPage3.Size = new System.Drawing.Size(272, 42);
      this.tabPage3.TabIndex = 2;
      this.tabPage3.Text = "Target";
      // 
      // zenriLixGenericControl1
      // 
      this.zenriLixGenericControl1.JetID = "MC010502";
      this.zenriLixGenericControl1.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl1.Location = new System.Drawing.Point(3, 12);
      this.zenriLixGenericControl1.Name = "zenriLixGenericControl1";
      this.zenriLixGenericControl1.NameWidth = 100;
      this.zenriLixGenericControl1.Size = new System.Drawing.Size(210, 20);
      this.zenriLixGenericControl1.TabIndex = 16;
      this.zenriLixGenericControl1.Tag = "";
      this.zenriLixGenericControl1.UnitWidth = 30;
      this.zenriLixGenericControl1.ValueWidth = 80;
      // 
      // btnMoveToTargetPosition
      // 
      this.btnMoveToTargetPosition.AcceleratorKey = System.Windows.Forms.Keys.None;
      this.btnMoveToTargetPosition.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
      this.btnMoveToTargetPosition.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveToTargetPosition.Image")));
      this.btnMoveToTargetPosition.JetID = "MCMoveToTargetPosition";
      this.btnMoveToTargetPosition.Location = new System.Drawing.Point(230, 12);
      this.btnMoveToTargetPosition.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btnMoveToTargetPosition.Name = "btnMoveToTargetPosition";
      this.btnMoveToTargetPosition.Size = new System.Drawing.Size(39, 20);
      this.btnMoveToTargetPosition.TabIndex = 59;
      // 
      // zenriLixLabel4
      // 
      this.zenriLixLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
      this.zenriLixLabel4.DefaultText = "";
      this.zenriLixLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.zenriLixLabel4.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.zenriLixLabel4.LabelNo = ((ushort)(2124));
      this.zenriLixLabel4.Location = new System.Drawing.Point(386, 136);
      this.zenriLixLabel4.Name = "zenriLixLabel4";
      this.zenriLixLabel4.Size = new System.Drawing.Size(350, 16);
      this.zenriLixLabel4.TabIndex = 81;
      // 
      // btnSetReferenceToTargetPos
      // 
      this.btnSetReferenceToTargetPos.AcceleratorKey = System.Windows.Forms.Keys.None;
      this.btnSetReferenceToTargetPos.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
      this.btnSetReferenceToTargetPos.Image = null;
      this.btnSetReferenceToTargetPos.JetID = "MCSetReferenceToTargetPos";
      this.btnSetReferenceToTargetPos.Location = new System.Drawing.Point(606, 162);
      this.btnSetReferenceToTargetPos.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
      this.btnSetReferenceToTargetPos.Name = "btnSetReferenceToTargetPos";
      this.btnSetReferenceToTargetPos.Size = new System.Drawing.Size(130, 20);
      this.btnSetReferenceToTargetPos.TabIndex = 73;
      // 
      // zenriLixLabel7
      // 
      this.zenriLixLabel7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
      this.zenriLixLabel7.DefaultText = "";
      this.zenriLixLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.zenriLixLabel7.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.zenriLixLabel7.LabelNo = ((ushort)(12004));
      this.zenriLixLabel7.Location = new System.Drawing.Point(386, 12);
      this.zenriLixLabel7.Name = "zenriLixLabel7";
      this.zenriLixLabel7.Size = new System.Drawing.Size(350, 16);
      this.zenriLixLabel7.TabIndex = 61;
      // 
      // zenriLixGenericControl2
      // 
      this.zenriLixGenericControl2.JetID = "MC011001";
      this.zenriLixGenericControl2.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl2.Location = new System.Drawing.Point(386, 224);
      this.zenriLixGenericControl2.Name = "zenriLixGenericControl2";
      this.zenriLixGenericControl2.NameWidth = 200;
      this.zenriLixGenericControl2.Size = new System.Drawing.Size(350, 20);
      this.zenriLixGenericControl2.TabIndex = 17;
      this.zenriLixGenericControl2.Tag = "";
      this.zenriLixGenericControl2.UnitWidth = 50;
      // 
      // zenriLixGenericControl3
      // 
      this.zenriLixGenericControl3.JetID = "MC011101";
      this.zenriLixGenericControl3.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl3.Location = new System.Drawing.Point(386, 250);
      this.zenriLixGenericControl3.Name = "zenriLixGenericControl3";
      this.zenriLixGenericControl3.NameWidth = 200;
      this.zenriLixGenericControl3.Size = new System.Drawing.Size(350, 20);
      this.zenriLixGenericControl3.TabIndex = 18;
      this.zenriLixGenericControl3.Tag = "";
      this.zenriLixGenericControl3.UnitWidth = 50;
      // 
      // zenriLixGenericControl6
      // 
      this.zenriLixGenericControl6.JetID = "MC011201";
      this.zenriLixGenericControl6.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl6.Location = new System.Drawing.Point(386, 276);
      this.zenriLixGenericControl6.Name = "zenriLixGenericControl6";
      this.zenriLixGenericControl6.NameWidth = 200;
      this.zenriLixGenericControl6.Size = new System.Drawing.Size(350, 20);
      this.zenriLixGenericControl6.TabIndex = 19;
      this.zenriLixGenericControl6.Tag = "";
      this.zenriLixGenericControl6.UnitWidth = 50;
      // 
      // zenriLixGenericControl7
      // 
      this.zenriLixGenericControl7.JetID = "MC010506";
      this.zenriLixGenericControl7.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl7.Location = new System.Drawing.Point(386, 302);
      this.zenriLixGenericControl7.Name = "zenriLixGenericControl7";
      this.zenriLixGenericControl7.NameWidth = 200;
      this.zenriLixGenericControl7.Size = new System.Drawing.Size(350, 20);
      this.zenriLixGenericControl7.TabIndex = 20;
      this.zenriLixGenericControl7.Tag = "";
      this.zenriLixGenericControl7.UnitWidth = 50;
      // 
      // zenriLixGenericControl8
      // 
      this.zenriLixGenericControl8.JetID = "MC014001";
      this.zenriLixGenericControl8.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl8.Location = new System.Drawing.Point(386, 328);
      this.zenriLixGenericControl8.Name = "zenriLixGenericControl8";
      this.zenriLixGenericControl8.NameWidth = 200;
      this.zenriLixGenericControl8.Size = new System.Drawing.Size(350, 22);
      this.zenriLixGenericControl8.TabIndex = 21;
      this.zenriLixGenericControl8.Tag = "";
      this.zenriLixGenericControl8.UnitWidth = 50;
      // 
      // zenriLixGenericControl9
      // 
      this.zenriLixGenericControl9.JetID = "MC019208";
      this.zenriLixGenericControl9.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl9.Location = new System.Drawing.Point(386, 38);
      this.zenriLixGenericControl9.Name = "zenriLixGenericControl9";
      this.zenriLixGenericControl9.NameWidth = 200;
      this.zenriLixGenericControl9.Size = new System.Drawing.Size(350, 20);
      this.zenriLixGenericControl9.TabIndex = 22;
      this.zenriLixGenericControl9.Tag = "";
      this.zenriLixGenericControl9.UnitWidth = 50;
      // 
      // zenriLixGenericControl11
      // 
      this.zenriLixGenericControl11.JetID = "MC019206";
      this.zenriLixGenericControl11.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl11.Location = new System.Drawing.Point(386, 64);
      this.zenriLixGenericControl11.Name = "zenriLixGenericControl11";
      this.zenriLixGenericControl11.NameWidth = 200;
      this.zenriLixGenericControl11.Size = new System.Drawing.Size(350, 30);
      this.zenriLixGenericControl11.TabIndex = 24;
      this.zenriLixGenericControl11.Tag = "";
      this.zenriLixGenericControl11.UnitWidth = 50;
      // 
      // jetGenericControl13
      // 
      this.jetGenericControl13.JetID = "MC019006=4";
      this.jetGenericControl13.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.jetGenericControl13.Location = new System.Drawing.Point(386, 162);
      this.jetGenericControl13.Name = "jetGenericControl13";
      this.jetGenericControl13.NameWidth = 194;
      this.jetGenericControl13.Size = new System.Drawing.Size(214, 22);
      this.jetGenericControl13.TabIndex = 39;
      this.jetGenericControl13.Tag = "";
      this.jetGenericControl13.UnitWidth = 0;
      this.jetGenericControl13.ValueWidth = 20;
      // 
      // zenriLixGenericControl12
      // 
      this.zenriLixGenericControl12.JetID = "MC019209";
      this.zenriLixGenericControl12.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.OneLine;
      this.zenriLixGenericControl12.Location = new System.Drawing.Point(386, 98);
      this.zenriLixGenericControl12.Name = "zenriLixGenericControl12";
      this.zenriLixGenericControl12.NameWidth = 200;
      this.zenriLixGenericControl12.Size = new System.Drawing.Size(350, 20);
      this.zenriLixGenericControl12.TabIndex = 37;
      this.zenriLixGenericControl12.Tag = "";
      this.zenriLixGenericControl12.UnitWidth = 50;
      // 
      // zenriLixLabel8
      // 
      this.zenriLixLabel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
      this.zenriLixLabel8.DefaultText = "";
      this.zenriLixLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.zenriLixLabel8.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.zenriLixLabel8.LabelNo = ((ushort)(2536));
      this.zenriLixLabel8.Location = new System.Drawing.Point(386, 198);
      this.zenriLixLabel8.Name = "zenriLixLabel8";
      this.zenriLixLabel8.Size = new System.Drawing.Size(350, 16);
      this.zenriLixLabel8.TabIndex = 63;
      // 
      // zenriLixLabel1
      // 
      this.zenriLixLabel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(153)))));
      this.zenriLixLabel1.DefaultText = "Mechanik / Last";
      this.zenriLixLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.zenriLixLabel1.ForeColor = System.Drawing.SystemColors.ControlLight;
      this.zenriLixLabel1.LabelNo = ((ushort)(11001));
      this.zenriLixLabel1.Location = new System.Drawing.Point(12, 12);
      this.zenriLixLabel1.Name = "zenriLixLabel1";
      this.zenriLixLabel1.Size = new System.Drawing.Size(350, 16);
      this.zenriLixLabel1.TabIndex = 76;
      // 
      // axisPanel1
      // 
      this.axisPanel1.AxCategory = AxisCategory.MC_JM2xx;
      this.axisPanel1.Location = new System.Drawing.Point(12, 38);
      this.axisPanel1.Name = "axisPanel1";
      this.axisPanel1.Size = new System.Drawing.Size(350, 120);
      this.axisPanel1.SwitchesSupported = false;
      this.axisPanel1.TabIndex = 1;
      // 
      // jetSlopeState
      // 
      this.jetSlopeState.BackColor = System.Drawing.SystemColors.Control;
      this.jetSlopeState.Location = new System.Drawing.Point(17, 43);
      this.jetSlopeState.Margin = new System.Windows.Forms.Padding(4);
      this.jetSlopeState.MotionObject = JetSlopeState.MotionObjectType.MCJM2xx;
      this.jetSlopeState.Name = "jetSlopeState";
      this.jetSlopeState.Size = new System.Drawing.Size(34, 14);
      this.jetSlopeState.TabIndex = 84;
      // 
      // AxisSetupMovePtp
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.jetSlopeState);
      this.Controls.Add(this.zenriLixLabel4);
      this.Controls.Add(this.btnSetReferenceToTargetPos);
      this.Controls.Add(this.tabControl1);
      this.Controls.Add(this.zenriLixLabel7);
      this.Controls.Add(this.zenriLixGenericControl2);
      this.Controls.Add(this.zenriLixLabel1);
      this.Controls.Add(this.zenriLixGenericControl3);
      this.Controls.Add(this.btnStop);
      this.Controls.Add(this.zenriLixGenericControl6);
      this.Controls.Add(this.axisPanel1);
      this.Controls.Add(this.zenriLixGenericControl7);
      this.Controls.Add(this.zenriLixLabel8);
      this.Controls.Add(this.zenriLixGenericControl8);
      this.Controls.Add(this.zenriLixGenericControl12);
      this.Controls.Add(this.zenriLixGenericControl9);
      this.Controls.Add(this.jetGenericControl13);
      this.Controls.Add(this.zenriLixGenericControl11);
      this.Name = "AxisSetupMovePtp";
      this.Size = new System.Drawing.Size(751, 367);
      this.tabControl1.ResumeLayout(false);
      this.tabPage1.ResumeLayout(false);
      this.tabPage2.ResumeLayout(false);
      this.tabPage3.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  }
}
