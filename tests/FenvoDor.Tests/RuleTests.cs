using System.IO;
using FenvoDor;
using FenvoDor.Interop;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>Rules the jobs rest on: the controller settings the scripting objects publish, and the OPC UA settings file.</summary>
    public class RuleTests
    {
        [Fact]
        public void ControllerSettingsAreConvertedForScripts()
        {
            var cData = new ControllerData { Version = "4.12", EthernetPortnumber = "default", JetwayPortnumber = "0x1F", Ethernet = false, Serial = true };
            var ctrl = new ComController(cData);
            Assert.Equal(412, ctrl.Version);
            Assert.Equal(0, ctrl.EthernetPortNumber);
            Assert.Equal(31, ctrl.JetWayPortAddress);
            Assert.Equal(JSlib.JsInterfaceTypes.jsInterfaceTypeSerial, ctrl.Interface);

            cData.Version = "4";
            cData.Serial = false;
            Assert.Equal(0, ctrl.Version);
            Assert.Equal(JSlib.JsInterfaceTypes.jsInterfaceTypeEthernet, ctrl.Interface);
        }

        [Fact]
        public void OpcUaSettingsCarryTheServerConfiguration()
        {
            var config = new OPCUAServerData { ApplicationName = "App", ServerName = "Srv", PortNumber = 4841, AnonymousLogin = true };
            string text = new StreamReader(OPCUASettings.Instance.CreateSettingsIni(config, "Srv", 110)).ReadToEnd();
            Assert.Contains("urn:Srv:STXOPCUAServer:App", text);
            Assert.Contains("Endpoints/0/EndpointURL = opc.tcp://[gethostname]:4841", text);
            Assert.Contains("Endpoints/0/UserTokenPolicies = Anonymous, UserName", text);

            config.AnonymousLogin = false;
            text = new StreamReader(OPCUASettings.Instance.CreateSettingsIni(config, "Srv", 110)).ReadToEnd();
            Assert.Contains("Endpoints/0/UserTokenPolicies = UserName", text);
            Assert.DoesNotContain("Anonymous", text);
        }
    }
}
