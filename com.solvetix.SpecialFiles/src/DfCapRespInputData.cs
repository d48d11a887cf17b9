/*
 * Holds the response spectrum input for one load case directory and moves it between memory and
 * the fixed-column text file CapResp.inp, plus a derived CapCut.inp. Read opens the file and
 * ReadData parses a header line, then for each spectrum a header line followed by one line per
 * point, then one line per combination. WriteAlways emits the same column layout, so a written
 * file reads back into the same fields. Spectrum ordinates are multiplied by Gravity on reading
 * and divided by it on writing, so memory holds scaled values and the file unscaled ones. Write
 * asks before overwriting an existing file, and Write(elevList) adds CapCut.inp only after that
 * succeeds.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{

    /**
	 * An in-memory data file with file name CapResp.inp.
	 */
    public class DfCapRespInputData : CapRespInputData
    {
        /// <summary>
        /// GetCapRespFileFullName joins this name to LoadCasePath, or returns it bare when no
        /// directory is set.
        /// </summary>
        public const string CapRespFileName = "CapResp.inp";

        /**
         * directory of load cases
         */
        private string LoadCasePath;


        /// <summary>
        /// Copies the base data, then the directory, so the copy reads and writes the same files as
        /// rid.
        /// </summary>
        public DfCapRespInputData(DfCapRespInputData rid)
            : base(rid)
        {
            LoadCasePath = rid.LoadCasePath;
        }

        /// <summary>
        /// Only the directory is set here; spectra and combinations are filled by Read.
        /// </summary>
        public DfCapRespInputData(string loadCaseDirectory)
        {
            LoadCasePath = loadCaseDirectory;
        }



        /// <summary>
        /// Joins with a backslash; a null directory gives the bare file name.
        /// GetCapCutFullInputName and DeleteFile resolve names the same way.
        /// </summary>
        public string GetCapRespFileFullName()
        {
            if (LoadCasePath == null)
            {
                return CapRespFileName;
            }
            else
            {
                return LoadCasePath + "\\" + CapRespFileName;
            }
        }


        /// <summary>
        /// If the file cannot be opened, the method returns with no message and the data in memory
        /// unchanged. A parse failure is shown in a message box, and fields assigned before the
        /// failure keep their new values. Once the file is open, it is closed in every case.
        /// </summary>
        public void Read()
        {
            // set spectra data
            string inpname = GetCapRespFileFullName();
            ReadAsciiFixedFormatFile file = new ReadAsciiFixedFormatFile(inpname);

            if (!file.OpenFile())
            {
                return;
            }

            try
            {
                ReadData(file);
            }
            catch (Exception e)
            {
                MessageBox.Show("Fail to read data from file, " + inpname + ".\r\n" + e.Message, "File Error!");
            }
            finally
            {
                file.CloseFile();
            }
        }


        /// <summary>
        /// Columns are given as zero-based start and width. The header line holds 0/5 spectrum
        /// count, 5/5 ABS count, 10/5 RMS count, 15/10 gravity, 25/5 MFlag and 30/10 damping. The
        /// lines must follow in order: the header, each spectrum's header and its points, then
        /// NoOfCombABS + NoOfCombRMS combination lines.
        /// </summary>
        private void ReadData(ReadAsciiFixedFormatFile inpFile)
        {
            inpFile.GetNextLine();
            int No_of_Spectra_Curves = inpFile.ReadInt(0, 5);
            NoOfCombABS = inpFile.ReadInt(5, 5);
            NoOfCombRMS = inpFile.ReadInt(10, 5);
            Gravity = inpFile.ReadDouble(15, 10);
            MFlag = inpFile.ReadInt(25, 5);
            DampingRatio = inpFile.ReadDouble(30, 10);

            // read spectra
            Spectra = new ArrayList();
            for (int i = 0; i < No_of_Spectra_Curves; i++)
            {
                CapRespSpectrum crs = new CapRespSpectrum();
                inpFile.GetNextLine();
                // In a spectrum header, the point count is at column 15, an 'F' at column 9 marks
                // frequency data, and 'LOG' at columns 12 to 14 marks a log axis. The title is
                // everything from column 20: a line of exactly 20 characters gives an empty title,
                // a shorter one null.
                int nopts = inpFile.ReadInt(15, 5);
                crs.TypeFreq = inpFile.ReadChar(9) == 'F' ? 1 : 0;
                crs.LinLog = "LOG".Equals(inpFile.ReadString(12, 3)) ? 1 : 0;
                crs.Title = (inpFile.CurrentLine == null || inpFile.CurrentLine.Length < 20
                    ? null : inpFile.CurrentLine.Substring(20));
                crs.Spectrum.Clear();
                for (int j = 0; j < nopts; j++)
                {
                    inpFile.GetNextLine();
                    // The abscissa is in columns 0 to 9 and the ordinate in 10 to 19, multiplied
                    // by Gravity. For example, 0.5 with Gravity 9.81 is stored as 4.905, and
                    // WriteAlways divides it back to 0.5.
                    crs.Spectrum.Add(key: inpFile.ReadDouble(0, 10), value: inpFile.ReadDouble(10, 10) * Gravity);
                }
                Spectra.Add(crs);
            }

            // read combinations
            Combinations = new ArrayList();
            // ABS and RMS combinations are read alike; the kind of each comes from its own type
            // column, not from which count it falls in.
            for (int i = 0; i < NoOfCombABS + NoOfCombRMS; i++)
            {
                inpFile.GetNextLine();
                CapRespCombination crc = new CapRespCombination();
                crc.SpectralCombType = GetSpectralCombType(inpFile.ReadString(0, 3));
                crc.ModalCombType = GetModalCombType(inpFile.ReadString(5, 3));
                // Spectrum numbers are one-based in the file and zero-based in memory, so a 3 in
                // the file becomes index 2; WriteAlways adds the 1 back.
                crc.XSpectrumID = inpFile.ReadInt(10, 5) - 1;
                crc.YSpectrumID = inpFile.ReadInt(15, 5) - 1;
                crc.ZSpectrumID = inpFile.ReadInt(20, 5) - 1;
                crc.XScaleFactor = inpFile.ReadDouble(25, 10, 1.0);
                crc.YScaleFactor = inpFile.ReadDouble(35, 10, 1.0);
                crc.ZScaleFactor = inpFile.ReadDouble(45, 10, 1.0);
                Combinations.Add(crc);
            }
        }

        /// <summary>
        /// Maps 0 to ABS and every other code to RSS. The string overload below is its inverse and
        /// reads any unknown text as RSS (1).
        /// </summary>
        public string GetSpectralCombType(int type)
        {
            switch (type)
            {
                case 0:
                    return "ABS";
                case 1:
                    return "RSS";
                default:
                    return "RSS";
            }
        }

        public int GetSpectralCombType(string type)
        {
            switch (type)
            {
                case "ABS":
                    return 0;
                case "RSS":
                    return 1;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Codes 0 to 4 follow the order ABS, RSS, CQC, NRL, MNL. An unrecognised label, null
        /// included, gives CQC (2), and the int overload below maps out-of-range codes back to CQC.
        /// </summary>
        public int GetModalCombType(string kmode)
        {
            switch (kmode)
            {
                case "ABS":
                    return 0;
                case "RSS":
                    return 1;
                case "CQC":
                    return 2;
                case "NRL":
                    return 3;
                case "MNL":
                    return 4;
                default:
                    return 2;
            }
        }

        public string GetModalCombType(int kmode)
        {
            switch (kmode)
            {
                case 0:
                    return "ABS";
                case 1:
                    return "RSS";
                case 2:
                    return "CQC";
                case 3:
                    return "NRL";
                case 4:
                    return "MNL";
                default:
                    return "CQC";
            }
        }

        /**
         * Write to CapResp.inp.
         * @return true if it successfully writes.
         */
        public bool Write(ArrayList elevList)
        {
            // The && short-circuits, so CapCut.inp is written only when CapResp.inp was written;
            // declining the overwrite prompt skips both.
            return Write() && WriteCapCutFile(elevList);
        }

        /**
         * Write to CapResp.inp.
         * @return true if it successfully writes.
         */
        public bool Write()
        {
            string inputFile = GetCapRespFileFullName();
            // The prompt and the removal of Resp.PFactors happen only when CapResp.inp already
            // exists; a new file is written without asking. Any answer but Yes returns false and
            // writes nothing.
            if (File.Exists(inputFile))
            {
                if (!DialogResult.Yes.Equals(MessageBox.Show(
                    "Response spectrum data have been changed. Do you want to save the new data into file " + inputFile + "?",
                    "Confirmation",
                    MessageBoxButtons.YesNo)))
                {
                    return false;
                }

                // Resp.PFactors in the load case directory is removed before the new input is
                // written, and stays removed even if that write then fails.
                DeleteFile("Resp.PFactors");
            }

            // WriteAlways's result is returned, so a failed write gives false.
            return WriteAlways(inputFile);
        }

        /// <summary>
        /// Deletes only if the file is present, so a missing file is not an error.
        /// </summary>
        private void DeleteFile(string respFile)
        {
            if (LoadCasePath != null)
            {
                respFile = LoadCasePath + "\\" + respFile;
            }
            if (File.Exists(respFile))
            {
                File.Delete(respFile);
            }
        }

        public string GetCapCutFullInputName()
        {
            string inputFile = "CapCut.inp";
            if (LoadCasePath == null)
            {
                return inputFile;
            }
            else
            {
                return LoadCasePath + "\\" + inputFile;
            }
        }

        public bool WriteCapCutFile(ArrayList elevList)
        {
            string inputFile = GetCapCutFullInputName();


            // CapCut.Forces is deleted only after CapCut.inp has been opened for writing; if the
            // open fails, CapCut.Forces stays in place.
            WriteToTextFile wf = new WriteToTextFile(inputFile);
            if (wf.OpenFileToWriteAlways() == null)
            {
                return false;
            }

            DeleteFile("CapCut.Forces");

            bool success = false;
            try
            {
                // The modal combination written is the first combination's, or CQC (2) when there
                // are none.
                int kMode = 2;
                if (Combinations.Count > 0)
                {
                    kMode = ((CapRespCombination)Combinations[0]).ModalCombType;
                }

                wf.WriteLine(GetModalCombType(kMode));
                wf.WriteLine(DampingRatio.ToString());
                // elevList must hold boxed doubles in order. The file gets the number of adjacent
                // pairs, then each pair's midpoint: for elevations 0, 10 and 30 it writes 2, then
                // 5 and 20. A one-element list writes 0 and no midpoints. An element that is not a
                // double throws, which is shown in a message box and returns false.
                wf.WriteLine((elevList.Count - 1).ToString());
                for (int i = 1; i < elevList.Count; i++)
                {
                    double height = ((double)elevList[i - 1] + (double)elevList[i])/2.0;
                    wf.WriteLine(height.ToString());
                }
                success = true;
            }
            catch (Exception e) { MessageBox.Show(e.Message, "Fail to write data to file, " + inputFile); }
            finally
            {
                wf.CloseFileToWrite();
            }

            return success;
        }

        /**
         * Write data in memory into an input file.
         * @param inputFile an input file
         * @return true if success; false otherwise.
         */
        public bool WriteAlways(string inputFile)
        {
            WriteToTextFile wf = new WriteToTextFile(inputFile);
            if (wf.OpenFileToWriteAlways() == null)
            {
                return false;
            }

            bool success = false;
            try
            {
                // The header counts are rewritten so that every combination falls under the RMS
                // count and the ABS count is 0. ReadData only uses their sum, and each line
                // carries its own spectral type, so this split does not change what is read back.
                NoOfCombABS = 0;
                NoOfCombRMS = Combinations.Count;

                wf.Write5Chars(Spectra.Count); // 0-5
                wf.Write5Chars(NoOfCombABS); // 5 - 10
                wf.Write5Chars(NoOfCombRMS);  // 10 - 15
                wf.Write10Chars(Gravity); // 15-25
                wf.Write5Chars(MFlag); // 25-30
                wf.Write10Chars(DampingRatio); // 30-40
                wf.WriteLine("");

                for (int i = 0; i < Spectra.Count; i++)
                {
                    CapRespSpectrum crs = (CapRespSpectrum)Spectra[i];
                    // Each spectrum header has its number in columns 0 to 4, 'F' or 'T' at column
                    // 9, 'LOG' or 'LIN' at 12 to 14, the point count at 15 to 19 and the title
                    // from column 20. These are the positions ReadData reads.
                    wf.Write5Chars(i + 1);
                    if (crs.TypeFreq == 1)
                    {
                        wf.Write("    F");
                    }
                    else
                    {
                        wf.Write("    T");
                    }

                    if (crs.LinLog == 1)
                    {
                        wf.Write("  LOG");
                    }
                    else
                    {
                        wf.Write("  LIN");
                    }

                    wf.Write5Chars(crs.Spectrum.Count);
                    wf.WriteLine(crs.Title);
                    for (int j = 0; j < crs.Spectrum.Count; j++)
                    {
                        // Points are written in the key order of Spectrum: the key is looked up by
                        // index, then the value by key.
                        double period = (double)crs.Spectrum.GetKey(j);
                        double acce = (double)crs.Spectrum[period];
                        wf.Write10Chars(period); // freq
                        wf.Write10Chars(acce / Gravity);
                        wf.WriteLine("");

                        // error check
                        if (period <= 0.0)
                        {
                            // A non-positive period is reported through MessageUtil.BadData with
                            // the spectrum's title.
                            MessageUtil.BadData(
                               "Periods of any spectra must be greater than zero. Please check your input data for " +
                                crs.Title + ".");
                        }

                    }
                }

                for (int i = 0; i < NoOfCombABS + NoOfCombRMS; i++)
                {
                    CapRespCombination crc = (CapRespCombination)Combinations[i];
                    // Each type label takes three characters plus two spaces. That puts the modal
                    // label at column 5, the spectrum numbers at 10, 15 and 20, and the scale
                    // factors at 25, 35 and 45, matching ReadData.
                    wf.Write(GetSpectralCombType(crc.SpectralCombType) + "  ");
                    wf.Write(GetModalCombType(crc.ModalCombType) + "  ");
                    wf.Write5Chars(crc.XSpectrumID + 1);
                    wf.Write5Chars(crc.YSpectrumID + 1);
                    wf.Write5Chars(crc.ZSpectrumID + 1);
                    wf.Write10Chars(crc.XScaleFactor);
                    wf.Write10Chars(crc.YScaleFactor);
                    wf.Write10Chars(crc.ZScaleFactor);
                    wf.WriteLine("");
                }

                // Reached only when every line was written. An exception is shown in a message box
                // and leaves false; the file is closed either way.
                success = true;
            }
            catch (Exception e) { MessageBox.Show("Fail to write data to file, " + inputFile + ".\r\n" + e.Message, "File Error!"); }
            finally
            {
                wf.CloseFileToWrite();
            }

            return success;
        }

    }

}
