/*
 * Saves and loads the current history, a list of current profiles, through the base class binary
 * format in CurrentProfiles.dat, and exports profiles as text. Read uses the data file when
 * ProjectUtil can open it; otherwise it builds a single profile from the CURRENT_PROFILE and
 * CURRENT_OCCUR_TIME project properties that DfCurrent.Write stores. The static text methods run
 * file dialogs, convert data through CurrentHistory helpers and remember the chosen file in the
 * IMPORT_FILE user property, so the next dialog starts from it.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfCurrentHistory : CurrentHistory
    {
        private const string DataFileName = "CurrentProfiles.dat";

        /// <summary>
        /// Created once from the UNIT_SYSTEM setting when the object is constructed.
        /// </summary>
        protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        public DfCurrentHistory() { }
        public DfCurrentHistory(CurrentHistory ch) : base(ch) { }

        public bool Read()
        {
            FileStream fs = ProjectUtil.GetFileStreamWithoutMessage(DataFileName);
            if (fs == null)
            {
                // The fallback profile is parsed from the comma-separated property text and starts
                // at CURRENT_OCCUR_TIME, with 0 as the default passed to GS.GetDouble; it is
                // appended to Profiles without clearing any earlier entries.
                DtCurrentProfile dtcp = new DtCurrentProfile(GS.GetString(CapPropList.CURRENT_PROFILE));
                dtcp.StartingTime = GS.GetDouble(CapPropList.CURRENT_OCCUR_TIME,0);
                this.Profiles.Add(dtcp);
                return true;
            }

            // There is no catch, so an exception from base.Read reaches the caller after the
            // streams close; a normal return is therefore always true.
            bool success = false;
            BinaryReader inFile = new BinaryReader(fs);
            try
            {
                base.Read(inFile);
                success = true;
            }
            finally
            {
                inFile.Close();
                fs.Close();
            }
            return success;
        }
        public bool Write()
        {
            bool success = false;
            // Create truncates an existing file, so no trailing bytes from an older, longer file
            // remain.
            FileStream fs = new FileStream(ProjectUtil.GetFullName(DataFileName), FileMode.Create);
            BinaryWriter outFile = new BinaryWriter(fs);// Create the writer for data.
            try
            {
                base.Write(outFile);
                success = true;
            }
            finally
            {
                fs.Close();
                outFile.Close();
            }
            return success;
        }
     
        /// <summary>
        /// Writes exactly maxNoOfElevations rows after calling cp.SortedIncreaseDepth, repeating
        /// the last elevation to pad short profiles. With 3 elevations and a maximum of 5, the rows
        /// use elevations 0, 1, 2, 2, 2. Only the velocity is scaled by blockageFactor; the
        /// direction vector is written unscaled.
        /// </summary>
        public void WriteProfile(StreamWriter outFile, double blockageFactor, CurrentProfile cp, int maxNoOfElevations)
        {
            cp.SortedIncreaseDepth();
            for (int i = 0; i < maxNoOfElevations; i++)
            {
                if (i < cp.NoOfElevations)
                {
                    double val = cp.Velocity(i);
                    Double3D vect = cp.Vector(i);
                    val = val * blockageFactor;
                    outFile.Write(To10Chars(cp.Depth(i)));
                    outFile.Write(To10Chars(vect.X));
                    outFile.Write(To10Chars(vect.Y));
                    outFile.Write(To10Chars(vect.Z));
                    outFile.WriteLine(To10Chars(val));
                }
                else
                {
                    int nn = cp.NoOfElevations - 1;
                    double val = cp.Velocity(nn);
                    Double3D vect = cp.Vector(nn);
                    val = val * blockageFactor;
                    outFile.Write(To10Chars(cp.Depth(nn)));
                    outFile.Write(To10Chars(vect.X));
                    outFile.Write(To10Chars(vect.Y));
                    outFile.Write(To10Chars(vect.Z));
                    outFile.WriteLine(To10Chars(val));
                }
            }
        }
        /// <summary>
        /// Writes one space-separated line per elevation in cp's current order, with no sorting, no
        /// padding and default number formatting; the velocity is scaled as in WriteProfile.
        /// </summary>
        public void WriteProfileCapStar(StreamWriter outFile, double blockageFactor, CurrentProfile cp)
        {
            for (int i = 0; i < cp.NoOfElevations; i++)
            {
                double val = cp.Velocity(i);
                Double3D vect = cp.Vector(i);
                val = val * blockageFactor;
                outFile.WriteLine(cp.Depth(i) + " " + vect.X + " " + vect.Y + " " + vect.Z + " " + val);
            }
        }

        /// <summary>
        /// fileLocation is passed by ref; after a confirmed save it is set to the folder of the
        /// chosen file, so the next dialog opens there. Cancelling leaves both fileLocation and the
        /// IMPORT_FILE setting unchanged.
        /// </summary>
        public static void SaveCurrentProfileTextData(ref string fileLocation, ArrayList currentProfiles, UnitSystem unit, int dirType)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            if (fileLocation != null)
            {
                saveFileDialog.InitialDirectory = fileLocation;
            }
            else
            {
                saveFileDialog.InitialDirectory = ProjectUtil.GetFolderFullName();
            }

            string fileName = (string)GS.UserProp.Get(CapPropList.IMPORT_FILE);

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ArrayList ar = null;
                // A dirType of 0 exports directions as angles; any other value exports them as
                // vectors.
                if (dirType == 0)
                {
                    ar = CurrentHistory.GetCurrentDataInAngle(currentProfiles, unit);
                }
                else
                {
                    ar = CurrentHistory.GetCurrentDataInVector(currentProfiles, unit);
                }
                FileUtil.Write(saveFileDialog.FileName, ar);
                // Stored so that ReadCurrentProfileTextData pre-fills its dialog with this file.
                GS.UserProp.Put(CapPropList.IMPORT_FILE, saveFileDialog.FileName);
                fileLocation = FileUtil.GetValidFolder(saveFileDialog.FileName);
                ProjectUtil.EditFile(saveFileDialog.FileName);
            }
        }
        public static ArrayList ReadCurrentProfileTextData(string fileLocation, UnitSystem unit, int dirType)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (fileLocation == null)
            {
                openFileDialog.InitialDirectory = ProjectUtil.GetFolderFullName();
            }
            else
            {
                openFileDialog.InitialDirectory = fileLocation;
            }
            openFileDialog.FileName = (string)GS.UserProp.Get(CapPropList.IMPORT_FILE);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The file is read through FileUtil.Read with 5 as its second argument, then
                // converted to profiles using unit and dirType.
                ArrayList ar = FileUtil.Read(openFileDialog.FileName, 5);
                ArrayList cp = CapView.Objects.CurrentHistory.ConvertCurrentProfileTextData(ar, unit, dirType);
                // When reading produced data but conversion returned null, the file is opened with
                // ProjectUtil.EditFile. Null is still returned, just as it is when the dialog is
                // cancelled.
                if (ar != null && cp == null)
                {
                    ProjectUtil.EditFile(openFileDialog.FileName);
                }
                return cp;
            }
            return null;
        }
    }
}
