/*
 * Calls the COM-facing motion adapters with IntPtr.Zero in place of a hardware manager client and
 * checks that they return false and leave their ref outputs untouched. It then checks text lookups
 * by ID and language code, and their fallback forms.
 */
using System;
using Solnolia.Interop.Motion;
using Solnolia.Motion.Interop;
using Xunit;

namespace ZenriLix.Tests
{
    /// <summary>The COM adapters the IDE binds: without a hardware manager client they refuse, never throw.</summary>
    public class AdapterTests
    {
        [Fact]
        public void AdaptersRefuseWithoutHardwareManager()
        {
            IMotionAdapter adapter = new MotionAdapter();
            string report = "unchanged";
            Assert.False(adapter.CheckConsistency(IntPtr.Zero, "P", "/tmp", "C", "ENU", ref report));
            Assert.Equal("unchanged", report);

            IMotionCommandConverterAdapter converter = adapter.CreateMotionCommandConverterAdapter();
            Assert.False(converter.Configure(IntPtr.Zero, "P", "/tmp", "C"));
            string code = "unchanged";
            // The wizard text comes from ConverterTests.Wizard; Convert must refuse without
            // touching code.
            Assert.False(converter.Convert(ConverterTests.Wizard("MotionStop", "Axis1", "MC-JM204"), ref code));
            Assert.Equal("unchanged", code);
            Assert.Null(converter.RequiredLibrary);

            IMotionCommandLoggerAdapter logger = new MotionCommandLoggerAdapter();
            Assert.False(logger.Start(IntPtr.Zero, "P", "C", "1.0"));

            IMotionWizard wizard = new MotionWizardProxy();
            string xml = null, error = null;
            Assert.False(wizard.OpenMotionOsciWizard(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, "P", "C", "", "", 0, ref xml));
            Assert.False(wizard.UpdateMotionVariable(IntPtr.Zero, "P", "C", "", false, false, ref xml, ref error));
            Assert.Null(xml);
        }

        [Fact]
        public void LanguageTextsFollowTheLanguage()
        {
            IMotionAdapter adapter = new MotionAdapter();
            Assert.Equal("OK", adapter.GetLanguageString(80000, "ENU"));
            // An ID with no text yields *** ERROR followed by the ID.
            Assert.Equal("*** ERROR 1", adapter.GetLanguageString(1, "DEU"));
            // An MC error without a text is shown as its number padded to five digits: 42 becomes
            // 00042.
            Assert.Equal("MC Error 00042", adapter.GetLanguageErrorString(42, "ENU"));
        }

        [Fact]
        public void McErrorsHaveReadableTexts()
        {
            IMotionAdapter adapter = new MotionAdapter();
            Assert.Equal("Axis block buffer full", adapter.GetLanguageErrorString(1000, "ENU"));
            // Error 1000 has an English text; error 1 falls back to the padded form in DEU as
            // well.
            Assert.Equal("MC Error 00001", adapter.GetLanguageErrorString(1, "DEU"));
        }
    }
}
