using System.Linq;
using Solnolia.Motion.Data;
using Solnolia.Motion.Setup.Controls;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>The texts the setup pages show for the items of the JM2xx, CANopen, MC, device property and configuration
    /// catalogues (resx by the item's resxID).</summary>
    public class SetupLabelTests
    {
        [Fact]
        public void CatalogueItemsHaveTheirTexts()
        {
            Assert.Equal("Maximum speed", JM2xxRegisterInfo.GetItem("DR184").Name);
            Assert.Equal("In destination window", JM2xxRegisterInfo.GetItem("DR100.2").Name);
            Assert.Equal("Serial number", CANopenObjectInfo.GetItem("CO101804").Name);
        }

        [Fact]
        public void McAxisPageItemsHaveTheirTexts()
        {
            Assert.Equal("Maximum speed", MCDataItemInfo.GetItem("MC013007").Name);
            Assert.Equal("Reference switch active", MCDataItemInfo.GetItem("MC019008.2").Name);
            Assert.Equal("PWM frequency", DevicePropertyInfo.GetItem("DM040107").Name);
            Assert.Equal("Configured OS version", ConfigDataItemInfo.GetItem("VIRT.Config.Axis.OSVersion").Name);
        }

        [Fact]
        public void McAxisCommandsAndCaptionsHaveTheirMotionTexts()
        {
            // The MC-JM204 Move PTP page's command buttons and the Feedback page's travel range caption (MotionResources).
            var (axis, project, _) = McSetupTests.Project("MC-JM204", 28);
            var setup = MotionSetup.Create(MotionSetup.Category.Axis);
            setup.SetHardware(axis, project);
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Manual Operation\Point to Point"));
            var texts = McSetupTests.All(setup.SetupForm).Select(c => c.Text).ToList();
            Assert.Contains("Start reference run", texts);
            Assert.Contains("Set reference to target", texts);
            Assert.True(setup.ShowTopicById(@"\Motion Setup\Drive\Feedback"));
            Assert.Contains("Travel range", McSetupTests.All(setup.SetupForm).Select(c => c.Text));
        }
    }
}
