/*
 * Tests for the UtilG helpers, each working in its own fresh temporary folder from
 * TestUtil.NewFolder. They cover user properties saved to a config file and loaded again, numbers
 * written to and read from fixed columns, tab-separated table rows read past comment and bad
 * lines, unit conversion, and path helpers. GS.UserProp and GS.ProjProp are shared static state.
 * The property test reloads the same file to act as a restart and removes the project value it
 * set.
 */
using System;
using System.Drawing;
using System.IO;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
	public class UtilGTests
	{
		[Fact]
		public void UserPropertiesComeBackFromTheirFileAtTheNextStart()
		{
			string folder = TestUtil.NewFolder();
			// Calling Initialization again at the reload step reads back what SaveProperties wrote
			// here, as the program would at its next start.
			GS.UserProp.Initialization(folder, "User.cfg");
			GS.UserProp.Put("T Width", 640);
			GS.UserProp.Put("T Scale", 0.125);
			GS.UserProp.Put("T Spot", new Point(3, -4));
			GS.UserProp.Append("T Recent", "a");
			GS.UserProp.Append("T Recent", "b");
			// Appending "a" a second time adds no second entry: the reloaded list holds "a" then
			// "b".
			GS.UserProp.Append("T Recent", "a");
			Assert.True(GS.UserProp.GetIsDataChanged());
			GS.UserProp.SaveProperties();

			GS.UserProp.Initialization(folder, "User.cfg");
			Assert.Equal(640, GS.GetInt("T Width", 0));
			Assert.Equal(0.125, GS.GetDouble("T Scale", 0));
			Assert.Equal(new Point(3, -4), GS.GetPoint("T Spot"));
			// A key that was never stored gives (-1, -1).
			Assert.Equal(new Point(-1, -1), GS.GetPoint("T None"));
			Assert.Equal(new object[] { "a", "b" }, GS.UserProp.GetRecents("T Recent").ToArray());
			// A freshly loaded file counts as unchanged.
			Assert.False(GS.UserProp.GetIsDataChanged());

			// The project's value comes before the user's; a stored zero gives the program's value.
			GS.ProjProp.Put("T Width", 0);
			Assert.Equal(800, GS.GeIntZeroToProgram("T Width", 800));
			// Removed so the zero does not stay in the shared project properties for other tests.
			GS.ProjProp.Remove("T Width");
		}

		[Fact]
		public void FixedColumnsAreReadWhereTheyWereWritten()
		{
			WriteToTextFile file = new WriteToTextFile(TestUtil.NewFolder(), "Resp.inp");
			file.OpenFileToWriteAlways();
			// The three fields fill offsets 0-4, 5-14 and 15-19, which are the start and width
			// pairs the reader uses below.
			file.Write5Chars(12);
			file.Write10Chars(9.81);
			file.Write5Chars(-3);
			file.WriteLine("");
			file.CloseFileToWrite();

			ReadAsciiFixedFormatFile reader = new ReadAsciiFixedFormatFile(file.FileName);
			Assert.True(reader.OpenFile());
			Assert.True(reader.GetNextLine());
			Assert.Equal(12, reader.ReadInt(0, 5));
			Assert.Equal(9.81, reader.ReadDouble(5, 10), 6);
			Assert.Equal(-3, reader.ReadInt(15, 5));
			// Columns past the end of the line read as zero, or as the default given.
			Assert.Equal(0, reader.ReadInt(20, 5));
			Assert.Equal(7.5, reader.ReadDouble(20, 5, 7.5));
			// strtof counts columns from 1, both ends included.
			Assert.Equal(9.81, reader.strtof(6, 15), 6);
			// Only one line was written, so there is no next line.
			Assert.False(reader.GetNextLine());
			reader.CloseFile();
		}

		private class Rows : ReadAsciiFlexibleFormat
		{
			public int Count;
			public Rows(string fileName) : base(fileName) { }
			/// <summary>
			/// Only three-field rows are imported; the second data row, with its empty last field,
			/// fails this check.
			/// </summary>
			protected override bool IsDataGood(string[] row) { return row.Length == 3; }
			protected override bool Import(string[] row) { Count++; return true; }
		}

		[Fact]
		public void TableRowsAreReadBackPastCommentsAndBadRows()
		{
			string fileName = Path.Combine(TestUtil.NewFolder(), "Gaps.txt");
			string[,] data = { { "B1", "B2", "0.5" }, { "B3", "B4", "" } };
			new WriteData(fileName, false).WriteNow(new[] { "//BraceA", "BraceB", "Gap" }, data, 3, "//Gap Sizes", null, "//END");

			Rows rows = new Rows(fileName);
			Assert.True(rows.Process());
			Assert.Equal(1, rows.Count);
			// The rejected row is kept as its raw text, with its tab separators.
			Assert.Equal("B3\tB4\t", rows.GetFirstBadDataLine());

			Assert.True(rows.OpenFile());
			Assert.Equal(new[] { "B1", "B2", "0.5" }, rows.GetNextLineDataInArray());
			// ReadLine0 takes the next line, so nothing is left for the following call.
			Assert.Equal("B3", rows.ReadLine0(null));
			Assert.Null(rows.GetNextLineDataInArray());
			rows.CloseFile();
		}

		[Fact]
		public void UnitsConvertFromAndToTheDatabaseUnits()
		{
			UnitSystem si = new UnitSystem("SI Units (KN, m)");
			Assert.Equal("kN", si.GetForceUnit());
			Assert.Equal(0.3048, si.FromDbLength(1.0), 12);
			Assert.Equal(1.0, si.ToDbLength("0.3048"), 12);
			Assert.Equal(47.880259, si.FromDbStress(1.0), 5);
			Assert.Equal(2.5, si.ToDbMoment(si.FromDbMoment(2.5)), 12);
			// The database force unit reads as 1000 lb here.
			Assert.Equal(1000.0, new UnitSystem("English Units (lb, Inch)").FromDbForce(1.0), 12);
			// A name that is not known means the database units.
			Assert.Equal(3.0, new UnitSystem((string)null).FromDbLength(3.0));
		}

		[Fact]
		public void PathsAreJoinedAndTakenApartAtEitherSeparator()
		{
			Assert.Equal(@"C:\P\A.lcd", FileUtil.GetFullName(@"C:\P", "A.lcd"));
			Assert.Equal(@"C:\P\A.lcd", FileUtil.GetFullName(@"C:\P\", "A.lcd"));
			Assert.Equal("A.lcd", FileUtil.GetFullName(null, "A.lcd"));
			// The trailing separator is dropped before the parent is taken.
			Assert.Equal(@"C:\P", FileUtil.GetParentDirectory(@"C:\P\A.lcd\"));
			Assert.Equal("A.lcd", FileUtil.GetLastPortionName("/p/A.lcd"));
			Assert.Equal("Case1", FileUtil.GetFirstName(@"C:\P\Case1.lcd"));
			Assert.Equal("A.lcd", FileUtil.GetPortionNameWithGivenExtension(@"C:\P\A.lcd\B.acd", ".lcd"));

			string folder = TestUtil.NewFolder();
			string file = Path.Combine(folder, "x.inp");
			File.WriteAllText(file, "");
			Assert.Equal(folder, FileUtil.GetValidFolder(file));
			// A path whose folders do not exist gives the nearest folder that does.
			Assert.Equal(folder, FileUtil.GetValidFolder(Path.Combine(folder, "gone", "y.inp")));
		}
	}
}
