using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Moq;
using Solnolia.Common.Hardware;
using Solnolia.Motion.Programming.Conversion;
using Solnolia.Motion.Programming.WizardXXL;
using Solnolia.Motion.Programming.WizardXXL.ViewClasses;
using Xunit;

// The WinForms windows of two test classes must not run at once (the Mono drawing library is not thread-safe).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZenriLix.Tests
{
    /// <summary>
    /// Motion-command wizard (WinForms, run under xvfb-run with MONO_IOMAP=all): the wizard window
    /// opens a command from its wizard text, and the text it gives back converts to ST code.
    /// </summary>
    public class WizardTests
    {
        internal static IHardwareConfiguration McConfig()
        {
            Solnolia.Common.Services.ServiceInitializer.CreateServices();
            var axis = new Mock<IAxis>();
            axis.Setup(a => a.Name).Returns("Axis1");
            axis.Setup(a => a.AxisType).Returns("MC-JM204");
            axis.Setup(a => a.Info).Returns(AxisType.GetByName("MC-JM204"));
            var controller = new Mock<IController>();
            controller.Setup(c => c.ControllerType).Returns(ControllerType.Get(24));
            var config = new Mock<IHardwareConfiguration>();
            config.Setup(c => c.Controller).Returns(controller.Object);
            config.Setup(c => c.GetAxisList()).Returns(new System.Collections.Generic.List<IAxis> { axis.Object });
            config.Setup(c => c.GetAxisGroupList()).Returns(new System.Collections.Generic.List<IAxisGroup>());
            return config.Object;
        }

        /// <summary>Opens the wizard window on the wizard text of the source, closes it with OK and returns the text it hands back.</summary>
        static string OpenAndOk(IHardwareConfiguration config, string source)
        {
            new MotionWizardXXL().SetAppDir(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            string text = null;
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new MotionWizardForm())
                    {
                        form.SetHardwareConfiguration(config);
                        form.SetPersistenceString(source.Substring(source.IndexOf("<WC:Hide>"), source.IndexOf("*)") - source.IndexOf("<WC:Hide>")));
                        form.Shown += (s, e) =>
                        {
                            // Hold the window for a screenshot when asked (ZENRILIX_SHOW=seconds).
                            var hold = Environment.GetEnvironmentVariable("ZENRILIX_SHOW");
                            if (hold != null) { Application.DoEvents(); Thread.Sleep(int.Parse(hold) * 1000); }
                            form.AcceptButton.PerformClick();
                        };
                        if (form.ShowDialog() == DialogResult.OK) text = form.PersistenceString;
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            Assert.Null(error);
            return text;
        }

        [Fact]
        public void WizardOpensACommandAndHandsBackItsText()
        {
            var config = McConfig();
            var text = OpenAndOk(config, ConverterTests.Wizard("MotionMovePtp", "Axis1", "MC-JM204", ("Function", "10"), ("PosMode", "3"), ("TargetPosition", "250")));
            Assert.Contains("<WC:Func>MotionMovePtp</WC:Func>", text);
            Assert.Contains("<N>TargetPosition</N><V>250</V>", text.Replace("\n", ""));
            // The saved positioning mode comes back (the mode's combo box lists its options only once the form loads).
            Assert.Equal("Axis1.MovePtp.Start(AxisPositioningModes.RelActual, 250,  ,  ,  ,  );\n", new MotionCommandConverter().Convert(config, text));
        }

        [Fact]
        public void WizardOnAJetMoveAxisHandsBackTheRequestedCommand()
        {
            // The JetMove axis's commands come from the drive catalogue (JetMoves.xml), not from the controller's MC commands.
            var config = ConverterTests.Config(("Axis1", "MC-JM204"), ("Axis2", "JM204"));
            var text = OpenAndOk(config, ConverterTests.Wizard("MotionStop", "Axis2", "JM204", ("Function", "2"), ("Deceleration", "0.5")));
            Assert.Contains("<WC:Func>MotionStop</WC:Func>", text);
            Assert.Contains("<N>AxisName</N><V>Axis2</V>", text);
            Assert.Contains("<N>Function</N><V>2</V>", text);
            Assert.Equal("Axis2.QuickStop.StopRampTime := 0.5;\nAxis2.QuickStop.Stop();\n", new MotionCommandConverter().Convert(config, text));
        }
    }
}
