/*
 * Encodes license data as a fixed-layout string of decimal digits and decodes it back. GetKey
 * writes the header fields, each zero-padded to a set width, and in format 3 first writes two
 * random shifts. The later integers are offset by ShiftInt, and strings become a length followed
 * by 4-digit codes offset by ShiftLetter. SetKey reads the same fields in the same order and
 * removes the shifts, so any change to the order or a width must be made in both. The creation and
 * expiration dates each carry a password computed from the date, which TimeAlarm.IsValid checks
 * again.
 */
using System;

#nullable disable
namespace com.solvetix.LicenseControl;

public class TimeKey
{
  private const string ACCESSPASSWORD = "43596183DCQ3";
  private const long PASSWORDKEY = 81520498;
  public const int TIME_KEY_VERSION_1 = 1;
  /// <summary>
  /// Added to every shifted integer field. It is taken from the current second divided by 7, so it
  /// ranges from 0 to 8.
  /// </summary>
  private int ShiftInt;
  private int ApplicationNameLength;
  private int UserNameLength;
  private int VersionLength;
  private int MachineIdLength;
  public int ApplicationType;
  public string ApplicationName;
  public string UserName;
  public string Version;
  public string MachineId;
  public long CreateTimePassword;
  public long ExpireTimePassword;
  public int ExpirationYear;
  public int ExpirationMonth;
  public int ExpirationDay;
  public int CreationYear;
  public int CreationMonth;
  public int CreationDay;
  public int CreationHour;
  public int CreationMinute;
  public int CreationSecond;
  public int NumberOfUsersAllowed;
  public int LevelOfSecurity;
  /// <summary>
  /// The format written by GetKey. SetKey reads the format from the key itself, so keys in format 2
  /// or 3 can both be decoded.
  /// </summary>
  public int TimeKeyVersion = 3;
  /// <summary>
  /// In format 3 this is replaced by the current millisecond plus 1000, which ranges from 1000 to
  /// 1999. It offsets each character code and length in the 4-digit groups.
  /// </summary>
  private int ShiftLetter = 251;
  private int TimeKeyVersionSize = 4;
  private int ApplicationTypeSize = 4;
  private int ApplicationNameLengthSize = 3;
  private int UserNameLengthSize = 3;
  private int VersionLengthSize = 3;
  private int MachineIdLengthSize = 3;
  private int CreateTimePasswordSize = 12;
  private int ExpireTimePasswordSize = 12;
  private int ExpirationYearSize = 4;
  private int ExpirationMonthSize = 2;
  private int ExpirationDaySize = 2;
  private int CreationYearSize = 4;
  private int CreationMonthSize = 2;
  private int CreationDaySize = 2;
  private int CreationHourSize = 2;
  private int CreationMinuteSize = 2;
  private int CreationSecondSize = 2;
  private int NumberOfUsersAllowedSize = 4;

  public TimeKey()
  {
  }

  public TimeKey(
    string companyID,
    string expirationDate,
    string fileName,
    int maxNoOfUsers,
    int levelOfSecurity,
    string cupId)
  {
    this.Set(companyID, expirationDate, fileName, maxNoOfUsers, levelOfSecurity, cupId);
  }

  public long GetPassword(string password, DateTime dt)
  {
    // Returns 0 unless the access password matches.
    return !"43596183DCQ3".Equals(password) ? 0L : this.getPassword(dt);
  }

  private long getPassword(DateTime dt)
  {
    // Uses only the year, month, day and hour, so two times within the same hour give the same
    // password. The result also depends on ApplicationType.
    long num = (long) dt.Year * (long) dt.Month * (long) dt.Day * (long) dt.Hour;
    return 81520498L + (long) this.ApplicationType * 55L + num + (long) dt.Year * 999L - (long) dt.Month * 77777L + (long) dt.Day * 888888L - (long) dt.Hour * 101L;
  }

  public DateTime GetExpirationDate()
  {
    return new DateTime(this.ExpirationYear, this.ExpirationMonth, this.ExpirationDay);
  }

  public void SetExpirationDate(DateTime dt)
  {
    this.ExpirationYear = dt.Year;
    this.ExpirationMonth = dt.Month;
    this.ExpirationDay = dt.Day;
    // The expiration password is computed from the date at midnight, which is the same value
    // GetExpirationDate rebuilds when the key is checked.
    this.ExpireTimePassword = this.getPassword(this.GetExpirationDate());
  }

  public DateTime GetCreationDate()
  {
    return new DateTime(this.CreationYear, this.CreationMonth, this.CreationDay, this.CreationHour, this.CreationMinute, this.CreationSecond);
  }

  public void SetCreationDate(DateTime dt)
  {
    this.CreationYear = dt.Year;
    this.CreationMonth = dt.Month;
    this.CreationDay = dt.Day;
    this.CreationHour = dt.Hour;
    this.CreationMinute = dt.Minute;
    this.CreationSecond = dt.Second;
    // The creation password uses the full time, but getPassword ignores the minutes and seconds.
    this.CreateTimePassword = this.getPassword(dt);
  }

  private int GetSize3(string strData, int charSize, int stringIndex)
  {
    // Each string takes a fixed length field plus charSize digits per character. A null string
    // takes only the length field.
    int size3 = stringIndex;
    if (strData != null)
      size3 += strData.Length * charSize;
    return size3;
  }

  public int GetKeySize()
  {
    // The fixed fields add up to 70 digits.
    int size3 = this.TimeKeyVersionSize + this.ApplicationTypeSize + this.ApplicationNameLengthSize + this.UserNameLengthSize + this.VersionLengthSize + this.MachineIdLengthSize + this.ExpirationYearSize + this.CreateTimePasswordSize + this.ExpirationDaySize + this.CreationMinuteSize + this.CreationYearSize + this.CreationMonthSize + this.ExpireTimePasswordSize + this.CreationDaySize + this.ExpirationMonthSize + this.CreationHourSize + this.CreationSecondSize + this.NumberOfUsersAllowedSize;
    int charSize = 1;
    int stringIndex = 0;
    if (this.TimeKeyVersion == 3)
    {
      // Format 3 adds 12 digits (ShiftLetter, ShiftInt and LevelOfSecurity, 4 each) and encodes
      // each string as a 4-digit length plus 4 digits per character. For example, a 7-character
      // name takes 4 + 28 = 32 digits, and a null one takes 4.
      size3 += 12;
      charSize = 4;
      stringIndex = 4;
    }
    return this.GetSize3(this.ApplicationName, charSize, stringIndex) + this.GetSize3(this.Version, charSize, stringIndex) + this.GetSize3(this.UserName, charSize, stringIndex) + this.GetSize3(this.MachineId, charSize, stringIndex) + size3;
  }

  public string GetKey(string password) => "43596183DCQ3".Equals(password) ? this.GetKey() : (string) null;

  public string GetKey()
  {
    try
    {
      // The buffer is sized before anything is written, so each field must fill exactly its width.
      // Any exception, such as writing past the end, makes the result null.
      char[] keys = new char[this.GetKeySize()];
      int startIndex = 0;
      this.ApplicationNameLength = this.ApplicationName == null ? 0 : this.ApplicationName.Length;
      this.UserNameLength = this.UserName == null ? 0 : this.UserName.Length;
      this.VersionLength = this.Version == null ? 0 : this.Version.Length;
      this.MachineIdLength = this.MachineId == null ? 0 : this.MachineId.Length;
      // The format field is written without a shift so that SetKey can read it before it knows the
      // shift values.
      TimeKey.SetCharsNoShift(ref keys, ref startIndex, this.TimeKeyVersion, this.TimeKeyVersionSize);
      if (this.TimeKeyVersion > 2)
      {
        this.ShiftLetter = DateTime.Now.Millisecond + 1000;
        // Both shift values are stored without a shift so the decoder can recover them before
        // reading the shifted fields.
        TimeKey.SetCharsNoShift(ref keys, ref startIndex, this.ShiftLetter, 4);
        this.ShiftInt = DateTime.Now.Second / 7;
        TimeKey.SetCharsNoShift(ref keys, ref startIndex, this.ShiftInt, 4);
      }
      // From here on each integer is offset by ShiftInt. For example, month 5 with ShiftInt 3 is
      // written in two digits as "08".
      this.SetChars(ref keys, ref startIndex, this.ApplicationType, this.ApplicationTypeSize);
      this.SetChars(ref keys, ref startIndex, this.ApplicationNameLength, this.ApplicationNameLengthSize);
      this.SetChars(ref keys, ref startIndex, this.UserNameLength, this.UserNameLengthSize);
      this.SetChars(ref keys, ref startIndex, this.VersionLength, this.VersionLengthSize);
      this.SetChars(ref keys, ref startIndex, this.MachineIdLength, this.MachineIdLengthSize);
      this.SetChars(ref keys, ref startIndex, this.ExpirationYear, this.ExpirationYearSize);
      this.SetChars(ref keys, ref startIndex, this.CreateTimePassword, this.CreateTimePasswordSize);
      this.SetChars(ref keys, ref startIndex, this.ExpirationDay, this.ExpirationDaySize);
      this.SetChars(ref keys, ref startIndex, this.CreationMinute, this.CreationMinuteSize);
      this.SetChars(ref keys, ref startIndex, this.CreationYear, this.CreationYearSize);
      this.SetChars(ref keys, ref startIndex, this.CreationMonth, this.CreationMonthSize);
      this.SetChars(ref keys, ref startIndex, this.ExpireTimePassword, this.ExpireTimePasswordSize);
      this.SetChars(ref keys, ref startIndex, this.CreationDay, this.CreationDaySize);
      this.SetChars(ref keys, ref startIndex, this.ExpirationMonth, this.ExpirationMonthSize);
      this.SetChars(ref keys, ref startIndex, this.CreationHour, this.CreationHourSize);
      this.SetChars(ref keys, ref startIndex, this.CreationSecond, this.CreationSecondSize);
      this.SetChars(ref keys, ref startIndex, this.NumberOfUsersAllowed, this.NumberOfUsersAllowedSize);
      // Format 2 copies the strings' characters as they are, with their lengths taken from the
      // header length fields.
      if (this.TimeKeyVersion == 2)
      {
        this.SetChars(ref keys, ref startIndex, this.ApplicationName);
        this.SetChars(ref keys, ref startIndex, this.Version);
        this.SetChars(ref keys, ref startIndex, this.UserName);
        this.SetChars(ref keys, ref startIndex, this.MachineId);
      }
      else if (this.TimeKeyVersion == 3)
      {
        // Format 3 carries the security level and length-prefixed strings instead, so the header
        // length fields are not used to read the strings back.
        this.SetChars(ref keys, ref startIndex, this.LevelOfSecurity, 4);
        this.SetChars4Letter(ref keys, ref startIndex, this.ApplicationName);
        this.SetChars4Letter(ref keys, ref startIndex, this.Version);
        this.SetChars4Letter(ref keys, ref startIndex, this.UserName);
        this.SetChars4Letter(ref keys, ref startIndex, this.MachineId);
      }
      return new string(keys);
    }
    catch (Exception)
    {
      return (string) null;
    }
  }

  private int GetIntNoShift(string keys, ref int startIndex, int length)
  {
    string s = keys.Substring(startIndex, length);
    startIndex += length;
    // int.Parse throws on a non-digit segment, and the exception reaches the caller of SetKey.
    return int.Parse(s);
  }

  private int GetInt(string keys, ref int startIndex, int length)
  {
    string s = keys.Substring(startIndex, length);
    startIndex += length;
    return int.Parse(s) - this.ShiftInt;
  }

  private long GetLong(string keys, ref int startIndex, int length)
  {
    string s = keys.Substring(startIndex, length);
    startIndex += length;
    return long.Parse(s) - (long) this.ShiftInt;
  }

  private string GetString(string keys, ref int startIndex, int length)
  {
    if (length == 0)
      return (string) null;
    string str = keys.Substring(startIndex, length);
    startIndex += length;
    return str;
  }

  private int GetInt4Letter(string keys, ref int startIndex)
  {
    string s = keys.Substring(startIndex, 4);
    startIndex += 4;
    return int.Parse(s) - this.ShiftLetter;
  }

  private string GetString4Letter(string keys, ref int startIndex)
  {
    int index = this.GetInt4Letter(keys, ref startIndex);
    // A length of zero or less decodes to null, so an empty string and a null string both come
    // back as null.
    if (index <= 0)
      return (string) null;
    char[] chArray = new char[index];
    for (int index1 = 0; index1 < index; ++index1)
    {
      int int4Letter = this.GetInt4Letter(keys, ref startIndex);
      chArray[index1] = Convert.ToChar(int4Letter);
    }
    return new string(chArray);
  }

  private void SetInt4Letter(ref char[] keys, ref int startIndex, int data)
  {
    // For example, the character 'A' (code 65) with ShiftLetter 1000 is written as "1065".
    int num = data + this.ShiftLetter;
    TimeKey.SetChars(ref keys, startIndex, num.ToString("0000").ToCharArray(), 4);
    startIndex += 4;
  }

  private void SetChars4Letter(ref char[] keys, ref int startIndex, string stringData)
  {
    // The length is written even for null or empty strings, so the decoder always finds a length
    // group.
    int length = stringData == null ? 0 : stringData.Length;
    this.SetInt4Letter(ref keys, ref startIndex, length);
    if (length == 0)
      return;
    foreach (char ch in stringData.ToCharArray())
      this.SetInt4Letter(ref keys, ref startIndex, (int) ch);
  }

  private void SetChars(ref char[] keys, ref int startIndex, string stringData)
  {
    int length = stringData == null ? 0 : stringData.Length;
    if (length == 0)
      return;
    TimeKey.SetChars(ref keys, startIndex, stringData.ToCharArray(), length);
    startIndex += length;
  }

  private static void SetCharsNoShift(
    ref char[] keys,
    ref int startIndex,
    int intData,
    int length)
  {
    string intFormat = TimeKey.GetIntFormat(length);
    TimeKey.SetChars(ref keys, startIndex, intData.ToString(intFormat).ToCharArray(0, length), length);
    startIndex += length;
  }

  private void SetChars(ref char[] keys, ref int startIndex, int intData, int length)
  {
    string intFormat = TimeKey.GetIntFormat(length);
    // The value is padded to the field width and only the first length characters are copied into
    // the key.
    TimeKey.SetChars(ref keys, startIndex, (intData + this.ShiftInt).ToString(intFormat).ToCharArray(0, length), length);
    startIndex += length;
  }

  private static string GetIntFormat(int length)
  {
    string intFormat = "0";
    // Builds a pattern of length zeros, for example "0000" for width 4.
    for (int index = 1; index < length; ++index)
      intFormat += "0";
    return intFormat;
  }

  private void SetChars(ref char[] keys, ref int startIndex, long longData, int length)
  {
    string intFormat = TimeKey.GetIntFormat(length);
    TimeKey.SetChars(ref keys, startIndex, (longData + (long) this.ShiftInt).ToString(intFormat).ToCharArray(0, length), length);
    startIndex += length;
  }

  private static void SetChars(ref char[] keys, int keyStart, char[] data, int length)
  {
    // Copies into the shared buffer. A write past its end throws, and GetKey turns that into a
    // null key.
    for (int index = 0; index < length; ++index)
      keys[index + keyStart] = data[index];
  }

  public void SetKey(string password, string keys)
  {
    if (!"43596183DCQ3".Equals(password))
      return;
    int startIndex = 0;
    int intNoShift = this.GetIntNoShift(keys, ref startIndex, this.TimeKeyVersionSize);
    // Formats above 2 store ShiftLetter and ShiftInt right after the format field. Older keys keep
    // the shift values this instance already holds.
    if (intNoShift > 2)
    {
      this.ShiftLetter = this.GetIntNoShift(keys, ref startIndex, 4);
      this.ShiftInt = this.GetIntNoShift(keys, ref startIndex, 4);
    }
    // The fields must be read in exactly the order GetKey wrote them, since each read moves
    // startIndex along by the field's width.
    this.ApplicationType = this.GetInt(keys, ref startIndex, this.ApplicationTypeSize);
    this.ApplicationNameLength = this.GetInt(keys, ref startIndex, this.ApplicationNameLengthSize);
    this.UserNameLength = this.GetInt(keys, ref startIndex, this.UserNameLengthSize);
    this.VersionLength = this.GetInt(keys, ref startIndex, this.VersionLengthSize);
    this.MachineIdLength = this.GetInt(keys, ref startIndex, this.MachineIdLengthSize);
    this.ExpirationYear = this.GetInt(keys, ref startIndex, this.ExpirationYearSize);
    this.CreateTimePassword = this.GetLong(keys, ref startIndex, this.CreateTimePasswordSize);
    this.ExpirationDay = this.GetInt(keys, ref startIndex, this.ExpirationDaySize);
    this.CreationMinute = this.GetInt(keys, ref startIndex, this.CreationMinuteSize);
    this.CreationYear = this.GetInt(keys, ref startIndex, this.CreationYearSize);
    this.CreationMonth = this.GetInt(keys, ref startIndex, this.CreationMonthSize);
    this.ExpireTimePassword = this.GetLong(keys, ref startIndex, this.ExpireTimePasswordSize);
    this.CreationDay = this.GetInt(keys, ref startIndex, this.CreationDaySize);
    this.ExpirationMonth = this.GetInt(keys, ref startIndex, this.ExpirationMonthSize);
    this.CreationHour = this.GetInt(keys, ref startIndex, this.CreationHourSize);
    this.CreationSecond = this.GetInt(keys, ref startIndex, this.CreationSecondSize);
    this.NumberOfUsersAllowed = this.GetInt(keys, ref startIndex, this.NumberOfUsersAllowedSize);
    // Other format numbers stop after the header fields, which leaves the string fields unchanged.
    switch (intNoShift)
    {
      case 2:
        this.ApplicationName = this.GetString(keys, ref startIndex, this.ApplicationNameLength);
        this.Version = this.GetString(keys, ref startIndex, this.VersionLength);
        this.UserName = this.GetString(keys, ref startIndex, this.UserNameLength);
        this.MachineId = this.GetString(keys, ref startIndex, this.MachineIdLength);
        break;
      case 3:
        this.LevelOfSecurity = this.GetInt(keys, ref startIndex, 4);
        this.ApplicationName = this.GetString4Letter(keys, ref startIndex);
        this.Version = this.GetString4Letter(keys, ref startIndex);
        this.UserName = this.GetString4Letter(keys, ref startIndex);
        this.MachineId = this.GetString4Letter(keys, ref startIndex);
        break;
    }
  }

  public void Set(
    string companyID,
    string expirationDate,
    string fileName,
    int maxNoOfUsers,
    int levelOfSecurity,
    string cupId)
  {
    this.ApplicationName = "CapView";
    // DateTime.Parse uses the current culture and throws on text it cannot parse. The expiration
    // password is set along with the date.
    this.SetExpirationDate(DateTime.Parse(expirationDate));
    this.UserName = companyID;
    this.MachineId = cupId + "-" + Environment.UserDomainName + "-" + Environment.MachineName + "-" + Environment.UserName;
    this.LevelOfSecurity = levelOfSecurity;
    // Setting the creation time one minute ahead also sets its password.
    this.SetCreationDate(DateTime.Now.AddMinutes(1.0));
    this.NumberOfUsersAllowed = maxNoOfUsers;
  }
}
