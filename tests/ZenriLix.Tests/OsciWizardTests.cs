/*
 * Exercises the oscilloscope value wizard against mocked hardware configurations built by
 * ConverterTests.Config. The two window tests run the wizard's modal dialog on a dedicated STA
 * thread and close it from an event once it is up. Any exception on that thread is stored in a
 * local and asserted after the thread ends, so a failure inside the dialog fails the test. The
 * last test opens no window: it checks the register numbers OsciVariable.UpdateVariable derives
 * from an MC axis's and MC groups' object numbers.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Motion.Osci;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>Oscilloscope value wizard (WinForms, xvfb-run, MONO_IOMAP=all): the window opens for a configuration.</summary>
    public class OsciWizardTests
    {
        [Fact]
        public void WizardOpensAndGivesAnEmptyVariableForNoSelection()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM204"));
            OsciVariable variable = null;
            Exception error = null;
            // WinForms dialogs need a single-threaded apartment and their own message loop, which
            // a test worker thread is not guaranteed to have.
            var thread = new Thread(() =>
            {
                try
                {
                    var wizard = new Solnolia.Motion.Osci.Forms.MotionWizard();
                    wizard.SetHardwareConfiguration(config);
                    wizard.SetOsciData(null);
                    // BeginInvoke queues the close until the ShowDialog message loop is running,
                    // so the dialog really opens before its hosting form gets OK and ends the
                    // modal loop.
                    wizard.HandleCreated += (s, e) => wizard.BeginInvoke((Action)(() =>
                    {
                        var hold = Environment.GetEnvironmentVariable("ZENRILIX_SHOW");
                        // ZENRILIX_SHOW holds the window for that many seconds, after DoEvents
                        // lets it paint; a non-numeric value makes int.Parse throw, which is
                        // caught as the error.
                        if (hold != null) { Application.DoEvents(); Thread.Sleep(int.Parse(hold) * 1000); }
                        wizard.FindForm().DialogResult = DialogResult.OK;
                    }));
                    // GetOsciData is read only on OK; with no data set and nothing picked, it
                    // gives a variable whose ItemID is the empty string.
                    if (wizard.ShowDialog(null) == DialogResult.OK) variable = wizard.GetOsciData();
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.Null(error);
            Assert.NotNull(variable);
            Assert.Equal("", variable.ItemID);
        }

        [Fact]
        public void TheSameWizardOpensASecondTime()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM204"));
            var results = new System.Collections.Generic.List<DialogResult>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var wizard = new Solnolia.Motion.Osci.Forms.MotionWizard();
                    wizard.SetHardwareConfiguration(config);
                    // Each ShowDialog hosts the wizard in a new form; it is closed as soon as it shows.
                    wizard.ParentChanged += (s, e) => { var form = wizard.FindForm(); if (form != null) form.Shown += (s2, e2) => form.DialogResult = DialogResult.Cancel; };
                    // The same wizard instance is shown twice; the ParentChanged handler attaches
                    // the close to each new host form, so both calls should return Cancel.
                    results.Add(wizard.ShowDialog(null));
                    results.Add(wizard.ShowDialog(null));
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            // As a background thread with a 60 second Join, a dialog that never closes fails the
            // test instead of keeping the process alive.
            thread.IsBackground = true;
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(error);
            Assert.Equal(new[] { DialogResult.Cancel, DialogResult.Cancel }, results.ToArray());
        }

        [Fact]
        public void McJm1xxxAxisAndMcGroupsAreOfferedWithTheirMcRegisters()
        {
            // A JC-940-MC with an MC-JM1206 axis (object number 1) and MC-Tec and MC-Geo groups (301, 601).
            var config = ConverterTests.Config(("Axis1", "MC-JM1206"));
            Moq.Mock.Get(config.Controller).Setup(c => c.ControllerType).Returns(Solnolia.Common.Hardware.ControllerType.Get(27));
            var axis = Moq.Mock.Get(config.GetAxisList()[0]);
            axis.Setup(a => a.ObjectNumber).Returns(1);
            // ModuleFamily is taken from the axis type's Info, so the lookup uses the MC-JM1206's
            // catalogue family.
            axis.Setup(a => a.ModuleFamily).Returns(axis.Object.Info.ModuleFamily);
            var groups = new[] { ("Techno1", "MC-Tec", "MC-Techno", 301), ("Geo1", "MC-Geo", "MC-Geo", 601) }.Select(g =>
            {
                var group = new Moq.Mock<Solnolia.Common.Hardware.IAxisGroup>();
                group.Setup(x => x.Name).Returns(g.Item1);
                group.Setup(x => x.AxisGroupType).Returns(g.Item2);
                group.Setup(x => x.ModuleFamily).Returns(g.Item3);
                group.Setup(x => x.ObjectNumber).Returns(g.Item4);
                return group.Object;
            }).ToList();
            Moq.Mock.Get(config).Setup(c => c.GetAxisGroupList()).Returns(groups);

            // Builds a Status variable for the named object and returns the register number
            // UpdateVariable fills in from the configuration's object numbers.
            Func<string, string, string, string> registerNo = (name, type, item) => OsciVariable.UpdateVariable(config, new OsciVariable(name, type, "Status", item)).RegisterNo;
            Assert.Equal("50019003", registerNo("Axis1", "MC-JM1206", "MC_AX_9003"));   // MC block 50000000 "oooffpp": object 1, 90, 03
            Assert.Equal("59998301", registerNo("Techno1", "MC-Tec", "MC.Obj.BusyState"));   // the MC busy register 59998000 + object number
            Assert.Equal("59998601", registerNo("Geo1", "MC-Geo", "MC.Obj.BusyState"));
        }
    }
}
