using System;
using System.Collections;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
    public class RptMaterialSelectedOnly : RptMaterial
    {
        public RptMaterialSelectedOnly() { }

        public override void GetSelected()
        {
            Materials = new ArrayList();
            SortedList genMatList = DbScreen.GenMat.GetList();
            foreach (DrGenericMember drMem in DbScreen.GenericMember.GetSelectedList())
            {
                Add(drMem.MaterialName, genMatList);
                Add(drMem.CanI.MatName, genMatList);
                Add(drMem.CanJ.MatName, genMatList);
            }
        }

        private void Add(String matName, SortedList genMatList)
        {
            // Null names and names missing from the material list add nothing, and a material
            // already listed is not added again.
            if (matName == null) return;
            DrGenericMaterial gm = (DrGenericMaterial)genMatList[matName];
            if (gm != null && (Materials.Contains(gm) == false)) Materials.Add(gm);
        }

        public override void SetTitle()
        {
            Title = "//CAP Member Material Report for Selected Members " + GetTitleAppended();
        }
    }
}
