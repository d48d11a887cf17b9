/*
 * Reports the eccentricities of each quad element's four nodes, one fourteen-column row per
 * element: group, member name, then X, Y and Z for node 1 through node 4 in display length units.
 * SetData advances a column index by three for each node, and Set writes the three converted
 * components starting at that index.
 */
using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptQuadEccentricities :RptQuad
    {

        public RptQuadEccentricities()
        {
            Title2 = "//" + CapPropList.IEF_PLATE_ECCENTRICITIES;
        }
             
        public override void SetTitle()
        {
            Title = "//CAP Quad Element Eccentricities Report " + GetTitleAppended();
        }
 
        public override void SetHeaders()
        {
        	 Headers = new string[] {"//Group", "Name", "Node1.X", 
	   "Node1.Y", "Node1.Z", "Node2.X", "Node2.Y", "Node2.Z", "Node3.X", 
	   "Node3.Y", "Node3.Z", "Node4.X", "Node4.Y", "Node4.Z" };
        }

        public override void SetData()
        {
          int n = quads.Length;
            Data = new string[n, 14];

            for (int i = 0; i < n; i++)
            {
                DrQuadElem q = (DrQuadElem)quads[i];
                Data[i, 0] = GroupBase.GetGroupName(q.Name);
                Data[i, 1] = MemberUtil.GetMemberName(q.Name);
                int index = 2;
                // Node j fills columns 2+3j to 4+3j; for example j = 2 fills columns 8, 9 and 10,
                // and j = 3 ends at column 13, the last of the 14.
                for (int j = 0; j < 4; j++)
                {
                    Set(Data, i, index, q.Eccs[j]);
                    index += 3;
                }
            }
        }
        
        public void Set(string[,] Data, int i, int j, Double3D ecc)
 		{
		  // A null eccentricity is replaced by a new Double3D, so its columns are filled from that
		  // object's components rather than left null.
		  if (ecc == null)
		  {
		    ecc = new Double3D();
           }

           Data[i, j] = RptBase.ToDisplayString(Unit.FromDbLength(ecc.X));
            Data[i, j + 1] = RptBase.ToDisplayString(Unit.FromDbLength(ecc.Y));
           Data[i, j + 2] = RptBase.ToDisplayString(Unit.FromDbLength(ecc.Z));
        }

      
    }
}
