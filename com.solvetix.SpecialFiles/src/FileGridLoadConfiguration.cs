/*
 * Stores grid load settings in GridLoad.cfg under a given folder: time interval, step count,
 * special option code, and the horizontal and vertical grid coordinate lists, all in the inherited
 * Prop store. Coordinates are kept in database length units. The ToScreen getters and the setters
 * that take a UnitSystem convert between database units and a display unit by scaling the whole
 * list with one factor.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.SpecialFiles
{
    public class FileGridLoadConfiguration : FileConfiguration
    {
        public const String ConfigurationFileName = "GridLoad.cfg";
        public const String DataFileName = "GridLoad.dat";

        public const String Time_Interval = "Time Interval";
        public const String Number_Of_Steps = "Number of Steps";
        public const String Horizontal_Grid_Coordinates = "Horizontal Grid Coordinates";
        public const String Vertical_Grid_Coordinates = "Vertical Grid Coordinates";
        public const String Special_Option_Code = "Special Option Code";

        public FileGridLoadConfiguration(String path)
            : base(path)
        {
            this.Prop.FileName = path + "\\" + FileGridLoadConfiguration.ConfigurationFileName;
            // Writes the 0.1 interval right after the file name is set, so the key holds a value
            // even before the user sets one.
            this.SetTimeInterval(0.1);
        }

        public FileGridLoadConfiguration(FileGridLoadConfiguration fc) : base(fc)
        {
        }

        public Double GetTimeInterval()
        {
            return this.Prop.GetDouble(Time_Interval, 0.1);
        }

        public void SetTimeInterval(Double ti)
        {
            this.Prop.Put(Time_Interval, ti);
        }

        public int GetNumberOfSteps()
        {
            return this.Prop.GetInt(Number_Of_Steps, 1);
        }

        public void SetNumberOfSteps(int nos)
        {
            this.Prop.Put(Number_Of_Steps, nos);
        }

        public ArrayList GetHorizontalGridCoordinates()
        {
            // Read straight from Prop in database units; the ToScreen overloads give display
            // values.
            return this.Prop.GetDoubleList(Horizontal_Grid_Coordinates);
        }

        public void SetHorizontalGridCoordinates(ArrayList hgc)
        {
            this.Prop.Put(Horizontal_Grid_Coordinates, hgc);
        }

        public ArrayList GetVerticalGridCoordinates()
        {
            return this.Prop.GetDoubleList(Vertical_Grid_Coordinates);
        }

        public void SetVerticalGridCoordinates(ArrayList vgc)
        {
            this.Prop.Put(Vertical_Grid_Coordinates, vgc);
        }

        public ArrayList GetVerticalGridCoordinatesToScreen(UnitSystem toUnit)
        {
            // Converting 1.0 once gives the factor for one database length unit in toUnit, and
            // GetScaledArrayList applies it to every coordinate. For example, if that unit equals
            // 12 in toUnit, a stored 2.5 shows as 30.
            Double d = toUnit.FromDbLength(1.0);
            return VectorUtil.GetScaledArrayList(this.Prop.GetDoubleList(Vertical_Grid_Coordinates), d);
        }

        public ArrayList GetHorizontalGridCoordinatesToScreen(UnitSystem toUnit)
        {
            Double d = toUnit.FromDbLength(1.0);
            return VectorUtil.GetScaledArrayList(this.Prop.GetDoubleList(Horizontal_Grid_Coordinates), d);
        }


        public void SetVerticalGridCoordinates(ArrayList screenData, UnitSystem fromUnit)
        {
            // The reverse factor comes from ToDbLength, and the scaled list goes through the plain
            // setter, so what Prop holds stays in database units.
            Double d = fromUnit.ToDbLength(1.0);
            ArrayList list = VectorUtil.GetScaledArrayList(screenData, d);
            this.SetVerticalGridCoordinates(list);
        }

        public void SetHorizontalGridCoordinates(ArrayList screenData, UnitSystem fromUnit)
        {
            Double d = fromUnit.ToDbLength(1.0);
            ArrayList list = VectorUtil.GetScaledArrayList(screenData, d);
            this.SetHorizontalGridCoordinates(list);
        }

        public int GetSpecialOptionCode()
        {
            return this.Prop.GetInt(Special_Option_Code, 0);
        }

        public void SetSpecialOptionCode(int soCode)
        {
            this.Prop.Put(Special_Option_Code, soCode);
        }
    }
}
