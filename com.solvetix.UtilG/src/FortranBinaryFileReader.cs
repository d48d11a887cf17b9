using System;
using System.IO;
using System.Text;
using System.Windows.Forms; // Required for OpenFileDialog

namespace com.solvetix.UtilG
{
    /// <summary>
    /// Reads Fortran unformatted sequential files, where each record is a 4-byte length, that many
    /// payload bytes, then the same 4-byte length again.
    /// </summary>
    public class FortranBinaryFileReader
    {
        public BinaryReader BinReader;

        public FortranBinaryFileReader()
        {
        }

        public bool OpenFile(string dfFileName)
        {
            try
            {
                // File.Open with FileMode.Open throws if the file is missing, which is turned into
                // a false return; the stream stays open until CloseFile.
                BinReader = new BinaryReader(File.Open(dfFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error opening Fortran binary file: " + dfFileName
                    + " The error message: " + ex.Message
                    );
                return false;
            }
            return true;
        }

        public void CloseFile()
        {
            // Safe to call when OpenFile failed or was never called, since BinReader is then null.
            if (BinReader != null)
            {
                BinReader.Close();
            }
        }

        // Functions to read Fortran unformatted sequential format
        public int ReadNextRecordHeader()
        {
            // read 4 bytes and convert to int (assuming little-endian)
            return BinReader.ReadInt32();
        }

        /// <summary>
        /// The trailing length is read only to move past it; it is not compared with the header.
        /// </summary>
        public int ReadNextRecordEndMarker()
        {
            return BinReader.ReadInt32();
        }

        // gets the next record as an array of bytes, skipping the first 4 and last 4 bytes
        public byte[] ReadNextRecord()
        {
            // A 24-byte payload gives a 4-byte header of 24, 24 data bytes, then a 4-byte trailer,
            // so 32 bytes in all are consumed.
            int recordLength = ReadNextRecordHeader();
            // ReadBytes returns fewer bytes rather than throwing when the stream ends early, so a
            // truncated last record comes back short.
            byte[] recordData = BinReader.ReadBytes(recordLength);
            ReadNextRecordEndMarker();
            // Note: The record data is in the 'recordData' byte array.
            return recordData;
        }

        public void SkipNextRecord()
        {
            int recordLength = ReadNextRecordHeader();
            // Seeks past the payload without reading it, so the stream must be seekable.
            BinReader.BaseStream.Seek(recordLength, SeekOrigin.Current);
            ReadNextRecordEndMarker();
        }

        public void SkipNextNofRecords(int nOfRecordsToSkip)
        {
            for (int i = 0; i < nOfRecordsToSkip; i++)
            {
                SkipNextRecord();
            }
        }

        /// <summary>
        /// Reads raw payload bytes only; the caller must already have consumed the header and must
        /// consume the trailer afterwards.
        /// </summary>
        public byte[] ReadRecordDataOnly(int recordLength)
        {
            return BinReader.ReadBytes(recordLength);
        }

        /// <summary>
        /// BitConverter uses the machine byte order, which is little-endian on the platforms this
        /// targets.
        /// </summary>
        public double ToDouble(byte[] data, int startIndex)
        {
            return BitConverter.ToDouble(data, startIndex);
        }

        public int ToInt32(byte[] data, int startIndex)
        {
            return BitConverter.ToInt32(data, startIndex);
        }

        public float ToFloat(byte[] data, int startIndex)
        {
            return BitConverter.ToSingle(data, startIndex);
        }


        /// <summary>
        /// Reads every 4-byte word as a possible header, so it can stop on a payload word that
        /// happens to equal recordLength rather than a real header. On success the stream sits just
        /// after that header, ready for the payload.
        /// </summary>
        public bool GoToThisRecordLength(int recordLength)
        {
            int len = 0;
            try
            {
                // A recordLength of 0 returns true at once without reading anything, since len
                // starts at 0.
                while (len != recordLength)
                {
                    len = ReadNextRecordHeader();
                }
            }
            catch (EndOfStreamException)
            {
                return false;
            }
            return true;
        }


        // Checks whether the next record is the given length, with the first 4 bytes as the given leading values
        public bool IsNextRecord(int givenRecordLength, int leadingValue)
        {
            try
            {
                // Consumes the record even when it does not match, so a false return still
                // advances the stream.
                byte[] recordData = ReadNextRecord();
                if (recordData != null)
                {
                    if (recordData.Length != givenRecordLength)
                    {
                        return false; // The record length does not match the given length
                    }
                    // ToInt32 throws ArgumentException when the record is shorter than 4 bytes;
                    // only EndOfStreamException is caught here.
                    if (ToInt32(recordData, 0) != leadingValue)
                    {
                        return false; // The first 4 bytes do not match the given leading value
                    }


                }
                else
                {
                    return false; // No record was read
                }
            }
            catch (EndOfStreamException)
            {
                return false; // End of file reached
            }
            return true; // The next record matches the criteria
        }

        // Gets the next record of the given length with the first 4 bytes as the given leading values as an array
        // while GoToThisRecordLength(int recordLength) is used to search
        public byte[] GetNextThisRecord(int givenRecordLength, int leadingValue)
        {
            byte[] recordData = null;
            // Forces at least one pass of the loop; leadingValue of int.MaxValue wraps to
            // int.MinValue, which still differs.
            int leadingData = leadingValue + 1; // Initialize to a value different from leadingValue
            try
            {
                //read until the given length of record and the given leading value is reached
                while (leadingData != leadingValue)
                {
                    if(GoToThisRecordLength(givenRecordLength))
                    {
                        // The header was already consumed by GoToThisRecordLength, so only the
                        // payload and trailer are read here.
                        recordData = BinReader.ReadBytes(givenRecordLength);
                        leadingData = ToInt32(recordData, 0);
                        ReadNextRecordEndMarker();
                    }
                    else
                    {
                        // End of file during the search gives null; the stream is then at or near
                        // the end.
                        return null;
                    }
                }



            }
            catch (EndOfStreamException)
            {
                return null; // End of file reached
            }
            return recordData; // Return the record data as an array (or null if end reached)
        }

        // Gets the next record of the given length with the first bytes as the given leading string as an array
        // while GoToThisRecordLength(int recordLength) is used to search
        public byte[] GetNextThisRecord(int givenRecordLength, string leadingString)
        {
            // Length counts characters, but GetString decodes that many bytes, so this only lines
            // up for single-byte characters.
            int leadingLength = leadingString.Length;
            string recordWithLeadingString = "";
            byte[] recordData = null;
            try
            {
                //read until the given length of record and the given leading value is reached
                while (recordWithLeadingString != leadingString)
                {
                    if (GoToThisRecordLength(givenRecordLength))
                    {
                        recordData = BinReader.ReadBytes(givenRecordLength);
                        // A record shorter than leadingLength makes GetString throw
                        // ArgumentException, which is not caught.
                        recordWithLeadingString = Encoding.UTF8.GetString(recordData, 0, leadingLength);
                        ReadNextRecordEndMarker();
                    }
                    else
                    {
                        return null;
                    }
                }
            }
            catch (EndOfStreamException)
            {
                return null; // End of file reached
            }
            return recordData; // Return the record data as an array (or null if end reached)
        }

        // This function is for debugging only
        public void ToTextFileForDebug(string outputTextFileName)
        {
            WriteToTextFile fileToWrite = null;
            if (outputTextFileName != null)
            {

                //create and write data into an output text file
                fileToWrite = new WriteToTextFile(outputTextFileName);
                fileToWrite.OpenFileToWriteAlways();

            }

            
            // A null output name writes nothing and leaves the stream where it was.
            if (fileToWrite == null)
            {
                return; 
            }

            int recordIndex = 0;
            double[] doubleData = null;
            int[] integerData = null;
            float[] floatData = null;
            try
            {
                byte[] recordData = ReadNextRecord();
                // ReadNextRecord never returns null, so the loop ends only through an exception,
                // normally EndOfStreamException at end of file.
                while (recordData != null)
                {
                    recordIndex++;
                    int dataLength = recordData.Length;
                    // A 12-byte record gives 3 int/float values and 1 double; trailing bytes that
                    // do not fill a whole value are left out.
                    int dataLengthF = dataLength / 4; //float occupies 4 bytes
                    int dataLengthD = dataLength / 8; //double occupies 8 bytes


                    doubleData = new double[dataLength / 8]; //double occupies 8 bytes
                    integerData = new int[dataLength / 4]; //integer occupies 4 bytes
                    floatData = new float[dataLength / 4]; //float occupies 4 bytes

                    for (int i = 0; i < dataLengthF; i++)
                    {
                        integerData[i] = ToInt32(recordData, i * 4);
                    }
                    for (int i = 0; i < dataLengthF; i++)
                    {
                        floatData[i] = ToFloat(recordData, i * 4);
                    }
                    for (int i = 0; i < dataLengthD; i++)
                    {
                        doubleData[i] = ToDouble(recordData, i * 8);
                    }


                    // Invalid UTF-8 bytes are replaced rather than causing a failure.
                    string recordStr = Encoding.UTF8.GetString(recordData);


                    // Each record produces four lines tagged B, I, F and D, all starting with the
                    // record index and byte length.
                    fileToWrite.WriteLine(recordIndex.ToString() + ", " +
                        dataLength.ToString() + ", B, " + recordStr); //read the ith row as a string

                    fileToWrite.Write(recordIndex.ToString() + ", " +
                        dataLength.ToString() + ", I"); //read the ith row as int32
                    for (int i = 0; i < dataLengthF; i++)
                    {
                        fileToWrite.Write(", " + integerData[i].ToString());
                    }
                    fileToWrite.WriteLine();

                    fileToWrite.Write(recordIndex.ToString() + ", " +
                        dataLength.ToString() + ", F"); //read the ith row as float
                    for (int i = 0; i < dataLengthF; i++)
                    {
                        fileToWrite.Write(", " + floatData[i].ToString());
                    }
                    fileToWrite.WriteLine();

                    fileToWrite.Write(recordIndex.ToString() + ", " +
                        dataLength.ToString() + ", D"); //read the ith row as double
                    for (int i = 0; i < dataLengthD; i++)
                    {
                        fileToWrite.Write(", " + doubleData[i].ToString());
                    }
                    fileToWrite.WriteLine();

                    // Read the next record
                    recordData = ReadNextRecord();
                }
            }
            catch (EndOfStreamException)
            {
                if(fileToWrite != null)
                {
                    fileToWrite.WriteLine("End of file reached");
                }
            }
            catch (Exception ex)
            {
                string strOut = "Error reading Fortran binary file for debug: " + ex.Message;
                if (fileToWrite != null)
                {
                    fileToWrite.WriteLine(strOut);
                }
                Console.WriteLine(strOut);
            }

            // Reached after either catch, so the output file is closed even when reading fails.
            if (fileToWrite != null)
            {

                fileToWrite.CloseFileToWrite();

            }
        }


        /// <summary>
        /// Returns the written .txt path, or null when the dialog is cancelled; inputFileName is
        /// updated to the chosen file.
        /// </summary>
        public static string ToToTextFileForDebugWithInputFileSelection(ref string inputFileName, string fileNameType)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = "Select a binary file";
            string dir = FileUtil.GetParentDirectory(inputFileName);

            if (fileNameType != null)
            {
                // fileNameType is used as an extension including its dot, for example ".bin" gives
                // "*.bin".
                openFileDialog.Filter = fileNameType + " Files (*" + fileNameType + ")|*" + fileNameType + "|All files (*.*)|*.*";

            }
            openFileDialog.InitialDirectory = dir;
            openFileDialog.FileName = inputFileName;

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                inputFileName = openFileDialog.FileName;
                string outputFileName = inputFileName + ".txt";

                FortranBinaryFileReader readyBinary = new FortranBinaryFileReader();
                // The result of OpenFile is ignored; if opening fails, ToTextFileForDebug throws
                // NullReferenceException on BinReader, which its general catch turns into a logged
                // message.
                readyBinary.OpenFile(inputFileName);

                readyBinary.ToTextFileForDebug(outputFileName);

                readyBinary.CloseFile();


                return outputFileName;
            }

            return null;
        }

    }
}
