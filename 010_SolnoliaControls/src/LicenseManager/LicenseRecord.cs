/*
 * Holds one license type's required and available counts and whether the available count falls
 * short.
 */
namespace Solnolia.Controls.LicenseManager;

public class LicenseRecord
{
	public string LicenseType { get; set; }

	public int RequiredLicenses { get; set; }

	public int AvailableLicenses { get; set; }

	public bool InsufficientLicenses { get; set; }
}
