/*
 * Reports the area and self-weight of each quad element in quads, one four-column row per element.
 * Weight is thickness × area × the material's weight density; thickness 0.5, area 4 and density 10
 * give 20 before conversion to display force units. Group and member names come from the element
 * name.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
namespace com.solvetix.CapView.Report
{
    public class RptQuadArea :RptQuad
    {
        public RptQuadArea()
        {
            Title2 = "//Plate Element Area";
        }
       
        public override void SetData()
        {
           int n = quads.Length;
            // The row count equals quads.Length, so quads must already be filled when SetData
            // runs.
            Data = new string[n, 4];

            for (int i = 0; i < n; i++)
            {
                DrQuadElem q = (DrQuadElem)quads[i];
                Data[i, 0] = GroupBase.GetGroupName(q.Name);
                Data[i, 1] = MemberUtil.GetMemberName(q.Name);
                Data[i, 2] = ObjectUtil.ToDisplayString(Unit.FromDbArea(q.Area()));

                // When the element's material is not found, the weight column shows the text 0.0
                // instead of a computed value.
                if (DbScreen.QuadMat1.Get(q.MatName))
                {
                    DrQuadMat qm = DbScreen.QuadMat1.QuadMat;
                    double w = q.Thickness * q.Area() * qm.WeigthDensity;
                    Data[i, 3] = ObjectUtil.ToDisplayString(Unit.FromDbForce(w));
                }
                else
                {
                    Data[i, 3] = "0.0";
                }
            }
        }

        public override void SetTitle()
        {
            Title = "//CAP Quad Element Area Report " + GetTitleAppended();
        }
 
        public override void SetHeaders()
        {
            string LU = Unit.GetLengthUnit();
            string FU = Unit.GetForceUnit();
            
            Headers = new string[] {"//Group", "Name", "Area(" + LU + ")", 
	   "Weight(" + FU + ")" };
        }  
    }
}
