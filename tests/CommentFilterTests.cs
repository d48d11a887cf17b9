using System.IO;
using Xunit;

namespace Tests
{
  public class CommentFilterTests
  {
    [Fact]
    public void ProcessKeepsOnlyLinesThatAreNotComments()
    {
      string dir = TestUtil.NewFolder();
      string input = Path.Combine(dir, "in.tmp"), output = Path.Combine(dir, "out.inp");
      // Only a line whose first non-blank character is # is dropped. A # after text and an empty
      // line are kept.
      File.WriteAllLines(input, new[] { "plain line", "# comment", "   # indented comment", "a # after text", "" });

      new CommentFilter.CommentFilter(input, output).Process();

      Assert.Equal(new[] { "plain line", "a # after text", "" }, File.ReadAllLines(output));
    }

    [Fact]
    public void MissingInputWritesNothing()
    {
      string dir = TestUtil.NewFolder();
      string output = Path.Combine(dir, "out.inp");

      new CommentFilter.CommentFilter(Path.Combine(dir, "missing.tmp"), output).Process();

      // A missing input leaves no output file at all, not an empty one.
      Assert.False(File.Exists(output));
    }
  }
}
