/*
 * Reads and writes the member override file, one record of 14 space-separated columns per member.
 * Parse reads the columns by position, and WriteRecord writes them in the same order as the
 * header, so those three must stay in step.
 */
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// CodeCheck.mem: the member data a user overrides for the member check, one member a line,
	/// keyed by member name.
	/// </summary>
	public class FileCodeCheckMember : FileCodeCheckRecords
	{
		public const string MemberFileName = "CodeCheck.mem";

		public FileCodeCheckMember(string path) : this(path, null)
		{
		}

		public FileCodeCheckMember(string path, string unitSystemName) : base(path, MemberFileName, unitSystemName)
		{
		}

		public void WriteHeader()
		{
			WriteHeader("Member Flooded(F/B) Length Lby Lbz Ky Kz CmyType CmzType Fy OD WT LoadFactor SecType");
		}

		public void WriteRecord(CodeCheckMemberData d)
		{
			// IsFlooded and the Cm types are written as the strings they hold, so a record read by
			// Parse is written back unchanged.
			WriteLine(string.Join(" ", new object[] { d.MemberName, d.IsFlooded, d.EndToEndLength, d.UnbracedLengthY,
				d.UnbracedLengthZ, d.KFactorY, d.KFactorZ, d.CMYTYP, d.CMZTYP, d.YieldStress, d.OutsideDiameter,
				d.Thickness, d.LoadFactor, d.SecType }));
		}

		protected override object Parse(string[] f, out string key)
		{
			CodeCheckMemberData d = new CodeCheckMemberData();
			d.MemberName = f[0];
			// This field is kept as the raw text (F or B per the header), unlike the joint file's
			// parsed Y/N flag.
			d.IsFlooded = f[1];
			d.EndToEndLength = double.Parse(f[2]);
			d.UnbracedLengthY = double.Parse(f[3]);
			d.UnbracedLengthZ = double.Parse(f[4]);
			d.KFactorY = double.Parse(f[5]);
			d.KFactorZ = double.Parse(f[6]);
			d.CMYTYP = f[7];
			d.CMZTYP = f[8];
			d.YieldStress = double.Parse(f[9]);
			d.OutsideDiameter = double.Parse(f[10]);
			d.Thickness = double.Parse(f[11]);
			d.LoadFactor = double.Parse(f[12]);
			d.SecType = f[13];
			// The key is the member name alone, so two lines for the same member share one key.
			key = d.MemberName;
			return d;
		}
	}
}
