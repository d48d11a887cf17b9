/*
 * Writes one hexahedral solid element as a fixed-width line. The line holds the element number,
 * the node numbers, the output code, the scaled Young's modulus, Poisson's ratio, the weight
 * density and an integration order. The number of node columns comes from NoOfValidNodes at
 * construction, so it can differ from eight. Write reads qm, which the constructor does not set.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{
    //
    //2.9    Hexahedral Element
    //
    //Element_Number  Node1   Node2   Node3   Node4   Node5   Node6   Node7  Node8    Output_Code

    public class E29HexahedralElem : IWrite
    {
        public int SeaStarVersion;
        
        public QuadMat qm;
        public DrSolid3DElem drSolidElem;
        public double StiffnessMultiplier = 1;

        /// <summary>
        /// This stays 8 only when the parameterless constructor is used.
        /// </summary>
        private int NNODES = 8;

        public E29HexahedralElem()
        { }

        public E29HexahedralElem(DrSolid3DElem elem, double stiffnessMultiplier)
        {
            drSolidElem = elem;
            StiffnessMultiplier = stiffnessMultiplier;
            NNODES = elem.NoOfValidNodes();
        }

        public int Write(System.IO.StreamWriter outFile, int grpElemType)
        {
            int oops = 0;
            int[] n = new int[NNODES]; 

            //
            //--Get numbers
            for (int i = 0; i < NNODES; ++i)
            {
                // A missing node is written as 0. A failed lookup is counted, but its negative
                // value is still written.
                n[i] = drSolidElem.Nodes[i] == null ? 0 : NodeNumber(drSolidElem.Nodes[i]);
                if (n[i] < 0) oops += 1;
            }

            // The group is found by GetGroupName, not the dashed form used for plates.
            var groupSolid3D = new DbGroupSolid3D(GroupBase.GetGroupName(drSolidElem.Name)).GroupSolid3D;

            // The order becomes 1 only when a group exists and its IntegrationOrder is 0. No
            // group, or any other value, keeps 8.
            int integrationOrder = 8;
            if (groupSolid3D != null && (groupSolid3D.IntegrationOrder == 0))
                integrationOrder = 1;

            outFile.Write("{0, 5:G}", drSolidElem.ObjectNumber);

            for (int i = 0; i < NNODES; ++i)
                outFile.Write("{0, 5:G}", n[i]);

            outFile.Write("{0, 5:G}", drSolidElem.OutputCode);

            // For example, a modulus of 100 with a multiplier of 2 is written as 200.
            outFile.Write(ObjectUtil.To10Chars(qm.YoungsModulus * StiffnessMultiplier));
            outFile.Write(ObjectUtil.To10Chars(qm.PoissonsRatio));
            outFile.Write(ObjectUtil.To10Chars(qm.WeigthDensity));
            outFile.Write("{0, 5:G}", integrationOrder);

            outFile.WriteLine();

            if (oops > 0) MessageBox.Show("An error is found in Hexahedral 3D Solid element " + drSolidElem.Name);

            return oops;
        }

        private int NodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }
    }
}
