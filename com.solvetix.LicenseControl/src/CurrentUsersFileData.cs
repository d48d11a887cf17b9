/*
 * Keeps one company's list of user licenses as the web license server holds it, and loads and
 * saves that list through a server script. ReadData replaces UserLicenses with the records it
 * parses from the strings the server returns, where the first string is a version number. Add,
 * Remove and GetUser change the list in memory and match users without the processor ID.
 * UpdateUsersFile then sends the whole list back in the text that ToHTTPStrings builds, and the
 * Print methods format the list for display.
 */
using com.solvetix.UtilG;
using System.Collections;

#nullable disable
namespace com.solvetix.LicenseControl;

public class CurrentUsersFileData
{
  public const int CurrentVersionNumber = 0;
  /// <summary>
  /// Read from the first returned string, and left unchanged when the response is empty.
  /// </summary>
  public int DataVersionNumber;
  public ArrayList UserLicenses = new ArrayList();

  public bool ReadData(
    string companyId,
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode)
  {
    // Spaces are removed from the trimmed company ID before it goes into the query, so "AB 12"
    // becomes "AB12". A null result means the read failed, and the existing list is then kept.
    ArrayList list = WebUtil.ReadInStringArrayList(licenseControlHttpFolder + "Companies//currentusers.php?userid=" + companyId.Trim().Replace(" ", ""), licenseControlHttpUserName, licenseControlHttpPasscode);
    if (list == null)
      return false;
    // The list is cleared only after a successful read, so an empty response still gives an empty
    // list and true.
    this.UserLicenses = new ArrayList();
    if (list.Count > 0)
      this.DataVersionNumber = StringUtil.GetInt((string) list[0]);
    // Index 0 holds the version, so records start at 1. Each record is split on ';' and only
    // records with at least seven fields become UserLicense objects; shorter ones are dropped.
    for (int index = 1; index < list.Count; ++index)
    {
      string[] strs = ((string) list[index]).Split(';');
      if (strs.Length >= 7)
        this.UserLicenses.Add((object) new UserLicense(strs));
    }
    return true;
  }

  public bool UpdateUsersFile(
    string companyId,
    string licenseControlHttpFolder,
    string licenseControlHttpUserName,
    string licenseControlHttpPasscode,
    UserLicense currentUser)
  {
    // The whole list from ToHTTPStrings, followed by an "end" line, goes into the query, and true
    // only means that a response came back.
    return WebUtil.ReadInStringArrayList(licenseControlHttpFolder + "Companies//currentusers.php?userid=" + companyId.Trim().Replace(" ", "") + "&fileupdate=" + this.ToHTTPStrings() + "end\r\n", licenseControlHttpUserName, licenseControlHttpPasscode) != null;
  }

  public string ToHTTPStrings()
  {
    // The version line "0" comes first, then one UserLicense.ToString() line per entry, each
    // ending in CR LF; an empty list gives "0\r\n".
    string str = 0.ToString() + "\r\n";
    foreach (UserLicense userLicense in this.UserLicenses)
      str = str + userLicense.ToString() + "\r\n";
    return str;
  }

  public UserLicense GetUser(string companyId, string domainName, string machineName, string loginName)
  {
    // Returns the first entry that matches the four keys, ignoring the processor ID, or null when
    // none matches.
    foreach (UserLicense userLicense in this.UserLicenses)
    {
      if (userLicense.EqualsNoProcessorId(companyId, domainName, machineName, loginName))
        return userLicense;
    }
    return (UserLicense) null;
  }

  public UserLicense Remove(string companyId, string domainName, string machineName, string loginName)
  {
    UserLicense user = this.GetUser(companyId, domainName, machineName, loginName);
    if (user != null)
      this.UserLicenses.Remove((object) user);
    return user;
  }

  public void Add(
    string companyId,
    string processorId,
    string domainName,
    string machineName,
    string loginName,
    string yourName,
    string offlineExpiration)
  {
    // Removing first keeps one entry per company, domain, machine and login, so a new processor ID
    // or offline expiration replaces the old entry instead of adding a duplicate.
    this.Remove(companyId, domainName, machineName, loginName);
    this.UserLicenses.Add((object) new UserLicense(companyId, processorId, domainName, machineName, loginName, yourName, offlineExpiration));
  }

  public string PrintCurrentUsersInfo()
  {
    string str = "";
    // Entries are numbered from 1, and each one is cast to UserID for PrintUserInfo, so every item
    // must be castable to UserID.
    for (int index = 0; index < this.UserLicenses.Count; ++index)
      str = str + (index + 1).ToString() + ": " + ((UserID) this.UserLicenses[index]).PrintUserInfo() + "\r\n";
    return str;
  }

  public string PrintCurrentUsersShortInfo()
  {
    string str = "";
    foreach (UserLicense userLicense in this.UserLicenses)
    {
      if (str.Length > 0)
        str += ", ";
      // Shows YourName when it is set and LoginName otherwise, with the machine in brackets,
      // joined by ", ", for example "User1 (PC1), login2 (PC2)".
      str = str + (userLicense.YourName != null && userLicense.YourName.Length > 0 ? userLicense.YourName : userLicense.LoginName) + " (" + userLicense.MachineName + ")";
    }
    return str;
  }
}
