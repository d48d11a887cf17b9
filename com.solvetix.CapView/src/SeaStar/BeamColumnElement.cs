/*
 * Writes the first card of a beam-column element: node numbers, property numbers, the element type
 * code and the geometric stiffness flags. Node names are resolved through the screen database, and
 * each failed lookup counts as one error. The card is still written with the failed number in
 * place, and only afterwards does a message box report the problem.
 */
using System.IO;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.SeaStar
{
    public class BeamColumnElement : SsLinearBeam
    {
        #region Fields

        /// <summary>
        /// Written as the element type field of the first card.
        /// </summary>
        protected int KTYP = 2;

        #endregion

        #region Constructor

        public BeamColumnElement() {}

        public BeamColumnElement(GenericMember generic)
            : base(generic)
        {
            // ReSharper disable once VirtualMemberCallInConstructor
            NoCatenary = DbScreen.Catenary.GetObjectNumber(generic.CatenaryName);
        }

        #endregion

        #region ConvertFrom

        public override void ConvertFrom(GenericMember generic)
        {
            base.ConvertFrom(generic);
        }

        #endregion

        #region Write

        protected int NodeNumber(string nodeName)
        {
            return DbScreen.Node.GetNodeNumberWithError(nodeName);
        }

        protected int WriteFirstCard(StreamWriter outFile, DfEditMacro editMacro)
        {
            int errorCount = 0;

            int nodeI = NodeNumber(NodeI);

            if (nodeI < 0)
            {
                errorCount++;
            }

            int nodeJ = NodeNumber(NodeJ);

            if (nodeJ < 0)
            {
                errorCount++;
            }

            int nodeK = DbScreen.Node.GetNodeKNumberWithError(NodeK);

            if (nodeK < 0)
            {
                errorCount++;
            }

            outFile.Write("{0, 5:G}", ObjectNumber);
            outFile.Write("{0, 5:G}", nodeI       );
            outFile.Write("{0, 5:G}", nodeJ       );
            outFile.Write("{0, 5:G}", 1           );
            outFile.Write("{0, 5:G}", nodeK       );
            //1234567890  1234567890  1234567890  1234567890  1234567890  1234567890  1234567890  1234567890  1234567890123456
            outFile.Write("          ");
            outFile.Write("{0, 5:G}", MatNo       );
            outFile.Write("{0, 5:G}", SecNo       );
            outFile.Write("{0, 5:G}", EccNo       );
            outFile.Write("{0, 5:G}", InitialForceNo);
            outFile.Write("{0, 5:G}", KTYP);
            
            // Any nonzero GeometricStiffness on the member gives 1. When the edit macro's override
            // is set to axial-only or to axial-and-bending, it replaces that value with 0 or 1.
            int gs = GeometricStiffness != 0 ? 1 : 0;
            
            if (editMacro.GeometricStiffnessOverride 
                == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ONLY)
            {
                gs = 0;
            } 
            else if (editMacro.GeometricStiffnessOverride
                == CapUtil.OVERRIDE_GEOMETRICSTIFF_AXIAL_ANDBENDING)
            {
                gs = 1;
            }

            // The same value fills both geometric stiffness fields, so they are always both 0 or
            // both 1.
            outFile.Write("{0, 5:G}", gs); //geometric only axial stiffness
            outFile.Write("{0, 5:G}", gs); //geometric stiffness axial & bending
            outFile.Write("{0, 5:G}", NoCatenary);
            outFile.Write("{0, 2:G}", Buoy);
            outFile.Write("{0, 2:G}", 0); //torsion release
            outFile.WriteLine("{0, 1:G}", PrintResults());

            // The message box appears at most once per element, after the whole line is written.
            // The error count is also returned to the caller.
            if (errorCount > 0)
            {
                System.Windows.Forms.MessageBox.Show("An error is found in a beam column element with SeaStar ID "
                    + ObjectNumber);
            }

            return errorCount;
        }

        #endregion Write
    }
}
