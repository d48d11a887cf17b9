/*
 * Reads node results from the text file CapResp.out in a given directory into a SortedList keyed
 * by node number, each value a Double6D of three displacements and three accelerations. GetData
 * scans for the NODAL RESPONSES line, skips the lines after it and parses rows until one is too
 * short or has too few fields. GetAllData reads every node once and keeps the result in static
 * fields shared by all instances, reusing it while the same file name is asked for.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.SpecialFiles
{
    public class FileCapRespNode : TextFile
    {
        public const string RespForceFileName = "CapResp.out";
        /// <summary>
        /// Cache for GetAllData, holding the list and the name of the file it came from. Being
        /// static, one instance's read is seen by every instance.
        /// </summary>
        public static SortedList SortedNodes = null;
        public static string SortedNodeFileName = null;

        /**
         * Construct a file named "CapResp.out" in the given directory.
         * sample file format:
          -------------------------------------------------------------------------------
         EQUIVALENT NODAL LOADS
        MAXIMUM LOADS FOR 134 TO 164

        JTYP   (M)        X         Y         Z       RX      RY        RZ    JLOAD
           4  1.062E+04          0.          0.       0.      0.         0.      107
           5  1.153E+04          0.          0.       0.      0.         0.      108
           6  1.211E+04          0.          0.       0.      0.         0.      109
           7  1.229E+04          0.          0.       0.      0.         0.      110
        -------------------------------------------------------------------------------
         NODAL RESPONSES

        JTYP   (M)        X         Y         Z       RX      RY        RZ    JLOAD
         197  5.641E+00 -1.735E+01  1.959E+01  3.530E-02 -2.740E-02 -3.657E-01      119
         198  1.138E+01 -4.272E+01  6.755E+01  5.922E-02 -3.263E-02 -5.815E-01      119
         199  3.456E+02 -9.134E+01  8.557E+02  1.566E-02 -1.443E-02 -2.407E-01      119
           0          0          0          0          0          0          0
         -------------------------------------------------------------------------------

         */
        public FileCapRespNode(string path)
            : base(path, RespForceFileName)
        {
        }

        public SortedList GetAllData()
        {
            // The cache is reread only when it is empty or when this object's file name differs. A
            // failed read returns null and records no name, so the next call tries again.
            if ((SortedNodes == null) ||    // not read yet
                (SortedNodeFileName == null) ||  // not read yet
                (!SortedNodeFileName.Equals(FileName))) // wrong file
            {
                SortedNodes = GetData(null);
                if (SortedNodes != null)
                {
                    SortedNodeFileName = FileName;
                }
            }
            return SortedNodes;
        }

        /**
         * Read the nodal displacements and accelerations in file CapResp.out
         */
        public SortedList GetData(ArrayList seaStarIdList)
        {
            // When given, seaStarIdList limits the result to those node numbers and is consumed:
            // each node found is removed from the caller's list, and reading stops once it is
            // empty. Null reads every node; an empty list returns an empty SortedList.
            SortedList list = null;

            // A missing file, a missing NODAL RESPONSES line, or a file ending within the nine
            // lines after that line all return null.
            if (!File.Exists(FileName)) return list;

            StreamReader reader = new StreamReader(FileName);
            try
            {
                bool foundIt = false;
                string line;
                int csCount;
                while ((line = reader.ReadLine()) != null)  // read line by line
                {
                    line = line.Trim();
                    if (line.Equals("NODAL RESPONSES"))
                    {
                        foundIt = true;
                        // The nine lines after the marker are skipped; only the last one stays in
                        // line, where it is used to detect end of file.
                        for (csCount = 0; csCount < 9; csCount++)
                        {
                            line = reader.ReadLine();
                        }
                        break;
                    }
                }

                if (line == null || !foundIt)
                {
                    return null;
                }

                list = new SortedList();

                FrmStatusBox fsb = new FrmStatusBox("Read RSA nodal displacement and acceleration data ... ");
                while ((line = reader.ReadLine()) != null)
                {
                    if(seaStarIdList != null && seaStarIdList.Count == 0)
                    {
                        break;
                    }

                    line = line.Trim();
                    // A trimmed line under 90 characters or with fewer than ten fields ends the
                    // data, as the closing row of zeros in the sample does.
                    if(line.Length < 90)
                    {
                        break;
                    }

                    string[] tokens = StringUtil.SplitBlank(line);
                    if(tokens.Length < 10)
                    {
                        break;
                    }

                    Double6D d6d = new Double6D();
                    int id = int.Parse(tokens[0]);
                    if(seaStarIdList != null)   // only search seaStarIdList
                    {
                        if(!seaStarIdList.Contains(id))
                        {
                            continue;
                        }
                        else
                        {
                            seaStarIdList.Remove(id);
                        }
                    }

                    // Tokens 1 to 3 and 7 to 9 fill the six slots; tokens 4 to 6 are not used.
                    d6d.Data[0] = double.Parse(tokens[1]);  // dx
                    d6d.Data[1] = double.Parse(tokens[2]);  // dy
                    d6d.Data[2] = double.Parse(tokens[3]);  // dz
                    d6d.Data[3] = double.Parse(tokens[7]);  // aix
                    d6d.Data[4] = double.Parse(tokens[8]);  // aiy
                    d6d.Data[5] = double.Parse(tokens[9]);  // aiz

                    // SortedList.Add throws on a repeated node number. The exception is shown in a
                    // message box, and the list built so far is returned.
                    list.Add(key: id, value: d6d);
                }

                fsb.Exit();
            }
            catch (Exception e) { MessageBox.Show(e.Message, "Property File Reading Error"); }
            finally
            {
                reader.Close();
            }
            return list;
        }
    }
}
