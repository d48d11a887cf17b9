/*
 * Provides the shared base for member-load reports. GetSelected copies the member loads currently
 * selected on screen into MemLoads, and the SetData of a derived report reads them from there. The
 * constructor fixes the subtitle using the units that are current when the report object is
 * created.
 */
using System;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using Util = com.solvetix.CapView.Util;
using ArrayList = System.Collections.ArrayList;
using Dx = com.solvetix.CapView.DB.Objects.Dx;
using DbEntityListHasName = com.solvetix.CapView.DB.Objects.DbEntityListHasName;

namespace com.solvetix.CapView.Report
{
    public abstract class RptMemLoads : Rpt
    {
        /// <summary>
        /// Snapshot array of the selected member loads; it stays unset until GetSelected runs, so
        /// SetData in a derived report depends on that call coming first.
        /// </summary>
        public System.Object[] MemLoads;

        public RptMemLoads()
        {
            Title2 = ("//" + Util.CapPropList.IEF_MEMBER_LOADS + " (" + Unit.GetCurrentUnits() + ")");
        }

        public override void GetSelected()
        {
            MemLoads = DbScreen.MemLoad.GetSelectedList().ToArray();
        }

        public override void SetTitle()
        {
            Title = ("//CAP " + Util.CapPropList.IEF_MEMBER_LOADS + " Report " + GetTitleAppended());
        }
    }
}
