/*
 * Runs ConsistencyCheck.Check on hardware configurations mocked through ConverterTests.Config,
 * renders the result to XML with the invariant culture, and selects Message elements by their ID
 * attribute. The last test goes through MotionAdapter.CheckConsistency with a
 * HardwareManagerClient COM pointer to compare the English and German message texts.
 */
using System.Linq;
using Moq;
using Solnolia.Common.Hardware;
using Xunit;
using ConsistencyCheck = Solnolia.Motion.Data.ConsistencyCheck;

namespace ZenriLix.Tests
{
    /// <summary>The rules of the motion consistency check the motion adapter runs.</summary>
    public class ConsistencyCheckTests
    {
        [Fact]
        public void ADuplicateObjectNumberIsReportedOnBothAxesAndZeroNever()
        {
            var config = ConverterTests.Config(("Axis1", "JM204"), ("Axis2", "JM204"), ("Axis3", "JM204"), ("Axis4", "JM204"));
            // Object numbers by axis: Axis1 and Axis2 share 5, and both get message 90001; Axis3
            // and Axis4 share 0, which raises no message.
            var numbers = new[] { 5, 5, 0, 0 };
            // Select pairs each axis with its index so its number can be looked up.
            foreach (var (axis, i) in config.GetAxisList().Select((a, i) => (a, i)))
                Mock.Get(axis).Setup(x => x.ObjectNumber).Returns(numbers[i]);

            var xml = ConsistencyCheck.Check("P", config).ToXmlDocument(System.Globalization.CultureInfo.InvariantCulture);

            var duplicates = xml.SelectNodes("//Message[@ID='90001']").Cast<System.Xml.XmlElement>().Select(m => m.GetAttribute("axis")).ToArray();
            Assert.Equal(new[] { "Axis1", "Axis2" }, duplicates);
        }

        [Fact]
        public void AFourDimensionalCartesianGroupHasAllItsCoordinates()
        {
            var config = ConverterTests.Config(("Axis1", "MC-JM204"), ("Axis2", "MC-JM204"), ("Axis3", "MC-JM204"), ("Axis4", "MC-JM204"));
            var group = new Mock<IAxisGroup>();
            group.Setup(g => g.Name).Returns("Geo1");
            group.Setup(g => g.AxisGroupType).Returns("MC-Geo");
            group.Setup(g => g.Kinematics).Returns(4001);   // Cartesian, dimension 4
            // Members Axis1 to Axis4 take coordinates 1 to 4, one for each dimension.
            group.Setup(g => g.Members).Returns(Enumerable.Range(1, 4).Select(c =>
                Mock.Of<IAxisGroupMemberInfo>(m => m.Name == "Axis" + c && m.Coordinate == c)).ToList());
            Mock.Get(config).Setup(c => c.GetAxisGroupList()).Returns(new[] { group.Object }.ToList());

            var xml = ConsistencyCheck.Check("P", config).ToXmlDocument(System.Globalization.CultureInfo.InvariantCulture);

            // The absence of any 90011 message means the check found the group complete.
            Assert.Empty(xml.SelectNodes("//Message[@ID='90011']"));
        }

        [Fact]
        public void MessagesCarryTheirValuesInTheSelectedLanguage()
        {
            // GetIUnknownForObject gives the COM pointer that the adapter expects as its client.
            // The tree maps Motion1 to a configuration whose Axis9 has the type JM999.
            var client = System.Runtime.InteropServices.Marshal.GetIUnknownForObject(new FenvoDor.HardwareManagerClient
                { MapHardwareTree = { ["Motion1"] = ConverterTests.Config(("Axis1", "JM204"), ("Axis9", "JM999")) } });
            Solnolia.Interop.Motion.IMotionAdapter adapter = new Solnolia.Motion.Interop.MotionAdapter();
            string english = null, german = null;
            Assert.True(adapter.CheckConsistency(client, "Motion1", "", "Config1", "ENU", ref english));
            Assert.True(adapter.CheckConsistency(client, "Motion1", "", "Config1", "DEU", ref german));

            // The axis, ID and level attributes are the same in both languages; only the message
            // text follows the language.
            Assert.Contains("<Message axis=\"Axis9\" destaxis=\"\" ID=\"90032\" level=\"0\">Unknown axis type JM999.</Message>", english);
            Assert.Contains("<Message axis=\"Axis9\" destaxis=\"\" ID=\"90032\" level=\"0\">Unbekannter Achstyp JM999.</Message>", german);
        }
    }
}
