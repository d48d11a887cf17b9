/*
 * Checks that licence state fails closed: an unreachable licence lookup gives no valid licence,
 * missing or malformed security files read as 0, and repeated registration failures accumulate.
 */
using System.IO;
using com.solvetix.LicenseControl;
using Xunit;

namespace Tests
{
  public class LicenseTests
  {
    [Fact]
    public void NoReachableLicenseSiteGivesNoValidLicense()
    {
      BaseLicenseControl lc = CapViewLicenseAccess.GetMyLicenseData("ACME", 0);

      Assert.True(lc == null || !lc.IsLicenseValid());
    }

    [Fact]
    public void MissingOrUnreadableSecurityFileDoesNotReadAsAKey()
    {
      string dir = TestUtil.NewFolder();
      string truncated = Path.Combine(dir, "truncated.dat"), badKey = Path.Combine(dir, "badkey.dat");
      // Two bytes, too short to hold the record written below.
      File.WriteAllBytes(truncated, new byte[] { 1, 0 });
      using (BinaryWriter writer = new BinaryWriter(File.Create(badKey)))
      {
        // An int, then a length-prefixed string: readable binary whose content is still not a key.
        writer.Write(40);
        writer.Write("not a time key");
      }

      Assert.Equal(0, new TimeAlarm(Path.Combine(dir, "missing.dat")).Read());
      Assert.Equal(0, new TimeAlarm(truncated).Read());
      Assert.Equal(0, new TimeAlarm(badKey).Read());
    }

    [Fact]
    public void FailedRegistrationFileReadsAsAttemptCount()
    {
      string file = Path.Combine(TestUtil.NewFolder(), "user.dat");
      Assert.True(new TimeAlarm(file).WriteFailureNumber());

      TimeAlarm alarm = new TimeAlarm(file);
      // Failure counts read back negated: one write gives -1, and a second write, read through a
      // fresh instance, gives -2.
      Assert.Equal(-1, alarm.Read());
      Assert.True(alarm.WriteFailureNumber());
      Assert.Equal(-2, new TimeAlarm(file).Read());
    }
  }
}
