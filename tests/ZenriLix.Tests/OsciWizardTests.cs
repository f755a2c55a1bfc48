using System;
using System.Threading;
using System.Windows.Forms;
using Solnolia.Motion.Osci;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>H7 oscilloscope value wizard (WinForms, xvfb-run, MONO_IOMAP=all): the window opens for a configuration.</summary>
    public class OsciWizardTests
    {
        [Fact]
        public void WizardOpensAndGivesAnEmptyVariableForNoSelection()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM204"));
            OsciVariable variable = null;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var wizard = new Solnolia.Motion.Osci.Forms.MotionWizard();
                    wizard.SetHardwareConfiguration(config);
                    wizard.SetOsciData(null);
                    wizard.HandleCreated += (s, e) => wizard.BeginInvoke((Action)(() =>
                    {
                        var hold = Environment.GetEnvironmentVariable("ZENRILIX_SHOW");
                        if (hold != null) { Application.DoEvents(); Thread.Sleep(int.Parse(hold) * 1000); }
                        wizard.FindForm().DialogResult = DialogResult.OK;
                    }));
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
    }
}
