/*
 * Loads an EPROM code file, builds an encrypted signature from a 14-digit serial number, a
 * password and the file's code checksum, and writes that signature back into the file. The
 * CodeFile field holds the loaded file and is shared by the open, close and sign handlers. When it
 * is null, signing only produces a stand-alone signature with a zero checksum and saves nothing. A
 * file comes either from the first command-line argument at load time or from the File menu, and
 * every outcome is reported in the trace box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using SecureCode;
using Solnolia.Common.Signature.CodeFile;
using Themes;
using Terminal;

namespace SecureCode
{
  public partial class MainForm : Form
  {
    /// <summary>
    /// Created in the constructor on ContentPanel with local echo off, so it only shows the
    /// messages appended here.
    /// </summary>
    private TraceTextBox TraceOutput = null;
    /// <summary>
    /// Null while no file is loaded; SignCodeFileButtonClick chooses its branch on this.
    /// </summary>
    private CodeFile CodeFile = null;

    //  Constructor

    public MainForm()
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      InitializeComponent();

      // Set theme
      //
      MainMenu.Renderer = new ToolStripProfessionalRenderer(new ThemeColorTable());
      MainMenu.ImageScalingSize = new System.Drawing.Size(18, 18);

      // Create windows controls
      //
      TraceOutput = new TraceTextBox(ContentPanel) { LocalEcho = false };
    }

    #region Event handler of window components

    /// <summary>
    /// Event is fired after main form is loaded
    /// </summary>
    private void OnFormLoading(object sender, EventArgs e)
    {
      // Runs before the command-line file is opened, so OpenFile's file name replaces the "Ready"
      // text instead of being overwritten by it.
      UpdateStatus();

      // Read data from command line (= first parameter)
      //
      string[] Params = Environment.GetCommandLineArgs();
      // Element 0 is the program itself, so a length above 1 means at least one argument was
      // passed.
      if (Params.Length > 1)
      {
        // The && short-circuits, so OpenFile is never called for a path that does not exist.
        if (File.Exists(Params[1]) && OpenFile(Params[1]))
        {
          if (CodeFile.Signature != string.Empty)
          {
            TraceOutput.AppendLn("EPROM file already has a signature!");
            SecureCodeTextBox.Text = CodeFile.Signature;
          }

          // The project option is only offered once a file is loaded.
          ProjectCheckBox.Enabled = true;
        }
      }
    }

    private void OnToolPanelResize(object sender, EventArgs e)
    {
      // Keeps the Sign button right-aligned with a 20 pixel margin; a 500 wide panel and a 100
      // wide button give Left 380.
      SignButton.Left = ToolPanel.Width - SignButton.Width - 20;
    }

    private void SerNumKeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digits and control keys such as Backspace get through; text pasted into the box is
      // not filtered here.
      if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
      {
        e.Handled = true;
      }
    }

    private void SerNumChanged(object sender, EventArgs e)
    {
      // This is the same rule as in PasswordChanged, and both must stay in step: the serial needs
      // exactly 14 characters and the password at least one.
      SignButton.Enabled = (SerNumTextBox.Text.Length == 14) && (PasswordTextBox.Text.Length > 0);
    }

    private void PasswordKeyPress(object sender, KeyPressEventArgs e)
    {
      if (!(char.IsLetterOrDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
      {
        e.Handled = true;
      }
    }

    private void PasswordChanged(object sender, EventArgs e)
    {
      SignButton.Enabled = (SerNumTextBox.Text.Length == 14) && (PasswordTextBox.Text.Length > 0);
    }

    #endregion

    #region File processing

    /// <summary>
    /// Uses a hidden, borderless, top-most form as the dialog owner so the dialog opens about one
    /// sixth into this window. Returns "" on cancel, which OpenFile rejects.
    /// </summary>
    private string OpenFilename(string filter, bool exists = true)
    {
      OpenFileDialog OpenProcessFileDialog = new OpenFileDialog();
      Form Parent = new Form();
      string Filename = "";

      Parent.StartPosition = FormStartPosition.Manual;
      Parent.FormBorderStyle = FormBorderStyle.None;
      // With Left 600 and Width 1200, the owner's Left is 600 + 200 = 800.
      Parent.Left = this.Left + this.Width / 6;
      Parent.Top = this.Top + this.Height / 6;
      Parent.TopMost = true;
      Parent.Hide();

      OpenProcessFileDialog.Title = "Open EPROM File";
      OpenProcessFileDialog.Filter = filter;
      OpenProcessFileDialog.FilterIndex = 0;
      OpenProcessFileDialog.CheckFileExists = exists;
      if (OpenProcessFileDialog.ShowDialog(Parent) == DialogResult.OK)
      {
        Filename = OpenProcessFileDialog.FileName;
      }
      Parent.Close();
      Parent.Dispose();

      OpenProcessFileDialog.Dispose();

      return Filename;
    }

    /// <summary>
    /// On success it replaces CodeFile and clears the trace. A null or empty name returns false and
    /// leaves any previously loaded CodeFile as it is.
    /// </summary>
    private bool OpenFile(string filename)
    {
      if ((filename != null) && (filename != String.Empty))
      {
        CodeFile = new CodeFile(filename);
        if (CodeFile != null)
        {
          ActionStatusLabel.Text = CodeFile.FileName;

          TraceOutput.Clear();
          TraceOutput.AppendLn("EPROM file '" + CodeFile.ShortName + "' loaded.");

          return true;
        }
      }

      return false;
    }

    #endregion

    #region Window controls change events

    private void FileMenuOpening(object sender, EventArgs e)
    {

    }

    private void FileOpenMenuClick(object sender, EventArgs e)
    {
      string Filename = OpenFilename("JC9xx EPROM files (*.es9)|*.es9|JC4xx EPROM files (*.es4)|*.es4|All files (*.*)|*.*");
      if(OpenFile(Filename))
      {
        // Clears the previous file's signature before the new file's own signature, if any, is
        // shown.
        SecureCodeTextBox.Text = string.Empty;
        if(CodeFile.Signature != string.Empty)
        {
          TraceOutput.AppendLn("EPROM file already has a signature!");
          SecureCodeTextBox.Text = CodeFile.Signature;
        }

        ProjectCheckBox.Enabled = true;
      }
      else
      {
        // A cancelled dialog yields an empty name, so this branch runs.
        ProjectCheckBox.Enabled = false;
      }
    }

    private void FileCloseMenuClick(object sender, EventArgs e)
    {
      if (CodeFile != null)
      {
        TraceOutput.AppendLn("EPROM file '" + CodeFile.ShortName + "' closed.");
        TraceOutput.AppendLn("---");
      }

      ActionStatusLabel.Text = string.Empty;
      SecureCodeTextBox.Text = string.Empty;

      ProjectCheckBox.Enabled = false;

      // After this, the next Sign click takes the no-file branch.
      CodeFile = null;
    }

    private void SignCodeFileButtonClick(object sender, EventArgs e)
    {
      if (CodeFile != null)
      {
        // Read before AppendSignature so the message can say whether the file was signed or
        // resigned.
        bool Resign = CodeFile.HasSignature;

        // If either field is empty, the text already in SecureCodeTextBox is what gets appended
        // below.
        if ((SerNumTextBox.Text != string.Empty) && (PasswordTextBox.Text != string.Empty))
        {
          Signature Sig = new Signature(ProjectCheckBox.Checked ? (byte)1 : (byte)0, SerNumTextBox.Text, CodeFile.CodeChecksum);
          SecureCodeTextBox.Text = Sig.Encrypt(PasswordTextBox.Text);
        }

        // Version 23 corresponds to V2.3 in the message below. The && means the signature is only
        // appended after PatchVersion(24) succeeds, and the file is saved only when both succeed.
        if(CodeFile.Version >= 23)
        {
          if (CodeFile.PatchVersion(24) && CodeFile.AppendSignature(SecureCodeTextBox.Text))
          {
            if (Resign)
            {
              TraceOutput.AppendLn("EPROM file successfully resigned.");
            }
            else
            {
              TraceOutput.AppendLn("EPROM file successfully signed.");
            }

            CodeFile.SaveToFile();

            TraceOutput.AppendLn("EPROM file saved.");
            TraceOutput.AppendLn("---");
          }
          else
          {
            TraceOutput.AppendLn("EPROM file failed to sign!");
          }
        }
        else
        {
          TraceOutput.AppendLn("EPROM file version is below V2.3 - file can not be signed!");
        }
      }
      else
      {
        // no source code file loaded - only create signature for one specific controller
        //
        if ((SerNumTextBox.Text != string.Empty) && (PasswordTextBox.Text != string.Empty))
        {
          // A project flag of 0 and a checksum of 0 tie the signature to the serial number alone.
          Signature Sig = new Signature(0, SerNumTextBox.Text, 0);
          SecureCodeTextBox.Text = Sig.Encrypt(PasswordTextBox.Text);

          TraceOutput.AppendLn("Signature created - allows download of any EPROM file.");
          TraceOutput.AppendLn("---");
        }
      }
    }

    #endregion

    #region Status line handling

    private void UpdateStatus()
    {
      // disable controller status LED
      StatusLed.Image = global::SecureCode.Properties.Resources.Led_off;

      ActionStatusLabel.Text = "Ready";
      AddressStatusLabel.Text = "";
    }

    #endregion

    #region Common menu commands

    /// <summary>
    /// Closing the main form ends the application.
    /// </summary>
    private void ExitMenuClick(object sender, EventArgs e)
    {
      // close window and therewith terminate app
      Close();
    }

    #endregion
  }
}
