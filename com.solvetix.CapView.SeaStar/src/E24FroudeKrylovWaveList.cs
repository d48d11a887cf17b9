/* E24FroudeKrylovWaveList.cs */

using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
  
    /// <summary>
	/// Convert CapView Froude-Krylov Wave List to Seastar
	/// </summary>
	/// 
	
	public class E24FroudeKrylovWaveList
    {
        /// <summary>
        /// Marks panel files that are unit-converted instead of copied; Convert adds it to names
        /// only when MORIT is 0.
        /// </summary>
        public const string FileNamePreText = "FT_";    // pg file name prefix for field forces wanted
       
        /// <summary>
        /// Holds E24FroudeKrylovWave wrappers in input order; PGNames holds distinct trimmed file
        /// names, whose order gives each file its one-based panel number.
        /// </summary>
        public ArrayList ElemList = new ArrayList();	// Froude-Krylov Wave Element List
        public ArrayList PGNames = new ArrayList();

        /// <summary>
        /// Taken from the first element in Convert; every later element must match these values or
        /// it is counted as an error.
        /// </summary>
        int MORIT;
        int NDRIFT;
        int LIN;

        public E24FroudeKrylovWaveList()
        {

        }

        /// <summary>
        /// The method returns  node number by its longname
        /// </summary>
        /// <param name="nodeName">name of the node</param>
        /// <returns>node number</returns>

        private int NodeNumber( string nodeName)
        {
            return CapView.DB.Objects.DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }
        // Writes Froude-Krylov Wave List
        public void Write(StreamWriter outFile, DrGroup group)
        {
            outFile.Write("{0, 5:G}", GetElementType());
            outFile.Write("{0, 5:G}", ElemList.Count);

            // An empty group writes -1 as the first object number.
            int firstObjNumber = -1;  

            if (ElemList.Count > 0)
            {
                E24FroudeKrylovWave e24 = (E24FroudeKrylovWave)ElemList[0];
                firstObjNumber = e24.drFkw.ObjectNumber;
            }

            outFile.Write("{0, 5:G}", firstObjNumber);
            outFile.Write(ObjectUtil.To10Chars(group.Dk0));
            outFile.Write(ObjectUtil.To10Chars(group.Dkt));
            outFile.Write("     {0}", group.SaveResults != 0 ? "POST" : "    ");
            outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
            outFile.WriteLine(group.Name + " " + ElementTypeName());

            outFile.Write("{0, 5:G}", PGNames.Count);
            // MORIT 1 is written as 1 and any other value as 2.
            outFile.Write("{0, 5:G}", MORIT == 1 ? 1 : 2);   // follow example
            outFile.Write("{0, 5:G}", NDRIFT);
            outFile.WriteLine("{0, 5:G}", LIN);

            // copy pg files if needed

            string saveFolder = ProjectUtil.GetSaveFolderLocation();
            string loadCaseFolder = LoadCaseUtil.GetLoadCaseFullName();

            for (int k = 0; k < PGNames.Count; k++)
            {
                outFile.Write("{0, 5:G}", k + 1);
                outFile.Write("     ");
                string pgName = PGNames[k].ToString();
                outFile.WriteLine(pgName);
                // A prefixed name reads the unprefixed file from the save folder and writes the
                // prefixed one to the load-case folder, e.g. "FT_hull.pg" is made from "hull.pg".
                if (pgName.IndexOf(FileNamePreText) == 0)
                {
                    string pgName1 = pgName.Substring(FileNamePreText.Length);
                    ConvertDataFromMeterToFeet(FileUtil.GetFullName(saveFolder, pgName1), FileUtil.GetFullName(loadCaseFolder, pgName));
                }
                else
                {
                    FileUtil.CopyFile(saveFolder, loadCaseFolder, pgName, false);
                }
            }

            foreach (E24FroudeKrylovWave wave in ElemList)
            {
                // Reset on every write so a number from an earlier write is not kept.
                wave.PanelFileNumber = 0;   // default to panel-less                

                if (wave.drFkw.PgName != null)
                {
                    string name = wave.drFkw.PgName.Trim();
                    // The raw name is tried first, then the prefixed one; IndexOf returns -1 when
                    // not found, so unmatched or empty names end as 0. For PGNames ["A","FT_B"], a
                    // PgName of "B" gives index 1 and panel file 2.
                    int nx = PGNames.IndexOf(name);
                    if (nx < 0)
                    {
                        nx = PGNames.IndexOf(FileNamePreText + name);   // valid only if MORIT == 0
                    }
                    wave.PanelFileNumber = nx + 1;
                }

                wave.Write(outFile, group.ElementType);
            }
        }

        /// <summary>
        /// Reads a leading vertex count, writes it, then reads 4 × nVertex lines and writes every
        /// value divided by 0.3048, so 1.0 becomes about 3.2808. It returns false when the source
        /// is missing or when any read or parse throws.
        /// </summary>
        public bool ConvertDataFromMeterToFeet(string srcFileName, string dstName)
        {
            // this is for the mesh in wave fkdata file
            if (!File.Exists(srcFileName))
            {
                return false;
            }

            StreamReader sr = new StreamReader(srcFileName);
            // The destination is opened before parsing starts, so a failed conversion can leave a
            // partly written file.
            StreamWriter sw = new StreamWriter(dstName);

            bool ret = true;
            double meter_ft = 0.3048;

            try
            {
                int nVertex = FileUtil.ReadNextLeadingInteger(sr, 0);

                
                sw.WriteLine(nVertex);

                int NumCols = 4 * nVertex;

                 // With nVertex 10, this loop reads 40 lines, each of which may hold any number of
                 // values.
                 for (int k = 0; k < NumCols; k++)
                 {
                     string[] vls = FileUtil.ReadNextLineInStrings(sr);
                     foreach (string vs in vls)
                     {
                         sw.Write(double.Parse(vs) / meter_ft);
                         sw.Write(" ");
                     }
                     sw.WriteLine();
                 }
            }
            catch
            {
                ret = false;
            }
            finally
            {
                sr.Close();
                sw.Close();
            }

            return ret;
        }

       // Returns the  element type of Froude-Krylov Wave
        protected int GetElementType()
        {
            return 24;
        }

        // Returns the  element type name  of Froude-Krylov Wave
        protected string ElementTypeName()
        {
            return "Froude-Krylov Wave";
        }

        /// <summary>
        /// Converts CapView Froude-Krylov Wave group
        /// </summary>
        /// <param name="eList">list of CapView Froude-Krylov Wave Elements </param>
        /// <param name="group">CapView Froude-Krylov Wave group</param>
        /// <param name="seastarNumber">seastar number for the first Froude-Krylov Wave element</param>
        /// <returns>error count, 0 if converted</returns>

        public int Convert(ArrayList eList, DrGroup group, ref int seastarNumber)
        {
            int ErrorCount = 0;
            ElemList.Clear();
            PGNames.Clear();

            bool bFirst = true;
            foreach (DrFroudeKrylovWave fkw in eList)
            {
                fkw.ObjectNumber = seastarNumber++;

                E24FroudeKrylovWave e24Fk = new E24FroudeKrylovWave(fkw);

                if (bFirst)
                {
                    MORIT = fkw.Morit;
                    NDRIFT = fkw.NDRIFT;
                    LIN = fkw.LIN;
                    bFirst = false;
                }
                else
                {
                    // A mismatch shows one dialog for that element and counts an error, but the
                    // element is still added to the list.
                    if (MORIT != fkw.Morit || NDRIFT != fkw.NDRIFT || LIN != fkw.LIN )
                    {
                        MessageBox.Show("Froude-Krylov Wave Elements in the same group must elect  the same panel geometry format and also the same options for inclusion of slow drift and wave-frequency terms. \r\n"
							  + "Please check compare these options between element " + fkw.Name + " and its previous element.",
							       "Option Selection Error");
                        ErrorCount++;
                    }
                }

                if (fkw.PgName != null)
                {
                    string name = fkw.PgName.Trim();

                    if (name.Length > 0)
                    {
                        // The prefix decision uses MORIT from the first element, not this
                        // element's own Morit value.
                        if (MORIT == 0)
                        {
                            name = FileNamePreText + name;
                        }
                        
                        // Duplicates are collapsed, so elements that share a file also share one
                        // panel file number.
                        if (!PGNames.Contains(name))
                        {
                            PGNames.Add(name);
                        }
                    }
                }

                ElemList.Add(e24Fk);
            }

            return ErrorCount;
        }
    }
}
