/*
 * Holds the grid layout and settings for grid load data and turns a list of load values into a
 * FileGridLoadData. Elevations and Horizontals are SortedLists whose keys are the grid coordinates
 * and whose values are null, so the keys stay sorted and a repeated coordinate cannot be added.
 * ConvertUnitTo rescales every length setting together and then records the new UnitType. Both
 * import methods fill a FileGridLoadData from the current grid and produce one step per input row,
 * with one five-value entry per grid node. Each entry is either the row's values or those values
 * scaled by a height profile. WriteGridLoadData checks the result and then either writes the
 * binary file or opens the error text for editing.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
    /// <summary>
    /// For importing Control Grid Load Data
    /// </summary>
    public class ControlGridLoadImport
    {
        /// <summary>
        /// VariationOption is reset by SetDefaults and compared by EqualD, but the import methods
        /// use their own option argument to choose height scaling.
        /// </summary>
        public int                 VariationOption = 1;
        public int                 UnitType        = 1;
        public double              TimeInterval    = .5;
        /// <summary>
        /// Keys must be boxed doubles, because ElevMin, ElevMax, EqualD and the imports cast each
        /// key to double, and another key type would throw InvalidCastException.
        /// </summary>
        public SortedList          Elevations      = new SortedList();
        public SortedList          Horizontals     = new SortedList();
        /// <summary>
        /// RefZ and RefH are lengths, so ConvertUnitTo rescales them; TimeInterval and
        /// HellmanExponent are not lengths and are left unchanged.
        /// </summary>
        public double              RefZ            = 32.808;
        public double              RefH            = 32.808;
        public double                  HellmanExponent = .1;

        public ControlGridLoadImport()
        {
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="newUnitType"></param>
        public ControlGridLoadImport(int newUnitType)
        {
            // The field initialisers set UnitType to 1, so this converts from unit type 1; the
            // lists are still empty, so only RefZ and RefH are scaled here.
            ConvertUnitTo(newUnitType);
        }
        /// <summary>
        /// Minimum elevation
        /// </summary>
        public double ElevMin()
        {
            // An empty list returns 0, which looks the same as a real lowest elevation of 0.
            if(Elevations.Count == 0)
                return 0;
            // A SortedList keeps its keys in ascending order, so index 0 holds the smallest key
            // and Count-1 the largest.
            return (double) Elevations.GetKey(0);
        }
        /// <summary>
        /// Maximum elevation
        /// </summary>
        public double ElevMax()
        {
            if(Elevations.Count == 0)
                return 0;
            return (double) Elevations.GetKey(Elevations.Count-1);
        }
        /// <summary>
        /// Number of elevation
        /// </summary>
        public int NoEvels()
        {  return Elevations.Count;
        }
        /// <summary>
        /// Minimum horizontal
        /// </summary>
        public double HoriMin()
        {
            if(Horizontals.Count==0)
                return 0;
            return (double)Horizontals.GetKey(0);
        }
        /// <summary>
        /// Maximum horizontal
        /// </summary>
        public double HoriMax()
        {
            if(Horizontals.Count==0)
                return 0;
            return (double)Horizontals.GetKey(Horizontals.Count-1);
        }
        /// <summary>
        /// Number of horizontal
        /// </summary>
        public int NoHoris()
        {  return Horizontals.Count;
        }

        /// <summary>
        /// Set the default values
        /// </summary>
        /// <param name="cGLI"></param>
        public void SetDefaults(ControlGridLoadImport cGLI)
        {
            // The defaults go into the cGLI argument, not into this instance, unless the caller
            // passes this object. The result is a two-by-two grid with elevations 0 and 100 and
            // horizontals -100 and 100.
            cGLI.VariationOption = 1;
            cGLI.UnitType  = 1;
            cGLI.TimeInterval    = .5;
            cGLI.Elevations.Clear();
            cGLI.Elevations.Add(0.0,null);
            cGLI.Elevations.Add(100.0,null);
            cGLI.Horizontals.Clear();
            cGLI.Horizontals.Add(-100.0,null);
            cGLI.Horizontals.Add(100.0,null);
            cGLI.RefZ = 32.808;
            cGLI.RefH = 32.808;
            cGLI.HellmanExponent = .1;
        }
        /// <summary>
        /// Get error message for option
        /// </summary>
        /// <param name="option"></param>
        public string GetDataValidityMessage(int option)
        {
            // Messages are joined with CRLF separators, and the method returns null when there are
            // none, so callers test for null instead of an empty string.
            string msg = "";

            if(TimeInterval<=0)
                msg += "Time Interval must be greater than zero.\r\n";
            // RefH is only checked when option is not 0, because only the height-scaled import
            // divides by RefH.
            if(option!=0 && RefH<=0)
                msg += "Referent Height must be greater than zero.\r\n";

            if(msg.Length==0)
                return null;
            else
                return msg;
        }


        /// <summary>
        /// Converts all our values into a different Unit
        /// </summary>
        /// <param name="newUnitType"></param>
        public void ConvertUnitTo(int newUnitType)
        {
            // Because UnitType is updated last, a repeated call with the same unit type returns
            // here without scaling the values twice.
            if(UnitType == newUnitType)
                return;
            UnitSystem currentUnit = new UnitSystem(UnitType);
            UnitSystem newUnit     = new UnitSystem(newUnitType);
            // Example: if the new unit's length multiplier is twice the current one, sf is 2, so
            // elevation 100 becomes 200 and RefH 32.808 becomes 65.616.
            double sf              = newUnit.GetLengthMultiplier() / currentUnit.GetLengthMultiplier();
            Elevations             = MultiplyKeys(Elevations,sf);
            Horizontals            = MultiplyKeys(Horizontals,sf);
            RefZ                   = sf * RefZ;
            RefH                   = sf * RefH;
            UnitType               = newUnitType;
        }

        /// <summary>
        /// Multiply Keys
        /// </summary>
        /// <param name="dataList"></param>
        /// <param name="sf"></param>
        public SortedList MultiplyKeys(SortedList dataList,double sf)
        {
            // When sf is 1 the same list instance is returned, not a copy. Otherwise a new list is
            // built with null values. If two keys become equal after scaling, Add throws
            // ArgumentException.
            SortedList newList = new SortedList();
            if(sf==1)
                return dataList;
            foreach (double key in dataList.GetKeyList())
            {
                newList.Add(key*sf,null);
            }
            return newList;
        }

        /// <summary>
        /// Doubles are compared through ObjectUtil.EqualUnderDisplay, not with ==, so values are
        /// matched the way that helper judges them.
        /// </summary>
        bool EqualD(double a, double b)
        {
            return ObjectUtil.EqualUnderDisplay(a, b);
        }	
        /// <summary>
        /// The key lists are compared position by position; because both are sorted, this matches
        /// equal coordinate sets.
        /// </summary>
        bool EqualD(SortedList aList, SortedList bList)
        {
            if(aList.Count!=bList.Count )
                return false;

            for(int i=0; i<aList.Count;i++)
            {
                double ai = (double) aList.GetKey(i);
                double bi = (double) bList.GetKey(i);
                if(!EqualD(ai,bi))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Determine if same
        /// </summary>
        /// <param name="cGLI"></param>
        public bool EqualD(ControlGridLoadImport cGLI)
        {
            if(cGLI.VariationOption != VariationOption)
                return false;
            // The int UnitType is widened to double and compared through the display-equality
            // overload.
            if( !EqualD(cGLI.UnitType         ,UnitType))
                return false;
            if( !EqualD(cGLI.TimeInterval     ,TimeInterval))
                return false;
            if( !EqualD(cGLI.Elevations       ,Elevations))
                return false;
            if( !EqualD(cGLI.Horizontals      ,Horizontals))
                return false;
            if( !EqualD(cGLI.RefZ             ,RefZ))
                return false;
            if( !EqualD(cGLI.RefH             ,RefH))
                return false;
            if( !EqualD(cGLI.HellmanExponent  ,HellmanExponent))
                return false;
            return true;
        }

        /// <summary>
        /// Write data to binary file or display as text
        /// </summary>
        /// <param name="fgld"></param>
        /// <param name="outUnit"></param>
        public static void WriteGridLoadData(FileGridLoadData fgld, UnitSystem outUnit)
        {
            // A null message from CheckGridLoadData means the data passed its checks; any other
            // value is the error text.
            string msg = fgld.CheckGridLoadData(outUnit);
            if(msg==null)
            {
                string fullName = LoadCaseUtil.GetFullName("GridLoad.dat");
                if(File.Exists(fullName))
                {
                    // When the file already exists, the user must answer Yes to the confirmation,
                    // or nothing is written.
                    if( !DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to overwrite Grid Load Data file "+fullName+"?")))
                        return;
                }
                fgld.WriteDataToBinaryFile(fullName);
            }
            else
            {
                // Invalid data is not written to the binary file. Instead the message goes to a
                // new temporary text file, which is then opened with ProjectUtil.EditFile.
                string txtFile = TempFile.GetNextTempFileName();
                WriteToTextFile wFile = new WriteToTextFile(txtFile);
                wFile.OpenFileToWrite(true);
                wFile.WriteLine(msg);
                ProjectUtil.EditFile(txtFile);
            }
        }

        /// <summary>
        /// Get grid load data from input. There must be no extra blank lines or lines appended in
        /// the file.
        /// </summary>
        /// <param name="importFileFullName"></param>
        /// <param name="unit"></param>
        /// <param name="option"></param>
        public FileGridLoadData ImportDataFromSimpleFile(string importFileFullName, UnitSystem unit,int option)
        {
            // Returns null when the file has no first line or when any of the first line's first
            // five fields is not a number. In that case the file is closed before returning.
            FileGridLoadData fgld    = new FileGridLoadData(null);
            ReadAsciiFlexibleFormat fFile = new ReadAsciiFlexibleFormat(importFileFullName);
            fFile.OpenFile();
            // read a sample line
            string[] data = fgld.GetNextInputLine(fFile);
            int n = data==null? 0: data.Length;
            bool goodFormat = true;
            // Only the first five fields are checked, because each row supplies at most five
            // values; any extra fields are ignored. Later lines are not checked here.
            if(n>5) n = 5;
            double dFormatCheck = 0;
            for(int i=0;i<n;i++)
            {
                if(!double.TryParse(data[i],out dFormatCheck))
                {
                    goodFormat = false;
                    MessageBox.Show("The first line contains invalid data: "+fFile.CurrentLine, "File Error");
                    break;
                }
            }
            if(n==0 || !goodFormat)
            {
                fFile.CloseFile();
                return null;                
            }
            // The header is taken from this object's grid, not from the file: nxs is the number of
            // horizontals, nzs the number of elevations, and the coordinates are copied in
            // ascending order.
            fgld.vn      = 0;
            fgld.nxs     = NoHoris();
            fgld.nzs     = NoEvels();
            fgld.dt      = TimeInterval;
            fgld.HglCoordinates.Clear();
            foreach (double key in Horizontals.GetKeyList())
            {
                fgld.HglCoordinates.Add(key);
            }
            fgld.VglCoordinates.Clear();
            foreach (double key in Elevations.GetKeyList())
            {
                fgld.VglCoordinates.Add(key);
            }
            fgld.SurfaceElevs.Clear();
            fgld.Hydrodynamics.Clear();

            bool go      = true;
            fgld.nos      = 0;
            while(go)
            {
                // Reading stops at the first line for which GetNextInputLine returns null or no
                // fields; every earlier line adds one step and increments nos.
                n        = data==null? 0: data.Length;
                if(n==0)
                {
                    go = false;
                    break;
                }
                fgld.nos++;
                double top  = ElevMax();
                // Each step's surface elevation is the top grid elevation at every horizontal
                // position.
                double[] surF = new double[fgld.nxs];
                for(int i=0;i<fgld.nxs;i++)
                    surF[i] = ElevMax();
                fgld.SurfaceElevs.Add(surF);
                double[] x = new double[5];
                // The first four fields are converted as lengths and the fifth as a stress. Fields
                // that the row does not have stay 0.
                x[0] = unit.ToDbLength(data[0]);
                if(n>1)
                    x[1] = unit.ToDbLength(data[1]);
                if(n>2)
                   x[2] = unit.ToDbLength(data[2]);
                if(n>3)
                   x[3] = unit.ToDbLength(data[3]);
                if(n>4)
                    x[4] = unit.ToDbStress(data[4]);
                ArrayList list = new ArrayList();
                // The horizontal index is the outer loop, so the entry for node (ix, iz) is at
                // position ix*nzs+iz. For example, with nxs=2 and nzs=3 the list has 6 entries,
                // and node (1,2) is at index 5.
                for(int ix = 0; ix<fgld.nxs; ix++)
                {
                    for(int iz = 0; iz < fgld.nzs; iz++)
                    {
                        if(option==0)
                        {
                            // With option 0 every node gets a reference to the same array, so
                            // changing one entry changes them all.
                            list.Add(x);
                        }
                        else
                        {
                            double[] x1 = new double[5];
                            // zi is the node elevation shifted so that RefZ lines up with RefH.
                            // For example, with RefZ=0, RefH=10 and a node at 10, zi is 20 and
                            // each value is multiplied by 2^HellmanExponent.
                            double zi = (double)fgld.VglCoordinates[iz]-RefZ+RefH;
                            for(int i=0;i<5;i++)
                            {
                                // A value of 0 stays 0, and nodes with a negative zi get all zeros
                                // instead of a power of a negative base.
                                if(x[i]==0 || zi<0)
                                {
                                    x1[i] = 0;
                                }
                                else
                                {
                                    x1[i] = x[i] * System.Math.Pow((zi/RefH),HellmanExponent);
                                }
                            }
                            list.Add(x1);
                        }

                    }
                }
                fgld.Hydrodynamics.Add(list);
                data = fgld.GetNextInputLine(fFile);
            }
            fFile.CloseFile();

            return fgld;
        }

        /// <summary>
        /// Get FileGridLoadData from Double List
        /// </summary>
        /// <param name="textDataList"></param>
        /// <param name="unit"></param>
        /// <param name="option"></param>
        public FileGridLoadData  ImportDataFromDoubleList(ArrayList textDataList, UnitSystem unit,int option)
        {
            // Builds the same structure as ImportDataFromSimpleFile, but from rows that are
            // already split into fields, and without checking the fields as numbers.
            FileGridLoadData fgld    = new FileGridLoadData(null);
            fgld.vn      = 0;
            fgld.nxs     = NoHoris();
            fgld.nzs     = NoEvels();
            fgld.dt      = TimeInterval;
            fgld.HglCoordinates.Clear();
            foreach (double key in Horizontals.GetKeyList())
            {
                fgld.HglCoordinates.Add(key);
            }
            fgld.VglCoordinates.Clear();
            foreach (double key in Elevations.GetKeyList())
            {
                fgld.VglCoordinates.Add(key);
            }
            fgld.SurfaceElevs.Clear();
            fgld.Hydrodynamics.Clear();

            // The step count is fixed from the list size before any row is read.
            fgld.nos     = textDataList.Count;

            string[] data = (string[]) textDataList[0];
            // An empty first row gives no data; the field count is then taken from each row.
            int n         = data==null? 0: data.Length;
            if(n==0)
                return null;
            // The top elevation is computed once and used for every step's surface elevations.
            double topelev = ElevMax();
            for(int i=0;i<textDataList.Count;i++)
            { 
                data = (string[]) textDataList[i];
                n    = data==null? 0: data.Length;
                double[] surF = new double[fgld.nxs];
                for(int t = 0; t < fgld.nxs; t++)
                    surF[t] = topelev;
                fgld.SurfaceElevs.Add(surF);

                // Field handling matches the file import: the first four fields are lengths, the
                // fifth is a stress, and missing fields stay 0.
                double[] x = new double[5];
                x[0] = unit.ToDbLength(data[0]);
                if(n>1)
                    x[1] = unit.ToDbLength(data[1]);
                if(n>2)
                   x[2] = unit.ToDbLength(data[2]);
                if(n>3)
                   x[3] = unit.ToDbLength(data[3]);
                if(n>4)
                    x[4] = unit.ToDbStress(data[4]);

                ArrayList list = new ArrayList();
                int p = 0;
                for(int ix=0;ix<fgld.nxs;ix++)
                {
                    for(int iz=0;iz<fgld.nzs;iz++)
                    {
                        p++;
                        if(option==0)
                        {
                            list.Add(x);
                        }
                        else
                        {
                            // This is the same height profile as in the file import. Negative zi
                            // or zero values give 0, and otherwise the value is multiplied by
                            // (zi/RefH)^HellmanExponent.
                            double zi = (double)fgld.VglCoordinates[iz]-RefZ+RefH;
                            double[] x1 = new double[5];
                            for(int t=0;t<5;t++)
                            {
                                if(x[t]==0 || zi<0)
                                {
                                    x1[t] = 0;
                                }
                                else
                                {
                                    x1[t] = x[t] * System.Math.Pow((zi/RefH),HellmanExponent);
                                }
                            }                    
                            list.Add(x1);
                        }

                    }
                }
                // Each step's list holds nxs*nzs entries in horizontal-major order.
                fgld.Hydrodynamics.Add(list);
            }
    
            return fgld;
        }
    }
}
