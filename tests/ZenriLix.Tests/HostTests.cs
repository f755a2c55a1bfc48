/*
 * Runs the motion adapters the way a COM host does: a test double of the hardware manager client
 * is wrapped as an IUnknown pointer and passed, together with a project name, to the converter,
 * the consistency check, the command logger and the wizard. Each test registers its configuration
 * only under the project name "Motion1", so any other name takes the path where the lookup fails.
 * The wizard test starts a second thread that finds the open dialog and clicks its accept button,
 * because OpenMotionCommandWizard does not return while its dialog is open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Common.Hardware;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Interop;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;
using Xunit;

namespace FenvoDor
{
    /// <summary>
    /// Test double of the hardware manager client (019) the IDE hands the motion adapters: it
    /// holds the configurations of the loaded projects.
    /// </summary>
    public class HardwareManagerClient
    {
        /// <summary>
        /// Keyed by project name only, so a test can register just one configuration per project.
        /// </summary>
        public Dictionary<string, IHardwareConfiguration> MapHardwareTree { get; } = new Dictionary<string, IHardwareConfiguration>();

        /// <summary>
        /// The config argument is ignored, and the indexer throws KeyNotFoundException for a
        /// project that was never registered rather than returning null.
        /// </summary>
        public IHardwareConfiguration GetHardwareConfiguration(string project, string config) => MapHardwareTree[project];

        /// <summary>
        /// Always returns null, so nothing can be loaded from a path through this double.
        /// </summary>
        public IHardwareConfiguration LoadHardwareConfiguration(string project, string path, string config) => null;
    }
}

namespace ZenriLix.Tests
{
    /// <summary>The motion adapters as the IDE calls them: the COM adapters get the hardware manager client as an IUnknown.</summary>
    public class HostTests
    {
        /// <summary>
        /// Registers the configuration under "Motion1" and returns a COM IUnknown pointer for the
        /// double, which is the form in which the adapters take the client.
        /// </summary>
        static IntPtr Client(IHardwareConfiguration config)
        {
            var client = new FenvoDor.HardwareManagerClient();
            client.MapHardwareTree["Motion1"] = config;
            return Marshal.GetIUnknownForObject(client);
        }

        [Fact]
        public void AdaptersConvertAndCheckAProjectOfTheHardwareManager()
        {
            // Axis1 is an MC axis and Axis2 a plain JM204 axis; the consistency check below
            // depends on Axis1 being the MC one.
            var client = Client(ConverterTests.Config(("Axis1", "MC-JM204"), ("Axis2", "JM204")));
            IMotionAdapter adapter = new MotionAdapter();
            var converter = adapter.CreateMotionCommandConverterAdapter();
            Assert.True(converter.Configure(client, "Motion1", "", "Config1"));
            string code = null;
            // With Function 2 and a deceleration of 0.5, the ramp time is assigned before Stop is
            // called, as the expected text shows.
            Assert.True(converter.Convert(ConverterTests.Wizard("MotionStop", "Axis2", "JM204", ("Function", "2"), ("Deceleration", "0.5")), ref code));
            Assert.Equal("Axis2.QuickStop.StopRampTime := 0.5;\nAxis2.QuickStop.Stop();\n", code);
            // A project the hardware manager does not know is not configured.
            Assert.False(converter.Configure(client, "Other", "", "Config1"));

            string report = null;
            // The check returns true even though its report contains a finding, so success and
            // findings are tested separately.
            Assert.True(adapter.CheckConsistency(client, "Motion1", "", "Config1", "ENU", ref report));
            // The JC-340 has no MC: its MC axis is reported (message 90017).
            Assert.Contains("<Message axis=\"Axis1\" destaxis=\"\" ID=\"90017\"", report);
        }

        [Fact]
        public void LoggerAdapterStartsOnlyForAProjectOfTheHardwareManager()
        {
            var client = Client(ConverterTests.Config(("Axis1", "MC-JM204")));
            IMotionCommandLoggerAdapter logger = new MotionCommandLoggerAdapter();
            // Start fails for the unregistered project, so the logger is still unstarted when the
            // valid call on the next line is made.
            Assert.False(logger.Start(client, "Other", "Config1", "1.0"));
            Assert.True(logger.Start(client, "Motion1", "Config1", "1.0"));
            Assert.True(logger.Log("main.st", 7, ConverterTests.Wizard("MotionStop", "Axis1", "MC-JM204", ("Function", "0")), "(* code *)"));
            Assert.True(logger.Stop());
            // The log file is named after the project, in a MotionCommandLog folder under the temp
            // path, and each entry has the form file(line): command axis (type).
            Assert.Contains("main.st(7): MotionStop Axis1 (MC-JM204)", System.IO.File.ReadAllText(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "MotionCommandLog", "Motion1.log")));
        }

        [Fact]
        public void WizardWaitsForItsDialogAndHandsBackTheNewText()
        {
            var client = Client(WizardTests.McConfig());
            IMotionWizard wizard = new MotionWizardProxy();
            // Polls up to 100 times, 100 ms apart (about ten seconds); if no dialog appears in
            // that time, the thread ends without closing anything.
            var closer = new Thread(() =>
            {
                // Close the dialog with OK once it is shown.
                for (int i = 0; i < 100; i++)
                {
                    var form = Application.OpenForms.OfType<MotionWizardForm>().FirstOrDefault();
                    // BeginInvoke needs the dialog's handle to exist, and it queues the click on
                    // the dialog's UI thread instead of running it on this polling thread.
                    if (form != null && form.IsHandleCreated) { form.BeginInvoke((Action)(() => form.AcceptButton.PerformClick())); return; }
                    Thread.Sleep(100);
                }
            });
            closer.Start();
            string newXml = null;
            // Name/value pairs that preload the wizard with a MotionStop of Axis1; the
            // Deceleration value 3 must come back in newXml.
            var pers = "<Persistence><P><N>AxisName</N><V>Axis1</V></P><P><N>AxisType</N><V>MC-JM204</V></P><P><N>Function</N><V>1</V></P><P><N>Deceleration</N><V>3</V></P></Persistence>";
            // Passes IntPtr.Zero as the window handle, and an IUnknown for a plain object as the
            // first pointer.
            bool ok = wizard.OpenMotionCommandWizard(Marshal.GetIUnknownForObject(new object()), client, IntPtr.Zero, "Motion1", "Config1",
                "", "", "Motion Wizard", "MotionStop", "", "", pers, false, ref newXml);
            closer.Join();
            Assert.True(ok);
            Assert.Contains("<WC:Func>MotionStop</WC:Func>", newXml);
            // Newlines are removed before matching, so the name and value elements are found side
            // by side whatever line breaks the output holds.
            Assert.Contains("<N>Deceleration</N><V>3</V>", newXml.Replace("\n", ""));
        }
    }
}
