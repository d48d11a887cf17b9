/*
 * Holds analysis coefficients, option characters and marine growth arrays, and Write copies them
 * into the GS.ProjProp project properties. The drag, tangential drag, inertia and added mass
 * coefficients are stored as doubles, the three option characters as their character codes, and
 * depth with growth as one comma-separated marine growth profile.
 */
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using System.Data.OleDb;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfAnalysisParam
    {
        public const string DataFileName = "AnalysisP.dat";
        public double drag;
        public double dragT;
        public double inertia;
        public double mass;
        public double[] depth;
        public double[] growth;
        public double[] diam;
        public double[] dragC;
        public double[] inertiaC;
        public char dpOption;
        public char coeffFromTableOption;
        public char localAxesOption;
        public char nodeNumberingOption;
        public DfAnalysisParam() { }
        public void Write()
        {
            GS.ProjProp.Put(CapPropList.DRAG_COEFFICIENT, drag);
            GS.ProjProp.Put(CapPropList.TANG_DRAG_COEFFICIENT, dragT);
            GS.ProjProp.Put(CapPropList.INERTIA_COEFFICIENT, inertia);
            GS.ProjProp.Put(CapPropList.ADDED_MASS_COEFFICIENT, mass);
            // Casting a char stores its character code, so an option of '1' is saved as 49, not 1.
            GS.ProjProp.Put(CapPropList.NODE_NUMBERING_SCHEME, (int)nodeNumberingOption);
            GS.ProjProp.Put(CapPropList.DRAG_COFF_OPTION, (int)coeffFromTableOption);
            GS.ProjProp.Put(CapPropList.MEMBER_LOCAL_AXES_OPTION, (int)localAxesOption);
            DpMarineGrowth mg = new DpMarineGrowth(depth, growth);            
            string  strValue = mg.ToString(",");
            GS.ProjProp.Put(CapPropList.MARINE_GROWTH_PROFILE, strValue);
        }
    }
}
