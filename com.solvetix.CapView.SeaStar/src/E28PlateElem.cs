/*
 * Writes one plate or thin-shell element as a fixed-width text record. Element and node numbers go
 * in 5-character columns and real values in 10-character fields. Write picks the layout from the
 * group element type: 26 goes to the thin-shell layout and any other value to the plate layout.
 * The constructor sets the element, stiffness multiplier, version and group plate settings, but
 * not qm; both layouts read qm, so it must be assigned before writing. Each writer counts node
 * lookups that fail, shows a message box when any do, and returns that count.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
namespace com.solvetix.CapView.SeaStar
{
    //
    //2.8 Plate Element

    public class E28PlateElem: IWrite
    {
        public int SeaStarVersion;

        public QuadMat qm;
        public DrQuadElem drQuadElem;
        /// <summary>
        /// Only WritePlate scales Young's modulus by this value; the thin-shell record writes the
        /// modulus unscaled.
        /// </summary>
        public double StiffnessMultiplier = 1;

        /// <summary>
        /// This default instance stays in use when no plate group matches the element's group name,
        /// so the bending, stretch and twist factors then come from a default DrGroupPlate.
        /// </summary>
        private DrGroupPlate GrpPlate = new DrGroupPlate();

        public E28PlateElem()
        { }

        public E28PlateElem(DrQuadElem quadElem, double stiffnessMultiplier, int ssVersion)
        {
            drQuadElem = quadElem;

            StiffnessMultiplier = stiffnessMultiplier;
            SeaStarVersion = ssVersion;

            // The group name comes from the element name. When Get succeeds, the plate record held
            // by the shared static DbStatic.GroupPlate replaces the default.
            if (DbStatic.GroupPlate.Get(GroupBase.GetGroupNameWithDash(quadElem.Name)))
                GrpPlate = DbStatic.GroupPlate.GroupPlate;
        }

        public int Write(System.IO.StreamWriter outFile, int grpElemType)
        {
            // Type 26 is the group type that the list writer reports as a shell.
            if (grpElemType == 26)
                return WriteThinShell4(outFile, grpElemType);

            return WritePlate(outFile, grpElemType);
        }

        public int WriteThinShell4(System.IO.StreamWriter outFile, int grpElemType)
        {
            int oops = 0;
            int[] n = new int[4];

            //Get node numbers
            for (int i = 0; i < 4; ++i)
            {
                // A missing node is written as 0. A failed lookup returns a negative number, which
                // is counted but still written to the record.
                n[i] = drQuadElem.Nodes[i] == null ? 0 : NodeNumber(drQuadElem.Nodes[i]);
                if (n[i] < 0) oops += 1;
            }

            // The message appears before the record is written, and the record is written anyway
            // with the numbers that were found.
            if (oops > 0) System.Windows.Forms.MessageBox.Show("An error is found in the connectivities of Thin Shell element " + drQuadElem.Name);

            outFile.Write("{0, 5:G}", drQuadElem.ObjectNumber);
            outFile.Write("{0, 5:G}", n[0]);
            outFile.Write("{0, 5:G}", n[1]);
            outFile.Write("{0, 5:G}", n[2]);
            outFile.Write("{0, 5:G}", n[3]);
            outFile.Write("{0, 5:G}", drQuadElem.OutputCode);

            outFile.Write(ObjectUtil.To10Chars(drQuadElem.Thickness));
            outFile.Write(ObjectUtil.To10Chars(qm.YoungsModulus));
            outFile.Write(ObjectUtil.To10Chars(qm.PoissonsRatio));
            outFile.Write(ObjectUtil.To10Chars(qm.WeigthDensity));
           
            outFile.WriteLine();

            if (oops > 0) System.Windows.Forms.MessageBox.Show("An error is found in the material properties of Thin Shell element " + drQuadElem.Name);

            return oops;
        }

        public int WritePlate(System.IO.StreamWriter outFile, int grpElemType)
        {
            int oops = 0;

            //Get node numbers
            int n1 = NodeNumber(drQuadElem.Nodes[0]);
            if (n1 < 0) oops += 1;

            int n2 = drQuadElem.Nodes[1] == null ? 0 : NodeNumber(drQuadElem.Nodes[1]);
            if (n2 < 0) oops += 1;

            int n3 = drQuadElem.Nodes[2] == null ? 0 : NodeNumber(drQuadElem.Nodes[2]);
            if (n3 < 0) oops += 1;

            int n4 = drQuadElem.Nodes[3] == null ? 0 : NodeNumber(drQuadElem.Nodes[3]);
            // A failed fourth-node lookup becomes 0 and is not counted, so a three-node plate
            // writes 0 in the fourth column without an error.
            if (n4 < 0) n4 = 0;

            outFile.Write("{0, 5:G}", drQuadElem.ObjectNumber);
            outFile.Write("{0, 5:G}", n1);
            outFile.Write("{0, 5:G}", n2);
            outFile.Write("{0, 5:G}", n3);
            outFile.Write("{0, 5:G}", n4);
            outFile.Write("{0, 5:G}", drQuadElem.OutputCode);

            outFile.Write(ObjectUtil.To10Chars(drQuadElem.Thickness));
            // For example, a modulus of 200 with a multiplier of 1.5 is written as 300.
            outFile.Write(ObjectUtil.To10Chars(qm.YoungsModulus * StiffnessMultiplier));
            outFile.Write(ObjectUtil.To10Chars(qm.PoissonsRatio));
            outFile.Write(ObjectUtil.To10Chars(drQuadElem.ShearFactor));

            outFile.Write(ObjectUtil.To10Chars(GrpPlate.BendingSF));
            outFile.Write(ObjectUtil.To10Chars(GrpPlate.StretchSF));
            outFile.Write(ObjectUtil.To10Chars(GrpPlate.TwistSF));

            // Versions below 4 end the line with a single 0 in the column where later versions put
            // the eccentricity flag. Version 4 and later write the flag and the weight density.
            // When the flag is 1, they also write an extra line of twelve 10-character values, X,
            // Y and Z for each of the four corners.
            if (SeaStarVersion < 4)
                outFile.WriteLine("{0, 5:G}", 0);
            else
            {
                int hasEcc = drQuadElem.IsAnyEccentricty() ? 1 : 0;

                outFile.Write("{0, 5:G}", hasEcc);
                outFile.WriteLine(ObjectUtil.To10Chars(qm.WeigthDensity));

                if (hasEcc != 0)
                {
                    for (int i = 0; i < 4; ++i)
                        Write(outFile, drQuadElem.Eccs[i]);

                    outFile.WriteLine();
                }
            }

            if (oops > 0) System.Windows.Forms.MessageBox.Show("An error is found in Plate element " + drQuadElem.Name);

            return oops;
        }
        /// <summary>
        /// A null corner eccentricity is written as a default-constructed Double3D, so each corner
        /// still fills three fields.
        /// </summary>
        private void Write(System.IO.StreamWriter outFile, Double3D ecc)
        {
            if (ecc == null) ecc = new Double3D();

            outFile.Write(ObjectUtil.To10Chars(ecc.X));
            outFile.Write(ObjectUtil.To10Chars(ecc.Y));
            outFile.Write(ObjectUtil.To10Chars(ecc.Z));
        }

        /// <summary>
        /// Callers treat a negative result as a lookup that failed.
        /// </summary>
        private int NodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }
    }
}
