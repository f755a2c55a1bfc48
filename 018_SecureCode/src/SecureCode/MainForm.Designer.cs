namespace SecureCode
{
  partial class MainForm
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
      this.MainMenu = new System.Windows.Forms.MenuStrip();
      this.fILEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.FileOpenMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.FileCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.ControllerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.RunTestMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.HaltTestMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.TraceMessagesMenu = new System.Windows.Forms.ToolStripMenuItem();
      this.StatusStrip = new System.Windows.Forms.StatusStrip();
      this.ActionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.AddressStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
      this.StatusLed = new System.Windows.Forms.ToolStripStatusLabel();
      this.AreaPanel = new System.Windows.Forms.Panel();
      this.ContentPanel = new System.Windows.Forms.Panel();
      this.ToolPanel = new System.Windows.Forms.Panel();
      this.ProjectCheckBox = new System.Windows.Forms.CheckBox();
      this.SecureCodeTextBox = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.SerNumTextBox = new System.Windows.Forms.TextBox();
      this.MacIdLabel = new System.Windows.Forms.Label();
      this.PasswordTextBox = new System.Windows.Forms.TextBox();
      this.label4 = new System.Windows.Forms.Label();
      this.SignButton = new System.Windows.Forms.Button();
      this.MainMenu.SuspendLayout();
      this.StatusStrip.SuspendLayout();
      this.AreaPanel.SuspendLayout();
      this.ToolPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // MainMenu
      // 
      this.MainMenu.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.MainMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.MainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fILEToolStripMenuItem,
        this.ControllerMenuItem});
      this.MainMenu.Location = new System.Drawing.Point(0, 0);
      this.MainMenu.Name = "MainMenu";
      this.MainMenu.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
      this.MainMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
      this.MainMenu.Size = new System.Drawing.Size(913, 30);
      this.MainMenu.TabIndex = 2;
      // 
      // fILEToolStripMenuItem
      // 
      this.fILEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.FileOpenMenu,
        this.FileCloseMenu,
        this.toolStripSeparator1,
        this.ExitMenu});
      this.fILEToolStripMenuItem.Name = "fILEToolStripMenuItem";
      this.fILEToolStripMenuItem.Size = new System.Drawing.Size(69, 26);
      this.fILEToolStripMenuItem.Text = "&Project";
      this.fILEToolStripMenuItem.DropDownOpening += new System.EventHandler(this.FileMenuOpening);
      // 
      // FileOpenMenu
      // 
      this.FileOpenMenu.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.FileOpenMenu.Name = "FileOpenMenu";
      this.FileOpenMenu.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
      this.FileOpenMenu.Size = new System.Drawing.Size(296, 26);
      this.FileOpenMenu.Text = "&Open EPROM-File...      ";
      this.FileOpenMenu.Click += new System.EventHandler(this.FileOpenMenuClick);
      // 
      // FileCloseMenu
      // 
      this.FileCloseMenu.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.FileCloseMenu.Name = "FileCloseMenu";
      this.FileCloseMenu.Size = new System.Drawing.Size(296, 26);
      this.FileCloseMenu.Text = "&Close EPROM-File      ";
      this.FileCloseMenu.Click += new System.EventHandler(this.FileCloseMenuClick);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(293, 6);
      // 
      // ExitMenu
      // 
      this.ExitMenu.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.ExitMenu.Name = "ExitMenu";
      this.ExitMenu.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4;
      this.ExitMenu.Size = new System.Drawing.Size(296, 26);
      this.ExitMenu.Text = "&Exit            ";
      this.ExitMenu.Click += new System.EventHandler(this.ExitMenuClick);
      // 
      // ControllerMenuItem
      // 
      this.ControllerMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripMenuItem2,
        this.toolStripSeparator2,
        this.RunTestMenu,
        this.HaltTestMenu,
        this.toolStripMenuItem3,
        this.TraceMessagesMenu});
      this.ControllerMenuItem.Name = "ControllerMenuItem";
      this.ControllerMenuItem.Size = new System.Drawing.Size(89, 24);
      this.ControllerMenuItem.Text = "&Controller";
      this.ControllerMenuItem.Visible = false;
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(202, 26);
      this.toolStripMenuItem2.Text = "&Setup";
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(199, 6);
      // 
      // RunTestMenu
      // 
      this.RunTestMenu.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.RunTestMenu.Name = "RunTestMenu";
      this.RunTestMenu.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.RunTestMenu.Size = new System.Drawing.Size(202, 26);
      this.RunTestMenu.Text = "&Connect        ";
      // 
      // HaltTestMenu
      // 
      this.HaltTestMenu.Enabled = false;
      this.HaltTestMenu.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.HaltTestMenu.Name = "HaltTestMenu";
      this.HaltTestMenu.Size = new System.Drawing.Size(202, 26);
      this.HaltTestMenu.Text = "&Disconnect";
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(199, 6);
      // 
      // TraceMessagesMenu
      // 
      this.TraceMessagesMenu.Enabled = false;
      this.TraceMessagesMenu.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
      this.TraceMessagesMenu.Name = "TraceMessagesMenu";
      this.TraceMessagesMenu.Size = new System.Drawing.Size(202, 26);
      this.TraceMessagesMenu.Text = "&Create Password";
      // 
      // StatusStrip
      // 
      this.StatusStrip.BackColor = System.Drawing.SystemColors.Control;
      this.StatusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
      this.StatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.ActionStatusLabel,
        this.AddressStatusLabel,
        this.StatusLed});
      this.StatusStrip.Location = new System.Drawing.Point(0, 403);
      this.StatusStrip.Name = "StatusStrip";
      this.StatusStrip.Size = new System.Drawing.Size(913, 26);
      this.StatusStrip.TabIndex = 5;
      this.StatusStrip.Text = "StatusStrip";
      // 
      // ActionStatusLabel
      // 
      this.ActionStatusLabel.AutoSize = false;
      this.ActionStatusLabel.Name = "ActionStatusLabel";
      this.ActionStatusLabel.Size = new System.Drawing.Size(618, 20);
      this.ActionStatusLabel.Spring = true;
      this.ActionStatusLabel.Text = "Ready";
      this.ActionStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // AddressStatusLabel
      // 
      this.AddressStatusLabel.AutoSize = false;
      this.AddressStatusLabel.Name = "AddressStatusLabel";
      this.AddressStatusLabel.Size = new System.Drawing.Size(250, 20);
      // 
      // StatusLed
      // 
      this.StatusLed.AutoSize = false;
      this.StatusLed.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.StatusLed.ImageTransparentColor = System.Drawing.Color.White;
      this.StatusLed.Name = "StatusLed";
      this.StatusLed.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
      this.StatusLed.Size = new System.Drawing.Size(30, 20);
      // 
      // AreaPanel
      // 
      this.AreaPanel.Controls.Add(this.ContentPanel);
      this.AreaPanel.Controls.Add(this.ToolPanel);
      this.AreaPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.AreaPanel.Location = new System.Drawing.Point(0, 30);
      this.AreaPanel.Name = "AreaPanel";
      this.AreaPanel.Size = new System.Drawing.Size(913, 373);
      this.AreaPanel.TabIndex = 7;
      // 
      // ContentPanel
      // 
      this.ContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.ContentPanel.Location = new System.Drawing.Point(0, 119);
      this.ContentPanel.Name = "ContentPanel";
      this.ContentPanel.Size = new System.Drawing.Size(913, 254);
      this.ContentPanel.TabIndex = 8;
      // 
      // ToolPanel
      // 
      this.ToolPanel.Controls.Add(this.ProjectCheckBox);
      this.ToolPanel.Controls.Add(this.SecureCodeTextBox);
      this.ToolPanel.Controls.Add(this.label1);
      this.ToolPanel.Controls.Add(this.SerNumTextBox);
      this.ToolPanel.Controls.Add(this.MacIdLabel);
      this.ToolPanel.Controls.Add(this.PasswordTextBox);
      this.ToolPanel.Controls.Add(this.label4);
      this.ToolPanel.Controls.Add(this.SignButton);
      this.ToolPanel.Dock = System.Windows.Forms.DockStyle.Top;
      this.ToolPanel.Location = new System.Drawing.Point(0, 0);
      this.ToolPanel.Name = "ToolPanel";
      this.ToolPanel.Size = new System.Drawing.Size(913, 119);
      this.ToolPanel.TabIndex = 7;
      this.ToolPanel.ClientSizeChanged += new System.EventHandler(this.OnToolPanelResize);
      // 
      // ProjectCheckBox
      // 
      this.ProjectCheckBox.AutoSize = true;
      this.ProjectCheckBox.Checked = true;
      this.ProjectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
      this.ProjectCheckBox.Enabled = false;
      this.ProjectCheckBox.Location = new System.Drawing.Point(20, 80);
      this.ProjectCheckBox.Name = "ProjectCheckBox";
      this.ProjectCheckBox.Size = new System.Drawing.Size(419, 24);
      this.ProjectCheckBox.TabIndex = 14;
      this.ProjectCheckBox.Text = "Create project specific signature (include EPROM-File CRC)";
      this.ProjectCheckBox.UseVisualStyleBackColor = true;
      // 
      // SecureCodeTextBox
      // 
      this.SecureCodeTextBox.Location = new System.Drawing.Point(395, 36);
      this.SecureCodeTextBox.MaxLength = 32;
      this.SecureCodeTextBox.Name = "SecureCodeTextBox";
      this.SecureCodeTextBox.Size = new System.Drawing.Size(283, 27);
      this.SecureCodeTextBox.TabIndex = 12;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(395, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(75, 20);
      this.label1.TabIndex = 13;
      this.label1.Text = "Signature:";
      // 
      // SerNumTextBox
      // 
      this.SerNumTextBox.Location = new System.Drawing.Point(20, 36);
      this.SerNumTextBox.MaxLength = 14;
      this.SerNumTextBox.Name = "SerNumTextBox";
      this.SerNumTextBox.Size = new System.Drawing.Size(156, 27);
      this.SerNumTextBox.TabIndex = 10;
      this.SerNumTextBox.Text = "00000000000000";
      this.SerNumTextBox.TextChanged += new System.EventHandler(this.SerNumChanged);
      this.SerNumTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SerNumKeyPress);
      // 
      // MacIdLabel
      // 
      this.MacIdLabel.AutoSize = true;
      this.MacIdLabel.Location = new System.Drawing.Point(18, 13);
      this.MacIdLabel.Name = "MacIdLabel";
      this.MacIdLabel.Size = new System.Drawing.Size(179, 20);
      this.MacIdLabel.TabIndex = 11;
      this.MacIdLabel.Text = "S/N-Number:                  +";
      // 
      // PasswordTextBox
      // 
      this.PasswordTextBox.Location = new System.Drawing.Point(197, 36);
      this.PasswordTextBox.MaxLength = 32;
      this.PasswordTextBox.Name = "PasswordTextBox";
      this.PasswordTextBox.Size = new System.Drawing.Size(176, 27);
      this.PasswordTextBox.TabIndex = 1;
      this.PasswordTextBox.TextChanged += new System.EventHandler(this.PasswordChanged);
      this.PasswordTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PasswordKeyPress);
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(195, 13);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(199, 20);
      this.label4.TabIndex = 9;
      this.label4.Text = "Password:                             =";
      // 
      // SignButton
      // 
      this.SignButton.Enabled = false;
      this.SignButton.Location = new System.Drawing.Point(780, 16);
      this.SignButton.Name = "SignButton";
      this.SignButton.Size = new System.Drawing.Size(110, 88);
      this.SignButton.TabIndex = 6;
      this.SignButton.Text = "Create Signature";
      this.SignButton.UseVisualStyleBackColor = true;
      this.SignButton.Click += new System.EventHandler(this.SignCodeFileButtonClick);
      // 
      // MainForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(913, 429);
      this.Controls.Add(this.AreaPanel);
      this.Controls.Add(this.StatusStrip);
      this.Controls.Add(this.MainMenu);
      this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
      this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
      this.MainMenuStrip = this.MainMenu;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(920, 400);
      this.Name = "MainForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Secure Download Builder";
      this.Load += new System.EventHandler(this.OnFormLoading);
      this.MainMenu.ResumeLayout(false);
      this.MainMenu.PerformLayout();
      this.StatusStrip.ResumeLayout(false);
      this.StatusStrip.PerformLayout();
      this.AreaPanel.ResumeLayout(false);
      this.ToolPanel.ResumeLayout(false);
      this.ToolPanel.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.MenuStrip MainMenu;
    private System.Windows.Forms.ToolStripMenuItem fILEToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem FileOpenMenu;
    private System.Windows.Forms.ToolStripMenuItem ControllerMenuItem;
    private System.Windows.Forms.ToolStripMenuItem RunTestMenu;
    private System.Windows.Forms.ToolStripMenuItem HaltTestMenu;
    private System.Windows.Forms.StatusStrip StatusStrip;
    private System.Windows.Forms.ToolStripStatusLabel ActionStatusLabel;
    private System.Windows.Forms.ToolStripStatusLabel AddressStatusLabel;
    private System.Windows.Forms.ToolStripStatusLabel StatusLed;
    private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
    private System.Windows.Forms.ToolStripMenuItem TraceMessagesMenu;
    private System.Windows.Forms.Panel AreaPanel;
    private System.Windows.Forms.Panel ContentPanel;
    private System.Windows.Forms.Panel ToolPanel;
    private System.Windows.Forms.Button SignButton;
    private System.Windows.Forms.TextBox PasswordTextBox;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox SerNumTextBox;
    private System.Windows.Forms.Label MacIdLabel;
    private System.Windows.Forms.TextBox SecureCodeTextBox;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
    private System.Windows.Forms.CheckBox ProjectCheckBox;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripMenuItem FileCloseMenu;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem ExitMenu;
  }
}
