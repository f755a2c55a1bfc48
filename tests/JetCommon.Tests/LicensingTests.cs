using Solnolia.Common;
using Solnolia.Common.SoftwareLicensing;
using Xunit;

namespace JetCommon.Tests
{
    /// <summary>Licensing against the licence server stand-in, which refuses; and the settings store.</summary>
    public class LicensingTests
    {
        [Fact]
        public void Licensing_WithoutALicenceFromTheServerNothingIsActive()
        {
            var licensing = Licensing.Instance;

            Assert.NotEqual(LicenseErrorCodes.Success, licensing.InitLicense().ErrorCode);
            Assert.NotEqual(LicenseErrorCodes.Success, licensing.ActivateLicense("ABCD-EFGH-IJKL-MNOP").ErrorCode);
            Assert.NotEqual(LicenseErrorCodes.Success, licensing.ActivateTrialLicense().ErrorCode);
            Assert.Equal(LicenseErrorCodes.InvalidLicenseKey, licensing.ActivateLicense("  ").ErrorCode);
            Assert.False(licensing.CurrentLicense.IsActive);
            Assert.False(licensing.CurrentLicense.HasLicense);
        }

        [Fact]
        public void RegistryHelper_TypedValuesAndDirectoryLists()
        {
            RegistryHelper.DeleteKey(@"Tests\Typed");
            RegistryHelper.SetValue(@"Tests\Typed", "Flag", "yes");
            RegistryHelper.SetValue(@"Tests\Typed", "Count", 42);
            RegistryHelper.SetValue(@"Tests\Typed", "Text", "abc");
            RegistryHelper.SetValue(@"Tests\Typed", "Directory1", "/b");
            RegistryHelper.SetValue(@"Tests\Typed", "Directory0", "/a");

            Assert.True(RegistryHelper.GetTypedValue(@"Tests\Typed", "Flag", false));
            Assert.Equal(42, RegistryHelper.GetTypedValue(@"Tests\Typed", "Count", 0));
            Assert.Equal(7, RegistryHelper.GetTypedValue(@"Tests\Typed", "Text", 7));      // not a number: default
            Assert.Equal("dflt", RegistryHelper.GetTypedValue(@"Tests\Typed", "Missing", "dflt"));
            Assert.Equal(new[] { "/a", "/b" }, RegistryHelper.GetMultipleValues(@"Tests\Typed", "Directory", "?"));
            RegistryHelper.DeleteKey(@"Tests\Typed");
            Assert.Empty(RegistryHelper.GetMultipleValues(@"Tests\Typed", "Directory", "?"));
        }
    }
}
