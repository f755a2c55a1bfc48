namespace FenvoDor.ViewClasses
{
    using Solnolia.Controls;

    partial class STXVMConfigurationPage
    {   
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// Disposes resources that are no longer needed. If the <b>Dispose</b>
        /// method has not already been called and if <i>disposing</i> is true, it releases all references.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    {                
                    components.Dispose();
                    }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(STXVMConfigurationPage));
            this.tabControlSTXVM = new System.Windows.Forms.TabControl();
            this.tabPageSimulation = new System.Windows.Forms.TabPage();
            this.cbResetFileSystemOnRestart = new System.Windows.Forms.CheckBox();
            this.pictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.btnRestartStxVM = new System.Windows.Forms.Button();
            this.pictureBoxStateOff = new System.Windows.Forms.PictureBox();
            this.pictureBoxStateOn = new System.Windows.Forms.PictureBox();
            this.groupBoxOutputs = new System.Windows.Forms.GroupBox();
            this.pictureBoxO116 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO115 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO114 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO113 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO112 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO111 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO110 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO109 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO108 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO107 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO106 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO105 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO104 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO103 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO102 = new System.Windows.Forms.PictureBox();
            this.pictureBoxO101 = new System.Windows.Forms.PictureBox();
            this.labelO116 = new System.Windows.Forms.Label();
            this.labelO115 = new System.Windows.Forms.Label();
            this.labelO114 = new System.Windows.Forms.Label();
            this.labelO113 = new System.Windows.Forms.Label();
            this.labelO112 = new System.Windows.Forms.Label();
            this.labelO111 = new System.Windows.Forms.Label();
            this.labelO110 = new System.Windows.Forms.Label();
            this.labelO109 = new System.Windows.Forms.Label();
            this.labelO108 = new System.Windows.Forms.Label();
            this.labelO107 = new System.Windows.Forms.Label();
            this.labelO106 = new System.Windows.Forms.Label();
            this.labelO105 = new System.Windows.Forms.Label();
            this.labelO104 = new System.Windows.Forms.Label();
            this.labelO103 = new System.Windows.Forms.Label();
            this.labelO102 = new System.Windows.Forms.Label();
            this.labelO101 = new System.Windows.Forms.Label();
            this.textBoxState = new System.Windows.Forms.TextBox();
            this.labelState = new System.Windows.Forms.Label();
            this.textBoxProgram = new System.Windows.Forms.TextBox();
            this.labelProgram = new System.Windows.Forms.Label();
            this.groupBoxInputs = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelSwitches = new System.Windows.Forms.Label();
            this.checkBoxI116 = new System.Windows.Forms.CheckBox();
            this.checkBoxI115 = new System.Windows.Forms.CheckBox();
            this.checkBoxI114 = new System.Windows.Forms.CheckBox();
            this.checkBoxI113 = new System.Windows.Forms.CheckBox();
            this.checkBoxI112 = new System.Windows.Forms.CheckBox();
            this.checkBoxI111 = new System.Windows.Forms.CheckBox();
            this.checkBoxI110 = new System.Windows.Forms.CheckBox();
            this.checkBoxI109 = new System.Windows.Forms.CheckBox();
            this.checkBoxI108 = new System.Windows.Forms.CheckBox();
            this.checkBoxI107 = new System.Windows.Forms.CheckBox();
            this.checkBoxI106 = new System.Windows.Forms.CheckBox();
            this.checkBoxI105 = new System.Windows.Forms.CheckBox();
            this.checkBoxI104 = new System.Windows.Forms.CheckBox();
            this.checkBoxI103 = new System.Windows.Forms.CheckBox();
            this.checkBoxI102 = new System.Windows.Forms.CheckBox();
            this.checkBoxI101 = new System.Windows.Forms.CheckBox();
            this.pictureBoxI116 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI115 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI114 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI113 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI112 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI111 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI110 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI109 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI108 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI107 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI106 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI105 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI104 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI103 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI102 = new System.Windows.Forms.PictureBox();
            this.pictureBoxI101 = new System.Windows.Forms.PictureBox();
            this.tabPageMessages = new System.Windows.Forms.TabPage();
            this.textBoxMessages = new System.Windows.Forms.TextBox();
            this.contextMenuStripMessages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPageProperties = new System.Windows.Forms.TabPage();
            this.labelMS = new System.Windows.Forms.Label();
            this.labelUpdateInterval = new System.Windows.Forms.Label();
            this.textBoxUpdateInterval = new FenvoDor.MyNumericTextBox();
            this.tabControlSTXVM.SuspendLayout();
            this.tabPageSimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStateOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStateOn)).BeginInit();
            this.groupBoxOutputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO101)).BeginInit();
            this.groupBoxInputs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI101)).BeginInit();
            this.tabPageMessages.SuspendLayout();
            this.contextMenuStripMessages.SuspendLayout();
            this.tabPageProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlSTXVM
            // 
            resources.ApplyResources(this.tabControlSTXVM, "tabControlSTXVM");
            this.tabControlSTXVM.Controls.Add(this.tabPageSimulation);
            this.tabControlSTXVM.Controls.Add(this.tabPageMessages);
            this.tabControlSTXVM.Controls.Add(this.tabPageProperties);
            this.tabControlSTXVM.Name = "tabControlSTXVM";
            this.tabControlSTXVM.SelectedIndex = 0;
            // 
            // tabPageSimulation
            // 
            resources.ApplyResources(this.tabPageSimulation, "tabPageSimulation");
            this.tabPageSimulation.Controls.Add(this.cbResetFileSystemOnRestart);
            this.tabPageSimulation.Controls.Add(this.pictureBoxInfo);
            this.tabPageSimulation.Controls.Add(this.btnRestartStxVM);
            this.tabPageSimulation.Controls.Add(this.pictureBoxStateOff);
            this.tabPageSimulation.Controls.Add(this.pictureBoxStateOn);
            this.tabPageSimulation.Controls.Add(this.groupBoxOutputs);
            this.tabPageSimulation.Controls.Add(this.textBoxState);
            this.tabPageSimulation.Controls.Add(this.labelState);
            this.tabPageSimulation.Controls.Add(this.textBoxProgram);
            this.tabPageSimulation.Controls.Add(this.labelProgram);
            this.tabPageSimulation.Controls.Add(this.groupBoxInputs);
            this.tabPageSimulation.Name = "tabPageSimulation";
            this.tabPageSimulation.UseVisualStyleBackColor = true;
            // 
            // cbResetFileSystemOnRestart
            // 
            resources.ApplyResources(this.cbResetFileSystemOnRestart, "cbResetFileSystemOnRestart");
            this.cbResetFileSystemOnRestart.Name = "cbResetFileSystemOnRestart";
            this.cbResetFileSystemOnRestart.UseVisualStyleBackColor = true;
            // 
            // pictureBoxInfo
            // 
            resources.ApplyResources(this.pictureBoxInfo, "pictureBoxInfo");
            this.pictureBoxInfo.Name = "pictureBoxInfo";
            this.pictureBoxInfo.TabStop = false;
            // 
            // btnRestartStxVM
            // 
            resources.ApplyResources(this.btnRestartStxVM, "btnRestartStxVM");
            this.btnRestartStxVM.Name = "btnRestartStxVM";
            this.btnRestartStxVM.UseVisualStyleBackColor = true;
            this.btnRestartStxVM.Click += new System.EventHandler(this.BtnRestartStxVMClick);
            // 
            // pictureBoxStateOff
            // 
            resources.ApplyResources(this.pictureBoxStateOff, "pictureBoxStateOff");
            this.pictureBoxStateOff.Name = "pictureBoxStateOff";
            this.pictureBoxStateOff.TabStop = false;
            // 
            // pictureBoxStateOn
            // 
            resources.ApplyResources(this.pictureBoxStateOn, "pictureBoxStateOn");
            this.pictureBoxStateOn.Name = "pictureBoxStateOn";
            this.pictureBoxStateOn.TabStop = false;
            // 
            // groupBoxOutputs
            // 
            resources.ApplyResources(this.groupBoxOutputs, "groupBoxOutputs");
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO116);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO115);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO114);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO113);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO112);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO111);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO110);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO109);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO108);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO107);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO106);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO105);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO104);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO103);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO102);
            this.groupBoxOutputs.Controls.Add(this.pictureBoxO101);
            this.groupBoxOutputs.Controls.Add(this.labelO116);
            this.groupBoxOutputs.Controls.Add(this.labelO115);
            this.groupBoxOutputs.Controls.Add(this.labelO114);
            this.groupBoxOutputs.Controls.Add(this.labelO113);
            this.groupBoxOutputs.Controls.Add(this.labelO112);
            this.groupBoxOutputs.Controls.Add(this.labelO111);
            this.groupBoxOutputs.Controls.Add(this.labelO110);
            this.groupBoxOutputs.Controls.Add(this.labelO109);
            this.groupBoxOutputs.Controls.Add(this.labelO108);
            this.groupBoxOutputs.Controls.Add(this.labelO107);
            this.groupBoxOutputs.Controls.Add(this.labelO106);
            this.groupBoxOutputs.Controls.Add(this.labelO105);
            this.groupBoxOutputs.Controls.Add(this.labelO104);
            this.groupBoxOutputs.Controls.Add(this.labelO103);
            this.groupBoxOutputs.Controls.Add(this.labelO102);
            this.groupBoxOutputs.Controls.Add(this.labelO101);
            this.groupBoxOutputs.Name = "groupBoxOutputs";
            this.groupBoxOutputs.TabStop = false;
            // 
            // pictureBoxO116
            // 
            resources.ApplyResources(this.pictureBoxO116, "pictureBoxO116");
            this.pictureBoxO116.Name = "pictureBoxO116";
            this.pictureBoxO116.TabStop = false;
            // 
            // pictureBoxO115
            // 
            resources.ApplyResources(this.pictureBoxO115, "pictureBoxO115");
            this.pictureBoxO115.Name = "pictureBoxO115";
            this.pictureBoxO115.TabStop = false;
            // 
            // pictureBoxO114
            // 
            resources.ApplyResources(this.pictureBoxO114, "pictureBoxO114");
            this.pictureBoxO114.Name = "pictureBoxO114";
            this.pictureBoxO114.TabStop = false;
            // 
            // pictureBoxO113
            // 
            resources.ApplyResources(this.pictureBoxO113, "pictureBoxO113");
            this.pictureBoxO113.Name = "pictureBoxO113";
            this.pictureBoxO113.TabStop = false;
            // 
            // pictureBoxO112
            // 
            resources.ApplyResources(this.pictureBoxO112, "pictureBoxO112");
            this.pictureBoxO112.Name = "pictureBoxO112";
            this.pictureBoxO112.TabStop = false;
            // 
            // pictureBoxO111
            // 
            resources.ApplyResources(this.pictureBoxO111, "pictureBoxO111");
            this.pictureBoxO111.Name = "pictureBoxO111";
            this.pictureBoxO111.TabStop = false;
            // 
            // pictureBoxO110
            // 
            resources.ApplyResources(this.pictureBoxO110, "pictureBoxO110");
            this.pictureBoxO110.Name = "pictureBoxO110";
            this.pictureBoxO110.TabStop = false;
            // 
            // pictureBoxO109
            // 
            resources.ApplyResources(this.pictureBoxO109, "pictureBoxO109");
            this.pictureBoxO109.Name = "pictureBoxO109";
            this.pictureBoxO109.TabStop = false;
            // 
            // pictureBoxO108
            // 
            resources.ApplyResources(this.pictureBoxO108, "pictureBoxO108");
            this.pictureBoxO108.Name = "pictureBoxO108";
            this.pictureBoxO108.TabStop = false;
            // 
            // pictureBoxO107
            // 
            resources.ApplyResources(this.pictureBoxO107, "pictureBoxO107");
            this.pictureBoxO107.Name = "pictureBoxO107";
            this.pictureBoxO107.TabStop = false;
            // 
            // pictureBoxO106
            // 
            resources.ApplyResources(this.pictureBoxO106, "pictureBoxO106");
            this.pictureBoxO106.Name = "pictureBoxO106";
            this.pictureBoxO106.TabStop = false;
            // 
            // pictureBoxO105
            // 
            resources.ApplyResources(this.pictureBoxO105, "pictureBoxO105");
            this.pictureBoxO105.Name = "pictureBoxO105";
            this.pictureBoxO105.TabStop = false;
            // 
            // pictureBoxO104
            // 
            resources.ApplyResources(this.pictureBoxO104, "pictureBoxO104");
            this.pictureBoxO104.Name = "pictureBoxO104";
            this.pictureBoxO104.TabStop = false;
            // 
            // pictureBoxO103
            // 
            resources.ApplyResources(this.pictureBoxO103, "pictureBoxO103");
            this.pictureBoxO103.Name = "pictureBoxO103";
            this.pictureBoxO103.TabStop = false;
            // 
            // pictureBoxO102
            // 
            resources.ApplyResources(this.pictureBoxO102, "pictureBoxO102");
            this.pictureBoxO102.Name = "pictureBoxO102";
            this.pictureBoxO102.TabStop = false;
            // 
            // pictureBoxO101
            // 
            resources.ApplyResources(this.pictureBoxO101, "pictureBoxO101");
            this.pictureBoxO101.Name = "pictureBoxO101";
            this.pictureBoxO101.TabStop = false;
            // 
            // labelO116
            // 
            resources.ApplyResources(this.labelO116, "labelO116");
            this.labelO116.Name = "labelO116";
            // 
            // labelO115
            // 
            resources.ApplyResources(this.labelO115, "labelO115");
            this.labelO115.Name = "labelO115";
            // 
            // labelO114
            // 
            resources.ApplyResources(this.labelO114, "labelO114");
            this.labelO114.Name = "labelO114";
            // 
            // labelO113
            // 
            resources.ApplyResources(this.labelO113, "labelO113");
            this.labelO113.Name = "labelO113";
            // 
            // labelO112
            // 
            resources.ApplyResources(this.labelO112, "labelO112");
            this.labelO112.Name = "labelO112";
            // 
            // labelO111
            // 
            resources.ApplyResources(this.labelO111, "labelO111");
            this.labelO111.Name = "labelO111";
            // 
            // labelO110
            // 
            resources.ApplyResources(this.labelO110, "labelO110");
            this.labelO110.Name = "labelO110";
            // 
            // labelO109
            // 
            resources.ApplyResources(this.labelO109, "labelO109");
            this.labelO109.Name = "labelO109";
            // 
            // labelO108
            // 
            resources.ApplyResources(this.labelO108, "labelO108");
            this.labelO108.Name = "labelO108";
            // 
            // labelO107
            // 
            resources.ApplyResources(this.labelO107, "labelO107");
            this.labelO107.Name = "labelO107";
            // 
            // labelO106
            // 
            resources.ApplyResources(this.labelO106, "labelO106");
            this.labelO106.Name = "labelO106";
            // 
            // labelO105
            // 
            resources.ApplyResources(this.labelO105, "labelO105");
            this.labelO105.Name = "labelO105";
            // 
            // labelO104
            // 
            resources.ApplyResources(this.labelO104, "labelO104");
            this.labelO104.Name = "labelO104";
            // 
            // labelO103
            // 
            resources.ApplyResources(this.labelO103, "labelO103");
            this.labelO103.Name = "labelO103";
            // 
            // labelO102
            // 
            resources.ApplyResources(this.labelO102, "labelO102");
            this.labelO102.Name = "labelO102";
            // 
            // labelO101
            // 
            resources.ApplyResources(this.labelO101, "labelO101");
            this.labelO101.Name = "labelO101";
            // 
            // textBoxState
            // 
            resources.ApplyResources(this.textBoxState, "textBoxState");
            this.textBoxState.Name = "textBoxState";
            this.textBoxState.ReadOnly = true;
            // 
            // labelState
            // 
            resources.ApplyResources(this.labelState, "labelState");
            this.labelState.Name = "labelState";
            // 
            // textBoxProgram
            // 
            resources.ApplyResources(this.textBoxProgram, "textBoxProgram");
            this.textBoxProgram.Name = "textBoxProgram";
            this.textBoxProgram.ReadOnly = true;
            this.textBoxProgram.TabStop = false;
            // 
            // labelProgram
            // 
            resources.ApplyResources(this.labelProgram, "labelProgram");
            this.labelProgram.Name = "labelProgram";
            // 
            // groupBoxInputs
            // 
            resources.ApplyResources(this.groupBoxInputs, "groupBoxInputs");
            this.groupBoxInputs.Controls.Add(this.label1);
            this.groupBoxInputs.Controls.Add(this.labelSwitches);
            this.groupBoxInputs.Controls.Add(this.checkBoxI116);
            this.groupBoxInputs.Controls.Add(this.checkBoxI115);
            this.groupBoxInputs.Controls.Add(this.checkBoxI114);
            this.groupBoxInputs.Controls.Add(this.checkBoxI113);
            this.groupBoxInputs.Controls.Add(this.checkBoxI112);
            this.groupBoxInputs.Controls.Add(this.checkBoxI111);
            this.groupBoxInputs.Controls.Add(this.checkBoxI110);
            this.groupBoxInputs.Controls.Add(this.checkBoxI109);
            this.groupBoxInputs.Controls.Add(this.checkBoxI108);
            this.groupBoxInputs.Controls.Add(this.checkBoxI107);
            this.groupBoxInputs.Controls.Add(this.checkBoxI106);
            this.groupBoxInputs.Controls.Add(this.checkBoxI105);
            this.groupBoxInputs.Controls.Add(this.checkBoxI104);
            this.groupBoxInputs.Controls.Add(this.checkBoxI103);
            this.groupBoxInputs.Controls.Add(this.checkBoxI102);
            this.groupBoxInputs.Controls.Add(this.checkBoxI101);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI116);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI115);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI114);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI113);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI112);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI111);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI110);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI109);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI108);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI107);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI106);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI105);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI104);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI103);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI102);
            this.groupBoxInputs.Controls.Add(this.pictureBoxI101);
            this.groupBoxInputs.Name = "groupBoxInputs";
            this.groupBoxInputs.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // labelSwitches
            // 
            resources.ApplyResources(this.labelSwitches, "labelSwitches");
            this.labelSwitches.Name = "labelSwitches";
            // 
            // checkBoxI116
            // 
            resources.ApplyResources(this.checkBoxI116, "checkBoxI116");
            this.checkBoxI116.Name = "checkBoxI116";
            this.checkBoxI116.UseVisualStyleBackColor = true;
            // 
            // checkBoxI115
            // 
            resources.ApplyResources(this.checkBoxI115, "checkBoxI115");
            this.checkBoxI115.Name = "checkBoxI115";
            this.checkBoxI115.UseVisualStyleBackColor = true;
            // 
            // checkBoxI114
            // 
            resources.ApplyResources(this.checkBoxI114, "checkBoxI114");
            this.checkBoxI114.Name = "checkBoxI114";
            this.checkBoxI114.UseVisualStyleBackColor = true;
            // 
            // checkBoxI113
            // 
            resources.ApplyResources(this.checkBoxI113, "checkBoxI113");
            this.checkBoxI113.Name = "checkBoxI113";
            this.checkBoxI113.UseVisualStyleBackColor = true;
            // 
            // checkBoxI112
            // 
            resources.ApplyResources(this.checkBoxI112, "checkBoxI112");
            this.checkBoxI112.Name = "checkBoxI112";
            this.checkBoxI112.UseVisualStyleBackColor = true;
            // 
            // checkBoxI111
            // 
            resources.ApplyResources(this.checkBoxI111, "checkBoxI111");
            this.checkBoxI111.Name = "checkBoxI111";
            this.checkBoxI111.UseVisualStyleBackColor = true;
            // 
            // checkBoxI110
            // 
            resources.ApplyResources(this.checkBoxI110, "checkBoxI110");
            this.checkBoxI110.Name = "checkBoxI110";
            this.checkBoxI110.UseVisualStyleBackColor = true;
            // 
            // checkBoxI109
            // 
            resources.ApplyResources(this.checkBoxI109, "checkBoxI109");
            this.checkBoxI109.Name = "checkBoxI109";
            this.checkBoxI109.UseVisualStyleBackColor = true;
            // 
            // checkBoxI108
            // 
            resources.ApplyResources(this.checkBoxI108, "checkBoxI108");
            this.checkBoxI108.Name = "checkBoxI108";
            this.checkBoxI108.UseVisualStyleBackColor = true;
            // 
            // checkBoxI107
            // 
            resources.ApplyResources(this.checkBoxI107, "checkBoxI107");
            this.checkBoxI107.Name = "checkBoxI107";
            this.checkBoxI107.UseVisualStyleBackColor = true;
            // 
            // checkBoxI106
            // 
            resources.ApplyResources(this.checkBoxI106, "checkBoxI106");
            this.checkBoxI106.Name = "checkBoxI106";
            this.checkBoxI106.UseVisualStyleBackColor = true;
            // 
            // checkBoxI105
            // 
            resources.ApplyResources(this.checkBoxI105, "checkBoxI105");
            this.checkBoxI105.Name = "checkBoxI105";
            this.checkBoxI105.UseVisualStyleBackColor = true;
            // 
            // checkBoxI104
            // 
            resources.ApplyResources(this.checkBoxI104, "checkBoxI104");
            this.checkBoxI104.Name = "checkBoxI104";
            this.checkBoxI104.UseVisualStyleBackColor = true;
            // 
            // checkBoxI103
            // 
            resources.ApplyResources(this.checkBoxI103, "checkBoxI103");
            this.checkBoxI103.Name = "checkBoxI103";
            this.checkBoxI103.UseVisualStyleBackColor = true;
            // 
            // checkBoxI102
            // 
            resources.ApplyResources(this.checkBoxI102, "checkBoxI102");
            this.checkBoxI102.Name = "checkBoxI102";
            this.checkBoxI102.UseVisualStyleBackColor = true;
            // 
            // checkBoxI101
            // 
            resources.ApplyResources(this.checkBoxI101, "checkBoxI101");
            this.checkBoxI101.Name = "checkBoxI101";
            this.checkBoxI101.UseVisualStyleBackColor = true;
            // 
            // pictureBoxI116
            // 
            resources.ApplyResources(this.pictureBoxI116, "pictureBoxI116");
            this.pictureBoxI116.Name = "pictureBoxI116";
            this.pictureBoxI116.TabStop = false;
            // 
            // pictureBoxI115
            // 
            resources.ApplyResources(this.pictureBoxI115, "pictureBoxI115");
            this.pictureBoxI115.Name = "pictureBoxI115";
            this.pictureBoxI115.TabStop = false;
            // 
            // pictureBoxI114
            // 
            resources.ApplyResources(this.pictureBoxI114, "pictureBoxI114");
            this.pictureBoxI114.Name = "pictureBoxI114";
            this.pictureBoxI114.TabStop = false;
            // 
            // pictureBoxI113
            // 
            resources.ApplyResources(this.pictureBoxI113, "pictureBoxI113");
            this.pictureBoxI113.Name = "pictureBoxI113";
            this.pictureBoxI113.TabStop = false;
            // 
            // pictureBoxI112
            // 
            resources.ApplyResources(this.pictureBoxI112, "pictureBoxI112");
            this.pictureBoxI112.Name = "pictureBoxI112";
            this.pictureBoxI112.TabStop = false;
            // 
            // pictureBoxI111
            // 
            resources.ApplyResources(this.pictureBoxI111, "pictureBoxI111");
            this.pictureBoxI111.Name = "pictureBoxI111";
            this.pictureBoxI111.TabStop = false;
            // 
            // pictureBoxI110
            // 
            resources.ApplyResources(this.pictureBoxI110, "pictureBoxI110");
            this.pictureBoxI110.Name = "pictureBoxI110";
            this.pictureBoxI110.TabStop = false;
            // 
            // pictureBoxI109
            // 
            resources.ApplyResources(this.pictureBoxI109, "pictureBoxI109");
            this.pictureBoxI109.Name = "pictureBoxI109";
            this.pictureBoxI109.TabStop = false;
            // 
            // pictureBoxI108
            // 
            resources.ApplyResources(this.pictureBoxI108, "pictureBoxI108");
            this.pictureBoxI108.Name = "pictureBoxI108";
            this.pictureBoxI108.TabStop = false;
            // 
            // pictureBoxI107
            // 
            resources.ApplyResources(this.pictureBoxI107, "pictureBoxI107");
            this.pictureBoxI107.Name = "pictureBoxI107";
            this.pictureBoxI107.TabStop = false;
            // 
            // pictureBoxI106
            // 
            resources.ApplyResources(this.pictureBoxI106, "pictureBoxI106");
            this.pictureBoxI106.Name = "pictureBoxI106";
            this.pictureBoxI106.TabStop = false;
            // 
            // pictureBoxI105
            // 
            resources.ApplyResources(this.pictureBoxI105, "pictureBoxI105");
            this.pictureBoxI105.Name = "pictureBoxI105";
            this.pictureBoxI105.TabStop = false;
            // 
            // pictureBoxI104
            // 
            resources.ApplyResources(this.pictureBoxI104, "pictureBoxI104");
            this.pictureBoxI104.Name = "pictureBoxI104";
            this.pictureBoxI104.TabStop = false;
            // 
            // pictureBoxI103
            // 
            resources.ApplyResources(this.pictureBoxI103, "pictureBoxI103");
            this.pictureBoxI103.Name = "pictureBoxI103";
            this.pictureBoxI103.TabStop = false;
            // 
            // pictureBoxI102
            // 
            resources.ApplyResources(this.pictureBoxI102, "pictureBoxI102");
            this.pictureBoxI102.Name = "pictureBoxI102";
            this.pictureBoxI102.TabStop = false;
            // 
            // pictureBoxI101
            // 
            resources.ApplyResources(this.pictureBoxI101, "pictureBoxI101");
            this.pictureBoxI101.Name = "pictureBoxI101";
            this.pictureBoxI101.TabStop = false;
            // 
            // tabPageMessages
            // 
            resources.ApplyResources(this.tabPageMessages, "tabPageMessages");
            this.tabPageMessages.Controls.Add(this.textBoxMessages);
            this.tabPageMessages.Name = "tabPageMessages";
            this.tabPageMessages.UseVisualStyleBackColor = true;
            // 
            // textBoxMessages
            // 
            resources.ApplyResources(this.textBoxMessages, "textBoxMessages");
            this.textBoxMessages.ContextMenuStrip = this.contextMenuStripMessages;
            this.textBoxMessages.Name = "textBoxMessages";
            // 
            // contextMenuStripMessages
            // 
            resources.ApplyResources(this.contextMenuStripMessages, "contextMenuStripMessages");
            this.contextMenuStripMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.contextMenuStripMessages.Name = "contextMenuStripMessages";
            // 
            // clearToolStripMenuItem
            // 
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            // 
            // copyToolStripMenuItem
            // 
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            // 
            // tabPageProperties
            // 
            resources.ApplyResources(this.tabPageProperties, "tabPageProperties");
            this.tabPageProperties.Controls.Add(this.labelMS);
            this.tabPageProperties.Controls.Add(this.labelUpdateInterval);
            this.tabPageProperties.Controls.Add(this.textBoxUpdateInterval);
            this.tabPageProperties.Name = "tabPageProperties";
            this.tabPageProperties.UseVisualStyleBackColor = true;
            // 
            // labelMS
            // 
            resources.ApplyResources(this.labelMS, "labelMS");
            this.labelMS.Name = "labelMS";
            // 
            // labelUpdateInterval
            // 
            resources.ApplyResources(this.labelUpdateInterval, "labelUpdateInterval");
            this.labelUpdateInterval.Name = "labelUpdateInterval";
            // 
            // textBoxUpdateInterval
            // 
            resources.ApplyResources(this.textBoxUpdateInterval, "textBoxUpdateInterval");
            this.textBoxUpdateInterval.Name = "textBoxUpdateInterval";
            // 
            // STXVMConfigurationPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.tabControlSTXVM);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "STXVMConfigurationPage";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.tabControlSTXVM.ResumeLayout(false);
            this.tabPageSimulation.ResumeLayout(false);
            this.tabPageSimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStateOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxStateOn)).EndInit();
            this.groupBoxOutputs.ResumeLayout(false);
            this.groupBoxOutputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxO101)).EndInit();
            this.groupBoxInputs.ResumeLayout(false);
            this.groupBoxInputs.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxI101)).EndInit();
            this.tabPageMessages.ResumeLayout(false);
            this.tabPageMessages.PerformLayout();
            this.contextMenuStripMessages.ResumeLayout(false);
            this.tabPageProperties.ResumeLayout(false);
            this.tabPageProperties.PerformLayout();
            this.ResumeLayout(false);

        }
        private System.Windows.Forms.TabControl tabControlSTXVM;
        private System.Windows.Forms.TabPage tabPageSimulation;
        private System.Windows.Forms.TabPage tabPageMessages;
        private System.Windows.Forms.GroupBox groupBoxOutputs;
        private System.Windows.Forms.TextBox textBoxState;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.TextBox textBoxProgram;
        private System.Windows.Forms.Label labelProgram;
        private System.Windows.Forms.GroupBox groupBoxInputs;
        private System.Windows.Forms.TextBox textBoxMessages;
        private System.Windows.Forms.Label labelO116;
        private System.Windows.Forms.Label labelO115;
        private System.Windows.Forms.Label labelO114;
        private System.Windows.Forms.Label labelO113;
        private System.Windows.Forms.Label labelO112;
        private System.Windows.Forms.Label labelO111;
        private System.Windows.Forms.Label labelO110;
        private System.Windows.Forms.Label labelO109;
        private System.Windows.Forms.Label labelO108;
        private System.Windows.Forms.Label labelO107;
        private System.Windows.Forms.Label labelO106;
        private System.Windows.Forms.Label labelO105;
        private System.Windows.Forms.Label labelO104;
        private System.Windows.Forms.Label labelO103;
        private System.Windows.Forms.Label labelO102;
        private System.Windows.Forms.Label labelO101;
        private System.Windows.Forms.PictureBox pictureBoxI108;
        private System.Windows.Forms.PictureBox pictureBoxI107;
        private System.Windows.Forms.PictureBox pictureBoxI106;
        private System.Windows.Forms.PictureBox pictureBoxI105;
        private System.Windows.Forms.PictureBox pictureBoxI104;
        private System.Windows.Forms.PictureBox pictureBoxI103;
        private System.Windows.Forms.PictureBox pictureBoxI102;
        private System.Windows.Forms.PictureBox pictureBoxI101;
        private System.Windows.Forms.PictureBox pictureBoxI116;
        private System.Windows.Forms.PictureBox pictureBoxI115;
        private System.Windows.Forms.PictureBox pictureBoxI114;
        private System.Windows.Forms.PictureBox pictureBoxI113;
        private System.Windows.Forms.PictureBox pictureBoxI112;
        private System.Windows.Forms.PictureBox pictureBoxI111;
        private System.Windows.Forms.PictureBox pictureBoxI110;
        private System.Windows.Forms.PictureBox pictureBoxI109;
        private System.Windows.Forms.PictureBox pictureBoxO101;
        private System.Windows.Forms.PictureBox pictureBoxO116;
        private System.Windows.Forms.PictureBox pictureBoxO115;
        private System.Windows.Forms.PictureBox pictureBoxO114;
        private System.Windows.Forms.PictureBox pictureBoxO113;
        private System.Windows.Forms.PictureBox pictureBoxO112;
        private System.Windows.Forms.PictureBox pictureBoxO111;
        private System.Windows.Forms.PictureBox pictureBoxO110;
        private System.Windows.Forms.PictureBox pictureBoxO109;
        private System.Windows.Forms.PictureBox pictureBoxO108;
        private System.Windows.Forms.PictureBox pictureBoxO107;
        private System.Windows.Forms.PictureBox pictureBoxO106;
        private System.Windows.Forms.PictureBox pictureBoxO105;
        private System.Windows.Forms.PictureBox pictureBoxO104;
        private System.Windows.Forms.PictureBox pictureBoxO103;
        private System.Windows.Forms.PictureBox pictureBoxO102;
        private System.Windows.Forms.PictureBox pictureBoxStateOn;
        private System.Windows.Forms.PictureBox pictureBoxStateOff;
        private System.Windows.Forms.TabPage tabPageProperties;
        private System.Windows.Forms.Label labelUpdateInterval;
        private System.Windows.Forms.Label labelMS;
        private MyNumericTextBox textBoxUpdateInterval;
        private System.Windows.Forms.CheckBox checkBoxI108;
        private System.Windows.Forms.CheckBox checkBoxI107;
        private System.Windows.Forms.CheckBox checkBoxI106;
        private System.Windows.Forms.CheckBox checkBoxI105;
        private System.Windows.Forms.CheckBox checkBoxI104;
        private System.Windows.Forms.CheckBox checkBoxI103;
        private System.Windows.Forms.CheckBox checkBoxI102;
        private System.Windows.Forms.CheckBox checkBoxI101;
        private System.Windows.Forms.CheckBox checkBoxI109;
        private System.Windows.Forms.CheckBox checkBoxI116;
        private System.Windows.Forms.CheckBox checkBoxI115;
        private System.Windows.Forms.CheckBox checkBoxI114;
        private System.Windows.Forms.CheckBox checkBoxI113;
        private System.Windows.Forms.CheckBox checkBoxI112;
        private System.Windows.Forms.CheckBox checkBoxI111;
        private System.Windows.Forms.CheckBox checkBoxI110;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSwitches;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripMessages;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Button btnRestartStxVM;
        private System.Windows.Forms.PictureBox pictureBoxInfo;
        private System.Windows.Forms.CheckBox cbResetFileSystemOnRestart;
    }
}
