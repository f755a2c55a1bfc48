/*
 * Checks that the shared licensing instance fails to initialise, activate a key or start a trial,
 * and that afterwards it holds no active licence.
 */
using Solnolia.Common.SoftwareLicensing;
using Xunit;

namespace JetCommon.Tests
{
    /// <summary>Licensing against the licence server stand-in, which refuses.</summary>
    public class LicensingTests
    {
        [Fact]
        public void Licensing_WithoutALicenceFromTheServerNothingIsActive()
        {
            var licensing = Licensing.Instance;

            Assert.NotEqual(LicenseErrorCodes.Success, licensing.InitLicense().ErrorCode);
            Assert.NotEqual(LicenseErrorCodes.Success, licensing.ActivateLicense("ABCD-EFGH-IJKL-MNOP").ErrorCode);
            Assert.NotEqual(LicenseErrorCodes.Success, licensing.ActivateTrialLicense().ErrorCode);
            // A whitespace-only key must fail with exactly InvalidLicenseKey, not merely with some
            // non-success code.
            Assert.Equal(LicenseErrorCodes.InvalidLicenseKey, licensing.ActivateLicense("  ").ErrorCode);
            Assert.False(licensing.CurrentLicense.IsActive);
            Assert.False(licensing.CurrentLicense.HasLicense);
        }
    }
}
