/*
 * Reads a structured text input file section by section and loads the parsed values into shared
 * static stores (CM0, CmWAT, CmLOADCN, CMDyn, CmWAVE), echoing lines and tables to an output file
 * along the way. RunCapStar is the entry point: it checks the files, opens the reader and writer,
 * runs Process, runs the analysis only if parsing succeeded, and closes both files. Process reads
 * the sections in a fixed order because the file is read strictly forward through one shared
 * reader. Nodes come before elements because element reading takes CM0.Nodes. Each helper reads
 * its own count line first and then hands the same reader to a dedicated reader class for the
 * records.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapStar.Main;
using com.solvetix.CapStar.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
    public class CapStarInput
    {
        /// <summary>
        /// Every helper and sub-reader writes to this one writer, so the output lines appear in the
        /// same order as the input is read.
        /// </summary>
        protected WriteToTextFile outFile;
        /// <summary>
        /// One forward-only reader shared by every section reader; each call moves past the lines
        /// it reads, which is why the read order in Process matters.
        /// </summary>
        protected ReadAsciiFile inpFile;

        public CapStarInput(ReadAsciiFile iFile, WriteToTextFile oFile)
        {
            inpFile = iFile;
            outFile = oFile;
        }

        /// <summary>
        /// Returns -99 if the input file is missing, -1 if the user does not confirm overwriting,
        /// -2 after a successful parse and analysis, and 1 if parsing failed.
        /// </summary>
        public static int RunCapStar(string inputFile)
        {
            if (!File.Exists(inputFile))
            {
                MessageBox.Show("CapStar Cannot find input file " + inputFile);
                return -99;
            }

            // The output file always goes in the input file's folder, so an earlier result there
            // triggers the overwrite prompt below.
            string outputFile = FileUtil.GetValidFolder(inputFile) + @"\CapStar.out";

            if (File.Exists(outputFile))
            {
                DialogResult result = MessageUtil.ConfirmationCancel("Do you want to overwrite " + outputFile + "?");
                // Any answer other than Yes, including Cancel, returns before either file is
                // opened.
                if (DialogResult.Yes.Equals(result) == false) return -1;

            }
            ReadAsciiFile readInputFile = new(inputFile);
            readInputFile.OpenFile();

            WriteToTextFile writeOutFile = new(FileUtil.GetValidFolder(inputFile), "CapStar.out");
            writeOutFile.OpenFileToWriteAlways();

            // The version line is written before parsing, so it heads the output even when parsing
            // fails.
            writeOutFile.WriteLine(CM0.CapStarVersion);

            CapStarInput capStar = new(readInputFile, writeOutFile);
            CapStarMain Main = new(writeOutFile);

            int retVal = 1;
            // The analysis runs only when every section parsed; both files are closed either way.
            if (capStar.Process(Main))
            {
                Main.PerformAnalysis();
                retVal = -2; //Success!
            }

            readInputFile.CloseFile();
            writeOutFile.CloseFileToWrite();
            return retVal;
        }

        public bool Process(CapStarMain Main)
        {
            bool retVal = false;
            try
            {
                inpFile.ReadLine();
                // The first line must begin with the header marker, otherwise parsing stops
                // through the catch below.
                if ((inpFile.CurrentLine == null) || !inpFile.CurrentLine.StartsWith("//CapStar"))
                {
                    throw new Exception("The specified input input file does not a correct format for CapStar.");
                }

                outFile.WriteLine(inpFile.CurrentLine);

                string[] lineData = inpFile.GetNextLineDataInArray();

                if ((lineData == null) || (lineData.Length == 0))
                {
                    // An empty second line returns false directly, without the message box that a
                    // thrown error shows.
                    return false;
                }

                outFile.WriteLine("CapStar Input File Data Version Number = " + lineData[0]);

                int WaterFlag = 0;
                // The water flag is optional; when it is absent it stays 0 and ReadWaterData
                // applies the built-in defaults.
                if (lineData.Length > 1)
                    WaterFlag = int.Parse(lineData[1]);
                ReadWaterData(WaterFlag);

                ReadNodeData();
                ReadElementData();
                ReadStaticLoadData();
                ReadDynamicLoadData();

                // These two values are reset to zero before the analysis macros are read.
                CM0.ARCL = 0;
                CM0.STPSZ = 0;

                CM0.AnalysisMacros =
                    new ReadAnalysisMacros(inpFile, outFile).Get();

                retVal = true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\n" + e.StackTrace);
                retVal = false;
            }

            return retVal;
        }

        private void ReadDynamicLoadData()
        {
            //      Dynamic load and Storage Data
            string[] lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);
            // The first count is required; the second is optional and defaults to 0.
            CmLOADCN.NFHN = Int32.Parse(lineData[0]);

            CmLOADCN.NSDN = 0;
            if (lineData.Length > 1)
            {
                CmLOADCN.NSDN = Int32.Parse(lineData[1]);
            }

            lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);
            // Up to four flags on one line; any left off default to 0, and each one is passed as
            // the count or option for its section below.
            int GMFlag = Int32.Parse(lineData[0]);

            int DYFlag = 0;
            if (lineData.Length > 1)
            {
                DYFlag = Int32.Parse(lineData[1]);
            }

            int SDFlag = 0;
            if (lineData.Length > 2)
            {
                SDFlag = Int32.Parse(lineData[2]);
            }

            int WAFlag = 0;
            if (lineData.Length > 3)
                WAFlag = Int32.Parse(lineData[3]);

            // These three lists must be read in this order (ground motion, dynamic force, dynamic
            // displacement) because they follow one another in the file.
            CMDyn.GroundMotionList = new ReadDynamicForces(inpFile, outFile).Get(GMFlag);

            CMDyn.DynamicForceList = new ReadDynamicForces(inpFile, outFile).Get(DYFlag);

            CMDyn.DynamicDisplacementList = new ReadDynamicForces(inpFile, outFile).Get(SDFlag);

            CmLOADCN.NSDR = SDFlag;

            // Wave data is read only when the fourth flag is nonzero, and its value is stored in
            // NWAVE first.
            if (WAFlag != 0)
            {
                CmWAVE.NWAVE = WAFlag;

                new ReadWaveData(inpFile, outFile).Read();
            }

        }

        private void ReadWaterData(int waterFlag)
        {
            //      Water Constant Data
            if (waterFlag != 0)
            {
                string[] lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);

                // With a nonzero flag all four values are required on one line; fewer than four
                // fields throws and ends parsing.
                CmWAT.WLEV = double.Parse(lineData[0]);
                CmWAT.WDEN = double.Parse(lineData[1]);
                CmWAT.WMAS = double.Parse(lineData[2]);
                CmWAT.GRA = double.Parse(lineData[3]);
            }
            else
            {
                CmWAT.WLEV = 0.0;
                CmWAT.WDEN = 0.064;
                // The default mass term is the default density divided by the default gravity
                // value: 0.064 / 32.2 ≈ 0.001988.
                CmWAT.WMAS = 0.064 / 32.2;
                CmWAT.GRA = 32.2;
            }
        }

        private void ReadStaticLoadData()
        {

            //      Static load and Node Data
            string[] lineData = inpFile.GetNextLineDataInArray();
            outFile.WriteLine(inpFile.CurrentLine);

            int noOfForces = int.Parse(lineData[0]);
            int noOfDisps = 0;

            if (lineData.Length > 1)
                noOfDisps = int.Parse(lineData[1]);

            // The third field is optional; the current profile is read only when it is greater
            // than 0.
            CM0.StaticCurrentCode = 0; //Default

            if (lineData.Length > 2)
            {
                CM0.StaticCurrentCode = Int32.Parse(lineData[2]);
            }

            CM0.NodalForcesData =
                new ReadNodalForce(inpFile, outFile).Get(noOfForces);

            CM0.NodalDisplacementsData =
                new ReadNodalDisp(inpFile, outFile).Get(noOfDisps);


            if (CM0.StaticCurrentCode > 0)
            {
                CM0.StaticCurrentProfile = ReadStaticCurrent();
            }
        }

        private ArrayList ReadStaticCurrent()
        {
            // Each entry holds the first field as given, the unit direction vector, and a
            // velocity.
            ArrayList list = new ArrayList();

            string[] lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);

            int noOfLines = int.Parse(lineData[0]);

            if (noOfLines == 0)
            {
                outFile.WriteLine("\nWarning! **** No Static Current Profile is defined.");
                // A zero count returns null, not an empty list, so StaticCurrentProfile is null
                // after a warning.
                return null;
            }

            for (int n = 0; n < noOfLines; n++)
            {

                lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);

                double x = double.Parse(lineData[1]);
                double y = double.Parse(lineData[2]);
                double z = double.Parse(lineData[3]);
                double velocity = double.Parse(lineData[4]);

                double length = x * x + y * y + z * z;
                length = Math.Sqrt(length);

                // A zero vector uses a length of 1 so the division below cannot divide by zero;
                // the direction stays (0, 0, 0).
                if (length == 0.0)
                    length = 1;

                // A zero velocity takes the vector's length. Example: x=3, y=0, z=4, velocity 0
                // gives length 5, direction (0.6, 0, 0.8) and velocity 5.
                if (velocity == 0.0)
                {
                    velocity = length;
                }

                Double5D current = new Double5D(double.Parse(lineData[0]), x / length, y / length, z / length, velocity);

                list.Add(current);
            }

            return list;
        }

        private void ReadElementData()
        {
            //      Element Data
            string[] lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);
            int noOfGroups = int.Parse(lineData[0]);
            // Requires CM0.Nodes to be filled already, which is why ReadNodeData runs first in
            // Process.
            CM0.ElementGroups = new ReadElements(inpFile, outFile).Get(CM0.Nodes, noOfGroups);

            // These static groups are set to null after every element read, so values stored there
            // earlier are not carried into this run.
            Elements.CM1.ElementGroups = null;
            Elements.CM1.ElementGroupsNT12 = null;

        }

        private void ReadNodeData()
        {
            //---------------------------------------------------------
            //	Node Data
            //---------------------------------------------------------
            string[] lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);

            int noOfNodes = int.Parse(lineData[0]);

            // The equal-displacement count is optional and defaults to 0, in which case no such
            // records are read.
            int noOfEqualDisp = lineData.Length > 1 ? int.Parse(lineData[1]) : 0;

            CM0.Nodes = new ReadNodes(inpFile, outFile).Get(noOfNodes);

            if (noOfEqualDisp > 0)
            {
                ReadEqualDispNode(noOfEqualDisp);
            }
        }

        private void ReadEqualDispNode(int noOfEqualDisp)
        {
            outFile.WriteLine("\n*******************************");
            outFile.WriteLine("IDENTICAL DISPLACEMENT COMMANDS");
            outFile.WriteLine("*******************************\n");
            outFile.WriteLine("   Equal   Master    Slave");
            outFile.WriteLine("    DOF     Node     Node");

            // Cleared first so the table holds only this file's records, even though it is a
            // shared static store.
            CM0.EqualDofs.Clear();

            for (int k = 0; k < noOfEqualDisp; k++)
            {
                //  read equals DOF from input command for identical
                //  displacement
                string[] lineData = inpFile.GetNextLineDataInArrayByhWritingCommentLines(outFile);

                // Each record lists the DOF pattern, the master node and the slave node; entries
                // are keyed by the slave node.
                String slaveNodeKey = lineData[2];
                Bool6D equalDOF = new Bool6D(lineData[0]);
                CM0.EqualDofs.Add(slaveNodeKey, new EqualDofAssignment(equalDOF,
                                lineData[1],
                                slaveNodeKey));

                // Each record is echoed as one row under the header printed above, with the node
                // keys padded by ObjectUtil.ToStringAppendBlank to width 10.
                outFile.Write("  " + lineData[0] + "  ");
                outFile.Write(ObjectUtil.ToStringAppendBlank(lineData[1], 10));
                outFile.WriteLine(ObjectUtil.ToStringAppendBlank(slaveNodeKey, 10));
            }
        }
    }
}
