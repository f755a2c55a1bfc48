namespace Solnolia.Motion.Setup.Controls.MC
{
    partial class MCGlobalFooter
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.jetMcInitState = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetMcVersion = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetMcFaultyObjectCount = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.jetMcHasFaultyObjects = new Solnolia.Motion.Setup.Controls.ZenriLixGenericControl();
            this.SuspendLayout();
            // 
            // jetMcInitState
            // 
            this.jetMcInitState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jetMcInitState.JetID = "MC.InitState";
            this.jetMcInitState.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameUnit;
            this.jetMcInitState.Location = new System.Drawing.Point(553, 3);
            this.jetMcInitState.Name = "jetMcInitState";
            this.jetMcInitState.NameWidth = 100;
            this.jetMcInitState.Size = new System.Drawing.Size(202, 20);
            this.jetMcInitState.TabIndex = 93;
            this.jetMcInitState.TabStop = false;
            this.jetMcInitState.UnitWidth = 0;
            // 
            // jetMcVersion
            // 
            this.jetMcVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.jetMcVersion.JetID = "VIRT.MC.Version";
            this.jetMcVersion.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameUnit;
            this.jetMcVersion.Location = new System.Drawing.Point(553, 30);
            this.jetMcVersion.Name = "jetMcVersion";
            this.jetMcVersion.NameWidth = 100;
            this.jetMcVersion.Size = new System.Drawing.Size(202, 20);
            this.jetMcVersion.TabIndex = 92;
            this.jetMcVersion.TabStop = false;
            this.jetMcVersion.UnitWidth = 0;
            // 
            // jetMcFaultyObjectCount
            // 
            this.jetMcFaultyObjectCount.JetID = "MC009101";
            this.jetMcFaultyObjectCount.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameUnit;
            this.jetMcFaultyObjectCount.Location = new System.Drawing.Point(0, 30);
            this.jetMcFaultyObjectCount.Margin = new System.Windows.Forms.Padding(4);
            this.jetMcFaultyObjectCount.Name = "jetMcFaultyObjectCount";
            this.jetMcFaultyObjectCount.NameWidth = 160;
            this.jetMcFaultyObjectCount.Size = new System.Drawing.Size(210, 20);
            this.jetMcFaultyObjectCount.TabIndex = 24;
            this.jetMcFaultyObjectCount.TabStop = false;
            this.jetMcFaultyObjectCount.UnitWidth = 2;
            this.jetMcFaultyObjectCount.ValueWidth = 40;
            // 
            // jetMcHasFaultyObjects
            // 
            this.jetMcHasFaultyObjects.JetID = "VIRT.MC.HasFaultyObjects";
            this.jetMcHasFaultyObjects.JetLayout = Solnolia.Motion.Setup.View.WinForms.ItemControls.JetGenericControl.ControlLayout.NameUnit;
            this.jetMcHasFaultyObjects.Location = new System.Drawing.Point(3, 3);
            this.jetMcHasFaultyObjects.Name = "jetMcHasFaultyObjects";
            this.jetMcHasFaultyObjects.NameWidth = 100;
            this.jetMcHasFaultyObjects.Size = new System.Drawing.Size(202, 20);
            this.jetMcHasFaultyObjects.TabIndex = 90;
            this.jetMcHasFaultyObjects.TabStop = false;
            this.jetMcHasFaultyObjects.UnitWidth = 0;
            // 
            // MCGlobalFooter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.jetMcInitState);
            this.Controls.Add(this.jetMcVersion);
            this.Controls.Add(this.jetMcFaultyObjectCount);
            this.Controls.Add(this.jetMcHasFaultyObjects);
            this.Name = "MCGlobalFooter";
            this.Size = new System.Drawing.Size(758, 58);
            this.ResumeLayout(false);

        }

        #endregion

        private ZenriLixGenericControl jetMcFaultyObjectCount;
        private ZenriLixGenericControl jetMcHasFaultyObjects;
        private ZenriLixGenericControl jetMcVersion;
        private ZenriLixGenericControl jetMcInitState;
    }
}
