/*
 * Keeps one individual user's identity and license terms and exchanges them with the web license
 * server. The constructor builds the user record and gives demo terms when no company ID is given.
 * ReadRegisteredData or ReadUnregisteredData calls the server script in the matching subfolder,
 * sending the user key and the current HTTP string, then overwrites UserLc and License from the
 * reply. FtpToUnregisteredFile uploads the serialized record, but only when no file exists yet for
 * that key. ToFileNameWithNoSpaces must give the same key for the read and the upload, because it
 * names the server entry.
 */
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Text;

#nullable disable
namespace com.solvetix.LicenseControl;

public class IndividualUserLicenseFile
{
  public const string RegisteredFolder = "Individuals//";
  public const string UnregisteredFolder = "Unregistered//";
  public const int CurrentVersionNumber = 0;
  /// <summary>
  /// Taken from the first line of the server reply; the class itself always serializes version 0.
  /// </summary>
  public int DataVersionNumber;
  public UserLicense UserLc;
  public LicenseInfo License = new LicenseInfo();

  public IndividualUserLicenseFile(
    string assignedCompanyId,
    string domainName,
    string machineName,
    string processorId,
    string loginName)
  {
    // The optional name and offline expiration start as null and are filled in only by a
    // successful read.
    this.UserLc = new UserLicense(assignedCompanyId, processorId, domainName, machineName, loginName, (string) null, (string) null);
    // A null or empty company ID means the user is unregistered, so demo terms apply: one seat,
    // security level 3, and an expiry one year from now.
    if (assignedCompanyId != null && assignedCompanyId.Length != 0)
      return;
    this.License.SetDemoDefaults();
  }

  public bool ReadRegisteredData(
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode)
  {
    return this.ReadData(licenseControlHttpFolder, licenseControlHttpUserName, licenseControlHttpPasscode, "Individuals//");
  }

  public bool ReadUnregisteredData(
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode)
  {
    return this.ReadData(licenseControlHttpFolder, licenseControlHttpUserName, licenseControlHttpPasscode, "Unregistered//");
  }

  private bool ReadData(
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode,
    string subFolder)
  {
    // Spaces are removed so the key can sit in a URL query and a file name without escaping.
    string conDensedWithNoSpaces = this.ToFileNameWithNoSpaces();
    ArrayList strList = WebUtil.ReadInStringArrayList(licenseControlHttpFolder + subFolder + "individualuser.php?userid=" + conDensedWithNoSpaces + "&fileupdate=" + this.ToHTTPStrings(), licenseControlHttpUserName, licenseControlHttpPasscode);
    // The reply must hold at least two lines: the data version, then one semicolon-separated
    // record. A missing or shorter reply counts as a failed read and leaves every field unchanged.
    if (strList == null || strList.Count < 2)
      return false;
    this.DataVersionNumber = StringUtil.GetInt((string) strList[0], 0);
    string[] strArray = StringUtil.Split((string) strList[1], ';');
    // Eleven fields are required, at indices 0 to 10. Indices 11 and 12 hold optional version
    // bounds.
    if (strArray == null || strArray.Length < 11)
    {
      if (BaseLicenseControl.DebugOption == 1)
        MessageUtil.Confirmation("No individual user data with ID " + this.UserLc.AssignedLicenseID + " can be retrieved from the web license server.");
      return false;
    }
    if (BaseLicenseControl.DebugOption == 1)
      MessageUtil.Confirmation("Read individual license data successfully for " + this.UserLc.AssignedLicenseID + " from the web license server.");
    this.UserLc.AssignedLicenseID = strArray[0];
    this.UserLc.DomainName = strArray[1];
    this.UserLc.MachineName = strArray[2];
    this.UserLc.ProcessorID = strArray[3];
    this.UserLc.LoginName = strArray[4];
    this.UserLc.YourName = strArray[5];
    this.UserLc.OfflineExpiration = strArray[6];
    // int.Parse throws on a non-numeric field, so a malformed reply raises an exception instead of
    // returning false.
    this.License.ControlType = int.Parse(strArray[7]);
    this.License.LevelOfSecurity = int.Parse(strArray[8]);
    this.License.MaxNoOfSeatsPerUser = int.Parse(strArray[9]);
    this.License.Expiration = StringUtil.RemoveLastSeparator(strArray[10], "<");
    // Both bounds are reset first, so when the reply leaves them out the license has no version
    // limit, since LicenseInfo only checks bounds above zero. A bound that fails to parse also
    // ends up as 0, because TryParse writes 0 on failure.
    this.License.LastVersion = 0.0;
    this.License.FirstVersion = 0.0;
    if (strArray.Length > 11)
      double.TryParse(StringUtil.RemoveLastSeparator(strArray[11], "<"), out this.License.LastVersion);
    if (strArray.Length > 12)
      double.TryParse(StringUtil.RemoveLastSeparator(strArray[12], "<"), out this.License.FirstVersion);
    return true;
  }

  public string ToFileNameWithNoSpaces() => this.UserLc.ToCondensedName().Replace(" ", "");

  public bool IsLicenseValid(int warningNDays)
  {
    return this.License.IsLicenseValid(warningNDays);
  }

  /// <summary>
  /// Caps offline use at 7 days and never more than the days left. For example, 3 days left gives
  /// 3, no expiration gives 7, and a date already past gives 0.
  /// </summary>
  public int GetMaxNoOfOfflineDays() => this.License.GetNoOfDaysToExpiration(7);

  /// <summary>
  /// Writes the full record (identity, basic terms, expiration and version bounds) after a "0"
  /// version line. ASCII encoding turns any non-ASCII character into '?'.
  /// </summary>
  public byte[] ToBytes()
  {
    string s = 0.ToString() + "\r\n" + this.UserLc.ToString() + ";" + this.License.ToString();
    return Encoding.ASCII.GetBytes(s);
  }

  /// <summary>
  /// Sends only the basic terms (control type, security level, seats) after the identity, with no
  /// expiration or version bounds, and ends with a trailing separator.
  /// </summary>
  public string ToHTTPStrings()
  {
    string str1 = 0.ToString() + "\r\n";
    string str2 = this.UserLc.ToString();
    string str3 = this.License.ToBasicString();
    return str1 + str2 + ";" + str3 + ";";
  }

  public bool FtpToUnregisteredFile(
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode)
  {
    string conDensedWithNoSpaces = this.ToFileNameWithNoSpaces();
    // The upload runs only when the existence check fails. If a file is already there, the method
    // returns false without writing.
    return !WebUtil.DoesExist(licenseControlHttpFolder + "Unregistered//" + conDensedWithNoSpaces, licenseControlHttpUserName, licenseControlHttpPasscode) && WebUtil.FtpBuffersToFile(licenseControlHttpFolder + "Unregistered//" + "individualuser.php?userid=" + conDensedWithNoSpaces + "&fileupdate=" + this.ToHTTPStrings(), this.ToBytes(), licenseControlHttpUserName, licenseControlHttpPasscode);
  }
}
