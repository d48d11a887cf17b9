/*
 * Drives a mixed-format import in which one text file can hold several data sections, each opened
 * by a header line beginning with //, and routes each section to a format-specific Read subclass.
 * Process opens the file once and loops: GetProcessType(StreamReader) skips lines until a header
 * is recognized, GetProcessType(string) maps that header to an integer code and hands most headers
 * to Unit, and GetProcess turns the code into a reader after an optional confirmation. The chosen
 * reader then continues on the same open StreamReader, so the section readers and the header
 * scanner share one file position and must run strictly in turn. A sticky noQuery flag, set once
 * the user declines further prompts, carries across the remaining sections. GetFirstBadDataLine
 * uses the same header scan but passes only the first recognized section to a freshly built
 * reader.
 */
using System.IO;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

using System.Windows.Forms;


namespace com.solvetix.CapView.Import
{

    /// <summary>
    /// Derives from Read, whose DataFileName it uses throughout, and implements ICapImport; it
    /// declares no fields of its own, so all state it touches comes from outside the class or from
    /// the reader objects it creates.
    /// </summary>
    public class ReadSmart : Read, ICapImport
    {

        /// <summary>
        /// User-facing help text returned by GetInstruction. The parser never reads it, so any
        /// header added to or renamed in GetProcessType has to be reflected here by hand. Its
        /// example shows two sections back to back, each with a header, then whitespace-separated
        /// rows, then //End, which is the layout Process walks through one section after another.
        /// </summary>
        public const string INSTRUCTION = "For Smart Import, the data to be imported shall be leaded by their associated identifier \r\n" +
            "and terminated by an end statment line of '//End'. \r\n  The data identifier line shall always start with // followed by the import data format name.\r\n" +
            "  Examples of the file format string to use are //Node Coordinates, //Member Connectivity, ... etc.\r\n" +
            "  A data file for the Smart Import can contain multiple data sets of different import data\r\n\r\n" +
            "Example:\r\n//Node Coordinates\r\n111  -75.000  50.000  70.000  111111\r\n209  -75.000  50.000  50.000  000000\r\n//End" +
            "\r\n//Node Mass\r\n111  1  2  3  4  5  6 \r\n209  1  2  3  4  5  6\r\n//End";

        /// <summary>
        /// Only forwards the file name to the base constructor; the file is not opened or checked
        /// here, so a missing file is first noticed in Process or GetFirstBadDataLine, which both
        /// test File.Exists.
        /// </summary>
        public ReadSmart(string dataFileName) : base(dataFileName)
        {

        }

        /// <summary>
        /// Return the instruction for this type of import
        /// </summary>
        /// <returns></returns>
        public string GetInstruction()
        {
            // Returns the shared constant, so every instance gives identical text regardless of
            // its data file.
            return INSTRUCTION;
        }


        /// <summary>
        /// Return the label of this data import option
        /// </summary>
        /// <returns></returns>
        public string GetLabel()
        {
            // This literal is the label exposed through ICapImport and is independent of any
            // header text inside the data file.
            return "Smart Import";
        }


        /// <summary>
        /// Return the unit 
        /// </summary>
        /// <returns></returns>
        public override string GetUnitLabel()
        {
            // Prefixes the name from Unit.GetName, which is evaluated on every call rather than
            // cached.
            return "Default Unit:" + Unit.GetName();
        }

        /// <summary>
        /// Process the data import
        /// </summary>
        /// <returns></returns>
        public override bool Process()
        {

            // Returns true only when the file was scanned to its end without a cancel or an
            // exception. It returns false for a missing or unopenable file, a canceled section, or
            // any exception in the loop. doProcess serves both as the loop condition and as this
            // result, which is why it starts false and becomes true only once the file is open.
            bool doProcess = false;
            // A missing file skips the import entirely, with no message, and falls through to
            // return false.
            if (System.IO.File.Exists(DataFileName))
            {
                StreamReader inFile = null;
                try {

                    // Opening sits in its own try so that a failure can show a file-specific
                    // message and return before the status box is created; any exception type from
                    // the constructor is caught.
                    inFile = new System.IO.StreamReader(DataFileName);

                } catch
                {
                    MessageBox.Show("Cannot open File, " + DataFileName +
                        " which may be protected for access.", "File Error");
                    return false;

                }
        


                // Created once and passed to each section reader's ProcessFileContinued, so all
                // sections in the file share this one status box; it is closed by status.Exit
                // after the loop.
                FrmStatusBox status = new FrmStatusBox("Import " + DataFileName);

                try
                {
                    /**
                     * Process the data file line by line
                     */
                    doProcess = true;

                    // Sticky across sections: once set to true it is never reset inside this loop.
                    // After the user answers No below, every later section is therefore created
                    // without its own confirmation dialog and is told SetNoQuery.
                    bool noQuery = false;

                    // Holds the reader from the previous header, or null when that header was
                    // declined; the check below uses it to decide whether to ask about queries
                    // before the next section.
                    Read rdLast = null;

                    while (doProcess)
                    {
                        // Consumes lines from the shared stream up to and including the next
                        // recognized header; 0 means end of file was reached with no further
                        // header.
                        int type = GetProcessType(inFile);

                        // Positive codes come only from a recognized header; 0 ends the loop
                        // through the break below while leaving doProcess true.
                        if (type > 0)
                        {

                            // The question is asked only between sections, and only when the
                            // previous header produced a reader whose IsQuery returned false.
                            // After a declined section rdLast is null, so nothing is asked.
                            // Example: for sections A then B, where A was processed and its
                            // IsQuery is false, the user is asked once before B's own
                            // confirmation.
                            if (rdLast != null && rdLast.IsQuery() == false)
                            {
                                // Any result other than DialogResult.Yes counts as No here and
                                // switches the rest of the import to no-query mode.
                                if (!System.Windows.Forms.DialogResult.Yes.Equals(
                                    MessageUtil.Confirmation("Continue the rest of import with queries? Click No for no query.")))
                                {
                                    noQuery = true;
                                }
                                
                            }

                            // Returns null when the user declines this section or the code has no
                            // reader. The header has already been consumed, so the section's data
                            // lines are then passed over by the next GetProcessType call, which
                            // yields 0 for every line that is not a recognized header.
                            Read rd = GetProcess(type, inFile, status, ref noQuery);
                            // Updated even when rd is null, so a declined section suppresses the
                            // between-section question before the next header.
                            rdLast = rd;

                            // A null reader means there is nothing to run for this header, and the
                            // loop moves on to search for the next one.
                            if (rd != null)
                            {
                                if (noQuery)
                                {
                                    // Pushes the sticky flag into each new reader, because every
                                    // reader is a fresh object that would not otherwise know about
                                    // an earlier No.
                                    rd.SetNoQuery();
                                }

                                // The reader continues from the stream position just after its
                                // header instead of reopening the file, which is why the header
                                // scan and the section readers must alternate on this one
                                // StreamReader. Whatever line the reader stops on decides where
                                // the next header search begins.
                                rd.ProcessFileContinued(inFile, status);

                                // A cancel inside any section stops the whole multi-section
                                // import, not just that section, and makes Process return false.
                                if (rd.IsImportCanceled)
                                {
                                    doProcess = false;
                                }
                            }
                        }
                        else
                        {
                            // End of file was reached without another header. This is normal
                            // completion, and doProcess stays true.
                            break;
                        }

                    }
                }

                catch (System.Exception exp)
                {
                    // Exceptions from the header scan or from any section reader are shown
                    // together with the file name and then swallowed, so the code after the
                    // finally block still runs.
                    System.Windows.Forms.MessageBox.Show(exp.Message,
                        "File, " + DataFileName + ", Reading Error");
                    doProcess = false;
                }

                finally
                {
                    // Closes the shared reader on every path out of the try, including a cancel
                    // and a caught exception.
                    inFile.Close();

                }
                // Reached after success, cancel or a caught exception alike, so DbScreen.NewDraw
                // and status.Exit run whenever the file was opened.
                DbScreen.NewDraw();
                status.Exit();

            }

            return doProcess;
        }


        /// <summary>
        /// Return a process object corresponding to the type
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public Read GetProcess(int type, StreamReader inFile, FrmStatusBox status, ref bool noQuery)
        {
            // Maps a code from GetProcessType to a new Read subclass bound to the same
            // DataFileName. The numbering must stay aligned with GetProcessType(string) and with
            // the dispatch in GetFirstBadDataLine, because the three methods share these codes
            // only by matching literals. When noQuery is true, the short-circuit skips the dialog
            // and the reader is built directly; otherwise any answer other than Yes falls through
            // to return null. Codes 0 and 1 are reported as unrecognized.
            if (type == 0 || type == 1)
            {
                System.Windows.Forms.MessageBox.Show("Not a recognized file format.",
                    "No Data Import");
            }
            else if (type == 2)
            {
                // Example: code 2 with noQuery false shows this prompt. Yes returns a
                // ReadNodeCoordinates, while No returns null and Process skips the section.
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Nodal Coordinate Data Import?")) )
                {
                    return new ReadNodeCoordinates(DataFileName);
                }
            }
            else if (type == 3)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Nodal Mass Data Import?")))
                {
                    return new ReadNodeMass(DataFileName);
                }
            }
            else if (type == 4)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Nodal Fixity Data Import?")))
                {
                    return new ReadNodeFixity(DataFileName);
                }
            }
            else if (type == 5)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Connectivity Data Import?")))
                {
                    return new ReadMemberConnectivity(DataFileName);
                }

            }
            else if (type == 6)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Local (Hydrodynamic) Parameters Data Import?")))
                {
                    return new ReadMemberParameters(DataFileName);
                }

            }
           else if (type == 7)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Nodal Load Data Import?")))
                {
                    // As in every branch, the returned reader is new and has not yet read
                    // anything; Process positions it by handing it the already-advanced stream
                    // through ProcessFileContinued.
                    return new ReadNodalForces(DataFileName);                    
                }

            }
            else if (type == 8)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Material Basic Properties Import?")))
                {
                    return new ReadMaterialBasic(DataFileName);
                }

            }
            else if (type == 9)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Soil General Properties Import?")))
                {
                    return new ReadSoilGeneral(DataFileName);
                }

            }
            else if (type == 10)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Soil PY Curves Import?")))
                {
                    return new ReadSoilPyCurves(DataFileName);
                }

            }
            else if (type == 11)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Soil TZ Curves Import?")))
                {
                    return new ReadSoilTzCurves(DataFileName);
                }

            }
            else if (type == 12)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process PSAS Element General Properties Import?")))
                {
                    return new ReadPsasGeneral(DataFileName);
                }

            }
            else if (type == 13)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process PSAS Non-Tip Element Force Displacement Properties Import?")))
                {
                    return new ReadPsasForceDisp(DataFileName);
                }

            }
            else if (type == 14)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process AISC Section Data with an inch unit Import?")))
                {
                    return new ReadAiscInch(DataFileName);
                }

            }
            else if (type == 15)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Initial Axial Force Import?")))
                {
                    return new ReadMemberForces(DataFileName);
                }

            }
            else if (type == 16)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Structural Properties Import?")))
                {
                    return new ReadMemberStructural(DataFileName);
                }

            }
            else if (type == 17)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Analysis Parameters Import?")))
                {
                    return new ReadMemberAnalysis(DataFileName);
                }

            }
            else if (type == 18)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Initial Moment Import?")))
                {
                    return new ReadMemberInitialMoments(DataFileName);
                }

            }
            else if (type == 19)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Node Slaving Import?")))
                {
                    return new ReadEQSlaveNode(DataFileName);
                }

            }
            else if (type == 20)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Gap Element Basic Properties Import?")))
                {
                    return new ReadGapGeneral(DataFileName);
                }

            }
            else if (type == 21)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Gap Material Properties Import?")))
                {
                    return new ReadGapMaterial(DataFileName);
                }

            }
            else if (type == 22)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Gap Contact Plane Properties Import?")))
                {
                    return new ReadGapContactPlane(DataFileName);
                }

            }
            else if (type == 23)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Nodal Displacement Loads Import?")))
                {
                    return new ReadNodalDisplacements(DataFileName);
                }

            }
            else if (type == 24)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Can Data Import?")))
                {
                    return new ReadMemberCanEach(DataFileName);
                }

            }
            else if (type == 25)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Can Data Import?")))
                {
                    return new ReadMemberCanSub(DataFileName);
                }

            }
            else if (type == 26)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Nodal Code Check Data Import?")))
                {
                    return new ReadNodeCodeCheck(DataFileName);
                }

            }
            else if (type == 27)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member End Eccentricities Data Import?")))
                {
                    return new ReadMemberEndEccentricities(DataFileName);
                }

            }
            else if (type == 28)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Unbraced Length Data Import?")))
                {
                    return new ReadMemberCcUnbracedLength(DataFileName);
                }

            }
            else if (type == 29)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member K Value Data Import?")))
                {
                    return new ReadMemberCcKValue(DataFileName);
                }

            }
            else if (type == 30)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Cm Reduction Factor Data Import?")))
                {
                    return new ReadMemberCcCm(DataFileName);
                }

            }
            else if (type == 31)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Cable Element Basic Data Import?")))
                {
                    return new ReadCableGeneral(DataFileName);
                }

            }
            else if (type == 32)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Plate Element Basic Data Import?")))
                {
                    return new ReadPlateGeneral(DataFileName);
                }

            }
            else if (type == 33)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Plate Element Connectivity Data Import?")))
                {
                    return new ReadPlateConnectivity(DataFileName);
                }

            }
            else if (type == 34)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process General Section Data Import?")))
                {
                    return new ReadSecGeneral(DataFileName);
                }

            }
            else if (type == 35)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Special (AISC) Section Dimension Data Import?")))
                {
                    return new ReadAiscAll(DataFileName);
                }

            }
            else if (type == 36)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Special (AISC) Section Basic Data Import?")))
                {
                    return new ReadAiscBasic(DataFileName);
                }

            }
            else if (type == 37)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member End Release Data Import?")))
                {
                    return new ReadMemberEndRelease(DataFileName);
                }

            }
            else if (type == 38)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Plate Material Data Import?")))
                {
                    return new ReadPlateMaterial(DataFileName);
                }

            }
            else if (type == 39)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Loads Data Import?")))
                {
                    return new ReadMemLoadsBasic(DataFileName);
                }

            }
            else if (type == 40)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Wind Load Element Surface Data Import?")))
                {
                    return new ReadWindLeSurface(DataFileName);
                }

            }
            else if (type == 41)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Wind Load Element Nodes Data Import?")))
                {
                    return new ReadWindLeNodes(DataFileName);
                }

            }
            else if (type == 42)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Wind Load Element Location Data Import?")))
                {
                    return new ReadWindLeLocation(DataFileName);
                }

            }
            else if (type == 43)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process PSAS Tip Element Force Displacement Properties Import?")))
                {
                    return new ReadPsasForceDispTip(DataFileName);
                }

            }
            else if (type == 44)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Override Data Import?")))
                {
                    return new ReadMemberOverrideNonDefault(DataFileName);
                }

            }
            else if (type == 45)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Joint Override Data Import?")))
                {
                    return new ReadJointOverrideNonDefault(DataFileName);
                }

            }
            else if (type == 46)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Plate Element Eccentricities Data Import?")))
                {
                    return new ReadPlateEccentricities(DataFileName);
                }

            }
            else if (type == 47)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Group Data Import?")))
                {
                    return new ReadGroup(DataFileName);
                }

            }
            else if (type == 48)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Slip Slide Group Data Import?")))
                {
                    return new ReadGroupSlipSlides(DataFileName);
                }

            }
            else if (type == 49)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Code Check Other Properties Data Import?")))
                {
                    return new ReadMemberCcOtherProperties(DataFileName);
                }

            }
            else if (type == 50)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Member Initial Deformation Data Import?")))
                {
                    return new ReadMemberInitialDeformations(DataFileName);
                }

            }
            else if (type == 51)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process DPBC Group Data Import?")))
                {
                    return new ReadGroupDPBC(DataFileName);
                }

            }
            else if (type == 52)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Material BC Stiffness Properties Import?")))
                {
                    return new ReadMaterialBcStiffness(DataFileName);
                }

            }
            else if (type == 53)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Material BC Stregnth Properties Import?")))
                {
                    return new ReadMaterialBcStrength(DataFileName);
                }

            }
            else if (type == 54)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Hexahedral Element Properties Import?")))
                {
                    return new ReadHexahedralBasic(DataFileName);
                }

            }
            else if (type == 55)
            {
                if (noQuery || System.Windows.Forms.DialogResult.Yes.Equals(
                    MessageUtil.Confirmation("Process Tetrahedral Element Properties Import?")))
                {
                    return new ReadTetrahedralBasic(DataFileName);
                }

            }
            else
            {
                // Reached for codes above 55 or below 0. GetProcessType(string) produces none of
                // these, so only a caller passing such a code directly gets this message and a
                // null result.
                System.Windows.Forms.MessageBox.Show("Not yet implment.",
                    "No Data Import");

            }

            // Shared exit for declined prompts, unrecognized codes and unsupported codes; a caller
            // cannot tell these cases apart from the null alone.
            return null;
        }


        /// <summary>
        /// Read the ASCII data file and return the type of data read
        /// </summary>
        /// <param name="inFile"></param>
        /// <returns></returns>
        public int GetProcessType(StreamReader inFile)
        {
            // Reads forward from the reader's current position and stops right after the first
            // line that GetProcessType(string) recognizes, so that header is consumed and the next
            // read returns the section's first data line. It returns 0 only at end of file.
            // Example: the lines '111 1 2 3 4 5 6' and then a recognized header give 0 for the
            // first line, which is discarded, and the header's code for the second.
            string line = inFile.ReadLine();
            if (line == null)
            {
                return 0;
            }

            int kind = GetProcessType(line);
            // Each unrecognized line is discarded, including blank lines and the data rows of a
            // declined section. Because the string overload calls Unit.CheckUnits for a line
            // beginning with //Node even when it returns 0, a line skipped here can still have
            // reached Unit.
            while (kind == 0)
            {
                line = inFile.ReadLine();
                if (line == null)
                {
                    return 0;
                }
                kind = GetProcessType(line);

            }

            return kind;

       }


        /// <summary>
        /// Read the ASCII data file and return the type of data read
        /// </summary>
        /// <param name="inFile"></param>
        /// <returns></returns>
        public int GetProcessType(string line)
        {

            

            // Matches by prefix in a fixed order and returns the first hit, so a header whose text
            // begins with an earlier branch's constant is classified as that earlier type. A line
            // must start with // followed immediately by the header text, with no leading spaces.
            // Most branches pass the whole header line to Unit before returning, so classifying a
            // line does not touch the stream but does carry the effect of that Unit call.
            if (line.StartsWith("//" + CapPropList.IEF_NODE_COORDINATES))
            {
                // Only this branch uses CheckLengthUnit instead of CheckUnits; the generic //Node
                // x y z form further down also returns 2, but it goes through CheckUnits.
                Unit.CheckLengthUnit(line);
                return 2;

            }
            else if (line.StartsWith("//" + CapPropList.IEF_NODE_MASS))
            {
                Unit.CheckUnits(line);
                return 3;

            }
            else if (line.StartsWith("//" + CapPropList.IEF_NODE_FIXITY))
            {
                // Codes 4, 5, 10, 11, 19, 20, 26, 29 to 33, 37 and 51 to 55 return without any
                // Unit call, so their header lines never reach Unit.
                return 4;

            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CONNECTIVITY))
            {
                return 5;

            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_LOCAL))
            {
                Unit.CheckUnits(line);
                return 6;

            }
            else if (line.StartsWith("//" + CapPropList.IEF_NODAL_FORCES))
            {
                Unit.CheckUnits(line);
                return 7;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MATERIAL_BAISC))
            {
                Unit.CheckUnits(line);
                return 8;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_SOIL_GENERAL))
            {
                Unit.CheckUnits(line);
                return 9;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_SOIL_PY_CURVES))
            {
                return 10;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_SOIL_TZ_CURVES))
            {
                return 11;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PSAS_GENERAL))
            {
                Unit.CheckUnits(line);
                return 12;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PSAS_FORCE_DISP))
            {
                Unit.CheckUnits(line);
                return 13;
            }
            else if (line.StartsWith("//ASIC Section in Inch"))
            {
                // Matched against this literal rather than a CapPropList constant, so the header
                // must be spelled exactly as written here.
                Unit.CheckUnits(line);
                return 14;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_FORCES))
            {
                Unit.CheckUnits(line);
                return 15;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_STRUCTURAL))
            {
                Unit.CheckUnits(line);
                return 16;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_ANALYSIS))
            {
                Unit.CheckUnits(line);
                return 17;
            }
            else if (line.StartsWith("//Member Moments"))
            {
                // Also a literal header like code 14; renaming the matching constant elsewhere
                // would not change what this branch accepts.
                Unit.CheckUnits(line);
                return 18;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_NODE_SLAVING))
            {
                return 19;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_GAP_BASICS))
            {
                return 20;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_GAP_MATERIAL))
            {
                Unit.CheckUnits(line);
                return 21;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_GAP_CONTACT))
            {
                Unit.CheckUnits(line);
                return 22;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_NODAL_DISP_LOADS))
            {
                Unit.CheckUnits(line);
                return 23;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CAN_EACH))
            {
                Unit.CheckUnits(line);
                return 24;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CAN_STUB))
            {
                Unit.CheckUnits(line);
                return 25;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_NODE_CODE_CHECK))
            {
                return 26;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_END_ECCENTRICITY))
            {
                Unit.CheckUnits(line);
                return 27;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CC_UNBRACED_LENGTH))
            {
                Unit.CheckUnits(line);
                return 28;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CC_K))
            {
                return 29;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CC_CM))
            {
                return 30;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_CABLE_BASIC))
            {
                return 31;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PLATE_BASIC))
            {
                return 32;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PLATE_CONNECTIVITY))
            {
                return 33;
            }
            else if (line.StartsWith("//Node"))
            {
                    // Fallback for a line starting with //Node that matched none of the specific
                    // headers tested before it. CheckUnits runs before the shape test, so even a
                    // line that ends up returning 0 has been passed to Unit.
                    Unit.CheckUnits(line);
                    // Index 6 is the character right after the six characters of //Node, so a
                    // space is required there; a header such as //Nodes fails this test and falls
                    // through to return 0.
                    if (line[6] == ' ')
                    {
                        string[] tmp = StringUtil.SplitBlank(line);                       
                        // Example: when the blank-split tokens of '//Node X Y Z' come back as
                        // //Node, X, Y and Z, the lowercased second to fourth tokens are x, y and
                        // z, so the line is treated as node coordinates with code 2. A line such
                        // as '//Node A B C' is not, and it ends at return 0 because this else-if
                        // chain has no further branch for it.
                        if (tmp.Length >= 4 && "x".Equals(tmp[1].ToLower()) && "y".Equals(tmp[2].ToLower())
                             && "z".Equals(tmp[3].ToLower()) )
                        {
                             return 2;
                        }
                    }
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_SECTION_GENERAL))
            {
                // Headers from here on are tested only for lines that do not start with //Node,
                // because the //Node fallback above captures every such line whether or not it
                // returns a code.
                Unit.CheckUnits(line);
                return 34;

            }
            else if (line.StartsWith("//" + CapPropList.IEF_SPECIAL_SECTION_DIMENSIONS))
            {
                Unit.CheckUnits(line);
                return 35;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_SPECIAL_SECTION_BASIC_PROP))
            {
                Unit.CheckUnits(line);
                return 36;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_END_RELEASE))
            {                
                return 37;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PLATE_MATERIAL))
            {                
                Unit.CheckUnits(line);
                return 38;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_LOADS))
            {                
                Unit.CheckUnits(line);
                return 39;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_WINDLE_SURFACE))
            {                
                Unit.CheckUnits(line);
                return 40;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_WINDLE_NODES))
            {                
                Unit.CheckUnits(line);
                return 41;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_WINDLE_LOCATION))
            {                
                Unit.CheckUnits(line);
                return 42;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PSAS_FORCE_DISP_TIP))
            {
                Unit.CheckUnits(line);
                return 43;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_OVERRIDE_NONDEFAULT))
            {
                Unit.CheckUnits(line);
                return 44;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_JOINT_OVERRIDE_NONDEFAULT))
            {
                Unit.CheckUnits(line);
                return 45;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_PLATE_ECCENTRICITIES))
            {
                Unit.CheckUnits(line);
                return 46;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_GROUP))
            {
                Unit.CheckUnits(line);
                return 47;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_GROUP_SLIPSLIDES))
            {
                Unit.CheckUnits(line);
                return 48;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_CC_OTHER_PROPERTIES))
            {
                Unit.CheckUnits(line);
                return 49;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MEMBER_DEFORMATIONS))
            {
                Unit.CheckUnits(line);
                return 50;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_GROUP_DPBC))
            {                
                return 51;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MATERIAL_BC_STIFFNESS))
            {                
                return 52;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_MATERIAL_BC_STRENGTH))
            {                
                return 53;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_HEXAHEDRAL_BASIC))
            {                
                return 54;
            }
            else if (line.StartsWith("//" + CapPropList.IEF_TETRAHEDRAL_BASIC))
            {                
                return 55;
            }

          

            // Unrecognized lines, including plain data rows and any line that begins with none of
            // the listed headers, give 0, which tells the stream overload to keep reading.
            return 0;
        }


        /// <summary>
        /// Get the first bad data line
        /// </summary>
        /// <returns></returns>
        public override string GetFirstBadDataLine()
        {
            // Looks only at the first recognized section: the header scan stops there, and the
            // matching reader is built afresh from DataFileName and is not given this stream, so
            // later sections are never examined. Returns null for a missing file, for a file with
            // no recognized header, or whenever the chosen reader itself returns null.
            if (System.IO.File.Exists(DataFileName))
            {
                StreamReader inFile = new System.IO.StreamReader(DataFileName);

                // This scan also runs the Unit calls inside GetProcessType(string), so looking for
                // bad lines affects Unit the same way reading the first header does during an
                // import.
                int type = GetProcessType(inFile);

                // An unrecognized file shows a message and then reaches the final return null, so
                // the caller gets no bad line to display.
                if (type == 0 || type == 1)
                {
                    System.Windows.Forms.MessageBox.Show("Not a recognized file format.",
                        "No Data Import");
                }
                else if (type == 2)
                {
                    // Each branch mirrors the same code in GetProcess but without any confirmation
                    // or noQuery handling, because nothing is imported here.
                    return new ReadNodeCoordinates(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 3)
                {
                    return new ReadNodeMass(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 4)
                {
                    return new ReadNodeFixity(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 5)
                {
                    return new ReadMemberConnectivity(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 6)
                {
                    return new ReadMemberParameters(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 7)
                {
                    return new ReadNodalForces(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 8)
                {
                    return new ReadMaterialBasic(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 9)
                {
                    return new ReadSoilGeneral(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 10)
                {
                    return new ReadSoilPyCurves(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 11)
                {
                    return new ReadSoilTzCurves(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 12)
                {
                    return new ReadPsasGeneral(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 13)
                {
                    return new ReadPsasForceDisp(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 14)
                {
                    // Code 14 comes from the literal header check, not from a CapPropList
                    // constant, yet it dispatches the same way as the others.
                    return new ReadAiscInch(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 15)
                {
                    return new ReadMemberForces(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 16)
                {
                    return new ReadMemberStructural(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 17)
                {
                    return new ReadMemberAnalysis(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 18)
                {
                    return new ReadMemberInitialMoments(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 19)
                {
                    return new ReadEQSlaveNode(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 20)
                {
                    return new ReadGapGeneral(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 21)
                {
                    return new ReadGapMaterial(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 22)
                {
                    return new ReadGapContactPlane(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 23)
                {
                    return new ReadNodalDisplacements(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 24)
                {
                    return new ReadMemberCanEach(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 25)
                {
                    return new ReadMemberCanSub(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 26)
                {
                    return new ReadNodeCodeCheck(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 27)
                {
                    return new ReadMemberEndEccentricities(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 28)
                {
                    return new ReadMemberCcUnbracedLength(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 29)
                {
                    return new ReadMemberCcKValue(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 30)
                {
                    return new ReadMemberCcCm(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 31)
                {
                    return new ReadCableGeneral(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 32)
                {
                    return new ReadPlateGeneral(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 33)
                {
                    return new ReadPlateConnectivity(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 34)
                {
                    return new ReadSecGeneral(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 35)
                {
                    return new ReadAiscAll(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 36)
                {
                    return new ReadAiscBasic(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 37)
                {
                    return new ReadMemberEndRelease(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 38)
                {
                    return new ReadPlateMaterial(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 39)
                {
                    return new ReadMemLoadsBasic(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 40)
                {
                    return new ReadWindLeSurface(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 41)
                {
                    return new ReadWindLeNodes(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 42)
                {
                    return new ReadWindLeLocation(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 43)
                {
                    return new ReadPsasForceDispTip(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 44)
                {
                    return new ReadMemberOverrideNonDefault(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 45)
                {
                    return new ReadJointOverrideNonDefault(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 46)
                {
                    return new ReadPlateEccentricities(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 47)
                {
                    return new ReadGroup(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 48)
                {
                    return new ReadGroupSlipSlides(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 49)
                {
                    return new ReadMemberCcOtherProperties(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 50)
                {
                    return new ReadMemberInitialDeformations(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 51)
                {
                    return new ReadGroupDPBC(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 52)
                {
                    return new ReadMaterialBcStiffness(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 53)
                {
                    return new ReadMaterialBcStrength(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 54)
                {
                    return new ReadHexahedralBasic(DataFileName).GetFirstBadDataLine();
                }
                else if (type == 55)
                {
                    return new ReadTetrahedralBasic(DataFileName).GetFirstBadDataLine();
                }


            }
           // Also returned for any code that has no branch, although the string overload produces
           // only codes that have one.
           return null;
        }


        /// <summary>
        /// Set the specified input data
        /// </summary>
        /// <param name="dataFile"></param>
        void ICapImport.SetDataFile(string dataFile)
        {
            // Explicit interface implementation: it can be called only through an ICapImport
            // reference and simply delegates to the base SetDataFile with no checks of its own.
            base.SetDataFile(dataFile);
        }
        


    }
}
