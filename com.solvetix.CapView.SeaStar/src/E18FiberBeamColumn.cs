/*
 * Writes one fiber beam-column element as a single fixed-width row under the "#E.18.9 Element
 * Generation Commands" header, turning node names into numbers through DbScreen.Node. The
 * three-argument constructor supplies the state that Write reads: the moment vector, the catenary
 * number looked up by name, and the edit macro whose override picks the geometric stiffness flag.
 * Write returns how many of the I, J and K nodes failed to resolve, from 0 to 3. The row is still
 * written in that case, with the negative numbers in it.
 */
using System;
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.SeaStar
{
    public class E18FiberBeamColumn : SsLinearBeam, com.solvetix.Objects.IWrite
    {
        EditMacro editMacro;

        public E18FiberBeamColumn()
        {
        }

        public E18FiberBeamColumn(GenericMember generic, DfEditMacro em, com.solvetix.Objects.Double12D moments) : base(generic)
        {
            Moments = moments;
            NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
            // Write dereferences editMacro, and this constructor is the only place in the class
            // that sets it.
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
			outFile.WriteLine("#E.18.9 Element Generation Commands");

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

			int  nfbType= 1; //unitType of FiberBeamColumnElement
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
				// With no override, the flag follows the element's own GeometricStiffness: any
				// nonzero value writes 1 and zero writes 0.
				outFile.Write("{0, 5:G}", (GeometricStiffness != 0? 1: 0));
			}
            int distributedLoad = 0;
			outFile.Write("{0, 5:G}", distributedLoad);

            outFile.Write("{0, 5:G}", NoCatenary);
			
			// Only an InitForce of exactly 0 falls back to Moments.Data[7]. If Moments is null,
			// the 0 is written.
			double initForce = InitForce;
			if(initForce == 0 && Moments != null)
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
            return DbScreen.Node.GetNodeNumberWithError(nodeName);
        }
    }
}
