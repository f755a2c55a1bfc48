/*
 * Hosts a test page that runs communication diagnostics on the bound axis data model and shows
 * their messages in a read-only rich text box. UpdateBindings stores the model and enables the
 * buttons. A click clears the box and starts RunDiagnostics on a new thread, whose messages pass
 * through AddInfo to the UI thread. Lines beginning with ERROR are coloured red, and the text
 * CLEAR empties the box.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using Solnolia.Motion.Setup.Model;
using Solnolia.Motion.Setup.Model.DataItems;
using Solnolia.Motion.Setup.View.WinForms;
using Solnolia.Motion.Setup.View.WinForms.ItemControls;

namespace Solnolia.Motion.Setup.Controls
{

    /// <summary>
    /// A test page to run the PCOM communication diagnostics
    /// </summary>
    public class XTestPage : SetupPage
    {
        private delegate void MessageCallback(string text);

        private System.ComponentModel.IContainer components;
        private RichTextBox rtb;
        private Button btnPcomTest;
        private Button btnDumpItemInfo;

        public XTestPage()
        {
            InitializeComponent();
            Name = "PCOM-Test";
            // Both buttons stay disabled until UpdateBindings supplies an axis data model,
            // because RunDiagnostics needs one.
            btnPcomTest.Enabled = false;
            btnDumpItemInfo.Enabled = false;
        }

        public override void UpdateBindings(ISetupControlContext dataModel)
        {
            base.UpdateBindings(dataModel);

            // A context that is not an IAxisSetupDataModel leaves DataModel null and both buttons
            // disabled.
            DataModel = dataModel as IAxisSetupDataModel;
            var enabled = DataModel != null;
            btnPcomTest.Enabled = enabled;
            btnDumpItemInfo.Enabled = enabled;
        }

        private IAxisSetupDataModel DataModel { get; set; }
   
        private void OnButtonPcomTestClicked(object sender, EventArgs e)
        {
            rtb.ResetText();
            // Runs off the UI thread, so the page keeps responding. Each click starts another
            // thread.
            Thread thread = new Thread(RunDiagnostics);
            thread.Start();
        }

        private void RunDiagnostics()
        {
            AddInfo("Starting Communication Diagnostics...");

            ((AxisSetupDataModel)DataModel).RunDiagnostics(s =>
                                     {
                                         AddInfo(s);
                                         return true;
                                     });
            AddInfo("Done");
        }

        public void AddInfo(string text)
        {
            // Without a created handle, the text is written directly on the calling thread.
            if (IsHandleCreated && InvokeRequired)
            {
                var callBack = new MessageCallback(AddInfoSafe);
                // BeginInvoke queues the append without waiting, so the worker thread is not
                // blocked by the UI.
                BeginInvoke(callBack, new object[] { text });
                return;
            }

            AddInfoSafe(text);
        }

        public void AddInfoSafe(string text)
        {
            try
            {
                if (text.Equals("CLEAR"))
                {
                    rtb.ResetText();
                    return;
                }
                var start = rtb.TextLength;
                rtb.AppendText(text + "\n");
                var end = rtb.TextLength;
                // Leading spaces before ERROR are ignored. Example: appending ERROR x at text
                // length 10 gives end 18, so the red selection starts at 10 with length 9.
                if (text.Trim().StartsWith("ERROR"))
                {
                    rtb.SelectionStart = start;
                    rtb.SelectionLength = end - start + 1;
                    rtb.SelectionColor = Color.Red;
                }
            }
            catch{}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            rtb = new RichTextBox();
            btnPcomTest = new Button();
            btnDumpItemInfo = new Button();
            SuspendLayout();
            // 
            // rtb
            // 
            rtb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            rtb.Location = new Point(126, 20);
            rtb.Name = "rtb";
            rtb.ReadOnly = true;
            rtb.Size = new Size(516, 385);
            rtb.TabIndex = 0;
            rtb.Text = "";
            // 
            // btnPcomTest
            // 
            btnPcomTest.Location = new Point(19, 20);
            btnPcomTest.Name = "btnPcomTest";
            btnPcomTest.Size = new Size(91, 23);
            btnPcomTest.TabIndex = 1;
            btnPcomTest.Text = "PCOM Test";
            btnPcomTest.UseVisualStyleBackColor = true;
            btnPcomTest.Click += OnButtonPcomTestClicked;
            // 
            // btnDumpItemInfo
            // 
            btnDumpItemInfo.Location = new Point(19, 65);
            btnDumpItemInfo.Name = "btnDumpItemInfo";
            btnDumpItemInfo.Size = new Size(91, 23);
            btnDumpItemInfo.TabIndex = 2;
            btnDumpItemInfo.Text = "Dump Item Info";
            btnDumpItemInfo.UseVisualStyleBackColor = true;
            btnDumpItemInfo.Click += OnButtonPcomTestClicked;
            // 
            // XTestPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnDumpItemInfo);
            Controls.Add(btnPcomTest);
            Controls.Add(rtb);
            Name = "XTestPage";
            Size = new Size(669, 433);
            ResumeLayout(false);
        }
    }
}
