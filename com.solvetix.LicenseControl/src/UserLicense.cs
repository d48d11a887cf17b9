/*
 * Adds the user's display name and offline expiration to the company-assigned user identity, and
 * serializes them after the base fields with semicolons.
 */
#nullable disable
namespace com.solvetix.LicenseControl;

public class UserLicense : CompanyUserID
{
  public string OfflineExpiration = "";
  public string YourName = "";

  public UserLicense(
    string assignedCompanyId,
    string processorId,
    string domainName,
    string machineName,
    string loginName,
    string yourName,
    string offlineExpiration)
    : base(assignedCompanyId, domainName, machineName, processorId, loginName)
  {
    this.YourName = yourName;
    this.OfflineExpiration = offlineExpiration;
  }

  /// <summary>
  /// Reads a record in the same field order as the server reply read by IndividualUserLicenseFile,
  /// indices 0 to 6. A shorter array throws.
  /// </summary>
  public UserLicense(string[] strs)
  {
    this.AssignedLicenseID = strs[0];
    this.DomainName = strs[1];
    this.MachineName = strs[2];
    this.ProcessorID = strs[3];
    this.LoginName = strs[4];
    this.YourName = strs[5];
    // Text from a left arrow on is removed from the offline expiration, as
    // ConvertToRemoveAfterLeftArrow is used.
    this.OfflineExpiration = CompanyPasscodeFile.ConvertToRemoveAfterLeftArrow(strs[6]);
  }

  public override string ToString()
  {
    return base.ToString() + ";" + this.YourName + ";" + this.OfflineExpiration;
  }

  public override string PrintUserInfo()
  {
    return base.PrintUserInfo() + ", " + this.YourName + ", " + this.OfflineExpiration;
  }

  public bool IsOffline()
  {
    // Any non-empty offline expiration marks the user as offline, whatever the string holds.
    return this.OfflineExpiration != null && this.OfflineExpiration.Length > 0;
  }
}
