#nullable disable
namespace com.solvetix.LicenseControl;

/// <summary>
/// Licence types by how the licence is served; the values are those of
/// BaseLicenseControl.LicenseType.
/// </summary>
public enum LicenseType
{
  NETWORK_SERVICE = BaseLicenseControl.COMPANY_WEB_LICENSE_TYPE,
}

/// <summary>
/// Licence types as int constants, to compare with BaseLicenseControl.LicenseType.
/// </summary>
public static class LicenseTypes
{
  /// <summary>A company licence whose seats float among its users.</summary>
  public const int Floating = BaseLicenseControl.COMPANY_WEB_LICENSE_TYPE;
}
