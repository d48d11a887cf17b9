/*
 * Reads and writes the joint override file as whitespace-separated text, one record per chord and
 * brace. Parse turns a split line into a CodeCheckJointData and keys it by chord and brace name.
 * WriteHeader and WriteRecord write the same 17 columns in the order Parse reads them, so a column
 * added or moved must change all three together.
 */
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// CodeCheck.jnt: the joint data a user overrides for the joint check, one brace a line,
	/// keyed "chord+brace".
	/// </summary>
	public class FileCodeCheckJoint : FileCodeCheckRecords
	{
		public const string JointFileName = "CodeCheck.jnt";

		public FileCodeCheckJoint(string path) : this(path, null)
		{
		}

		public FileCodeCheckJoint(string path, string unitSystemName) : base(path, JointFileName, unitSystemName)
		{
		}

		public void WriteHeader()
		{
			WriteHeader("Chord Node ChordOD ChordWT RingStiffened(Y/N) Brace BraceOD BraceWT %K2 %K3 %T %X Gap2 Gap3 Lc Tn MFlag");
		}

		public void WriteRecord(CodeCheckJointData d)
		{
			// The values are joined with single spaces, and the flag becomes Y or N so that Parse
			// can read it back.
			WriteLine(string.Join(" ", new object[] { d.ChordName, d.NodeName, d.ChordDiameter, d.ChordThickness,
				d.IsRingStiffened ? "Y" : "N", d.BraceName, d.BraceDiameter, d.BraceThickness, d.PercentKBrace2,
				d.PercentKBrace3, d.PercentTBrace, d.PercentXBrace, d.GapTo2ndBrace, d.GapTo3rdBrace, d.LcECL, d.Tn, d.MFlag }));
		}

		protected override object Parse(string[] f, out string key)
		{
			CodeCheckJointData d = new CodeCheckJointData();
			d.ChordName = f[0];
			d.NodeName = f[1];
			d.ChordDiameter = double.Parse(f[2]);
			d.ChordThickness = double.Parse(f[3]);
			// Any value starting with y or Y, such as "yes", counts as true; anything else,
			// including "N", is false.
			d.IsRingStiffened = f[4].ToUpper().StartsWith("Y");
			d.BraceName = f[5];
			d.BraceDiameter = double.Parse(f[6]);
			d.BraceThickness = double.Parse(f[7]);
			d.PercentKBrace2 = double.Parse(f[8]);
			d.PercentKBrace3 = double.Parse(f[9]);
			d.PercentTBrace = double.Parse(f[10]);
			d.PercentXBrace = double.Parse(f[11]);
			d.GapTo2ndBrace = double.Parse(f[12]);
			d.GapTo3rdBrace = double.Parse(f[13]);
			d.LcECL = double.Parse(f[14]);
			d.Tn = double.Parse(f[15]);
			// MFlag is read as an int, so a value such as "1.0" in this column makes int.Parse
			// throw FormatException.
			d.MFlag = int.Parse(f[16]);
			// With chord "C12" and brace "B7" the key is "C12+B7", so two lines with the same pair
			// produce the same key.
			key = d.ChordName + "+" + d.BraceName;
			return d;
		}
	}
}
