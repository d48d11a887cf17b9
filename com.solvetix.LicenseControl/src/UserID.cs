/*
 * Identifies a user by domain, machine name, processor ID and login name. It offers a
 * semicolon-separated form, a condensed key with no separators, and equality checks with or
 * without the processor.
 */
#nullable disable
namespace com.solvetix.LicenseControl;

public class UserID
{
  public string DomainName = "";
  public string MachineName = "";
  public string ProcessorID = "";
  public string LoginName = "";

  public UserID()
  {
  }

  public UserID(string domainName, string machineName, string processorId, string userName)
  {
    this.DomainName = domainName;
    this.MachineName = machineName;
    this.ProcessorID = processorId;
    this.LoginName = userName;
  }

  public override string ToString() => this.ToUserIDString();

  public string ToUserIDString()
  {
    // The field order is domain, machine, processor, login, which matches indices 1 to 4 of the
    // server record read by IndividualUserLicenseFile.
    return this.DomainName + ";" + this.MachineName + ";" + this.ProcessorID + ";" + this.LoginName;
  }

  public bool EqualInUserID(UserID userID)
  {
    // Calls Equals on this object's own fields, so a null field here throws, while a null field in
    // userID only gives false.
    if (!this.LoginName.Equals(userID.LoginName) || !this.DomainName.Equals(userID.DomainName) || !this.ProcessorID.Equals(userID.ProcessorID) || !this.MachineName.Equals(userID.MachineName))
      return false;
    return true;
  }

  public virtual bool Equals(
    string processorId,
    string domainName,
    string machineName,
    string userName)
  {
    // string.Equals accepts nulls, so two null values count as equal.
    return string.Equals(processorId, this.ProcessorID) && this.EqualsNoProcessorId(domainName, machineName, userName);
  }

  public bool EqualsNoProcessorId(string domainName, string machineName, string userName)
  {
    return string.Equals(domainName, this.DomainName) && string.Equals(machineName, this.MachineName) && string.Equals(userName, this.LoginName);
  }

  public virtual string ToCondensedName()
  {
    // The parts are joined with no separator, so different splits of the same text give the same
    // key.
    return this.DomainName + this.MachineName + this.ProcessorID + this.LoginName;
  }

  public virtual string PrintUserInfo()
  {
    return this.DomainName + ", " + this.MachineName + ", " + this.LoginName;
  }
}
