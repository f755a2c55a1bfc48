using System.Runtime.InteropServices;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Interop;
using Solnolia.Motion.Osci;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>Oscilloscope value of a module's address (MotionWizardProxy.DetermineScopeValue) from the value wizard's catalogue.</summary>
    public class ScopeValueTests
    {
        [Fact]
        public void AModuleAddressGivesItsValueOrAPlainRegister()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM204"), ("Axis2", "JM204"));
            // The value wizard lists a module by its family (the axis type's group, JM2xx).
            foreach (var axis in config.GetAxisList())
                Moq.Mock.Get(axis).Setup(a => a.ModuleFamily).Returns(axis.Info.ModuleFamily);
            var client = Marshal.GetIUnknownForObject(new FenvoDor.HardwareManagerClient { MapHardwareTree = { ["Motion1"] = config } });
            IMotionWizard wizard = new MotionWizardProxy();
            // The register number the value wizard gives the JetMove's axis state.
            var registerNo = OsciVariable.UpdateVariable(config, new OsciVariable("Axis2", "JM204", "Status", "JM2xx_581")).RegisterNo;
            string xml = null;

            Assert.True(wizard.DetermineScopeValue(System.IntPtr.Zero, client, "Motion1", "Config1", "Axis2", registerNo, "0", 1, ref xml));
            Assert.StartsWith("<OsciVariable ObjName=\"Axis2\" ObjType=\"JM204\" GroupID=\"Status\" ItemID=\"JM2xx_581\" VisibleString=\"Axis2.Status.Axis state\" RegisterNo=\"" + registerNo + "\"", xml);

            // A register no value group holds: the module's plain register.
            Assert.True(wizard.DetermineScopeValue(System.IntPtr.Zero, client, "Motion1", "Config1", "Axis2", "7", "0", 1, ref xml));
            Assert.Contains("VisibleString=\"{Axis2 Reg:7 (Reg.)}\"", xml);
            Assert.Contains("<Access Name=\"registerNo\" Value=\"7\" />", xml);

            // An unknown module, register 0 and an address type the values do not have give nothing.
            Assert.False(wizard.DetermineScopeValue(System.IntPtr.Zero, client, "Motion1", "Config1", "Axis7", registerNo, "0", 1, ref xml));
            Assert.False(wizard.DetermineScopeValue(System.IntPtr.Zero, client, "Motion1", "Config1", "Axis2", "0", "0", 1, ref xml));
            Assert.False(wizard.DetermineScopeValue(System.IntPtr.Zero, client, "Motion1", "Config1", "Axis2", registerNo, "0", 3, ref xml));
            Assert.Equal("", xml);
        }
    }
}
