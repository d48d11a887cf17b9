/*
 * Reads analysis results for the selected load case from binary and text result files, and falls
 * back to the native results library when those files or the managed readers come up empty. Member
 * force and deformation requests first go through SeaPostFiles (prepare, open, read), and they
 * call the native entry points only when that path reports 0. Nodal displacement, acceleration and
 * time requests seek directly into fixed-size step records, using the equation table read from
 * SSModel.nct. Static state caches the equation table, the node and equation counts, the time
 * vector, per-folder step maxima and one open displacement reader. All of it is filled lazily and
 * cleared by Initialize, and SetLoadCaseTo points the library at a folder before its readers are
 * called.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;

using com.solvetix.UtilG;
using com.solvetix.SpecialFiles;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Util
{
/// <summary>
/// Summary description for ToSeaStar.
/// </summary>
public class ToSeaStar
{
    /// <summary>
    /// Byte width of one stored value. Every seek offset into the displacement, acceleration and
    /// mode-shape files is a count of values times this, so a step record of 102 values spans 816
    /// bytes.
    /// </summary>
    public const int SizeOfDouble = sizeof(double);
    public const int SizeOfInt32 = sizeof(int);

    /// <summary>
    /// Scalars in these native declarations are passed by ref, so the library receives addresses
    /// and may write back into them. Strings are passed together with an explicit character count,
    /// such as length here.
    /// </summary>
    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "OpenSeaStarDebugFile")]
    public static extern void OpenSeaStarDebugFile([In, MarshalAs(UnmanagedType.LPStr)] string fileName, ref int length);

    [DllImport("CapViewResultsToSeaStar.dll", EntryPoint = "CloseSeaStarDebugFile")]
    public static extern void CloseSeaStarDebugFile();


    /// <summary>
    /// Private, and called only by Initialize, which uses it to close the library's open result
    /// files when the project is reset.
    /// </summary>
    [DllImport("CapViewResultsToSeaStar.dll", EntryPoint = "CloseAllSeaStarFile")]
    private static extern void CloseAllSeaStarFile();

    /// <summary>
    /// GetModeShapeVector calls this when CapStar.ModeShape is absent, and it reads TEMPDATA.TXT
    /// afterwards only if found comes back as 1.
    /// </summary>
    [DllImport("CapViewResultsToSeaStar.dll", EntryPoint = "WriteModeShape")]
    public static extern void WriteModeShape(ref int mode, ref int found);

    /// <summary>
    /// Native node history reader that fills x and y over steps startsn to endsn for one node and
    /// direction. This class uses it when no equation table is loaded, and SetNodeDisp3 calls it
    /// with one-step ranges.
    /// </summary>
    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "GetNodeDispF")]
    public static extern void GetNodeDispF(
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] x,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] y, 
        ref int nodenum, 
        ref int direction,
        ref int startsn,
        ref int endsn);

    /// <summary>
    /// Native single-member force history. GetMemForces calls it only after the SeaPost path
    /// returned 0, and passes the first four characters of the member name.
    /// </summary>
    [DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "GetMemForceF")]
    public static extern void GetMemForceF(
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] x,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] y,
        ref int groupNumber,
        ref int psasFlag,
        ref int elementNumber,
        ref int forceComponent,
        ref int start,
        ref int end,
        ref int found,
        string memberName
        );

    /// <summary>
    /// Native multi-member force read. GetMemForcesNew uses it when GetRptComponentsForce returns
    /// null; noelems carries the member count and found carries the result code.
    /// </summary>
    [DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "GetMemForcesF")]
    public static extern void GetMemForcesF(
         [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fa1,
         [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsi1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsi2,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fti,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmi1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmi2,
            [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] faj,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsj1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsj2,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] ftj,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmj1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmj2,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] int[] groupNumbers,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] int[] elementNumbers,
        ref int noelems, 
        ref int end,
        ref int found
        );

    /// <summary>
    /// Native member force history over noOfSteps steps from startsn. GetMemForceHistory calls it
    /// when GetHisComponents returns 0.
    /// </summary>
    [DllImport("CapViewResultsToSeaStar.dll", EntryPoint = "GetMemForceH")]
    public static extern void GetMemForceH(
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fa1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsi1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsi2,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fti,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmi1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmi2,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] faj,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsj1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fsj2,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] ftj,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmj1,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] fmj2,
        ref int groupNumber,
        ref int elementNumber,
        ref int startsn,
        ref int noOfSteps,
        ref int found
        );

    /// <summary>
    /// Catenary query: the coordinate arrays come back filled and errorCode reports the outcome.
    /// Nothing in this class calls it.
    /// </summary>
    [DllImport("CapViewResultsToSeaStar.dll", EntryPoint = "GetCatenary")]
    public static extern void GetCatenary(
     [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] xx,
     [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] yy,
     [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] zz,
     ref int bottomNode,
     ref int topNode,
     ref int nofNodes,
     ref int nd,
     ref int iop, 
     ref int isag,
     ref double weight,
     ref double param1,
     ref int errorCode
     );

    /// <summary>
    /// Native force-deformation pair read. GetMemForceDefs uses it after GetMemForceDefC returns 0.
    /// </summary>
    [DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "GetMemForceDef")]
    public static extern void GetMemForceDef(
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] x_, 
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] y_,
        ref int groupNumber,
        ref int psasFlag,
        ref int elementNumber,
        ref int forceComponent,
        ref int start,
        ref int end,
        ref int found,
        string memberName
        );

    /// <summary>
    /// Points the library at a load-case folder. SetLoadCaseTo wraps this call together with the
    /// matching SeaPostFiles switch.
    /// </summary>
    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "SetLoadcase")]
    public static extern void SetLoadcase([In, MarshalAs(UnmanagedType.LPStr)] string loadCasePath, ref int length);

    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "MySub")]
    public static extern void MySub(ref int i1, ref float f1);

    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "MyFun")]
    public static extern int MyFun(ref int i1, ref float f1);

    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "Myzeroxy")]
    public static extern void Myzeroxy( ref float f1, ref float f2, ref int i1);

    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "GetCutPlaneF")]
    public static extern void GetCutPlaneF(
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] x,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] y, 
        [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] cutpnt,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] noffst,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] maoffst,
        ref float length,
        ref float width,
        ref int direction,
        ref int startsn,
        ref int endsn,
        ref int warning,
        ref int nofkill
        );

    [DllImport("CapViewResultsToSeaStar.dll", EntryPoint = "GetForceProfileF")]
    public static extern void GetForceProfileF(
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] x,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] float[] y,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] cutpnt,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] noffst,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] double[] maoffst,
        ref float length,
        ref float width,
        ref int direction,
        ref int startsn,
        ref int endsn,
        ref int warning,
        [In, Out, MarshalAs(UnmanagedType.LPArray)] int[] killlist,
        ref int nofkill
        );

    /// <summary>
    /// Native load computation at an elevation for a named load case. CapSeaLoad supplies the name
    /// length in nchar and returns count1.
    /// </summary>
    [ DllImport( "CapViewResultsToSeaStar.dll", EntryPoint = "DoSeaLoad")]
    public static extern void DoSeaLoad(
        ref double elev, 
        ref int count1, 
        ref int flag, 
        ref int nchar, 
        [In, MarshalAs(UnmanagedType.LPStr)] string lcname
        );

    /// <summary>
    /// Closing a project and resetting the caches take the same path.
    /// </summary>
    public static void CloseProject()
    {
        ToSeaStar.Initialize();
    }
    /// <summary>
    /// Returns every cache to its unloaded state so the next read reloads from disk. The -1 counts
    /// make Equations, NuOfEquations and NuOfNodes call GetEquations again, and a null TimeVector
    /// makes SetTimeVector rebuild it. The shared displacement reader and the library's files are
    /// closed here too, so a later read opens the file of whichever load case is selected at that
    /// time.
    /// </summary>
    public static void Initialize()
    {
        equations = null;
        nuOfNodes = -1;
        nuOfEquations = -1;
        TimeVector = null;

        // Cached per-folder step maxima are dropped, so new step counts are read on the next
        // request.
        MaxNumberOfSteps.Clear();

        SeaPostFiles.SeaPostReset();

        ToSeaStar.CloseDisplacementFiles();
        ToSeaStar.CloseAllSeaStarFile();
        FileCapRespNode.SortedNodeFileName = null;
    }

    /// <summary>
    /// Returns the highest load step for a load-case folder and caches it by folder. A cached -1 is
    /// removed and the lookup is retried, so a folder whose SSModel.sno appears after a failed read
    /// is picked up later. A fresh -1 is still stored, but only until the next call drops it.
    /// </summary>
    public static int GetMaxLoadStep1(string loadCaseFolder)
    {
        int maxStep = -1;
        if (ToSeaStar.MaxNumberOfSteps.Contains(loadCaseFolder))
        {
            maxStep = (int)ToSeaStar.MaxNumberOfSteps[loadCaseFolder];

            if (maxStep == -1)
                ToSeaStar.MaxNumberOfSteps.Remove(loadCaseFolder);
        }

        if (maxStep > -1)
            return maxStep;

        // The first line of SSModel.sno holds the step count, which GetMaxLoadStep0 parses.
        maxStep = ToSeaStar.GetMaxLoadStep0(loadCaseFolder + "\\" + "SSModel.sno");

        if (!ToSeaStar.MaxNumberOfSteps.Contains(loadCaseFolder))
            ToSeaStar.MaxNumberOfSteps.Add(loadCaseFolder, maxStep);

        return maxStep;
    }

    /// <summary>
    /// Parses the first line of a text file as an integer and returns -1 when the file is missing.
    /// An empty or unparsable first line throws inside the try; the message is shown in a box
    /// titled with the file name, and the result is also -1.
    /// </summary>
    public static int GetMaxLoadStep0(string fileName)
    {
        int maxStep = -1;
        if (File.Exists(fileName))
        {
            StreamReader readFile = new StreamReader(fileName);
            try
            {
                string firstLine = readFile.ReadLine();
                maxStep = int.Parse(firstLine);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, fileName);
            }
            finally
            {
                readFile.Close();
            }
        }

        return maxStep;
    }


    /// <summary>
    /// Equations, NuOfEquations and NuOfNodes share one lazy load: whichever is read first calls
    /// GetEquations, which fills all three fields. GetSeaStarNodeDisp reports 0 rather than -1 when
    /// SSModel.nct is missing or unreadable, so a failed load is not retried until Initialize
    /// resets the counts. The array holds six entries per node: NuOfNodes*3 translation equations
    /// followed by NuOfNodes*3 rotation equations.
    /// </summary>
    public static int[] Equations
    {
        get
        {
            if (ToSeaStar.nuOfEquations == -1)
            {
                ToSeaStar.equations = ToSeaStar.GetEquations(ref ToSeaStar.nuOfNodes, ref ToSeaStar.nuOfEquations);
            }
            return ToSeaStar.equations;
        }
    }

    public static int NuOfEquations
    {
        get
        {
            if (ToSeaStar.nuOfEquations == -1)
            {
                ToSeaStar.equations = ToSeaStar.GetEquations(ref ToSeaStar.nuOfNodes, ref ToSeaStar.nuOfEquations);
            }
            return ToSeaStar.nuOfEquations;
        }
    }
    /// <summary>
    /// Tests nuOfNodes instead of nuOfEquations, but one call sets both fields, so the three
    /// properties agree.
    /// </summary>
    public static int NuOfNodes
    {
        get
        {
            if (ToSeaStar.nuOfNodes == -1)
            {
                ToSeaStar.equations = ToSeaStar.GetEquations(ref ToSeaStar.nuOfNodes, ref ToSeaStar.nuOfEquations);
            }
            return ToSeaStar.nuOfNodes;
        }
    }

    /// <summary>
    /// Opens the library's debug file SSModel.dbg in the selected load-case folder, passing the
    /// path length that the native signature takes.
    /// </summary>
    public static void OpenSeaStarDebugFile()
    {
        string fileName = LoadCaseUtil.GetFullName("SSModel.dbg");

        int length = fileName.Length;
        OpenSeaStarDebugFile(fileName, ref length);
    }

    /// <summary>
    /// Private constructor, since every member is static.
    /// </summary>
    private ToSeaStar()
    {
    }

    /// <summary>
    /// Selects the current load case in the library and asks it for forces across a cut plane over
    /// steps startsn to endsn. found is passed in the warning position and num1, starting at 0, in
    /// the nofkill position; whatever the library leaves in found is returned.
    /// </summary>
    public static int GetCutPlaneForce(
        float[] x,
        float[] y,
        double[] cutpnt,
        double[] noffst,
        double[] maoffst,
        float length,
        float width,
        int direction,
        int startsn,
        int endsn)
    {
        int found = 0;
        int num1 = 0;

        SetLoadCaseToSelected();

        GetCutPlaneF(x, y, cutpnt, noffst, maoffst, ref length, ref width, ref direction, ref startsn, ref endsn, ref found, ref num1);

        return found;
    }

    /// <summary>
    /// Builds a horizontal cut at the given elevation and asks the library for the force profile
    /// across it, excluding the elements in killlist.
    /// </summary>
    public static int GetForceProfile(
        float[] x,
        float[] y,
        double elevation,
        int direction,
        int startsn,
        int endsn,
        int[] killlist)
    {
        int found = 0;

        // A null killlist is passed on with a count of 0.
        int nofkill = killlist == null ? 0 : killlist.Length;

        double[] cutpnt = new double[3];
        // The cut point is (0, 0, elevation), noffst is the unit Z vector and maoffst the unit X
        // vector. Both length and width are passed as 1e10.
        double[] noffst = new double[] { 0, 0, 1 };
        double[] maoffst = new double[] { 1, 0, 0 };

        cutpnt[2] = elevation;
        float length = (float)1e10;
        float width = (float)1e10;

        SetLoadCaseToSelected();

        GetForceProfileF(x, y, cutpnt, noffst, maoffst, ref length, ref width, ref direction, ref startsn, ref endsn, ref found, killlist, ref nofkill);

        return found;
    }

    /// <summary>
    /// Reads one force component history for a member from the SeaPost files into y. SeaPostPrepare
    /// returns the element type in [0] and the member's sequence index in [1]. A type of 0 or less
    /// is returned as is, a failed open gives -2, a null read gives 0 (which makes GetMemForces try
    /// the library), and success gives 1. The read must supply at least y.Length values.
    /// </summary>
    public static int GetMemForcesC(string lcFolder, float[] y, int groupNumber, int elementNumber, string elemSname, int forceComponent0, int startsn, int endsn)
    {
        List<int> otherInfo = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumber, elementNumber, elemSname);
        // Negative codes pass straight through, and GetMemForces falls back to the library only
        // when the code is exactly 0.
        if (otherInfo[0] <= 0)
            return otherInfo[0];

        if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, otherInfo[0]))
            return -2;

        int forcePosition = SeaPostFiles.GetForcePosition(otherInfo[0], forceComponent0);

        float[] myy = SeaPostFiles.ReadComponent(otherInfo[0], otherInfo[1], forcePosition, startsn, endsn, true);
        if (myy == null) return 0;

        // For element types 1 and 8, the component at force position 7 is negated on copy, so a
        // stored 250.0 becomes -250.0.
        if ((otherInfo[0] == 1 || otherInfo[0] == 8) && forcePosition == 7)
        {
            for (int i = 0; i < y.Length; i++)
                y[i] = -myy[i];
        }
        else
        {
            for (int i = 0; i < y.Length; i++)
            y[i] = myy[i];
        }


        return 1;
    }
    /// <summary>
    /// Tries the SeaPost files first and calls the native reader only when that path returns 0.
    /// Negative codes go back to the caller with no fallback.
    /// </summary>
    public static int GetMemForces(string lcFolder, float[] x, float[] y, int groupNumber, int psasFlag, int elementNumber, string elemname, int forceComponent, int startsn, int endsn)
    {
        int found = GetMemForcesC(lcFolder, y, groupNumber, elementNumber, elemname, forceComponent, startsn, endsn);
        if (found == 0)
        {
            // Substring(0, 4) throws ArgumentOutOfRangeException when elemname has fewer than four
            // characters. The library receives only the four-character name.
            string memberName = elemname.Substring(0, 4);

            SetLoadCaseTo(lcFolder);

            GetMemForceF(x, y, ref groupNumber, ref psasFlag, ref elementNumber, ref forceComponent, ref startsn, ref endsn, ref found, memberName);
        }
        return found;

    }

    /// <summary>
    /// Fills the twelve end-force arrays at one load step for noOfColumns members, using entry i
    /// for member i. It returns a list of members that could not be read, keyed by memCapNames[i],
    /// with a code: the prepare code when 0 or less, 0 for type 6, and -2 when the files fail to
    /// open or a read is null. Members read successfully add no entry, and SortedList.Add throws if
    /// two failing members share a name.
    /// </summary>
    public static SortedList GetRptComponentsForce(
        string lcFolder,
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int[] groupNumbers,
        int[] memNumbers,
        string[] memSsNames,
        int noOfColumns,
        int loadstep,
        string[] memCapNames)
    {
        SortedList sl = new SortedList();
        if (noOfColumns == 0) return sl;

        string memSsName = null;
        // memSsNames may be null or shorter than the member list; in that case the last name read
        // is reused for the remaining members.
        if (memSsNames != null && memSsNames.Length > 0)
            memSsName = memSsNames[0];

        // The first member decides how the whole call proceeds. A type of 0 or 6 returns null,
        // which GetMemForcesNew takes as the signal to read every member through the library
        // instead.
        List<int> otherInfo = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumbers[0], memNumbers[0], memSsName);
        if (otherInfo[0] == 0 || otherInfo[0] == 6)
            return null;

        for (int i = 0; i < noOfColumns; i++)
        {
            if (memSsNames != null && memSsNames.Length > i)
                memSsName = memSsNames[i];

            otherInfo = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumbers[i], memNumbers[i], memSsName);

            // Per-member failures are recorded and the loop moves on. The arrays keep whatever
            // values they already held at that member's index.
            if (otherInfo[0] <= 0)
            {
                sl.Add(memCapNames[i], otherInfo[0]);
                continue;
            }

            if (otherInfo[0] == 6)
            {
                sl.Add(memCapNames[i], 0);
                continue;
            }

            int elemType = otherInfo[0];
            int beamSeqIndex = otherInfo[1];
            // Each member's files are opened for its own element type before reading.
            if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, elemType))
            {
                sl.Add(memCapNames[i], -2);
                continue;
            }

            // Types 1, 8, 11 and 15 carry one axial value at position 1. It is stored negated at
            // end i and as read at end j, so an axial of 40 gives fa1 = -40 and faj = 40. The
            // shear, torsion and moment entries for these members are not written.
            switch (elemType)
            {
                case 1:
                case 8:
                case 11:
                case 15:
                    float[] axials = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 1, loadstep, 1);
                    if (axials == null)
                    {
                        sl.Add(memCapNames[i], -2);
                        continue;
                    }

                    fa1[i] = -axials[0];
                    faj[i] = axials[0];
                    break;
                default:
                    if (elemType == 28)
                    {
                        float[] mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 25, loadstep, 16);
                        if (mems == null)
                        {
                            sl.Add(memCapNames[i], -2);
                            continue;
                        }

                        // Type 28 reads sixteen values from position 25, and the first eight
                        // outputs are means of value pairs; for example, mems[0] = 10 and mems[3]
                        // = 14 give fa1 = 12.
                        fa1[i] = (mems[0] + mems[3]) / 2;
                        fsi1[i] = (mems[1] + mems[4]) / 2;
                        fsi2[i] = (mems[2] + mems[5]) / 2;
                        fti[i] = (mems[6] + mems[11]) / 2;
                        fmi1[i] = (mems[7] + mems[12]) / 2;
                        fmi2[i] = (mems[8] + mems[13]) / 2;
                        faj[i] = (mems[9] + mems[14]) / 2;
                        fsj1[i] = (mems[10] + mems[15]) / 2;
                        fsj2[i] = mems[0];
                        ftj[i] = mems[1];
                        fmj1[i] = mems[2];
                        fmj2[i] = mems[8];
                    }
                    else
                    {
                        // Every other type is read as twelve end forces that are copied in order,
                        // i-end components first and then j-end.
                        float[] mems = SeaPostFiles.ReadRptBeam12Component2(elemType, beamSeqIndex, loadstep);
                        if (mems == null)
                        {
                            sl.Add(memCapNames[i], -2);
                            continue;
                        }

                        fa1[i] = mems[0];
                        fsi1[i] = mems[1];
                        fsi2[i] = mems[2];
                        fti[i] = mems[3];
                        fmi1[i] = mems[4];
                        fmi2[i] = mems[5];
                        faj[i] = mems[6];
                        fsj1[i] = mems[7];
                        fsj2[i] = mems[8];
                        ftj[i] = mems[9];
                        fmj1[i] = mems[10];
                        fmj2[i] = mems[11];
                    }

                    break;
            }
        }

        return sl;
    }

    /// <summary>
    /// Deformation counterpart of GetRptComponentsForce at one step. It has the same null result
    /// for the first member, the same per-member codes and the same name reuse; members of a type
    /// with no branch here get -1.
    /// </summary>
    public static SortedList GetRptComponentsDef(
        string lcFolder,
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int[] groupNumbers,
        int[] memNumbers,
        string[] memSsNames,
        int noOfColumns,
        int loadstep,
        string[] memCapNames
        )
    {
        SortedList sl = new SortedList();
        if (noOfColumns == 0) return sl;

        string memSsName = null;
        if(memSsNames != null && memSsNames.Length > 0)
            memSsName = memSsNames[0];

        List<int> otherInfo = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumbers[0], memNumbers[0], memSsName);
        if (otherInfo[0] == 0 || otherInfo[0] == 6)
            return null;

        for (int i = 0; i < noOfColumns; i++)
        {
            if (memSsNames != null && memSsNames.Length > i)
                memSsName = memSsNames[i];

            otherInfo = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumbers[i], memNumbers[i], memSsName);

            if (otherInfo[0] <= 0)
            {
                sl.Add(memCapNames[i], otherInfo[0]);
                continue;
            }

            if (otherInfo[0] == 6)
            {
                sl.Add(memCapNames[i], 0);
                continue;
            }

            int elemType = otherInfo[0];
            int beamSeqIndex = otherInfo[1];
            if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, elemType))
            {
                sl.Add(memCapNames[i], -2);
                continue;
            }

            switch (elemType)
            {
                case 1:
                case 8:
                case 15:
                    // Axial types read one deformation from position 17 rather than the force
                    // reader's position 1, with the same sign split between the two ends.
                    float[] axials = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 17, loadstep, 1);
                    if (axials == null)
                    {
                        sl.Add(memCapNames[i], -2);
                        continue;
                    }

                    fa1[i] = -axials[0];
                    faj[i] = axials[0];
                    break;
                default:
                    // Type 3 reads twelve values from position 28 and copies them in order.
                    if (elemType == 3)
                    {
                        float[] mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 28, loadstep, 12);
                        if (mems == null)
                        {
                            sl.Add(memCapNames[i], -2);
                            continue;
                        }

                        fa1[i] = mems[0];
                        fsi1[i] = mems[1];
                        fsi2[i] = mems[2];
                        fti[i] = mems[3];
                        fmi1[i] = mems[4];
                        fmi2[i] = mems[5];
                        faj[i] = mems[6];
                        fsj1[i] = mems[7];
                        fsj2[i] = mems[8];
                        ftj[i] = mems[9];
                        fmj1[i] = mems[10];
                        fmj2[i] = mems[11];
                    }
                    else if (elemType == 2)
                    {
                        // Type 2 reads six values from position 28; the layout note below gives
                        // their order.
                        float[] mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 28, loadstep, 6);

                        // type  02 node I 6
                        // MI MJ VI VJ T AI dof=1/2/3/4/5/6
                        /*
   1   2~  0  0  0.227704E+03 0.227726E+03 0.457998E+02 0.459162E+02-0.201590E+05 0.201590E+05
                        */

                        if (mems == null)
                        {
                            sl.Add(memCapNames[i], -2);
                            continue;
                        }

                        // mems[5] is stored negated at end i and as read at end j, and mems[4] the
                        // other way round. The four shear outputs are set to zero, and mems[0] to
                        // mems[3] fill fmi1, fmj1, fmi2 and fmj2.
                        fa1[i] = -mems[5];
                        fsi1[i] = 0;
                        fsi2[i] = 0;
                        fti[i] = mems[4];
                        fmi1[i] = mems[0];
                        fmi2[i] = mems[2];
                        faj[i] = mems[5];
                        fsj1[i] = 0;
                        fsj2[i] = 0;
                        ftj[i] = -mems[4];
                        fmj1[i] = mems[1];
                        fmj2[i] = mems[3];
                    }
                    else
                    {
                        sl.Add(memCapNames[i], -1);
                        continue;
                    }
                    break;
            }
        }

        return sl;
    }

    /// <summary>
    /// Shows one message that names every key in the list; a null or empty list shows nothing. Only
    /// the keys are used, not the codes.
    /// </summary>
    public static void ReportSeaStarDatafileProcessCodes(SortedList processCodes)
    {
        if (processCodes == null || processCodes.Count <= 0) return;
        String pStrs = "Fail to process the following members: " + com.solvetix.UtilG.StringUtil.GetNameListString(processCodes.GetKeyList(), ", ");
        pStrs += ". If displayed, their results are displayed as zeros. Check if the data saving flag in the Group info is set properly.";
        MessageBox.Show(pStrs);
    }

    /// <summary>
    /// Reads end forces at step endsn for many members. It prefers the SeaPost files and switches
    /// to the library for all members when the first member has no SeaPost data.
    /// </summary>
    public static SortedList GetMemForcesNew(
        string lcFolder,
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int[] groupNumbers,
        int[] memNumbers,
        string[] memNames,
        int noOfColumns,
        int endsn,
        string[] memCapNames
        )
    {
        SortedList dProcessCodes = GetRptComponentsForce(lcFolder, fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2, groupNumbers, memNumbers, memNames, noOfColumns, endsn, memCapNames);
        if(dProcessCodes == null)
        {
            // The input files don't exist, time history or modal analysis outputs don't exist.
            // read forces from displacements multiplied by spring stiffnesses.
            int found = 0;

            SetLoadCaseToSelected();

            GetMemForcesF(fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2, groupNumbers, memNumbers, ref noOfColumns, ref endsn, ref found);
            // A library result of 0 or less becomes an empty list, so nothing is reported. A
            // positive result leaves null, which ReportSeaStarDatafileProcessCodes also ignores.
            if (found <= 0)
                dProcessCodes = new SortedList();
        }

        return dProcessCodes;
    }

    /// <summary>
    /// Reads end forces for one member over a range of steps in a single batch from the SeaPost
    /// files. It returns the prepare code when 0 or less, 0 for type 6, -2 when the files fail to
    /// open, and 1 otherwise. The range passed on is startsn to startsn + noOfSteps, and the
    /// destination arrays must hold as many entries as the reader returns.
    /// </summary>
    public static int GetManyComponents(
        string lcFolder,
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int groupNumber,
        int memNumber,
        string memSsName,
        int startsn,
        int noOfSteps)
    {
        List<int> prepared = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumber, memNumber, memSsName);
        if (prepared[0] <= 0)
            return prepared[0];

        // Type 6 returns 0.
        if (prepared[0] == 6)
            return 0;

        int elemType = prepared[0];
        int beamSeqIndex = prepared[1];
        if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, elemType))
            return -2;

        List<float[]> readArrayList = new List<float[]>();
        switch (elemType)
        {
            case 1:
            case 8:
            case 11:
            case 15:
                readArrayList = SeaPostFiles.ReadManyComponents(elemType, beamSeqIndex, 1, 1, startsn, startsn + noOfSteps);

                // Entries past readArrayList.Count are left as they were.
                for (int i = 0; i < readArrayList.Count; i++)
                {
                    fa1[i] = -readArrayList[i][0];
                    faj[i] = readArrayList[i][0];
                }

                break;
            default:

                if (elemType == 28)
                {
                    readArrayList = SeaPostFiles.ReadManyComponents(elemType, beamSeqIndex, 25, 16, startsn, startsn + noOfSteps);

                    // LM  L  0.102329E+00-0.175622E+00-0.563475E-01 0.102544E+00-0.175493E+00 0.575026E-01-0.619989E+04 0.618816E+00 0.229497E+00 0.617950E+00 0.156674E+00 0.623079E+00 0.858767E-01 0.800861E+00 0.187928E+00  86 1.2288340E+04
                    //255

                    for (int i = 0; i < readArrayList.Count; i++)
                    {
                        fa1[i] = (readArrayList[i][0] + readArrayList[i][3]) / 2;
                        fsi1[i] = (readArrayList[i][1] + readArrayList[i][4]) / 2;
                        fsi2[i] = (readArrayList[i][2] + readArrayList[i][5]) / 2;
                        fti[i] = (readArrayList[i][6] + readArrayList[i][11]) / 2;
                        fmi1[i] = (readArrayList[i][7] + readArrayList[i][12]) / 2;
                        fmi2[i] = (readArrayList[i][8] + readArrayList[i][13]) / 2;
                        faj[i] = (readArrayList[i][9] + readArrayList[i][14]) / 2;
                        fsj1[i] = (readArrayList[i][10] + readArrayList[i][15]) / 2;
                        fsj2[i] = readArrayList[i][0];
                        ftj[i] = readArrayList[i][1];
                        fmj1[i] = readArrayList[i][2];
                        fmj2[i] = readArrayList[i][8];
                    }
                }
                else
                {
                    readArrayList = SeaPostFiles.ReadBeam12ForceComponents(elemType, beamSeqIndex, startsn, startsn + noOfSteps);
                    for (int i = 0; i < readArrayList.Count; i++)
                    {
                        fa1[i] = readArrayList[i][0];
                        fsi1[i] = readArrayList[i][1];
                        fsi2[i] = readArrayList[i][2];
                        fti[i] = readArrayList[i][3];
                        fmi1[i] = readArrayList[i][4];
                        fmi2[i] = readArrayList[i][5];
                        faj[i] = readArrayList[i][6];
                        fsj1[i] = readArrayList[i][7];
                        fsj2[i] = readArrayList[i][8];
                        ftj[i] = readArrayList[i][9];
                        fmj1[i] = readArrayList[i][10];
                        fmj2[i] = readArrayList[i][11];
                    }
                }

                break;
        }

        return 1;
    }

    /// <summary>
    /// Same preparation and return codes as GetManyComponents, but the reading is done step by step
    /// in GetHisComponentsForce.
    /// </summary>
    public static int GetHisComponents(
        string lcFolder,
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int groupNumber,
        int memNumber,
        string memSsName,
        int startsn,
        int noOfSteps)
    {
        List<int> prepared = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumber, memNumber, memSsName);
        if (prepared[0] <= 0)
            return prepared[0];

        // Type 6 returns 0, which makes GetMemForceHistory fall back to the library.
        if (prepared[0] == 6)
            return 0;

        int elemType = prepared[0];
        int beamSeqIndex = prepared[1];
        if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, elemType))
            return -2;

        return GetHisComponentsForce(fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2, elemType, beamSeqIndex, startsn, noOfSteps);
    }

    /// <summary>
    /// Fills entry i from step startsn + i for each i below noOfSteps. A null read at any step
    /// returns 0 at once, leaving the earlier entries filled. The per-type mapping matches
    /// GetRptComponentsForce.
    /// </summary>
    private static int GetHisComponentsForce(
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int elemType,
        int beamSeqIndex,
        int startsn,
        int noOfSteps)
    {
        float[] mems;
        switch (elemType)
        {
            case 1:
            case 8:
            case 11:
            case 15:
                for (int i = 0; i < noOfSteps; i++)
                {
                    mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 1, i + startsn, 1);
                    if (mems == null)
                        return 0;

                    fa1[i] = -mems[0];
                    faj[i] = mems[0];
                }

                break;
            default:

                if (elemType == 28)
                {
                    for (int i = 0; i < noOfSteps; i++)
                    {
                        mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 25, i + startsn, 16);
                        if (mems == null)
                            return 0;

                        fa1[i] = (mems[0] + mems[3]) / 2;
                        fsi1[i] = (mems[1] + mems[4]) / 2;
                        fsi2[i] = (mems[2] + mems[5]) / 2;
                        fti[i] = (mems[6] + mems[11]) / 2;
                        fmi1[i] = (mems[7] + mems[12]) / 2;
                        fmi2[i] = (mems[8] + mems[13]) / 2;
                        faj[i] = (mems[9] + mems[14]) / 2;
                        fsj1[i] = (mems[10] + mems[15]) / 2;
                        fsj2[i] = mems[0];
                        ftj[i] = mems[1];
                        fmj1[i] = mems[2];
                        fmj2[i] = mems[8];
                    }
                }
                else
                {
                    for (int i = 0; i < noOfSteps; i++)
                    {
                        mems = SeaPostFiles.ReadRptBeam12Component2(elemType, beamSeqIndex, i + startsn);
                        if (mems == null)
                            return 0;

                        fa1[i] = mems[0];
                        fsi1[i] = mems[1];
                        fsi2[i] = mems[2];
                        fti[i] = mems[3];
                        fmi1[i] = mems[4];
                        fmi2[i] = mems[5];
                        faj[i] = mems[6];
                        fsj1[i] = mems[7];
                        fsj2[i] = mems[8];
                        ftj[i] = mems[9];
                        fmj1[i] = mems[10];
                        fmj2[i] = mems[11];
                    }
                }

                break;
        }

        return 1;
    }

    /// <summary>
    /// Deformation history for one member, with the same return codes as GetHisComponents; the
    /// private overload below does the reading.
    /// </summary>
    public static int GetHisComponentsDef(
        string lcFolder,
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int groupNumber,
        int memNumber,
        string memSsName,
        int startsn,
        int noOfSteps)
    {
        List<int> prepared = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumber, memNumber, memSsName);
        if (prepared[0] <= 0)
            return prepared[0];

        if (prepared[0] == 6)
            return 0;

        int elemType = prepared[0];
        int beamSeqIndex = prepared[1];
        if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, elemType))
            return -2;

        return GetHisComponentsDef(fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2, elemType, beamSeqIndex, startsn, noOfSteps);
    }

    /// <summary>
    /// Reads deformations one step at a time. Types 1, 8 and 15 give one axial value from position
    /// 17, types 3, 4, 12, 13, 14, 18 and 21 give twelve values from position 28, and type 2 gives
    /// six values mapped as in GetRptComponentsDef. A null read returns 0.
    /// </summary>
    private static int GetHisComponentsDef(
        float[] fa1,
        float[] fsi1,
        float[] fsi2,
        float[] fti,
        float[] fmi1,
        float[] fmi2,
        float[] faj,
        float[] fsj1,
        float[] fsj2,
        float[] ftj,
        float[] fmj1,
        float[] fmj2,
        int elemType,
        int beamSeqIndex,
        int startsn,
        int noOfSteps)
    {
        switch (elemType)
        {
            case 1:
            case 8:
            case 15:
                for (int i = 0; i < noOfSteps; i++)
                {
                    float[] mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 17, i + startsn, 1);
                    if (mems == null)
                        return 0;

                    fa1[i] = -mems[0];
                    faj[i] = mems[0];
                }

                break;
            default:
                if (elemType == 3 || elemType == 4 || elemType == 12 ||
                elemType == 13 || elemType == 14 || elemType == 18 || elemType == 21)
                {
                    int index = 28;
                    for (int i = 0; i < noOfSteps; i++)
                    {
                        float[] mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, index, i + startsn, 12);
                        if (mems == null)
                            return 0;

                        fa1[i] = mems[0];
                        fsi1[i] = mems[1];
                        fsi2[i] = mems[2];
                        fti[i] = mems[3];
                        fmi1[i] = mems[4];
                        fmi2[i] = mems[5];
                        faj[i] = mems[6];
                        fsj1[i] = mems[7];
                        fsj2[i] = mems[8];
                        ftj[i] = mems[9];
                        fmj1[i] = mems[10];
                        fmj2[i] = mems[11];
                    }
                }
                else if (elemType == 2)
                {
                    for (int i = 0; i < noOfSteps; i++)
                    {
                        float[] mems = SeaPostFiles.ReadRptComponent(elemType, beamSeqIndex, 28, i + startsn, 6);
                        if (mems == null)
                            return 0;

                        fa1[i] = -mems[5];
                        fsi1[i] = 0;
                        fsi2[i] = 0;
                        fti[i] = mems[4];
                        fmi1[i] = mems[0];
                        fmi2[i] = mems[2];
                        faj[i] = mems[5];
                        fsj1[i] = 0;
                        fsj2[i] = 0;
                        ftj[i] = -mems[4];
                        fmj1[i] = mems[1];
                        fmj2[i] = mems[3];
                    }
                }
                else
                {
                    // Any other type shows a message and returns -1, which GetHisComponentsDef
                    // passes on to its caller.
                    MessageBox.Show("No data are available to process.");
                    return -1;
                }
                break;
        }
        return 1;
    }

    /// <summary>
    /// Member force history over noOfSteps steps, read first from the SeaPost files and then from
    /// the library when that returns 0. A null read part-way through also returns 0, so the library
    /// call then overwrites the partly filled arrays.
    /// </summary>
    public static int GetMemForceHistory(string lcFolder,
                                  float[] fa1,
                                  float[] fsi1,
                                  float[] fsi2,
                                  float[] fti,
                                  float[] fmi1,
                                  float[] fmi2,
                                  float[] faj,
                                  float[] fsj1,
                                  float[] fsj2,
                                  float[] ftj,
                                  float[] fmj1,
                                  float[] fmj2,
                                  int groupNumber,
                                  int memNumber,
                                  string memName,
                                  int startsn,
                                  int noOfSteps
                                  )
    {
        int found = GetHisComponents(lcFolder, fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2, groupNumber, memNumber, memName, startsn, noOfSteps);
        if (found == 0)
        {
            SetLoadCaseTo(lcFolder);

            GetMemForceH(fa1, fsi1, fsi2, fti, fmi1, fmi2, faj, fsj1, fsj2, ftj, fmj1, fmj2,
                ref groupNumber, ref memNumber, ref startsn, ref noOfSteps, ref found);
        }
        return found;
    }

    /// <summary>
    /// Pairs a force history (into y) with the matching deformation history (into x) for one member
    /// over steps startsn to endsn. It returns 1 on success, -1 if any read is null, -2 when the
    /// files fail to open, 0 for type 6, or the prepare code when that is 0 or less.
    /// </summary>
    public static int GetMemForceDefC(string lcFolder, float[] x, float[] y, int groupNumber, int elementNumber, string elemSname, int forceComponent0, int startsn, int endsn)
    {
        // get the force value first to obtain psasFlag in spring elements.

        List<int> otherInfo = SeaPostFiles.SeaPostPrepare(lcFolder, groupNumber, elementNumber, elemSname);
        if (otherInfo[0] <= 0)
            return otherInfo[0];

        if (otherInfo[0] == 6)
            return 0;


        // 3--pipe, 0 failed, -2--file open error, positve value--elemType
        int elemType = otherInfo[0];
        int beamSeqIndex = otherInfo[1];
        if (!SeaPostFiles.SeaPostFilesOpen(lcFolder, elemType))
            return -2;


        // GetDefPosition maps this force slot to its deformation slot for the same element type.
        int forcePosition = SeaPostFiles.GetForcePosition(elemType, forceComponent0);

        float[] forceValues = SeaPostFiles.ReadComponent(elemType, beamSeqIndex, forcePosition, startsn, endsn, true);
        if (forceValues == null) return -1;

        // Copies x.Length values into y, so x and y must be the same length and the read must
        // supply at least that many values.
        for (int i = 0; i < x.Length; i++)
            y[i] = forceValues[i];

        // get deformation
        // the type and location for the spring element shall remain the same.
        // the psasFlag is set in the above prepare method and used for spring element.

        int defPosition = SeaPostFiles.GetDefPosition(elemType, forcePosition);

        float[] defValues = SeaPostFiles.ReadComponent(elemType, beamSeqIndex, defPosition, startsn, endsn, true);
        if (defValues == null) return -1;

        for (int i = 0; i < defValues.Length; i++)
            x[i] = defValues[i];

        // Y deformation is ZERO when force component = 7.
        // This is y deformation of one end of beam relative the other end.
        if ((elemType == 3) && (forcePosition < 7))
        {
            // For type 3 below position 7, the value six slots further on is subtracted, giving
            // one end relative to the other; for example, 0.8 minus 0.3 gives 0.5.
            int defPosition1 = defPosition + 6;
            float[] dValues = SeaPostFiles.ReadComponent(elemType, beamSeqIndex, defPosition1, startsn, endsn, true);
            if (dValues == null) return -1;

            for (int i = 0; i < dValues.Length; i++)
                x[i] -= dValues[i];
        }
        return 1;
    }
    /// <summary>
    /// Unlike GetMemForces, the name is cut to four characters before the SeaPost attempt as well,
    /// so both paths see the same short name. An elemname shorter than four characters throws.
    /// </summary>
    public static int GetMemForceDefs(string lcFolder, float[] x, float[] y, int groupNumber, int psasFlag, int elementNumber, string elemname, int forceComponent,
      int startsn, int endsn)
    {

        string memberName = elemname.Substring(0, 4);
        int found = GetMemForceDefC(lcFolder, x, y, groupNumber, elementNumber, memberName, forceComponent, startsn, endsn);

        if (found == 0)
        {
            SetLoadCaseTo(lcFolder);

            GetMemForceDef(x, y, ref groupNumber, ref psasFlag, ref elementNumber,
                ref forceComponent, ref startsn, ref endsn, ref found, memberName);
        }
        return found;
    }
    public static SortedList GetForceRecordListCFiles(
        string loadCasePathName,
        int startStep,
        int endStep,
        IList imems,
        ArrayList SelectedMembers)
    {
        int count = SelectedMembers.Count;
        float[] fa1 = new float[count];
        float[] fsi1 = new float[count];
        float[] fsi2 = new float[count];
        float[] fti = new float[count];
        float[] fmi1 = new float[count];
        float[] fmi2 = new float[count];
        float[] faj = new float[count];
        float[] fsj1 = new float[count];
        float[] fsj2 = new float[count];
        float[] ftj = new float[count];
        float[] fmj1 = new float[count];
        float[] fmj2 = new float[count];
        return null;
    }
    // For a list of selected beam elements, read their force and
    // save all them in a file or seabed. 11/06/2019
    public static SortedList GetForceRecordList(string loadCasePathName, int startStep, int endStep, IList imems)
    {
        // Check if the applications were launched through SeaStar interface.
        // If so, the SeaPost.dat file should not be created and forces are read through SeaPost reader.
        if(File.Exists(loadCasePathName + "\\SSModel.phd"))
        {
            // An SSModel.phd file in the folder selects the SeaPost reader; otherwise
            // FileTimeHistory reads the record list from the same folder.
            return SeaPostFiles.GetForceRecordList(loadCasePathName, startStep, endStep, imems);
        }
        return new FileTimeHistory(loadCasePathName).GetForceRecordList(startStep, endStep, imems);
    }

    /// <summary>
    /// Returns one mode's vector, length equations + 1 with a trailing zero, or null on failure.
    /// Both sources go through the text file TEMPDATA.TXT in the selected load case: it is written
    /// from CapStar.ModeShape when that file exists, and by the library otherwise.
    /// </summary>
    public static double[] GetModeShapeVector(int mode)
    {
        double[] vector = null;

        SetLoadCaseToSelected();
        int found = 0;
        string fileName = LoadCaseUtil.GetFullName("TEMPDATA.TXT");

        string testFileName = LoadCaseUtil.GetFullName("CapStar.ModeShape");
        if (File.Exists(testFileName))
        {
            FileStream readBinaryFileStream1 = new FileStream(testFileName, FileMode.Open);
            int nuOfEquations = 0;
            double[] vector1 = GetModeShapeVector(mode, readBinaryFileStream1, ref nuOfEquations);
            readBinaryFileStream1.Close();

            // The binary vector is rewritten as text, count first and then one value per line, so
            // the parsing below treats both sources alike.
            StreamWriter writeFile1 = new StreamWriter(fileName);
            writeFile1.WriteLine(nuOfEquations);
            for (int i = 0; i < nuOfEquations; i++)
            {
                writeFile1.WriteLine( vector1[i]);
            }
            writeFile1.Close();

            // found is 1 only when the binary file yields at least one equation.
            found = nuOfEquations > 0 ? 1 : 0;
        }
        else
            WriteModeShape(ref mode, ref found);

        if(found == 1)
        {
            if (File.Exists(fileName))
            {
                StreamReader readFile = new StreamReader(fileName);
                try
                {
                    string orgString = readFile.ReadLine();
                    int nuOfEquations = int.Parse(orgString);
                    // The vector is one entry longer than the count, and the last entry is zero. A
                    // parse failure part-way through is swallowed and leaves the later entries at
                    // zero.
                    vector = new double[nuOfEquations + 1];
                    for (int i = 0; i < nuOfEquations; i++)
                    {
                        orgString = readFile.ReadLine();
                        vector[i] = double.Parse(orgString);
                    }
                    vector[nuOfEquations] = 0;

                }
                catch
                {
                }
                finally
                {
                    readFile.Close();
                }
            }
        }
        else
            MessageBox.Show("Fail to process the mode shape data.", "Data error");

        return vector;
    }

    /// <summary>
    /// Reads a binary mode-shape file: three int32 header values, the middle one being the equation
    /// count NEQ, then one record per mode of NEQ + 1 doubles, a leading value followed by the NEQ
    /// components. Modes are 1-based, so for mode 3 with NEQ 100 it skips 2 × 101 × 8 = 1616 bytes
    /// after the 12-byte header. Closing the BinaryReader also closes the stream.
    /// </summary>
    private static double[] GetModeShapeVector(int mode, FileStream readBinaryFileStream, ref int NEQ)
    {
        BinaryReader readBinaryFile = new BinaryReader(readBinaryFileStream);
        int a1 = readBinaryFile.ReadInt32();
        NEQ = readBinaryFile.ReadInt32();
        int a2 = readBinaryFile.ReadInt32();

        for(int i = 0; i < mode-1; i++)
            readBinaryFileStream.Seek((NEQ+1) * SizeOfDouble, SeekOrigin.Current);

        // The mode record's leading value is read only to step past it.
        double d = readBinaryFile.ReadDouble();
        double[] vector = new double[NEQ];
        for(int i = 0; i < NEQ; i++)
            vector[i] = readBinaryFile.ReadDouble();
        readBinaryFile.Close();

        return vector;
    }

    /// <summary>
    /// Reads step sequence from SSModel.nds of the selected load case into the shared buffer
    /// disVector and returns it. Each step record is NEQ + 2 doubles, a time followed by NEQ + 1
    /// values, so step 3 with NEQ 100 starts at 3 × 102 × 8 = 2448 bytes. The same array is
    /// returned on every call and is overwritten by the next one. Returns null when there is no
    /// equation table or the file cannot be opened.
    /// </summary>
    public static double[] GetDisplacementVector(int sequence)
    {
        if (NuOfEquations <= 0)
            return null;

        if(! OpenDisplacementFiles(true))
            return null;

        if (disVector == null || disVector.Length != nuOfEquations + 1)
            disVector = new double[nuOfEquations + 1];

        long startingPos = ((long)sequence) * (nuOfEquations + 2) * SizeOfDouble;
        DisplacementFileStream.Seek(startingPos, SeekOrigin.Begin);
        try
        {
            double d = DisplacementReader.ReadDouble();
            for (int i = 0; i < disVector.Length; i++)
                disVector[i] = DisplacementReader.ReadDouble();
        }
        catch
        {
            // A read failure closes the shared files but still returns the buffer with whatever
            // had been read.
            CloseDisplacementFiles();
        }

        return disVector;    
    }

    /// <summary>
    /// Reads one step for any load-case folder into a new SeaStarNodeDisp, using its own stream
    /// rather than the shared reader. The time goes to Time and the NEQ + 1 values go to
    /// DisplacementVector.
    /// </summary>
    public static SeaStarNodeDisp GetDisplacementVector(int sequence, string analysisCaseFullName)
    {
        // SeaStarNodeDisp is also used to save nodal displacements over loading time.
        SeaStarNodeDisp  ssnd = GetSeaStarNodeDisp(analysisCaseFullName);
        if (ssnd.NuOfEquations <= 0)
            return null;

        string fileName = com.solvetix.UtilG.FileUtil.GetFullName(analysisCaseFullName, "SSModel.nds");
        if (!File.Exists(fileName))
        {
            MessageBox.Show("File " + "SSModel.nds" + " doesn't exist. Please perform the SeaStar analysis again.");
            return null;
        }

        // Closing the shared reader here means the next shared read reopens SSModel.nds for the
        // selected load case.
        CloseDisplacementFiles();

        FileStream stream1 = new FileStream(fileName, FileMode.Open);
        BinaryReader reader = new BinaryReader(stream1);

        ssnd.LoadStepNumber = sequence;

        int nd = ssnd.NuOfEquations + 1;
        ssnd.DisplacementVector = new double[nd];
        long startingPos = ((long)sequence) * (ssnd.NuOfEquations + 2) * SizeOfDouble;
        stream1.Seek(startingPos, SeekOrigin.Begin);

        try
        {
            ssnd.Time = reader.ReadDouble();
            for (int i = 0; i < nd; i++)
                ssnd.DisplacementVector[i] = reader.ReadDouble();
        }
        catch
        {
            return null;
        }

        stream1.Close();
        reader.Close();

        return ssnd; 
    }

    /// <summary>
    /// Opens SSModel.nds of the selected load case into the shared reader unless one is already
    /// open. An open reader is kept even if the selected load case changes, until
    /// CloseDisplacementFiles or Initialize closes it. With warning set, a missing file is also
    /// reported in a message box.
    /// </summary>
    private static bool OpenDisplacementFiles(bool warning)
    {
        if (ToSeaStar.DisplacementReader == null)
        {
            string fileName = com.solvetix.UtilG.FileUtil.GetFullName(LoadCaseUtil.GetLoadCaseFullName(), "SSModel.nds");
            if (!File.Exists(fileName))
            {
                if (warning)
                {
                    MessageBox.Show("File " + "SSModel.nds" + " doesn't exist. Please perform the SeaStar analysis again.");
                }
                return false;
            }

            DisplacementFileStream = new FileStream(fileName, FileMode.Open);
            DisplacementReader = new BinaryReader(DisplacementFileStream);
        }

        return true;
    }

    /// <summary>
    /// Closes and clears both shared handles, and does nothing for a handle that is already null.
    /// </summary>
    public static void CloseDisplacementFiles()
    {
        if (DisplacementReader != null)
        {
            DisplacementReader.Close();
            DisplacementReader = null;
        }
        if (DisplacementFileStream != null)
        {
            DisplacementFileStream.Close();
            DisplacementFileStream = null;
        }
    }

    /// <summary>
    /// read the first record of file myName.nct if it exists and return equation numbers and nOfNodes
    /// </summary>
    /// <param name="nOfNodes"> nunber of nodes from file sphileName</param>
    /// <param name="nOfEquations">number of equations</param>
    private static int[] GetEquations(ref int nOfNodes, ref int nOfEquations)
    {
        // Loads the table for the selected load case and passes out its node and equation counts;
        // both are 0 when SSModel.nct is absent or unreadable.
        SeaStarNodeDisp ssnd = GetSeaStarNodeDisp(LoadCaseUtil.GetLoadCaseFullName());
        nOfNodes = ssnd.NuOfNodes;
        nOfEquations = ssnd.NuOfEquations;
        return ssnd.Equations;
    }

    /// <summary>
    /// Reads SSModel.nct of a folder: the node count, the equation count, then six int32 equation
    /// numbers per node. A missing file gives counts of 0 and null equations, and a read failure
    /// resets both counts to 0.
    /// </summary>
    public static SeaStarNodeDisp GetSeaStarNodeDisp(string analysisCaseFullName)
    {
        SeaStarNodeDisp ssnd = new SeaStarNodeDisp(analysisCaseFullName);
        string fileName = com.solvetix.UtilG.FileUtil.GetFullName(analysisCaseFullName, "SSModel.nct");

        int[] equations = null;
        int nodeCount = 0;
        int nofeqs = 0;

        if (File.Exists(fileName))
        {
            FileStream stream1 = new FileStream(fileName, FileMode.Open);
            try
            {
                BinaryReader reader = new BinaryReader(stream1);
                nodeCount = reader.ReadInt32();
                nofeqs = reader.ReadInt32();

                // For 10 nodes this reads 60 entries: 30 translation equation numbers followed by
                // 30 rotation equation numbers, three per node in each half.
                equations = new int[nodeCount * 6];
                for (int i = 0; i < equations.Length; i++)
                    equations[i] = reader.ReadInt32();

                reader.Close();
            }
            catch
            {
                nodeCount = 0;
                nofeqs = 0;
            }
            finally
            {
                stream1.Close();
            }
        }

        ssnd.NuOfNodes = nodeCount;
        ssnd.NuOfEquations = nofeqs;
        ssnd.Equations = equations;
        return ssnd;
    }

    /// <summary>
    /// Translation-only shortcut.
    /// </summary>
    public static void SetNodalDisplacement(Double3D disp, int nodeNum, double[] vectors)
    {
        SetNodalDisplacement(disp, nodeNum, vectors, false);
    }
    /// <summary>
    /// Fills the three translations and three rotations of a node from a full displacement vector.
    /// Equation numbers are 1-based, so each value is vectors[eq - 1]. With no equation table, or a
    /// node number below 1, all six values are zero.
    /// </summary>
    public static void SetNodalDisplacement(Double6D disp, int nodeNum, double[] vectors)
    {
        int index = (nodeNum - 1) * 3;
        if (ToSeaStar.NuOfEquations > 0 && index >= 0)
        {
            // Rotations sit NuOfNodes × 3 entries after the translations in Equations; for node 2
            // in a 10-node model, the X rotation comes from Equations[33].
            int rotationOffset = ToSeaStar.NuOfNodes * 3;
            for (int i = 0; i < 3; i++) // loop three times
            {
                int j = index + i;
                disp.Data[i] = vectors[ToSeaStar.Equations[j] - 1];
                disp.Data[i + 3] = vectors[ToSeaStar.Equations[j + rotationOffset] - 1];
            }
        }
        else
            disp.Set(0.0);
    }

    /// <summary>
    /// With rotation set, the lookup moves into the rotation half of Equations. The three values
    /// come from the equations at index, index + 1 and index + 2.
    /// </summary>
    public static void SetNodalDisplacement(Double3D disp, int nodeNum, double[] vectors, bool rotation)
    {
        int index = (nodeNum - 1) * 3;
        if (ToSeaStar.NuOfEquations > 0 && index >= 0)
        {
            if (rotation == true)
                index += ToSeaStar.NuOfNodes * 3;

            disp.X = vectors[ToSeaStar.Equations[index] - 1];
            disp.Y = vectors[ToSeaStar.Equations[index + 1] - 1];
            disp.Z = vectors[ToSeaStar.Equations[index + 2] - 1];
        }
        else
        {
            disp.X =0.0;
            disp.Y = 0.0;
            disp.Z = 0.0;
        }
    }

    public static void SetNodalDisplacement(Double3D disp, int nodeNum, SeaStarNodeDisp ssnd)
    {
        // SeaStarNodeDisp is also used to save nodal displacements over loading time.
        SetNodalDisplacement(disp, nodeNum, ssnd.DisplacementVector, ssnd.NuOfNodes, ssnd.NuOfEquations, ssnd.Equations, false);
    }

    /// <summary>
    /// Same lookup against an explicitly supplied vector and equation table, such as the ones kept
    /// in a SeaStarNodeDisp.
    /// </summary>
    public static void SetNodalDisplacement(Double3D disp, int nodeNum, double[] disVector, int nuOfNodes, int nuOfEquations, int[] equations, bool rotation)
    {
        int index = (nodeNum - 1) * 3;
        if (nuOfEquations > 0 && index >= 0)
        {
            if (rotation == true)
                index += ToSeaStar.NuOfNodes * 3;

            disp.X = disVector[equations[index] - 1];
            disp.Y = disVector[equations[index + 1] - 1];
            disp.Z = disVector[equations[index + 2] - 1];
        }
        else
        {
            disp.X = 0.0;
            disp.Y = 0.0;
            disp.Z = 0.0;
        }
    }

    /// <summary>
    /// Maps a node and a 1-based direction to its equation number: directions 1 to 3 index the
    /// translation half and 4 to 6 the rotation half. Node 3, direction 2 reads Equations[7]; node
    /// 3, direction 5 in a 10-node model reads Equations[37]. Returns -1 when no table is loaded.
    /// </summary>
    public static int GetEquation(int nodeNum, int dir)
    {
        if (ToSeaStar.Equations == null)
            return -1;
        else
            if (dir < 4)
                return ToSeaStar.Equations[(nodeNum - 1) * 3 + dir - 1];
            else
                return ToSeaStar.Equations[(nodeNum - 1) * 3 + dir - 4 + ToSeaStar.NuOfNodes * 3];
    }

    /// <summary>
    /// Reads three consecutive values from the shared stream, starting at the given equation of
    /// step startSn; the value for equation k sits k doubles after that step's time. The caller
    /// must have opened the shared files, and the three directions must have consecutive equation
    /// numbers.
    /// </summary>
    public static void SetEqualtionDisp3(int startSn, int equation, int nOfEquations, Double3D d)
    {
        DisplacementFileStream.Seek(0, SeekOrigin.Begin);
        int pos = (startSn * (nOfEquations + 2) + equation) * SizeOfDouble;
        DisplacementFileStream.Seek(pos, SeekOrigin.Current);
        d.X = DisplacementReader.ReadDouble();
        d.Y = DisplacementReader.ReadDouble();
        d.Z = DisplacementReader.ReadDouble();
    }

    /// <summary>
    /// For each step from startSn to endSn, reads the time into x and one equation's value into y,
    /// using relative seeks from the start of the file.
    /// </summary>
    private static void ReadEqualtionDisp(float[] x, float[] y, int startSn, int endSn, int equation, int nOfEquations)
    {
        DisplacementFileStream.Seek(0, SeekOrigin.Begin);
        int pos = startSn * (nOfEquations + 2) * SizeOfDouble;
        for (int i = startSn; i <= endSn; i++)
        {
            DisplacementFileStream.Seek(pos, SeekOrigin.Current);
            double temp = DisplacementReader.ReadDouble();
            x[i - startSn] = (float)temp;
            // After the time, skipping equation - 1 values lands on the wanted value, and after
            // it, skipping NEQ + 1 - equation values lands on the next time. For equation 5 and
            // NEQ 100 that is skip 32 bytes, read 8, skip 768, for 816 bytes in all, one record.
            pos = (equation - 1) * SizeOfDouble;
            DisplacementFileStream.Seek(pos, SeekOrigin.Current);
            temp = DisplacementReader.ReadDouble();
            y[i - startSn] = (float)temp;
            pos = (nOfEquations + 1 - equation) * SizeOfDouble;
        }
    }

    /// <summary>
    /// read the displacements of all the equations for a node from a list of result steps
    /// </summary>
    /// <param name="startSn">the first result step</param>
    /// <param name="endSn">the last result step</param>
    /// <param name="nodeNum">the node number</param>
    /// <returns>a list of the displacement lists at result steps</returns>
    public static SortedList ReadNode6Displacements(int startSn, int endSn, int nodeNum)
    {
        // Returns a list keyed by step of Double6D values for the node's six directions. It
        // returns null when there is no equation table or SSModel.nds cannot be opened. An
        // exception part-way through is swallowed, leaving the result null or partly filled.
        SortedList sortList = null;
        if (ToSeaStar.NuOfEquations > 0 && OpenDisplacementFiles(false))
        {
            try
            {
                int[] eqs = new int[6];

                SortedList eqList = new SortedList();
                // Equation numbers of 0 or less are dropped and repeats are kept once, so the list
                // holds each distinct equation in ascending order.
                for (int i = 0; i < 6; i++)
                {
                    int eq = GetEquation(nodeNum, i + 1);
                    eqs[i] = eq;
                    if (eq <= 0 || eqList.IndexOfKey(eq) >= 0)
                        continue;
                    eqList.Add(eq, i + 1);
                }

                // eqs is rewritten from equation numbers to positions in that sorted order, which
                // is the order in which ReadDisplacements returns values. A -1 marks a direction
                // with no equation, and its Double6D entry keeps its default.
                for (int i = 0; i < 6; i++)
                {
                    if (eqList.Contains(eqs[i]))
                        eqs[i] = eqList.IndexOfKey(eqs[i]);
                    else
                        eqs[i] = -1;
                }

                SortedList sl = ReadDisplacements(startSn, endSn, eqList, NuOfEquations);
                int count = sl == null ? 0 : sl.Count;
                sortList = new SortedList();
                for (int i = 0; i < count; i++)
                {
                    int stepNumber = (int)(sl.GetKey(i));
                    double[] d = (double[])sl[stepNumber];
                    Double6D dSorted = new Double6D();
                    for (int j = 0; j < 6; j++)
                    {
                        if (eqs[j] >= 0)
                            dSorted.Data[j] = d[eqs[j]];
                    }

                    sortList.Add(stepNumber, dSorted);
                }
            }
            catch
            {
            }
        }
        return sortList;
    }

    /// <summary>
    /// read the displacements of given equations for a node from a list of result steps
    /// </summary>
    /// <param name="startSn">the first result step</param>
    /// <param name="endSn">the last result step</param>
    /// <param name="equations">a sorted list of equations</param>
    /// <returns>a list of the displacement lists at result steps</returns>
    public static SortedList ReadDisplacements(int startSn, int endSn, SortedList equations, int nOfEquations)
    {
        // Reads the given equations (the keys, in ascending order) for steps startSn to endSn from
        // the shared stream. It returns a list keyed by step whose arrays follow key order, or
        // null for a null or empty list. The shared files must already be open.
        int nOfEqs = equations == null ? 0 : equations.Count;
        if (nOfEqs == 0)
            return null;

        // Keys are turned into gaps so that each value takes a single relative seek; keys 5, 9 and
        // 12 give 5, 4 and 3.
        int[] arrangedEqs = new int[nOfEqs];
        arrangedEqs[0] = (int)equations.GetKey(0);
        for (int i = 1; i < nOfEqs; i++)
            arrangedEqs[i] = (int)equations.GetKey(i) - (int)equations.GetKey(i - 1);

        int lastEq = (int)equations.GetKey(nOfEqs - 1);

        // in bytes
        DisplacementFileStream.Seek(0, SeekOrigin.Begin);
        SortedList sl = new SortedList();
        // pos first jumps to step startSn and afterwards holds the bytes from the end of the last
        // value to the next step's time.
        int pos = startSn * (nOfEquations + 2) * SizeOfDouble;
        int eq = 0;
        for (int i = startSn; i <= endSn; i++)
        {
            double[] d = new double[nOfEqs];
            DisplacementFileStream.Seek(pos, SeekOrigin.Current);
            DisplacementReader.ReadDouble(); //time
            for (int j = 0; j < nOfEqs; j++)
            {
                // pos equals zero for first equation
                eq = arrangedEqs[j];
                if (eq > 0)
                {
                    // Skipping gap - 1 values after the time, or after the previous value, lands
                    // on the next wanted equation. For keys 5 and 9 it skips 4 values and reads,
                    // then skips 3 more and reads.
                    pos = (eq - 1) * SizeOfDouble;
                    DisplacementFileStream.Seek(pos, SeekOrigin.Current);
                    d[j] = DisplacementReader.ReadDouble();
                }
                else if (eq == 0 && j > 0)
                    d[j] = d[j - 1];// multi dof points.
            }
            // After the last key's value, NEQ + 1 - lastEq values remain in the record; for lastEq
            // 12 and NEQ 100 that is 89 values, or 712 bytes.
            pos = (nOfEquations + 1 - lastEq) * SizeOfDouble;
            sl.Add(i, d);
        }
        return sl;
    }

    /// <summary> read displacement value from file for a node at a range of loading steps.
    /// </summary>
    public static void GetNodeDisp(float[] x, float[] y, int nodeNum, int dir, int startSn, int endSn)
    {
        // With an equation table, reads time and displacement for steps startSn to endSn from
        // SSModel.nds. A node number below 1 zeroes both arrays, and a failed open or read leaves
        // them unchanged. Without a table, the library supplies the values.
        if (ToSeaStar.NuOfEquations > 0)
        {
            if (nodeNum > 0)
            {
                int eq = ToSeaStar.GetEquation(nodeNum, dir);
                if (ToSeaStar.OpenDisplacementFiles(false))
                {
                    try
                    {
                        ReadEqualtionDisp(x, y, startSn, endSn, eq, ToSeaStar.NuOfEquations);
                        return;
                    }
                    catch
                    {
                    }
                }
            }
            else
            {
                VectorUtil.SetTo(x, 0);
                VectorUtil.SetTo(y, 0);
            }
        }
        else
        {
            SetLoadCaseToSelected();

            GetNodeDispF(x, y, ref nodeNum, ref dir, ref startSn, ref endSn);
        }
    }

    /// <summary> read displacement values from file for multiple nodes at a range of loading steps.
    /// </summary>
    public static void GetNodesDisp(float[] x, float[,] ys, int[] nodeNums, int dir, int startSn, int endSn)
    {
        // Fills x with times and column i of ys with node i's displacement, one row per step from
        // startSn to endSn. Without an equation table, each node is read through the library into
        // a scratch array sized to the row count of ys.
        if (ToSeaStar.NuOfEquations <= 0)
        {
            SetLoadCaseToSelected();
            int noOfSteps = ys.GetLength(0);
            float[] xdup = new float[noOfSteps];
            for (int i = 0; i < nodeNums.Length; i++)
            {
                // x is overwritten by each node's call.
                GetNodeDispF(x, xdup, ref nodeNums[i], ref dir, ref startSn, ref endSn);
                for (int j = 0; j < noOfSteps; j++)
                    ys[j, i] = xdup[j];
            }
            return;
        }

        if (ToSeaStar.OpenDisplacementFiles(false))
        {
            try
            {
                // Nodes that share an equation are read once. The distinct equations are sorted,
                // read in ascending order within each step, and copied back to their columns by
                // index.
                int noOfNodes = nodeNums.Length;
                int[] eqs = new int[noOfNodes];
                SortedList sortedEqs = new SortedList();
                for (int i = 0; i < noOfNodes; i++)
                {
                    eqs[i] = ToSeaStar.GetEquation(nodeNums[i], dir);
                    if (!sortedEqs.Contains(eqs[i]))
                        sortedEqs.Add(eqs[i], null);
                }

                int[] columns = new int[noOfNodes];
                for (int i = 0; i < noOfNodes; i++)
                {
                    columns[i] = sortedEqs.IndexOfKey(eqs[i]);
                }

                int n = sortedEqs.Count;
                int[] eqPos = new int[n];
                int[] eqGap = new int[n];
                double[] orgvalues = new double[n];
                // in bytes
                int pos = startSn * (ToSeaStar.NuOfEquations + 2) * ToSeaStar.SizeOfDouble;
                int eq = (int)sortedEqs.GetKey(0);// in byte

                // eqGap holds the bytes to skip before each read, counted from after the time for
                // the first equation and from after the previous value for the rest; equations 5
                // and 9 give 32 and 24.
                eqPos[0] = (eq - 1) * SizeOfDouble;
                eqGap[0] = eqPos[0];
                for (int i = 1; i < n; i++)
                {
                    eq = (int)sortedEqs.GetKey(i);
                    eqPos[i] = (eq - 1) * SizeOfDouble;
                    eqGap[i] = eqPos[i] - (eqPos[i - 1] + SizeOfDouble);
                }

                // Bytes from the end of the last value to the next step's time. With NEQ 100 and
                // last equation 9 this is 800 - 64 = 736, which together with the 80 bytes already
                // passed makes one 816-byte record.
                int orgFirstEq = ToSeaStar.NuOfEquations * SizeOfDouble - eqPos[n - 1];

                // Progress dialog sized to endSn and advanced once per step read.
                FrmStatusReport sr = new FrmStatusReport("Reading nodal displacement data ... ", endSn);

                DisplacementFileStream.Seek(0, SeekOrigin.Begin);
                for (int i = startSn; i <= endSn; i++)
                {
                    int index = i - startSn;
                    sr.Next();
                    // pos is the jump to step startSn on the first pass and orgFirstEq on every
                    // pass after that.
                    DisplacementFileStream.Seek(pos, SeekOrigin.Current);
                    double dxdata = DisplacementReader.ReadDouble();
                    x[index] = (float)dxdata;
                    for (int j = 0; j < n; j++)
                    {
                        DisplacementFileStream.Seek(eqGap[j], SeekOrigin.Current);
                        orgvalues[j] = DisplacementReader.ReadDouble();
                    }

                    for (int j = 0; j < noOfNodes; j++)
                    {
                        int eqj = eqs[j];
                        int posj = sortedEqs.IndexOfKey(eqj);
                        ys[index, j] = (float)orgvalues[posj];
                    }

                    pos = orgFirstEq;
                }
                sr.Exit();
            }
            catch (Exception e)
            {
                // Any error is shown in full in a message box, and the arrays keep what had been
                // filled.
                MessageBox.Show(e.ToString());
            }
        }
    }

    /// <summary>
    /// Translations start at direction 1 of the three-value read.
    /// </summary>
    public static void SetNodeDisp(int nodeNum, int startSn, Double3D disp3)
    {
        SetNodeDisp3(nodeNum, 1, startSn, disp3);
    }

    /// <summary>
    /// Rotations start at direction 4.
    /// </summary>
    public static void SetNodeRot( int nodeNum, int startSn, Double3D rot3)
    {
        SetNodeDisp3(nodeNum, 4, startSn, rot3);
    }

    /// <summary>
    /// Fills data with three consecutive directions, starting at dir, for one step. With an
    /// equation table it reads SSModel.nds and swallows failures, leaving data unchanged. Otherwise
    /// it makes three one-step library calls, for dir, dir + 1 and dir + 2.
    /// </summary>
    public static void SetNodeDisp3(int nodeNum, int dir, int startSn, Double3D data)
    {
        if (ToSeaStar.NuOfEquations > 0)
        {
            int eq = ToSeaStar.GetEquation(nodeNum, dir);
            if (ToSeaStar.OpenDisplacementFiles(false))
            {
                try
                {
                    SetEqualtionDisp3(startSn, eq, ToSeaStar.NuOfEquations, data);
                }
                catch
                {
                }
            }
        }
        else
        {
            SetLoadCaseToSelected();

            float[] tmpx = new float[1];
            float[] tmpy = new float[1];
            // The library takes the direction by ref, so a local copy is stepped through the three
            // directions.
            int tmpDir = dir;
            GetNodeDispF(tmpx, tmpy, ref nodeNum, ref tmpDir, ref startSn, ref startSn);
            data.X = tmpy[0];
            tmpDir++;
            GetNodeDispF(tmpx, tmpy, ref nodeNum, ref tmpDir, ref startSn, ref startSn);
            data.Y = tmpy[0];
            tmpDir++;
            GetNodeDispF(tmpx, tmpy, ref nodeNum, ref tmpDir, ref startSn, ref startSn);
            data.Z = tmpy[0];
        }
    }

    /// <summary>
    /// For steps startSn to endSn of SSModel.nac, reads the time into x and one equation's
    /// acceleration into y. A step record is a time followed by NEQ + 1 values when the time is
    /// zero or more; a negative time has no values after it and gives zeros in both arrays. Reads
    /// run sequentially from the start of the file, so earlier steps are walked one by one.
    /// </summary>
    public static void ReadNodeAccel( FileStream inFile, float[] x, float[] y,
        int startSn, int endSn, int equation, 
        int nOfEquations, BinaryReader binReader)
    {
        // in bytes
        inFile.Position = 0;
        // pos is the bytes before the equation's value, orgNextEq the bytes after it to the end of
        // the record, and orgFirstEq a whole record after its time. For equation 5 and NEQ 100
        // these are 32, 768 and 808.
        int pos = equation * SizeOfDouble - SizeOfDouble;
        int orgNextEq = nOfEquations * SizeOfDouble - pos;
        // go to next pair of time and displacements. 12/09/2002
        int orgFirstEq = pos + orgNextEq + SizeOfDouble;

        for (int i = 0; i < startSn; i++)
        {
            if (binReader.ReadDouble() >= 0)
                binReader.ReadBytes(orgFirstEq);
        }

        for (int i = startSn; i <= endSn; i++)
        {
            double d = binReader.ReadDouble();
            if (d >= 0)
            {
                x[i - startSn] = (float)d;
                binReader.ReadBytes(pos);
                d = binReader.ReadDouble();
                y[i - startSn] = (float)d;
                binReader.ReadBytes(orgNextEq);
            }
            else
            {
                x[i - startSn] = 0;
                y[i - startSn] = 0;
            }
        }
    }
    /// <summary>
    ///  Read nodal acceleration data from file SSModel.nac
    /// </summary>
    public static void GetNodeAccel(float[] x, float[] y, int nodeNum, int dir, int startSn, int endSn)
    {
        // Reads one node direction's acceleration history from SSModel.nac of the selected load
        // case. It does nothing without an equation table or the file, and it swallows read
        // errors, leaving the arrays partly filled.
        if (ToSeaStar.NuOfEquations > 0)
        {
            string fileName = LoadCaseUtil.GetFullName("SSModel.nac");
            if (File.Exists(fileName))
            {
                FileStream inFile = new FileStream(fileName, FileMode.Open);
                try
                {
                    BinaryReader binReader = new BinaryReader(inFile);
                    int equation = ToSeaStar.GetEquation(nodeNum, dir);
                    ReadNodeAccel(inFile, x, y, startSn, endSn, equation, ToSeaStar.NuOfEquations, binReader);
                    binReader.Close();
                }
                catch
                {
                }
                finally
                {
                    inFile.Close();
                }
            }
        }
    }

    /// <summary>
    ///  Read nodal acceleration data from file SSModel.nac
    /// </summary>
    public static void GetNodesAccel(float[] x, float[,] ys, int[] nodeNums, int dir, int startSn, int endSn)
    {
        // Multi-node form of GetNodeAccel: each distinct equation is read once per step, in
        // ascending order, and copied to every column that uses it. It returns with nothing
        // changed when there is no equation table or no SSModel.nac.
        if (ToSeaStar.NuOfEquations <= 0)
            return;

        string fileName = LoadCaseUtil.GetFullName("SSModel.nac");
        if (!File.Exists(fileName))
            return;

        FileStream inFile = new FileStream(fileName, FileMode.Open);
        try
        {
            int noOfNodes = nodeNums.Length;
            int[] eqs = new int[noOfNodes];
            SortedList sortedEqs = new SortedList();
            for (int i = 0; i < noOfNodes; i++)
            {
                eqs[i] = ToSeaStar.GetEquation(nodeNums[i], dir);
                if (!sortedEqs.Contains(eqs[i]))
                    sortedEqs.Add(eqs[i], null);
            }

            int[] columns = new int[noOfNodes];
            for (int i = 0; i < noOfNodes; i++)
            {
                columns[i] = sortedEqs.IndexOfKey(eqs[i]);
            }

            // equations.
            // Always starting point.
            // bytes from one to next position
            int orgFirstEq = ToSeaStar.NuOfEquations * SizeOfDouble;
            int n = sortedEqs.Count;
            int[] eqPos = new int[n];
            double[] orgvalues = new double[n];
            int orgNextEq = 0;
            int pos = 0;
            int lastEq = n - 1;
            // The loop turns each equation into the bytes to skip before reading it, counted from
            // where the previous read ended, while pos tracks the offset after each read.
            // Equations 5 and 9 give 32 and then 24, and orgNextEq, the tail after the last value,
            // is 800 - 64 = 736 for NEQ 100.
            for (int i = 0; i < n; i++)
            {
                int eq = (int)sortedEqs.GetKey(i);
                // starting point.
                eqPos[i] = eq * SizeOfDouble - SizeOfDouble;
                if (i == lastEq)
                    orgNextEq = orgFirstEq - eqPos[i];

                //eqPos[i]: Byte from starting postion to current equation
                if (i > 0)
                    eqPos[i] -= pos;

                // go to next pair of time and displacements. 12/09/2002
                // accelerations start at time t0 for all steps.
                pos += eqPos[i] + SizeOfDouble;
            }
            // pos is reused as the size of a whole record after its time, (NEQ + 1) × 8 bytes, to
            // skip the steps before startSn.
            pos = orgFirstEq + SizeOfDouble;

            BinaryReader binReader = new BinaryReader(inFile);
            inFile.Position = 0;
            FrmStatusReport sr = new FrmStatusReport("Reading nodal acceleration data ... ", endSn);
            for (int i = 0; i < startSn; i++)
            {
                sr.Next();
                if (binReader.ReadDouble() >= 0)
                    binReader.ReadBytes(pos);
            }

            for (int i = startSn; i <= endSn; i++)
            {
                sr.Next();
                int j = i - startSn;
                // The time is stored in x even when it is negative. A negative time marks a step
                // with no values, and that step's row in ys is zeroed.
                double d = binReader.ReadDouble();
                x[j] = (float)d;

                if (d >= 0)
                {
                    for (int k = 0; k < n; k++)
                    {
                        orgvalues[k] = 0;
                        int bytes2NextEq = eqPos[k];
                        if (bytes2NextEq >= 0)
                        {
                            binReader.ReadBytes(bytes2NextEq);
                            d = binReader.ReadDouble();
                        }
                        orgvalues[k] = d;
                    }

                    // Skips the rest of the record so the next read starts at the following step's
                    // time.
                    binReader.ReadBytes(orgNextEq);

                    for (int k = 0; k < noOfNodes; k++)
                    {
                        int eqk = eqs[k];
                        int posk = sortedEqs.IndexOfKey(eqk);
                        ys[j, k] = (float)orgvalues[posk];
                    }
                }
                else
                {
                    for (int k = 0; k < noOfNodes; k++)
                    {
                        ys[j, k] = 0;
                    }
                }
            }
            sr.Exit();

            binReader.Close();
        }
        catch
        {
        }
        finally
        {
            inFile.Close();
        }
    }

    /// <summary>
    /// Time of a step from the cached time vector. It is 0 when there is no equation table, no
    /// vector, or stepNo is past the vector's end.
    /// </summary>
    public static double GetTime(int stepNo)
    {
        if (ToSeaStar.NuOfEquations <= 0)
            return 0;

        SetTimeVector();

        if (TimeVector == null || stepNo >= ToSeaStar.TimeVector.Length)
            return 0;
        else
            return TimeVector[stepNo];
    }

    /// <summary>
    /// Index of the first step with a time above zero; -2 without an equation table, and -1 when no
    /// such step exists.
    /// </summary>
    public static int GetFirstDynamicLoadStep()
    {
        if (ToSeaStar.NuOfEquations <= 0)
            return -2;

        SetTimeVector();

        int count = TimeVector == null ? 0 : TimeVector.Length;
        for (int i = 0; i < count; i++)
        {
            if (TimeVector[i] > 0)
                return i;
        }

        return -1;
    }

    /// <summary>
    /// Times for steps startSn to endSn inclusive, with zero for steps past the vector.
    /// </summary>
    public static double[] GetTimeVector(int startSn, int endSn)
    {
        if (ToSeaStar.NuOfEquations <= 0)
            return null;

        SetTimeVector();

        // number of the steps.
        int n = endSn - startSn + 1;
        double[] vec = new double[n];
        // SetTimeVector can leave TimeVector null when neither file yields times; every step then
        // reports time zero.
        int max = TimeVector == null ? 0 : TimeVector.Length;
        for (int i = 0; i < n; i++)
        {
            int sn = startSn + i;
            if (sn < max)
                vec[i] = ToSeaStar.TimeVector[sn];
            else
                vec[i] = 0;
        }

        return vec;
    }

    /// <summary>
    /// Builds TimeVector once per reset. It first reads the time at the head of each step record in
    /// SSModel.nds for steps 0 to GetMaxLoadStep(); if that leaves the vector null, it uses the
    /// wave force file. It reads the nuOfEquations field directly, so the callers in this class
    /// read NuOfEquations first to load it.
    /// </summary>
    public static void SetTimeVector()
    {
        if (TimeVector != null)
            return;

        try
        {
            // A missing SSModel.nds returns from the method here, before the wave-file fallback is
            // tried.
            if (!OpenDisplacementFiles(true))
                return;

            int endsn = LoadCaseUtil.GetMaxLoadStep();
            int startsn = 0;

            int n = endsn - startsn + 1; // number of the steps.
            if (n > 0)
            {
                // TimeVector is allocated before reading, so a failure part-way leaves it non-null
                // with zeros for the unread steps, and the fallback below is then skipped.
                TimeVector = new double[n];
                // With NEQ 100, gap is 816 bytes and gap1 is 808, so after reading a time, seeking
                // 808 bytes lands on the next time. No seek follows the last step.
                int gap = (nuOfEquations + 2) * SizeOfDouble; // bytes between first equation of two steps
                int gap1 = gap - SizeOfDouble; // bytes between time and first equation forces at the same step.
                int pos = startsn * gap;
                DisplacementFileStream.Seek(pos, SeekOrigin.Begin);
                for (int i = 0; i < n; i++)
                {
                    TimeVector[i] = DisplacementReader.ReadDouble();
                    // skip current first equation and move to next gap time position.
                    if (i < TimeVector.Length - 1)
                        DisplacementFileStream.Seek(gap1, SeekOrigin.Current);
                }
            }
        }
        catch (Exception e)
        {
            CloseDisplacementFiles();
            MessageBox.Show("Failed to open file message: " + e.Message + "\r\nException: " + e.StackTrace);
        }

        // Reached when no vector was built from the displacement file, for example when
        // GetMaxLoadStep is below 0.
        if(TimeVector == null)
        {
            ArrayList tal = GetTimeArrayFromWaveForceFile();

            int count = tal.Count;
            if (count > 0)
            {
                TimeVector = new double[count];
                for (int i = 0; i < count; i++)
                    TimeVector[i] = (double)tal[i];
            }
        }
    }

    /// <summary>
    /// Collects step times from SSModel.wav: a leading 0.0, then the last value of each of ntseq
    /// records of nofel + 1 doubles, giving ntseq + 1 entries. Once the header has been read the
    /// file unit is open, and each exit after that closes it. Returns an empty list when the file
    /// is missing or a header count is not positive.
    /// </summary>
    public static ArrayList GetTimeArrayFromWaveForceFile()
    {
        ArrayList tal = new ArrayList();

        int fileUnit = 1;
        int[] nute = ReadSSModelWaveBasic(ref fileUnit);
        if (nute == null) return tal;

        int nli = nute[0];
        int nds = nute[1];
        int nofel = nute[2];
        int ntseq = nute[3];

        if (nds <= 0 || nofel <= 0 || ntseq <= 0)
        {
            ToFortranFile.CloseFile(ref fileUnit);
            return tal;
        }

        int n = nds;
        // The six integer vectors and three double vectors of nds values that come before the time
        // records are read only to move past them.
        GetNDKODfromWav(n, ref fileUnit);

        double[] values = new double[n];
        // get distance;
        ToFortranFile.ReadDoubleVec(ref fileUnit, values, ref n);
        ToFortranFile.ReadDoubleVec(ref fileUnit, values, ref n);
        ToFortranFile.ReadDoubleVec(ref fileUnit, values, ref n);

        int n1 = nofel + 1;
        double[] values1 = new double[n1];
        // time
        tal.Add(0.0);
        // Only each time record's final entry, the time, is kept; its first nofel entries are
        // discarded.
        for (int i = 1; i <= ntseq; i++)
        {
            ToFortranFile.ReadDoubleVec(ref fileUnit, values1, ref n1);
            double d = values1[nofel];
            tal.Add(d);
        }

        ToFortranFile.CloseFile(ref fileUnit);

        return tal;
    }
    /// <summary>
    /// Retrives unbalance load values for all loads in file SSmodel.wav
    /// </summary>
    /// <param name="isRatio">if false, the load is the magnitude of unbalance load.</param>
    /// <returns></returns>
    public static double[] GetUnbalanceLoad(bool isRatio, string type, int startsn, int endsn)
    {
        // Reads per-step rows from the load file that LoadCaseUtil picks and returns an array for
        // steps startsn to endsn, holding column 2 when isRatio is set and column 3 otherwise.
        // Only rows whose column 4 equals type are used, and steps with no matching row stay 0.
        // Returns null when the file does not exist.
        double[] loads = null;
        string fileName = LoadCaseUtil.GetLdfFileNameAvailable();// get SSModel.wateqw if it exists.

        if (File.Exists(fileName))
        {
            // One entry per step, so startsn 10 and endsn 19 give ten entries.
            int count = endsn - startsn + 1;
            StreamReader readFile = new StreamReader(fileName);
            try
            {
                loads = new double[count];
                string orgString;
                double ratio = 1;
                double load = 0;
                int seqNumber = 0;
                int rowNumber = 0, lastRowNumber = 0;
                string ds = null;
                while ((orgString = readFile.ReadLine()) != null)
                {
                    string[] substrs = com.solvetix.UtilG.StringUtil.SplitBlank(orgString);
                    // Skips rows with fewer than five fields and rows starting with SEQ_NO; rows
                    // whose fields fail to parse are skipped below.
                    if (substrs.Length < 5 || substrs[0].Equals("SEQ_NO"))  // title line
                        continue;

                    try
                    {
                        seqNumber = int.Parse(substrs[0]);
                        ratio = double.Parse(substrs[2]);
                        load = double.Parse(substrs[3]);
                        ds = substrs[4];
                    }
                    catch
                    {
                        continue;
                    }

                    // Reading stops at the first row past endsn, so rows must be in ascending step
                    // order.
                    if (seqNumber > endsn)
                        break;

                    if (!type.Equals(ds))
                        continue;

                    // Step numbers become array indexes: with startsn 10, a row for step 12 goes
                    // to loads[2]. Rows before startsn give negative indexes and are ignored.
                    seqNumber -= startsn;

                    if (rowNumber != lastRowNumber)
                        lastRowNumber = rowNumber;

                    if (seqNumber > -1 && seqNumber < count)
                    {
                        if (isRatio)
                            loads[seqNumber] = ratio;
                        else
                            loads[seqNumber] = load;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                readFile.Close();
            }
        }
        return loads;
    }

    /// <summary>
    /// Runs the library's load computation for the named load case at an elevation and returns the
    /// count it reports.
    /// </summary>
    public static int CapSeaLoad(double elevation, int flag, string activeLoadCaseName)
    {
        int nchar = activeLoadCaseName.Length;
        int count1 = 0;
        DoSeaLoad(ref elevation, ref count1, ref flag, ref nchar, activeLoadCaseName);
        return count1;
    }

    /// <summary>
    /// read data from file SSMdel.wav
    /// </summary>
    public static int[] ReadSSModelWaveBasic(ref int inputFileUnit)
    {
        // Opens SSModel.wav on the given unit and returns its four header integers, raising the
        // step count to the first number in SSModel.wavno when that number is larger. Returns null
        // when the file is missing or cannot be opened; otherwise the unit stays open and the
        // caller must close it.
        string fname = LoadCaseUtil.GetValidFileFullName("SSModel.wav");
        if (!File.Exists(fname))
            return null;

        // open waveforce data file
        int io = ToFortranFile.OpenReadFile(ref inputFileUnit, fname);
        if (io < 0)
        {
            Console.WriteLine("Fail to open file " + fname + ".");
            return null;
        }

        // read basic parameters.
        int n = 4;
        int[] values = new int[n];
        ToFortranFile.ReadIntVec(ref inputFileUnit, values, ref n);

        // The step number in the .wav may be less than the actual step number
        // Solve equation step typically generates more steps than regular process
        int cs = GetMaxLoadStep0(LoadCaseUtil.GetFullName("SSModel.wavno"));
        // GetMaxLoadStep0 gives -1 for a missing SSModel.wavno, so a missing file leaves a
        // non-negative header count unchanged.
        if (cs > values[3])
            values[3] = cs;

        return values;
    }
    /// <summary>
    /// Get number of time steps in file SSModel.wav.
    /// </summary>
    public static int GetWaveForceTotalNS()
    {
        // Returns the header step count, or -1 when the file is absent or any of the three counts
        // is not positive. The unit is closed right after the header read.
        int fileUnit = 1;
        int[] nute = ReadSSModelWaveBasic(ref fileUnit);
        if (nute == null) return -1;

        int nli = nute[0];
        int nds = nute[1];
        int nofel = nute[2];
        int ntseq = nute[3];

        ToFortranFile.CloseFile(ref fileUnit);
        if (nds <= 0 || nofel <= 0 || ntseq <= 0)
            return -1;
        else
            return ntseq;
    }
    /// <summary>
    /// Switches both the library and SeaPostFiles to a load-case folder. The native readers in this
    /// class are called after this so that they read the intended case.
    /// </summary>
    public static void SetLoadCaseTo(string loadcase)
    {
        int length = loadcase.Length;

        SetLoadcase(loadcase, ref length);

        SeaPostFiles.SetPostElementsFor(loadcase);
    }
    /// <summary>
    /// Uses the load case currently selected in LoadCaseUtil.
    /// </summary>
    public static void SetLoadCaseToSelected()
    {
        SetLoadCaseTo(LoadCaseUtil.GetLoadCaseFullName());
    }
    /// <summary>
    /// Read information from file SSModel.wav
    /// </summary>
    public static int[,] GetNDKODfromWav(int NODES, ref int fileUnit)
    {
        // Reads six consecutive integer vectors of NODES entries from an open unit into a NODES ×
        // 6 array, filling column k from the k-th vector.
        int Nlin = NODES;
        int[,] NKOD = new int[Nlin, 6];
        int[] LINE = new int[Nlin];

        ToFortranFile.ReadIntVec(ref fileUnit, LINE, ref Nlin);
        for (int I = 0; I < Nlin; I++)
            NKOD[I, 0] = LINE[I];
        ToFortranFile.ReadIntVec(ref fileUnit, LINE, ref Nlin);
        for (int I = 0; I < Nlin; I++)
            NKOD[I, 1] = LINE[I];
        ToFortranFile.ReadIntVec(ref fileUnit, LINE, ref Nlin);
        for (int I = 0; I < Nlin; I++)
            NKOD[I, 2] = LINE[I];
        ToFortranFile.ReadIntVec(ref fileUnit, LINE, ref Nlin);
        for (int I = 0; I < Nlin; I++)
            NKOD[I, 3] = LINE[I];
        ToFortranFile.ReadIntVec(ref fileUnit, LINE, ref Nlin);
        for (int I = 0; I < Nlin; I++)
            NKOD[I, 4] = LINE[I];
        ToFortranFile.ReadIntVec(ref fileUnit, LINE, ref Nlin);
        for (int I = 0; I < Nlin; I++)
            NKOD[I, 5] = LINE[I];

        return NKOD;
    }

    // all member file scope
    private static int[] equations = null;
    /// <summary>
    /// Together with nuOfEquations, -1 means not loaded yet, and 0 means a load ran but SSModel.nct
    /// gave nothing.
    /// </summary>
    private static int nuOfNodes = -1;
    private static int nuOfEquations = -1;
    /// <summary>
    /// Step times, built once by SetTimeVector and cleared by Initialize.
    /// </summary>
    private static double[] TimeVector = null;

    /// <summary>
    /// Shared reader over SSModel.nds, opened lazily by OpenDisplacementFiles and used by every
    /// seek-based displacement reader here.
    /// </summary>
    public static BinaryReader DisplacementReader = null;
    public static FileStream DisplacementFileStream = null;

    /// <summary>
    /// Step maxima keyed by load-case folder, filled by GetMaxLoadStep1.
    /// </summary>
    private static SortedList MaxNumberOfSteps = new SortedList();
    /// <summary>
    /// Buffer that GetDisplacementVector(int) reuses and returns.
    /// </summary>
    private static double[] disVector = null;
} // end class ToSeaStar
}
