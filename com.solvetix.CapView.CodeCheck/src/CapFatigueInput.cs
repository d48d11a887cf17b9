/*
 * Holds the spectral fatigue control values (wave period, stress history scale and base load step)
 * and moves them between memory and the control file, whose name FileName gives as CapFatigue.inp.
 * WriteInput writes a version 2 file that ReadAndClose reads back line by line in the same order.
 * WriteComments echoes the values into a result file and adds a warning when the base load step is
 * not -1. Set and EqualD copy and compare the base data together with these three fields.
 */
namespace com.solvetix.CapView.CodeCheck {
    using com.solvetix.Objects;
    using System;
    using System.IO;
    using com.solvetix.UtilG;

    public class CapFatigueInput : FatigueFile {
        public static string InputFileNameStatic = "CapFatigue.inp";

        // has data only by default. Save to disk if it does not exist
        public double Period = 0;

        public double Scalehis = 1.0; // scale stress


        // if none is user defined, last step of LC result is used for static loads
        // or Spectral Fatigue can have 0 to last step as users wish.
        public int BaseLoadStep = -1;


        public CapFatigueInput(String folderName)
            : base(folderName) {
        }
        public CapFatigueInput(CapFatigueInput rfi)
            : base(rfi) {
            Set(rfi);
        }

        public override String FileName() {
            return InputFileNameStatic;
        }
        public void Set(CapFatigueInput rfi) {
            base.Set(rfi);

            Period = rfi.Period;


            Scalehis = rfi.Scalehis; // scale stress
            BaseLoadStep = rfi.BaseLoadStep;
        }

        public bool EqualD(CapFatigueInput rfi) {
            if (!base.EqualD(rfi)) return false;
            return EqualDataOnly(rfi);
        }
        /// <summary>
        /// Period and BaseLoadStep must match exactly, while Scalehis only has to match after
        /// display rounding.
        /// </summary>
        public bool EqualDataOnly(CapFatigueInput rfi) {
            if ((Period != rfi.Period)
                || (BaseLoadStep != rfi.BaseLoadStep)
               )
                return false;


            if (!ObjectUtil.EqualUnderDisplay(Scalehis, rfi.Scalehis))
                return false;
            return true;
        }
        /// <summary>
        /// Writes the current values in the line order ReadAndClose expects, with a value followed
        /// by a description on each line. Returns false after a dialog if the file cannot be
        /// opened.
        /// </summary>
        public bool WriteInput() {
            SetInputfile();
            WriteToTextFile writeRF = new WriteToTextFile(InputFileName);
            if (writeRF.OpenFileToWriteAlways() == null) {
                System.Windows.Forms.MessageBox.Show(InputFileName
                                                     + " cannot be open to write.", "File Error");
                return false;
            }
            writeRF.WriteLine("//Spectral Fatigue Analysis Control Data");
            writeRF.WriteLine("2 = version number");
            writeRF.WriteLine(Period + " = Period (sec)");
            writeRF.WriteLine(Scalehis + " = scale history");
            writeRF.WriteLine(BaseLoadStep +
                              " = Base Load Step number for reference static load removal");

            writeRF.CloseFileToWrite();
            return true;
        }
        public void WriteComments(WriteToTextFile writeSCF) {
            writeSCF.WriteLine("// Spectral Fatigue control data (in units of kip and ft)");
            writeSCF.WriteLine("// 2 = version number");
            writeSCF.WriteLine("// " + Period + " = Period (sec)");
            writeSCF.WriteLine("// " + Scalehis + " = scale history");
            writeSCF.WriteLine("// " + BaseLoadStep +
                               " = Base Load Step number for static load removal from stress and SCF calculation");
            if (BaseLoadStep != -1) {
                writeSCF.WriteLine("//   Warning! For Spectral Fatigue analysis, the recommended Base Load Step is -1 for removal of the last static load step load.");
            }
        }
        /// <summary>
        /// Returns false when the file is missing or cannot be opened. The lines are read in order:
        /// version, Period, Scalehis, then BaseLoadStep for version 2 and later.
        /// </summary>
        public bool ReadAndClose() {
            SetInputfile();
            if (!File.Exists(InputFileName)) {
                return false;
            }

            ReadAsciiFlexibleFormat rf = new ReadAsciiFlexibleFormat(InputFileName);
            if (!rf.OpenFile()) {
                return false;
            }

            bool isOk = true;
            string[] dataInLine = rf.GetNextLineDataInArray();
            int version = Int32.Parse(dataInLine[0]);

            dataInLine = rf.GetNextLineDataInArray();
            try {
                Period = Double.Parse(dataInLine[0]);
                dataInLine = rf.GetNextLineDataInArray();
                Scalehis = Double.Parse(dataInLine[0]);
                // A nonpositive scale is replaced by 1.
                if (Scalehis <= 0) Scalehis = 1;
                dataInLine = rf.GetNextLineDataInArray();
                BaseLoadStep = -1;
                if (version > 1) {
                    // BaseLoadStep is read only when the line has more than one token. "3 = Base
                    // Load ..." gives 3, while a bare "3" leaves -1.
                    if (dataInLine != null && dataInLine.Length > 1) {
                        BaseLoadStep = Int32.Parse(dataInLine[0]);
                    }
                    dataInLine = rf.GetNextLineDataInArray();
                }
            } catch {
                isOk = false;
            } finally {
                rf.CloseFile();
            }
            return isOk;
        }
    }
}
