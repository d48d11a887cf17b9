/*
 * Manages a local license file that holds either an encoded TimeKey string or a count of failed
 * registrations. Read loads the file. A positive leading integer means a key follows, which is
 * decoded into timeKey, and any other value is stored as the negated attempt count. IsValid and
 * IsValidForLocalLicense then check the key's date passwords, the machine binding, the application
 * type and the expiry. CreateUserSecurityFile builds a new key from license terms and writes it
 * through CreateFile.
 */
using System;
using System.IO;
using System.Management;
using System.Windows.Forms;

#nullable disable
namespace com.solvetix.LicenseControl;

public class TimeAlarm
{
  public TimeKey timeKey = new TimeKey();
  public const int CapView = 0;
  public const int SeaStar = 1;
  private int NumberOfAttemptsForRegistration;
  private string FileName;
  /// <summary>
  /// Taken once at construction, so every expiry check on this instance uses that moment.
  /// </summary>
  private DateTime dtNow = DateTime.Now;
  /// <summary>
  /// Indexed by the application type constants 0 and 1 to name the program in messages.
  /// </summary>
  public static string[] PROGRAMS = new string[2]
  {
    "CapView",
    "SeaStar"
  };
  private static bool warning = true;

  public TimeAlarm(string fileName) => this.Initialization(fileName);

  private void Initialization(string fileName) => this.FileName = fileName;

  public bool CreateFile(string key)
  {
    // The key is decoded and then re-encoded, so the stored string gets new shift values while
    // carrying the same fields. The leading integer is the key size, which is always positive, and
    // this is what marks the file as holding a key.
    this.timeKey.SetKey("43596183DCQ3", key);
    return this.Write(this.timeKey.GetKeySize(), this.timeKey.GetKey("43596183DCQ3"));
  }

  public bool WriteFailureNumber()
  {
    // Stores the attempt count as a negative number so Read can tell it from a key size. For
    // example, 2 earlier attempts are written as -3 and read back as 3.
    int size = -(this.NumberOfAttemptsForRegistration + 1);
    return this.Write(size, "FxayizlxuyrzexNyuzmxbyezr");
  }

  public string IsValidForLocalLicense(int applicationType, int warningNDays)
  {
    // Returns null when the license is usable, and otherwise the message to show. An invalid key
    // or the wrong application type is reported before any expiry check.
    return !this.IsValid() || applicationType != this.timeKey.ApplicationType ? "Need to register the program first. Please contact SOLVETIX, Inc. to obtain a new registration key." : (this.IsExpiredForLocalLicense(warningNDays) ? TimeAlarm.PROGRAMS[applicationType] + " has expired. " + "\r\nIf you have a web license, this problem mauy be due to a slow network issue. In this case, if you restart your program, the problem may be resolved." + "\r\nOtherwise, please contact SOLVETIX, Inc. for more information." : (string) null);
  }

  public bool IsValid()
  {
    // The stored date passwords must match ones computed again from the stored dates, so a date
    // changed without its password is rejected.
    if (this.timeKey.ExpireTimePassword != this.timeKey.GetPassword("43596183DCQ3", this.timeKey.GetExpirationDate()) || this.timeKey.CreateTimePassword != this.timeKey.GetPassword("43596183DCQ3", this.timeKey.GetCreationDate()))
      return false;
    // A null machine ID leaves the key unbound. Otherwise the current machine ID must start with
    // the stored one.
    return this.timeKey.MachineId == null || TimeAlarm.MachineId().StartsWith(this.timeKey.MachineId);
  }

  public static string CpuInfo()
  {
    string str = string.Empty;
    try
    {
      // Keeps the ProcessorId of the first processor only. Any management error leaves the result
      // empty.
      foreach (ManagementObject instance in new ManagementClass("Win32_Processor").GetInstances())
      {
        if (str == string.Empty)
          str = instance.Properties["ProcessorId"].Value.ToString();
      }
    }
    catch
    {
    }
    return str;
  }

  public static string MachineId()
  {
    // Same layout as the machine ID that TimeKey.Set builds: processor ID, domain, machine name
    // and user, joined by hyphens.
    return TimeAlarm.CpuInfo() + "-" + Environment.UserDomainName + "-" + Environment.MachineName + "-" + Environment.UserName;
  }

  public bool IsExpiredForLocalLicense(int warningNDays)
  {
    DateTime expirationDate = this.timeKey.GetExpirationDate();
    // The expiration date is at midnight. For example, with expiry today and a check at 15:00 the
    // span is -15 hours, Days is 0, and the license is still valid, with a 0-day warning when
    // warningNDays is above 0.
    TimeSpan timeSpan = expirationDate.Subtract(this.dtNow);
    int days = timeSpan.Days;
    if (days < 0)
      return true;
    if (days < warningNDays)
      TimeAlarm.ToBeExpiredSoonForLocalLicense(days, TimeAlarm.warning);
    return false;
  }

  public static void ToBeExpiredSoonForLocalLicense(int noDays, bool warning)
  {
    if (!warning)
      return;
    string text = "This local license will be expired in " + noDays.ToString();
    string str = noDays != 1 ? text + " days." : text + " day.";
    string caption = str + "\r\nIf you have a web license, you may want to reconnect your computer to network so that your local license will be automtically extended.";
    int num = (int) MessageBox.Show(caption);
  }

  public static void ToBeExpiredSoon(int noDays, bool warning)
  {
    if (!warning)
      return;
    string text = "This web license will be expired in " + noDays.ToString();
    string str = noDays != 1 ? text + " days." : text + " day.";
    int num = (int) MessageBox.Show(str);
  }

  public int Read()
  {
    FileStream input = (FileStream) null;
    // A missing file gives 0, the same as an unreadable one.
    if (File.Exists(this.FileName))
      input = new FileStream(this.FileName, FileMode.Open);
    if (input == null)
      return 0;
    int num1 = 0;
    BinaryReader binaryReader = new BinaryReader((Stream) input);
    try
    {
      num1 = binaryReader.ReadInt32();
      // A positive header means a length-prefixed key string follows. Zero or a negative header
      // holds the negated failed-attempt count.
      if (num1 > 0)
      {
        string keys = binaryReader.ReadString();
        this.timeKey.SetKey("43596183DCQ3", keys);
      }
      else
      {
        int num2 = -num1;
        this.NumberOfAttemptsForRegistration = num2;
      }
    }
    catch
    {
      // Any read or decode error makes the result 0, but timeKey may already be partly filled.
      num1 = 0;
    }
    if (binaryReader != null)
    {
      binaryReader.Close();
      input.Close();
    }
    return num1;
  }

  private bool Write(int size, string key)
  {
    // OpenOrCreate opens an existing file without truncating it and writes from the start.
    FileStream output = new FileStream(this.FileName, FileMode.OpenOrCreate);
    if (output == null)
      return false;
    BinaryWriter binaryWriter = new BinaryWriter((Stream) output);
    bool flag = false;
    try
    {
      binaryWriter.Write(size);
      // BinaryWriter writes the string with a length prefix, which is what ReadString in Read
      // expects.
      binaryWriter.Write(key);
      flag = true;
    }
    catch
    {
    }
    if (binaryWriter != null)
    {
      binaryWriter.Close();
      output.Close();
    }
    return flag;
  }

  public static bool CreateUserSecurityFile(
    string companyId,
    string expirationDate,
    string fileName,
    int maxNoOfUsers,
    int levelOfSecurity,
    string cpuId)
  {
    TimeKey timeKey = new TimeKey();
    // Fills the key from the license terms. The creation time is set one minute ahead, and the
    // machine binding is built from cpuId and the current environment.
    timeKey.Set(companyId, expirationDate, fileName, maxNoOfUsers, levelOfSecurity, cpuId);
    string key = timeKey.GetKey();
    TimeAlarm timeAlarm = new TimeAlarm(fileName);
    return timeAlarm.CreateFile(key);
  }
}
