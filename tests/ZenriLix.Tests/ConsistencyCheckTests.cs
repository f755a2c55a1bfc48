using System.Linq;
using Moq;
using Solnolia.Common.Hardware;
using Xunit;
using ConsistencyCheck = Solnolia.Motion.Data.ConsistencyCheck;

namespace ZenriLix.Tests
{
    /// <summary>The rules of the motion consistency check (H7) the motion adapter runs.</summary>
    public class ConsistencyCheckTests
    {
        [Fact]
        public void ADuplicateObjectNumberIsReportedOnBothAxesAndZeroNever()
        {
            var config = ConverterTests.Config(("Axis1", "JM204"), ("Axis2", "JM204"), ("Axis3", "JM204"), ("Axis4", "JM204"));
            var numbers = new[] { 5, 5, 0, 0 };
            foreach (var (axis, i) in config.GetAxisList().Select((a, i) => (a, i)))
                Mock.Get(axis).Setup(x => x.ObjectNumber).Returns(numbers[i]);

            var xml = ConsistencyCheck.Check("P", config).ToXmlDocument(System.Globalization.CultureInfo.InvariantCulture);

            var duplicates = xml.SelectNodes("//Message[@ID='90001']").Cast<System.Xml.XmlElement>().Select(m => m.GetAttribute("axis")).ToArray();
            Assert.Equal(new[] { "Axis1", "Axis2" }, duplicates);
        }
    }
}
