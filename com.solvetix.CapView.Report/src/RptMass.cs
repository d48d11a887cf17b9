/*
 * Base for nodal mass summary reports. Each subclass fills NodeMassList in GetSelected, and
 * SetData passes that list with the report's Unit to MassProcess to build display rows. The
 * default layout has a node name and three mass columns. Subclasses that also carry rotational
 * mass switch to SetHeaders6 and a seven-column SetData.
 */
using System.Windows.Forms;
using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Report
{
    public abstract class RptMass : Rpt
    {
        protected SortedList NodeMassList = new SortedList();

        protected RptMass()
        {
        }

        public override void SetHeaders()
        {
            Headers =
                new string[]
                {"Node_Name",
                    "X_Mass",
                    "Y_Mass",
                    "Z_Mass" };
        }

        public void SetHeaders6()
        {
            Headers =
                new string[]
                {"Node_Name",
                    "X_TMass",
                    "Y_TMass",
                    "Z_TMass",
                    "X_RMass",
                    "Y_RMass",
                    "Z_RMass" };
        }

        public override void SetData()
        {
            Data = new MassProcess().GetDisplayData4Columns(NodeMassList, Unit);
        }

        /// <summary>
        /// Both units are listed because a report may show translational and rotational mass.
        /// </summary>
        public override string GetUnits()
        {
            return "Units:" + Unit.GetMassUnit() + " & " + Unit.GetRotMassUnit();
        }
    }
}
