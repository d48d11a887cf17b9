/*
 * Widens the gap material report to every gap material in the database, walking the DbGapMaterial
 * cursor from First through each Next in cursor order with no name check, so an empty table gives
 * no rows; passing in a named material still gives one row.
 */
using System.Collections;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptGapMaterialAll : RptGapMaterial
    {
        public RptGapMaterialAll() { }

        public override void GetSelected()
        {
            gapMats = new ArrayList();
            DbGapMaterial dbGapMat = new DbGapMaterial();
            if (dbGapMat.First())
            {
                gapMats.Add(dbGapMat.GapMat);
                while (dbGapMat.Next())
                {
                    gapMats.Add(dbGapMat.GapMat);
                }
            }
        }
    }
}
