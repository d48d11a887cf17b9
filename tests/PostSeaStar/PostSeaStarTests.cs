/*
 * Checks the SeaStar post-processing steps against small files that are built in a new folder for
 * each test. GenerateFreq and CapEvent read a text SSModel.out and a binary SSModel.ovr, in
 * Fortran unformatted records written by WriteEvent, and produce the .Freq, .pvt and .evt reports;
 * one test checks how events of one element and step are merged. Other tests check the SeaStar to
 * CapView element type table, how SeaPostFiles reads binary result records that start with an
 * integer, and the mean pressure that WindVelocityGeneration writes. SeaPostFiles keeps static
 * state, so that test resets it in finally.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;
using Xunit;

namespace Tests
{
    public class PostSeaStarTests
    {
        // One SSModel.ovr event record in Fortran unformatted form: length, IVEC(9) as 4-byte
        // integers, S(21) as 8-byte reals with the time in S(1), length again.
        static void WriteEvent(BinaryWriter w, int type, int elem, int[] codes, int step, double time)
        {
            // The record length, 9*4 + 21*8 = 204 bytes, frames the record at both ends the way
            // Fortran unformatted output does.
            w.Write(9 * 4 + 21 * 8);
            // IVEC holds type, element, two values derived from the element, three codes, a fixed
            // -3 and the step.
            foreach (int i in new[] { type, elem, 100 + elem, 200 + elem, codes[0], codes[1], codes[2], -3, step })
                w.Write(i);
            w.Write(time);
            // S(2) to S(21) are filled with 20 to 200 so that every real in the record differs.
            for (int i = 1; i < 21; i++)
                w.Write(i * 10.0);
            w.Write(9 * 4 + 21 * 8);
        }

        static string NewOvr(params Action<BinaryWriter>[] records)
        {
            string dir = TestUtil.NewFolder();
            // The writer is disposed before the folder is returned, so the readers see the whole
            // file.
            using (var w = new BinaryWriter(File.Create(Path.Combine(dir, "SSModel.ovr"))))
                foreach (var r in records) r(w);
            return dir;
        }

        static string[] Tokens(string line)
        {
            // Dropping empty entries removes the column padding, so lines can be compared token by
            // token.
            return line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void PostProcessorWritesFrequenciesAndEventReports()
        {
            string dir = NewOvr(
                w => WriteEvent(w, 12, 7, new[] { 1, 0, 0 }, 3, 0.25),
                w => WriteEvent(w, 8, 9, new[] { 0, 1, 2 }, 4, 0.5));
            File.WriteAllLines(Path.Combine(dir, "SSModel.out"), new[] {
                " SOLVER RUN", " STRUCTURE FREQUENCIES", "", "  MODE  NO  RAD/SEC  CPS  PERIOD", "", "", "",
                "     1     1   6.2832   1.0000   1.0000",
                "     2     2   12.566   2.0000   0.5000",
                " END OF FREQUENCIES" });

            new GenerateFreq().ProcessOutFile(dir);
            new CapEvent(dir).ProcessEvent();

            string[] freq = File.ReadAllLines(Path.Combine(dir, "SSModel.Freq"));
            Assert.Equal(6, freq.Length);
            // The last line must carry mode 2's values; the frequency, 2.0000 and 0.5000 are
            // checked as the tokens 12.566, 2 and 0.5.
            Assert.Equal("2 12.566 2 0.5", string.Join(" ", Tokens(freq[5])));

            string[] pvt = File.ReadAllLines(Path.Combine(dir, "SSModel.pvt"));
            // Each .pvt line is time, type, the -3, element, the three codes and the step; the
            // first record gives 0.25 12 -3 7 1 0 0 3.
            Assert.Equal(new[] { "0.25 12 -3 7 1 0 0 3", "0.5 8 -3 9 0 1 2 4" },
                pvt.Select(l => string.Join(" ", Tokens(l))).ToArray());

            string evt = File.ReadAllText(Path.Combine(dir, "SSModel.evt"));
            Assert.Contains("ELEMENT FORCES IN LOCAL COORDINATE SYSTEM", evt);
            Assert.Contains("DUCTILITY RATIOS", evt);
            // Element 7 and its derived 107 are followed by the first code, 1, in the report.
            Assert.Contains(" 7  107  1", evt);
        }

        [Fact]
        public void MissingInputsAreReportedAndNothingIsWritten()
        {
            string dir = TestUtil.NewFolder();
            var console = Console.Out;
            var output = new StringWriter();
            // Console output is captured so the missing-file messages can be checked, and the
            // original writer is put back in finally.
            Console.SetOut(output);
            try
            {
                new GenerateFreq().ProcessOutFile(dir);
                new CapEvent(dir).ProcessEvent();
            }
            finally
            {
                Console.SetOut(console);
            }
            Assert.Contains("Input File, SSModel.out, doesn't exist.", output.ToString());
            Assert.Contains("Fail to read Input File", output.ToString());
            // With no input files, neither step may create any file in the folder.
            Assert.Empty(Directory.GetFiles(dir));
        }

        [Fact]
        public void EventsOfOneElementAndStepAreMergedByKeepWorst()
        {
            // For MTruss (type 8) a hinge at I (code 1) ranks above a middle hinge (code 3), so the
            // later record with the larger code does not replace it.
            string dir = NewOvr(
                w => WriteEvent(w, 8, 5, new[] { 0, 0, 2 }, 2, 0.1),
                w => WriteEvent(w, 8, 5, new[] { 0, 0, 4 }, 2, 0.2),
                w => WriteEvent(w, 8, 5, new[] { 0, 0, 4 }, 3, 0.4));

            // The result is keyed by step and then by element; step 3 holds a single record, so
            // its code 3 stays as it is.
            SortedList steps = new CapEvent(dir).GetAllEventData(0);

            Assert.Equal(new object[] { 2, 3 }, steps.Keys.Cast<object>().ToArray());
            var merged = (MemberEventData)((SortedList)steps[2])[5];
            Assert.Equal(1, merged.elemCode);
            Assert.Equal(0.1, merged.eventTime);
            var later = (MemberEventData)((SortedList)steps[3])[5];
            Assert.Equal(3, later.elemCode);
        }

        /// <summary>
        /// The solid and shell types of the SeaStar input (29 tetrahedral, 30 hexahedral, 31 shell,
        /// as the export writes them) name their CapView element types.
        /// </summary>
        [Fact]
        public void SeaStarSolidAndShellTypesNameTheirElementTypes()
        {
            Assert.Equal(new[] { "Tetrahedral Element (No Wave Load)", "Hexahedral Element (No Wave Load)",
                    "Thin Shell Elemeny (Under Develpment)" },
                new[] { 29, 30, 31 }.Select(t => MemberUtil.ElementTypes[MemberUtil.SeaStarToCapViewElementTypeNumbers[t]]).ToArray());
        }

        /// <summary>
        /// SeaPostFiles on records that start with integers (one here, as SSModel.p00 says):
        /// member 2 at load step 1 reads its integer, then its 12 floats from the first one on.
        /// </summary>
        [Fact]
        public void SeaPostFilesSkipTheIntegersBeforeTheValues()
        {
            string lc = TestUtil.NewFolder();
            File.WriteAllText(Path.Combine(lc, "SSModel.phd"), "1 2\n3 1 1\n3 1 2\n");
            File.WriteAllText(Path.Combine(lc, "SSModel.p00"), "3 1 4 12 4\n");
            using (var w = new BinaryWriter(File.Create(Path.Combine(lc, "SSModel.p3"))))
                for (int step = 0; step <= 1; step++)
                    for (int m = 1; m <= 2; m++)
                    {
                        // Each record is the member number followed by 12 floats of 100*step +
                        // 10*member + i, so member 2 at step 1 holds 121 to 132.
                        w.Write(m);
                        for (int i = 1; i <= 12; i++)
                            w.Write(100f * step + 10f * m + i);
                    }
            try
            {
                var elem = SeaPostFiles.SeaPostPrepare(lc, 1, 2, null);
                Assert.True(SeaPostFiles.SeaPostFilesOpen(lc, elem[0]));
                // Components 1 to 3 of member 2 at step 1 must come after its integer: 121, 122,
                // 123.
                Assert.Equal(new float[] { 121, 122, 123 }, SeaPostFiles.ReadRptComponent(elem[0], elem[1], 1, 1, 3));
                var unit = (SeaPostDataUnit)SeaPostFiles.GetAllComponents(elem[0], elem[1], 1, 1)[0];
                Assert.Equal(2, unit.IWORK[0]);
                Assert.Equal(121.0, unit.DWORK[0]);
                Assert.Equal(132.0, unit.DWORK[11]);
            }
            finally
            {
                SeaPostFiles.SeaPostReset();
            }
        }

        /// <summary>
        /// Run21 with the API spectrum (menu entry 1): 100 fps at the reference elevation 33 ft,
        /// 100 components, a 1000 s trace. The mean pressure is that of 100 fps.
        /// </summary>
        [Fact]
        public void WindWithTheApiSpectrumWritesTheMeanPressureOfTheReferenceSpeed()
        {
            string dir = TestUtil.NewFolder();
            string name = Path.Combine(dir, "wind");
            File.WriteAllLines(dir + "\\" + WindVelocityGeneration.InputFileName, new[] {
                "API", "100", "100", "1000", "500", "1", name, "1", "0", "100",
                "100", "33", "66", "60", "0.025", "0.0000756", "32.2", "33" });
            using (var closer = new Timer { Interval = 200 })
            {
                // Any form that Run21 opens is closed by the timer, so the run does not wait for a
                // user.
                closer.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Close(); };
                closer.Start();
                new WindVelocityGeneration().Run21(dir);
            }

            string pmean = File.ReadAllLines(name + ".wfor").Single(l => l.Contains("Pmean = "));
            // Half of 0.0000756 divided by 32.2, times 100 squared, is about 0.0117391.
            Assert.Equal(0.5 * 0.0000756 / 32.2 * 100 * 100, double.Parse(pmean.Substring(pmean.IndexOf('=') + 1)), 9);
        }
    }
}
