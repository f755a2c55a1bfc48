/*
 * Checks the settings.ini text that OPCUASettings builds from OPCUAServerData: the application
 * URN, the endpoint URL with its port, and the user token policies, once with anonymous login and
 * once without.
 */
using System.IO;
using FenvoDor;
using Xunit;

namespace FenvoDor.Tests
{
    /// <summary>Rules the download of the OPC UA server configuration rests on: the settings.ini written from the project's data.</summary>
    public class RuleTests
    {
        [Fact]
        public void OpcUaSettingsCarryTheServerConfiguration()
        {
            var config = new OPCUAServerData { ApplicationName = "App", ServerName = "Srv", PortNumber = 4841, AnonymousLogin = true };
            string text = new StreamReader(OPCUASettings.Instance.CreateSettingsIni(config, "Srv", 110)).ReadToEnd();
            Assert.Contains("urn:Srv:STXOPCUAServer:App", text);
            Assert.Contains("Endpoints/0/EndpointURL = opc.tcp://[gethostname]:4841", text);
            Assert.Contains("Endpoints/0/UserTokenPolicies = Anonymous, UserName", text);

            // With anonymous login off, the policy list shrinks to UserName alone and no Anonymous
            // text is left anywhere.
            config.AnonymousLogin = false;
            text = new StreamReader(OPCUASettings.Instance.CreateSettingsIni(config, "Srv", 110)).ReadToEnd();
            Assert.Contains("Endpoints/0/UserTokenPolicies = UserName", text);
            Assert.DoesNotContain("Anonymous", text);
        }
    }
}
