using System;
using System.IO;

namespace Tests
{
  static class TestUtil
  {
    public static string NewFolder()
    {
      string dir = Path.Combine(Path.GetTempPath(), "capTests", Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      return dir;
    }
  }
}
