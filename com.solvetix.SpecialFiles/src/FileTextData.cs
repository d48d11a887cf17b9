using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles {
    /// <summary>
    /// FileTextData saves all data into the file with readable characters.
    /// With the version number in the file, the file format can be changed in the new version.
    /// </summary>
    public class FileTextData : WriteToTextFile {
        /// <summary>
        /// The string to mark version number
        /// </summary>
        private const string VersionId = "//Version=";

        /// <summary>
        /// The number marking the version which must start from 1.
        /// This should be read from the file if the version number is not set so far.
        /// </summary>
        protected int VersionNo = 0;

        /// <summary>
        /// The system that saves the model and the results data.
        /// This should be read from the file if not set so far.
        /// </summary>
        protected UnitSystem UnitToSave = null;

        /// <summary>
        /// The constructor to create a file to save data into.
        /// </summary>
        /// <param name="path">The directory to save the file</param>
        /// <param name="fileName">The name of the file</param>
        public FileTextData(string path, string fileName):base(path, fileName) {
        }

        /// <summary>
        /// The constructor to create a file to save data into.
        /// </summary>
        /// <param name="path">The directory to save the file</param>
        /// <param name="fileName">The name of the file</param>
        /// <param name="unitNameToSave">The unit name for saving and display</param>
        public FileTextData(string path, string fileName, string unitNameToSave):base(path, fileName) {
            SetUnitSystem(unitNameToSave);
        }

        /// <summary>
        /// Get the unit name id string to be used in form save and save file.
        /// </summary>
        /// <returns>The string for the identifier</returns>
        private string GetUnitNameId() {
            // Built from UnitSystem.NAME, so writing and reading always use the same key.
            return "//" + UnitSystem.NAME + "=";
        }

        /// <summary>
        /// Write the header of the file to save into the header.
        /// If derived class defines much more data to save in the header,
        /// This method must be overridden and WriteHeader must be called inside this.
        /// </summary>
        public virtual void WriteHeader() {
            // Each value is written only when set, so a file with VersionNo 0 or no unit system
            // has no such line and ReadHeader leaves that field unchanged.
            if (VersionNo>0) {
                WriteLine(VersionId+VersionNo.ToString());
            }
            if (UnitToSave != null) {
                WriteLine(GetUnitNameId() + UnitToSave.GetName());
            }
        }

        /// <summary>
        /// Read the header of the file in the header.
        /// This is commonly used for deriving classes.
        /// If derived class defines much more data to save in the header,
        /// ReadHeader must be called firstly.
        /// The file must exist first.
        /// </summary>
        public bool ReadHeader() {
            if (!File.Exists(FileName)) {
                return false;
            }

            StreamReader sr = new StreamReader(FileName);
            try {
                while (true) {
                    string sData = sr.ReadLine();
                    if (sData == null) {
                        break;
                    }
                    sData = sData.Trim();
                    // Header lines must start with "//"; blank lines are skipped, and the first
                    // other line ends the header so body data is never parsed as a key.
                    if (!sData.StartsWith("//") && sData.Trim().Length>0) {
                        break;
                    }

                    // The version key is checked first, so a line holding both keys sets only the
                    // version number; int.Parse takes everything after the key, so trailing text
                    // makes it throw and the message box is shown.
                    int index = sData.IndexOf(VersionId);
                    if (index >= 0){
                        index += VersionId.Length;
                        VersionNo = int.Parse(sData.Substring(index));
                    }
                    else {
                        string unitNameId = GetUnitNameId();
                        index = sData.IndexOf(unitNameId);
                        if (index >= 0) {
                            index += unitNameId.Length;
                            UnitToSave = new UnitSystem(sData.Substring(index));
                        }
                    }
                    // Stops once both values are known, so later comment lines cannot overwrite
                    // them; if either is missing the loop runs to the first data line or end of
                    // file.
                    if (VersionNo > 0 && UnitToSave!=null) {
                        break;
                    }
                }
            }
            catch (Exception e) {
                // Values read before the failing line are kept, so VersionNo or UnitToSave may be
                // only partly filled.
                MessageBox.Show(e.Message, "Fail to read the header of file " + FileName);
            }
            finally {
                // Closes the reader on every path, including after a parse error.
                sr.Close();
            }
            // True only means the file exists: a parse failure is reported by the message box, and
            // whatever was read before the failure stays set.
            return true;
        }

        /// <summary>
        /// Sets the unit system to save the file.
        /// </summary>
        /// <param name="unitSystemToSave">The unit system associated with unit name. This will be saved to the file.</param>
        public void SetUnitSystem(string unitSystemToSave) {
            UnitToSave = new UnitSystem(unitSystemToSave);
        }

        /// <summary>
        /// Convert any data to the String for display purpose.
        /// </summary>
        /// <param name="data">The data to convert to string</param>
        /// <returns>The converted string to display</returns>
        public string ToDisplayString(Object data) {
            return ObjectUtil.ToDisplayString(data);
        }

        /// <summary>
        /// Changes database length to the length of the unit system of this text file and then displays it.
        /// </summary>
        /// <param name="data">The data to convert to string</param>
        /// <returns>The converted string to display</returns>
        public string ToDisplayLength(double data) {
            // Needs UnitToSave to be set by the constructor, SetUnitSystem or ReadHeader;
            // otherwise this call fails on null.
            return ObjectUtil.ToDisplayString(UnitToSave.FromDbLength(data));
        }

        /// <summary>
        /// Changes the Display length in UnitSystem of this text file to the database length.
        /// </summary>
        /// <param name="data">The display string to be converted</param>
        /// <returns>The length in database length</returns>
        public double FromDisplayLength(string data) {
            // The same precondition applies: UnitToSave must be set before converting back.
            return UnitToSave.ToDbLength(data);
        }
    }
}
