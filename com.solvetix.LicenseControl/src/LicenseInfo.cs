/*
 * Holds a license's terms and decides whether the running program may use it. The program's
 * version is compared with optional last and first version bounds, and the expiration string is
 * parsed as month/day/year and compared with the current time. Problems are shown to the user in
 * message boxes. A null or blank expiration means the license never expires.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

#nullable disable
namespace com.solvetix.LicenseControl;

public class LicenseInfo
{
  /// <summary>
  /// The running program's version, checked against LastVersion and FirstVersion.
  /// </summary>
  public static double VersionNumber = 16.03;
  public static DateTime CreatedDate = new DateTime(2026, 5, 23);
  public int ControlType;
  public int LevelOfSecurity = 1;
  public string Expiration = "";
  public int MaxNoOfSeatsPerUser = 1;
  private static CultureInfo MyCultureInfo = new CultureInfo("en-US");
  /// <summary>
  /// Shared by all instances, so the near-expiry warning is shown at most once per process.
  /// </summary>
  private static bool warning = true;
  public double LastVersion;
  public double FirstVersion;

  public void SetDemoDefaults()
  {
    this.LevelOfSecurity = 3;
    this.MaxNoOfSeatsPerUser = 1;
    this.LastVersion = 0.0;
    this.FirstVersion = 0.0;
    this.Expiration = DateTime.Now.AddYears(1).ToShortDateString();
  }

  public bool IsLicenseExpired(int warningNDays)
  {
    // A bound of 0 means no limit. For example, LastVersion 15.5 against version 16.03 rejects the
    // license.
    if (this.LastVersion > 0.0 && this.LastVersion < LicenseInfo.VersionNumber)
    {
      int num = (int) MessageBox.Show("Your license is valid only for CapView V" + this.LastVersion.ToString("###.00#") + " or earlier versions");
      return true;
    }
    if (this.FirstVersion > 0.0 && this.FirstVersion > LicenseInfo.VersionNumber)
    {
      int num = (int) MessageBox.Show("Your license is valid only for CapView V" + this.FirstVersion.ToString("###.00#") + " or later versions");
      return true;
    }
    if (this.NoExpiration())
      return false;
    try
    {
      DateTime expirationDate = this.GetExpirationDate();
      TimeSpan timeSpan = expirationDate.Subtract(DateTime.Now);
      // TimeSpan.Days truncates toward zero, so an expiry up to a day in the past still gives 0
      // and is not treated as expired.
      int days = timeSpan.Days;
      if (days < 0)
      {
        int num = (int) MessageBox.Show("Your license is expired.");
        return true;
      }
      if (days < warningNDays)
      {
        TimeAlarm.ToBeExpiredSoon(days, LicenseInfo.warning);
        LicenseInfo.warning = false;
      }
      return false;
    }
    catch
    {
      // An expiration that cannot be parsed is reported and treated as expired.
      int num = (int) MessageBox.Show("Invalid expriation date is set: " + this.Expiration);
    }
    return true;
  }

  public int GetNoOfDaysToExpiration()
  {
    if (this.NoExpiration())
      return 99999;
    TimeSpan timeSpan = this.GetExpirationDate() - DateTime.Now;
    return timeSpan.Days;
  }

  public bool NoExpiration()
  {
    return this.Expiration == null || this.Expiration.Trim().Length == 0;
  }

  public DateTime GetExpirationDate()
  {
    // Passing a null provider uses the current culture, but the pattern fixes the order as month,
    // day, year with no time part.
    return DateTime.ParseExact(this.Expiration, "M/d/yyyy", (IFormatProvider) null);
  }

  public int GetNoOfDaysToExpiration(int maxAllowableNoOfDays)
  {
    int toExpiration = this.GetNoOfDaysToExpiration();
    if (toExpiration < maxAllowableNoOfDays)
      maxAllowableNoOfDays = toExpiration;
    // Takes the smaller of the cap and the days left, and never goes below zero.
    return maxAllowableNoOfDays >= 0 ? maxAllowableNoOfDays : 0;
  }

  public bool IsLicenseValid(int warningNDays)
  {
    return !this.IsLicenseExpired(warningNDays);
  }

  public override string ToString()
  {
    // Field order matches what IndividualUserLicenseFile.ReadData parses from index 7 on: control
    // type, security, seats, expiration, last version, first version.
    return this.ToBasicString() + ";" + this.Expiration + ";" + this.LastVersion.ToString("##.00#") + ";" + this.FirstVersion.ToString("##.00#") + ";";
  }

  public string ToBasicString()
  {
    return this.ControlType.ToString() + ";" + this.LevelOfSecurity.ToString() + ";" + this.MaxNoOfSeatsPerUser.ToString();
  }
}
