/*
 * Writes one fiber hinge beam-column element as a single fixed-width row under the "#E.19.10
 * Element Generation Commands" header. The row has the same fields, in the same order, as
 * E18FiberBeamColumn.Write. Node names become numbers through DbScreen.Node. The three-argument
 * constructor supplies the moments, the catenary number and the edit macro that Write reads.
 */
using System;
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E19FiberHingeBC : SsLinearBeam, com.solvetix.Objects.IWrite
    {
        EditMacro editMacro;

        public E19FiberHingeBC()
        {
        }

        public E19FiberHingeBC(GenericMember generic, DfEditMacro em, com.solvetix.Objects.Double12D moments): base(generic)
        {
            Moments = moments;
            NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
            // This constructor is the only place in the class that sets editMacro, and Write
            // dereferences it for the geometric stiffness override.
            editMacro = em;
        }


        /// <summary> write out this frame element's information to outFile.
        /// </summary>
        /// <param name="outFile">output file
        /// </param>
        /// <param name="grpElemType">group element type
        /// </param>
        /// <returns> error number
        ///</returns>
        public int Write(StreamWriter outFile, int grpElemType)
        {
            outFile.WriteLine("#E.19.10 Element Generation Commands");

            // Counts unresolved nodes among I, J and K, from 0 to 3. The row is still written,
            // with the negative numbers in place.
            int errorNumber = 0;
            int fromNodeNumber = NodeNumber(NodeI);
            if (fromNodeNumber < 0)
                errorNumber++;
            int toNodeNumber = NodeNumber(NodeJ);
            if (toNodeNumber < 0)
                errorNumber++;
            int temporaryNode = DbScreen.Node.GetNodeKNumberWithError(NodeK);
            if (temporaryNode < 0)
                errorNumber++;

            outFile.Write("{0, 5:G}", ObjectNumber);
            outFile.Write("{0, 5:G}", fromNodeNumber);	// I
            outFile.Write("{0, 5:G}", toNodeNumber);	// J

            // nfbType and isum are fixed at 1, and distributedLoad at 0; no input to this element
            // changes them.
            int nfbType = 1; //unitType of FiberBeamColumnElement
            outFile.Write("{0, 5:G}", nfbType);

            outFile.Write("{0, 5:G}", temporaryNode);	//中點NodeNo

            outFile.Write("{0, 5:G}", SecNo);	// section

            int isum = 1;
            outFile.Write("{0, 5:G}", isum);

            // geometric stiffness flag

            if (editMacro.GeometricStiffnessOverride == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ONLY)
            {
                outFile.Write("{0, 5:G}", 0);
            }
            else if (editMacro.GeometricStiffnessOverride == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ANDBENDING)
            {
                outFile.Write("{0, 5:G}", 1);
            }
            else
            {
                // With neither override, any nonzero GeometricStiffness writes 1 and zero writes
                // 0.
                outFile.Write("{0, 5:G}", (GeometricStiffness != 0 ? 1 : 0));
            }
            int distributedLoad = 0;
            outFile.Write("{0, 5:G}", distributedLoad);

            outFile.Write("{0, 5:G}", NoCatenary);

            // Only an InitForce of exactly 0 falls back to Moments.Data[7]. When Moments is null,
            // the 0 is written.
            double initForce = InitForce;
            if (initForce == 0 && Moments != null)
            {
                initForce = Moments.Data[7];
            }
            outFile.Write(To10Chars(initForce));

            outFile.WriteLine("{0, 5:G}", Buoy);			// buoyance angle for element

            return errorNumber;
        }

        /// <summary>按node name取得node號碼
        /// </summary>
        /// <param name="nodeName">原來node name
        /// </param>
        /// <returns> node號碼
        ///</returns>
        protected int NodeNumber(String nodeName)
        {
            // Returns the lookup result unchanged; Write treats a negative value as an unresolved
            // name.
            return DbScreen.Node.GetNodeNumberWithError(nodeName);
        }

    }
}
