/*
 * Presents a simulation panel for the shared STXVM instance: sixteen input LEDs with checkboxes,
 * sixteen output LEDs, the program name, a state text with two state LEDs, and a scrolling message
 * log. The constructor gathers the designer controls into index-ordered lists and starts the VM in
 * the background when it is missing or not running. Once the window handle exists, the page
 * replays the VM's stored log and subscribes to the static STXVM.StateChanged event, whose handler
 * queues refreshes onto the UI thread with BeginInvoke. Input clicks flip entries of the VM's
 * input list under a lock and mirror them on the LEDs, while UpdateIO redraws inputs, outputs and
 * state from the VM. FormIsClosing must be called to remove the static subscription.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Solnolia.StxVM;
using FenvoDor.Properties;
using Solnolia.Controls;
using Solnolia.Controls.Colors;

namespace FenvoDor.ViewClasses
{
    /// <summary>
    /// STX-VM Simulation and message window
    /// </summary>
    public partial class STXVMConfigurationPage : Form
    {
        /// <summary>
        /// Chooses which of the two state LEDs UpdateState lights; BothOff covers stopped,
        /// restart-required and foreign-configuration states alike.
        /// </summary>
        private enum LEDStates
        {
            GreenOn = 0,
            RedOn = 1,
            BothOff = 2
        }

        /// <summary>
        /// Read anew on every access, so each use sees the current singleton; it can be null, and
        /// the handlers below check for that before touching it.
        /// </summary>
        private STXVM StxVM => STXVM.Instance;
        private readonly HardwareManagerMDIView _mdiView;
        private readonly HardwareManagerMDIClient _hwmdiClient;
        private readonly Bitmap _greenOffIcon;
        private readonly Bitmap _greenOnIcon;
        private readonly Bitmap _redOffIcon;
        private readonly Bitmap _redOnIcon;
        private readonly Bitmap _warningIcon;
        private readonly Bitmap _errorIcon;
        private readonly List<CheckBox> _cbInputs;
        private readonly List<PictureBox> _pbInputs;
        private readonly List<PictureBox> _pbOutputs;
        /// <summary>
        /// Built from this page's project and configuration; UpdateIO compares it with StxVM.ID to
        /// decide whether the VM currently belongs to this page.
        /// </summary>
        private readonly string _strIdStxVM;
        /// <summary>
        /// Line limit for the message box; once the box holds more lines than this, AddMessageText
        /// drops the oldest 100.
        /// </summary>
        private const int MAX_MESSAGES = 1000;
        /// <summary>
        /// DateTime ticks at which the last throttled refresh was queued by
        /// StateChangeEventHandler.
        /// </summary>
        private long _nLastUpdateTimeStamp;
        /// <summary>
        /// Minimum spacing in milliseconds between throttled refreshes; starts at 500, and the text
        /// box handler only accepts values of 100 or more.
        /// </summary>
        private int _nUpdateInterval;
        /// <summary>
        /// Passed unchanged to HWMClient.StartSTXVM each time StartSTXVM runs.
        /// </summary>
        private readonly bool _bIsJetStxExtVM;
        
        /// <summary>
        /// Initializes the <see cref="STXVMConfigurationPage"/> view.
        /// </summary>
        public STXVMConfigurationPage(HardwareManagerMDIView mdiView, HardwareManagerMDIClient hwmdiClient, bool isJetStxExtVM)
        {
            _bIsJetStxExtVM = isJetStxExtVM;
            // Must run before any control field is used below, because the designer fields are
            // null until InitializeComponent creates them.
            InitializeComponent();
            _mdiView = mdiView;
            _hwmdiClient = hwmdiClient;

            // create images
            
            _greenOffIcon  = System.Drawing.Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.green_off.Handle);
            _greenOnIcon   = System.Drawing.Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.green_on.Handle);
            _redOffIcon    = System.Drawing.Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.red_off.Handle);
            _redOnIcon     = System.Drawing.Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.red_on.Handle);
            _warningIcon   = System.Drawing.Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.WarningIcon.Handle);
            _errorIcon     = System.Drawing.Bitmap.FromHicon(Solnolia.Controls.Properties.Resources.WarningIcon.Handle);

            // initialize lists
            _cbInputs = new List<CheckBox>(8);
            // Both LED lists are filled in name order, I101 to I116 and O101 to O116, so list
            // index n is the control whose name ends in n+1; SetInput and SetOutput depend on this
            // for indexes 0 to 15.
            _pbInputs = new List<PictureBox>(16);
            _pbOutputs = new List<PictureBox>(16);

            // set inputs
            pictureBoxI101.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI101.Image = _greenOffIcon;
            pictureBoxI102.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI102.Image = _greenOffIcon;
            pictureBoxI103.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI103.Image = _greenOffIcon;
            pictureBoxI104.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI104.Image = _greenOffIcon;
            pictureBoxI105.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI105.Image = _greenOffIcon;
            pictureBoxI106.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI106.Image = _greenOffIcon;
            pictureBoxI107.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI107.Image = _greenOffIcon;
            pictureBoxI108.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI108.Image = _greenOffIcon;
            pictureBoxI109.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI109.Image = _greenOffIcon;
            pictureBoxI110.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI110.Image = _greenOffIcon;
            pictureBoxI111.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI111.Image = _greenOffIcon;
            pictureBoxI112.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI112.Image = _greenOffIcon;
            pictureBoxI113.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI113.Image = _greenOffIcon;
            pictureBoxI114.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI114.Image = _greenOffIcon;
            pictureBoxI115.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI115.Image = _greenOffIcon;
            pictureBoxI116.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxI116.Image = _greenOffIcon;

            _pbInputs.Add(pictureBoxI101);
            _pbInputs.Add(pictureBoxI102);
            _pbInputs.Add(pictureBoxI103);
            _pbInputs.Add(pictureBoxI104);
            _pbInputs.Add(pictureBoxI105);
            _pbInputs.Add(pictureBoxI106);
            _pbInputs.Add(pictureBoxI107);
            _pbInputs.Add(pictureBoxI108);
            _pbInputs.Add(pictureBoxI109);
            _pbInputs.Add(pictureBoxI110);
            _pbInputs.Add(pictureBoxI111);
            _pbInputs.Add(pictureBoxI112);
            _pbInputs.Add(pictureBoxI113);
            _pbInputs.Add(pictureBoxI114);
            _pbInputs.Add(pictureBoxI115);
            _pbInputs.Add(pictureBoxI116);

            // install event handler for input simulation checkboxes
            checkBoxI101.Click += CheckBoxInputClick;
            checkBoxI102.Click += CheckBoxInputClick;
            checkBoxI103.Click += CheckBoxInputClick;
            checkBoxI104.Click += CheckBoxInputClick;
            checkBoxI105.Click += CheckBoxInputClick;
            checkBoxI106.Click += CheckBoxInputClick;
            checkBoxI107.Click += CheckBoxInputClick;
            checkBoxI108.Click += CheckBoxInputClick;
            // Inputs 9 to 16 are momentary: MouseDown and MouseUp each flip the VM input, so a
            // full press and release returns it to where it started and it stays changed only
            // while the left button is held. Inputs 1 to 8 above flip once per click and stay that
            // way.
            checkBoxI109.MouseDown += CheckBoxMouseDown;
            checkBoxI109.MouseUp += CheckBoxMouseUp;
            checkBoxI110.MouseDown += CheckBoxMouseDown;
            checkBoxI110.MouseUp += CheckBoxMouseUp;
            checkBoxI111.MouseDown += CheckBoxMouseDown;
            checkBoxI111.MouseUp += CheckBoxMouseUp;
            checkBoxI112.MouseDown += CheckBoxMouseDown;
            checkBoxI112.MouseUp += CheckBoxMouseUp;
            checkBoxI113.MouseDown += CheckBoxMouseDown;
            checkBoxI113.MouseUp += CheckBoxMouseUp;
            checkBoxI114.MouseDown += CheckBoxMouseDown;
            checkBoxI114.MouseUp += CheckBoxMouseUp;
            checkBoxI115.MouseDown += CheckBoxMouseDown;
            checkBoxI115.MouseUp += CheckBoxMouseUp;
            checkBoxI116.MouseDown += CheckBoxMouseDown;
            checkBoxI116.MouseUp += CheckBoxMouseUp;


            // set outputs
            pictureBoxO101.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO101.Image = _greenOffIcon;
            pictureBoxO102.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO102.Image = _greenOffIcon;
            pictureBoxO103.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO103.Image = _greenOffIcon;
            pictureBoxO104.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO104.Image = _greenOffIcon;
            pictureBoxO105.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO105.Image = _greenOffIcon;
            pictureBoxO106.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO106.Image = _greenOffIcon;
            pictureBoxO107.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO107.Image = _greenOffIcon;
            pictureBoxO108.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO108.Image = _greenOffIcon;
            pictureBoxO109.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO109.Image = _greenOffIcon;
            pictureBoxO110.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO110.Image = _greenOffIcon;
            pictureBoxO111.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO111.Image = _greenOffIcon;
            pictureBoxO112.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO112.Image = _greenOffIcon;
            pictureBoxO113.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO113.Image = _greenOffIcon;
            pictureBoxO114.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO114.Image = _greenOffIcon;
            pictureBoxO115.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO115.Image = _greenOffIcon;
            pictureBoxO116.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxO116.Image = _greenOffIcon;
            _pbOutputs.Add(pictureBoxO101);
            _pbOutputs.Add(pictureBoxO102);
            _pbOutputs.Add(pictureBoxO103);
            _pbOutputs.Add(pictureBoxO104);
            _pbOutputs.Add(pictureBoxO105);
            _pbOutputs.Add(pictureBoxO106);
            _pbOutputs.Add(pictureBoxO107);
            _pbOutputs.Add(pictureBoxO108);
            _pbOutputs.Add(pictureBoxO109);
            _pbOutputs.Add(pictureBoxO110);
            _pbOutputs.Add(pictureBoxO111);
            _pbOutputs.Add(pictureBoxO112);
            _pbOutputs.Add(pictureBoxO113);
            _pbOutputs.Add(pictureBoxO114);
            _pbOutputs.Add(pictureBoxO115);
            _pbOutputs.Add(pictureBoxO116);


            // Only the first eight checkboxes enter _cbInputs, so every loop over this list resets
            // or syncs checkboxes 1 to 8 only; checkboxes 9 to 16 are driven by the mouse handlers
            // alone.
            _cbInputs.Add(checkBoxI101);
            _cbInputs.Add(checkBoxI102);
            _cbInputs.Add(checkBoxI103);
            _cbInputs.Add(checkBoxI104);
            _cbInputs.Add(checkBoxI105);
            _cbInputs.Add(checkBoxI106);
            _cbInputs.Add(checkBoxI107);
            _cbInputs.Add(checkBoxI108);

            // states
            pictureBoxStateOn.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxStateOn.Image = _greenOffIcon;
            pictureBoxStateOff.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBoxStateOff.Image = _redOffIcon;

            // textboxes
            textBoxProgram.Text = Resources.STXVM_No_program_loaded;
            textBoxState.Text = Resources.STXVM_Emulator_stopped;
            textBoxMessages.ReadOnly = true;
            clearToolStripMenuItem.Click += ClearToolStripMenuItemClick;
            copyToolStripMenuItem.Click += CopyToolStripMenuItemClick;
            // Default refresh spacing; the text box shows it, and later edits are checked in
            // TextBoxUpdateIntervalLostFocus.
            _nUpdateInterval =  500; // default
            textBoxUpdateInterval.Text = Convert.ToString(_nUpdateInterval); 
            textBoxUpdateInterval.LostFocus += TextBoxUpdateIntervalLostFocus;

            // The restart controls stay hidden until UpdateIO finds the VM flagged as needing a
            // restart while it belongs to this configuration.
            cbResetFileSystemOnRestart.Visible = false;
            btnRestartStxVM.Visible = false;

            string strPrj, strConfig;
            _mdiView.GetProjectConfig(out strPrj, out strConfig);
            // Computed once here from the view's project and configuration at construction time
            // and never updated afterwards.
            _strIdStxVM = STXVM.CreateID(strPrj, strConfig);
            Trace.WriteLine("STX-VM Setup Page: " + _strIdStxVM);
            // install handler
            HandleCreated += OnPageHandleCreated;
            // retstart the VM
            if (StxVM == null || !StxVM.IsInitialized() || !StxVM.InterpreterRunning())
            {
                // Runs when there is no instance, it is not initialized or its interpreter is not
                // running; restart events are sent right away, without waiting for the background
                // start to finish.
                StartSTXVM();
                _hwmdiClient.HWMClient.SendRestartEvents();
            }
        }

        /// <summary>
        /// Starts the VM only when the view's project and configuration are the active one in
        /// HWMClient; the start call runs on a task whose result is discarded, so its outcome is
        /// not reported on this page.
        /// </summary>
        private void StartSTXVM()
        {
            string strPrj;
            string strConfig;
            _mdiView.GetProjectConfig(out strPrj, out strConfig);
            if (_hwmdiClient.HWMClient.IsActiveConfiguration(strPrj, strConfig))
            {
                Task.Factory.StartNew(() =>
                {
                    return _hwmdiClient.HWMClient.StartSTXVM(strPrj, strConfig, false, false, _bIsJetStxExtVM);
                });
            }
        }

        /// <summary>
        /// Restarts the VM and sends restart events, but only once the window handle exists; before
        /// that the call does nothing.
        /// </summary>
        internal void AdjustSTXVMWindow()
        {
            if (!IsHandleCreated)
            {
                return;
            }
            StartSTXVM();
            _hwmdiClient.HWMClient.SendRestartEvents();
        }

        public void SetSetupMode(bool bSetupMode)
        {
        }

        private void BtnRestartStxVMClick(object sender, EventArgs e)
        {
            // When ticked, the project's VM file system is reset before the restart; an exception
            // is only traced and the restart still goes ahead.
            if (cbResetFileSystemOnRestart.Checked)
            {
                try
                {
                    string strPrjName, strConfigName;
                    _mdiView.GetProjectConfig(out strPrjName, out strConfigName);
                    _hwmdiClient.HWMClient.ResetFileSystemSTXVM(strPrjName);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine(ex.ToString());
                }
            }
            AdjustSTXVMWindow();
        }
        
        private void TextBoxUpdateIntervalLostFocus(object sender, EventArgs e)
        {
            int nInterval;
            // Non-numeric text and values below 100 are rejected: the edit is undone and focus
            // goes back to the box, keeping the previous interval. Typing 50, for example, leaves
            // _nUpdateInterval at its last accepted value.
            if (!int.TryParse(textBoxUpdateInterval.Text, out nInterval) || nInterval < 100)
            {
                textBoxUpdateInterval.Undo();
                textBoxUpdateInterval.Focus();
                return;
            }
            _nUpdateInterval = nInterval;
        }
        
        private void CopyToolStripMenuItemClick(object sender, EventArgs e)
        {
            textBoxMessages.Copy();
        }

        private void ClearToolStripMenuItemClick(object sender, EventArgs e)
        {
            textBoxMessages.Clear();
        }

        /// <summary>
        /// Press handler for inputs 9 to 16; it shares its flip sequence with CheckBoxMouseUp and
        /// CheckBoxInputClick, and only the left mouse button is acted on.
        /// </summary>
        private void CheckBoxMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!(sender is CheckBox cbSender))
                {
                    return;
                }

                string strName = cbSender.Name;
                // A name of two characters or fewer cannot hold the two-digit suffix the index is
                // parsed from.
                if (strName.Length <= 2)
                {
                    return;
                }
                if (StxVM == null)
                {
                    return;
                }
                // The index is the name's last two characters minus one: checkBoxI109 gives "09",
                // 9, index 8; checkBoxI116 gives index 15.
                int nInput = Convert.ToInt32(strName.Substring(strName.Length - 2, 2)) - 1;
                // Forced ticked while the button is held; CheckBoxMouseUp forces it unticked
                // again.
                cbSender.Checked = true;
                List<bool> lInputs = StxVM.GetInputs();
                // Locks the VM's own list so the read, flip and write are not interleaved with
                // other code that locks the same list, such as UpdateIO; the LED, the list entry
                // and StxVM.SetInput all receive the same flipped value.
                lock (lInputs)
                {
                    var bOn = !lInputs[nInput];
                    SetInput(nInput, bOn);
                    lInputs[nInput] = bOn;
                    StxVM.SetInput(nInput, bOn);
                }
            }
        }

        /// <summary>
        /// Release counterpart of CheckBoxMouseDown: it flips the same input again, so the value
        /// returns to what it was before the press.
        /// </summary>
        private void CheckBoxMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (!(sender is CheckBox cbSender))
                {
                    return;
                }

                string strName = cbSender.Name;
                if (strName.Length <= 2)
                {
                    return;
                }

                if (StxVM == null)
                {
                    return;
                }

                int nInput = Convert.ToInt32(strName.Substring(strName.Length - 2, 2)) - 1;
                cbSender.Checked = false;
                List<bool> lInputs = StxVM.GetInputs();
                lock (lInputs)
                {
                    var bOn = !lInputs[nInput];
                    SetInput(nInput, bOn);
                    lInputs[nInput] = bOn;
                    StxVM.SetInput(nInput, bOn);
                }
            }
        }
        /// <summary>
        /// Click handler for inputs 1 to 8: each click flips the VM input once, using the same
        /// index parsing and locked flip as the mouse handlers.
        /// </summary>
        private void CheckBoxInputClick(object sender, EventArgs e)
        {
            if (!(sender is CheckBox cbSender))
            {
                return;
            }
            string strName = cbSender.Name;
            if (strName.Length <= 2)
            {
                return;
            }
            if (StxVM == null)
            {
                return;
            }
            int nInput = Convert.ToInt32(strName.Substring(strName.Length - 2, 2)) - 1;
            List<bool> lInputs = StxVM.GetInputs();
            lock (lInputs)
            {
                var bOn = !lInputs[nInput];
                SetInput(nInput, bOn);
                lInputs[nInput] = bOn;
                StxVM.SetInput(nInput, bOn);
            }
        }
        
        /// <summary>
        /// Indexes outside 0 to 15 are ignored; the image is only assigned when the LED currently
        /// shows a different bitmap object, so an unchanged LED is left alone.
        /// </summary>
        public void SetInput(int nInput, bool bOn)
        {
            if (nInput < 0 || nInput > 15)
            {
                return;
            }
            Image previous = _pbInputs[nInput].Image;
            Image LEDOn = (bOn ? _greenOnIcon : _greenOffIcon);
            if (!ReferenceEquals(previous, LEDOn))
            {
                _pbInputs[nInput].Image = LEDOn;
            }
        }

        /// <summary>
        /// Same rules as SetInput, applied to the output LED list.
        /// </summary>
        public void SetOutput(int nOutput, bool bOn)
        {
            if (nOutput < 0 || nOutput > 15)
            {
                return;
            }
            Image previous = _pbOutputs[nOutput].Image;
            Image LEDOn = (bOn ? _greenOnIcon : _greenOffIcon);
            if (!ReferenceEquals(previous, LEDOn))
            {
                _pbOutputs[nOutput].Image = LEDOn;
            }
        }

        /// <summary>
        /// Replays the log messages the VM already holds before subscribing; since the handle now
        /// exists, AddMessageText and the later BeginInvoke calls can act.
        /// </summary>
        private void OnPageHandleCreated(object sender, EventArgs e)
        {
            var vm = StxVM;
            if (vm != null)
            {
                foreach (string strMsg in vm.GetLogMessages())
                {
                    AddMessageText(strMsg);
                }
            }
            // Static event: the subscription keeps this page referenced until FormIsClosing
            // removes it.
            STXVM.StateChanged += StateChangeEventHandler;
        }

        public void FormIsClosing()
        {
            STXVM.StateChanged -= StateChangeEventHandler;
        }

        /// <summary>
        /// set enabled state for all GUI elements that depend on an active and connected VM
        /// </summary>
        private void UpdateButtonState(bool enabled)
        {
            // inputs and outputs
            checkBoxI101.Enabled = enabled;
            // Only the sixteen input checkboxes are switched here; LEDs and text boxes keep
            // showing their last state.
            checkBoxI102.Enabled = enabled;
            checkBoxI103.Enabled = enabled;
            checkBoxI104.Enabled = enabled;
            checkBoxI105.Enabled = enabled;
            checkBoxI106.Enabled = enabled;
            checkBoxI107.Enabled = enabled;
            checkBoxI108.Enabled = enabled;
            checkBoxI109.Enabled = enabled;
            checkBoxI110.Enabled = enabled;
            checkBoxI111.Enabled = enabled;
            checkBoxI112.Enabled = enabled;
            checkBoxI113.Enabled = enabled;
            checkBoxI114.Enabled = enabled;
            checkBoxI115.Enabled = enabled;
            checkBoxI116.Enabled = enabled;
        }

        /// <summary>
        /// update state text and state LEDs
        /// </summary>
        /// <param name="strState"></param>
        /// <param name="state"></param>
        private void UpdateState(string strState, LEDStates state)
        {
            // call only if handle present
            if (!IsHandleCreated)
            {
                return;
            }
            // GreenOn lights only the green LED, RedOn only the red one, and BothOff darkens both.
            switch (state)
            {
                case LEDStates.GreenOn:
                    pictureBoxStateOn.Image = _greenOnIcon;
                    pictureBoxStateOff.Image = _redOffIcon;
                    break;
                case LEDStates.RedOn:
                    pictureBoxStateOn.Image = _greenOffIcon;
                    pictureBoxStateOff.Image = _redOnIcon;
                    break;
                case LEDStates.BothOff:
                    pictureBoxStateOn.Image = _greenOffIcon;
                    pictureBoxStateOff.Image = _redOffIcon;
                    break;
            }
            textBoxState.Text = strState;
        }

        /// <summary>
        /// add a single message to the list, remove oldest messages if limit is reached
        /// </summary>
        /// <param name="data"></param>
        private void AddMessageText(string data)
        {
            // call only if handle present
            if (!IsHandleCreated)
            {
                return;
            }
            // The null-conditional gives null when Lines is null, and null compared with 1000 is
            // false, so nothing is trimmed then. With 1001 lines, the first 100 are dropped and
            // 901 remain before the new text is added.
            if (textBoxMessages.Lines?.Length > MAX_MESSAGES)
            {
                IEnumerable<string> remainingLines = Enumerable.Skip(textBoxMessages.Lines, 100);
                textBoxMessages.Lines = Enumerable.ToArray(remainingLines);
            }
            if (!string.IsNullOrEmpty(data))
            {
                // The text is appended as given, with no line break added, so each message carries
                // its own line ending if it needs one; empty or null messages are skipped.
                textBoxMessages.AppendText(data);
                textBoxMessages.ScrollToCaret();
            }
        }

        /// <summary>
        /// update status
        /// </summary>
        private void UpdateIO()
        {
            // call only if handle present
            if (!IsHandleCreated)
            {
                return;
            }
            // The page counts as active only when a VM exists and its ID matches the one built for
            // this page's project and configuration; otherwise the text boxes get the disconnected
            // background and the checkboxes are disabled.
            bool isActiveConfiguration = ((StxVM != null) && (_strIdStxVM.Equals(StxVM.ID)));
            textBoxProgram.BackColor = isActiveConfiguration ? SystemColors.Control : JetColors.DisconnectedBackground;
            textBoxState.BackColor = isActiveConfiguration ? SystemColors.Control : JetColors.DisconnectedBackground;
            UpdateButtonState(isActiveConfiguration);
            // Without a VM: empty program name, stopped state, warning icon and cleared inputs 1
            // to 8, returning before any VM list is read.
            if (StxVM == null)
            {
                textBoxProgram.Text = string.Empty;
                UpdateState(Resources.STXVM_Emulator_stopped, LEDStates.BothOff);
                pictureBoxInfo.Image = _warningIcon;
                for (int nInput = 0; nInput < _cbInputs.Count; nInput++)
                {
                    SetInput(nInput, false);
                    _cbInputs[nInput].Checked = false;
                }
                return;
            }
            // inputs
            List<bool> lInputs = StxVM.GetInputs();
            // Indexes 0 to 15 are read from each list, so the VM's input and output lists must
            // hold at least sixteen entries.
            lock (lInputs)
            {
                for (int nInput = 0; nInput < 16; nInput++)
                {
                    SetInput(nInput, lInputs[nInput]);
                    if (nInput < _cbInputs.Count)
                    {
                        _cbInputs[nInput].Checked = lInputs[nInput];
                    }
                }
            }
            // outputs
            List<bool> lOutputs = StxVM.GetOutputs();
            lock (lOutputs)
            {
                for (int nOutput = 0; nOutput < 16; nOutput++)
                {
                    SetOutput(nOutput, lOutputs[nOutput]);
                }
            }
            // program name
            textBoxProgram.Text = StxVM.GetSTXProgramName();
            // state and state image
            string strState;
            LEDStates state;
            // Priority order: restart required first, then a VM owned by another configuration
            // (shown as stopped when the VM has no ID), then the error LED, then running, then
            // stopped.
            if (StxVM.IsRestartRequired())
            {
                strState = Resources.STXVM_ErrorRestartRequired;
                state = LEDStates.BothOff;
                pictureBoxInfo.Image = _errorIcon;
            }
            else if (!isActiveConfiguration)
            {
                strState = string.IsNullOrEmpty(StxVM.ID) ? Resources.STXVM_Emulator_stopped : string.Format(Resources.STXVM_UsedByOtherProject, StxVM.ID);
                state = LEDStates.BothOff;
                pictureBoxInfo.Image = _warningIcon;
            }
            else
            {
                pictureBoxInfo.Image = null;
                // Any nonzero error LED status counts as an error and takes precedence over a
                // running program.
                bool ledStatusError = StxVM.GetErrorLedStatus() != 0;
                bool isRunning = StxVM.IsProgramRunning();
                if (ledStatusError)
                {
                    strState = Resources.STXVM_ErrorLed;
                    state = LEDStates.RedOn;
                }
                else if (isRunning)
                {
                    strState = Resources.STXVM_Emulator_running;
                    state = LEDStates.GreenOn;
                }
                else
                {
                    strState = Resources.STXVM_Emulator_stopped;
                    state = LEDStates.BothOff;
                }
            }
            UpdateState(strState, state);

            bool isRestartChangeRequired = isActiveConfiguration && StxVM.IsRestartRequired();
            textBoxState.ForeColor = isRestartChangeRequired ? System.Drawing.Color.Red : System.Drawing.SystemColors.ControlText;
            // The box is ticked again on every refresh, so a user's untick only holds until the
            // next UpdateIO.
            cbResetFileSystemOnRestart.Checked = true;
            cbResetFileSystemOnRestart.Visible = isRestartChangeRequired;
            btnRestartStxVM.Visible = isRestartChangeRequired;
            // When a restart is required, the LEDs just drawn from the VM lists are cleared again,
            // whatever this page's configuration.
            if (StxVM.IsRestartRequired())
            {
                // reset IO state
                ResetIOs();
            }
        } 

        /// <summary>
        /// Clears LEDs and checkboxes for the first _cbInputs.Count (eight) inputs and the LEDs of
        /// all sixteen outputs; input LEDs 9 to 16 keep their image.
        /// </summary>
        private void ResetIOs()
        {
            for (var nInput = 0; nInput < _cbInputs.Count; nInput++)
            {
                SetInput(nInput, false);
                _cbInputs[nInput].Checked = false;
            }

            for (var nOutput = 0; nOutput < 16; nOutput++)
            {
                SetOutput(nOutput, false);
            }
        }

        /// <summary>
        /// Ignores events until the handle exists, then dispatches by event type; the UI work is
        /// queued with BeginInvoke so it runs on the form's thread.
        /// </summary>
        private void StateChangeEventHandler(object sender, string id, EventArgs e)
        {
            if (!IsHandleCreated)
            {
                return;
            }
            if (e is NotifyEventArgs)
            {
                // Notify and alive events always queue a full refresh, bypassing the interval
                // throttle below.
                BeginInvoke(new Action(UpdateIO));
                return;
            }
            if (e is LoggerEventArgs)
            {
                var le = (LoggerEventArgs) e;
                BeginInvoke(new Action( () =>
                {
                    // The captured event object is read when the queued action runs on the UI
                    // thread.
                    AddMessageText(le.Message);
                }));
                return;
            }
            if (e is AliveStateEventArgs)
            {
                BeginInvoke(new Action(UpdateIO));
                return;
            }
            if (e is LedStatusEventArgs || e is IOStateEventArgs)
            {
                // A tick is 100 ns, so one millisecond is 10,000 ticks; with 500 ms the gap is
                // 5,000,000 ticks. LED or IO events arriving within that gap of the last queued
                // refresh are dropped, and the display catches up on the next event that passes.
                if (DateTime.Now.Ticks - _nLastUpdateTimeStamp < (_nUpdateInterval * 10_000))
                {
                    return;
                }
                _nLastUpdateTimeStamp = DateTime.Now.Ticks;
                BeginInvoke(new Action(UpdateIO));
            }
        }
    }
}
