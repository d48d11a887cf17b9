/* E24FroudeKrylovWave.cs */

using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.SeaStar
{
    /// <summary>
    /// An E-24 Froude-Krylov Wave
    /// </summary>

    public class E24FroudeKrylovWave : IWrite
    {
        /// <summary>
        /// Write reads this record without a null check, so it must be set before Write is called,
        /// either through the second constructor or by assignment after the parameterless one.
        /// </summary>
        public DrFroudeKrylovWave drFkw;						// DB Froude-Krylov Wave
        /// <summary>
        /// One-based position of this element's panel geometry file in the owning list's PGNames,
        /// with 0 meaning no panel file; the list resets and sets it just before calling Write.
        /// </summary>
        public int PanelFileNumber;     
        
        public E24FroudeKrylovWave()
        {

        }

        public E24FroudeKrylovWave(DrFroudeKrylovWave fkw)
        {
            drFkw = fkw;
        }

        /// <summary>
        /// Writes one element card of five-character integer columns and ten-character reals,
        /// adding two reference lines when SYMM is 0, and returns 0 or 1 as the error count.
        /// </summary>
        public int Write(StreamWriter outFile, int grpElemType)
        {
            int ErrorCount = 0;

            int iNode = NodeNumber(drFkw.NodeN);

            // An unknown node is counted as an error, but the card is still written with the
            // negative number in the node column.
            if (iNode < 0)
            {
                ErrorCount++;
            }

            outFile.Write("{0, 5:G}", drFkw.ObjectNumber);
            outFile.Write("{0, 5:G}", iNode);
            outFile.Write("{0, 5:G}", PanelFileNumber);

            // SYMM 0 to 4 maps to blank, X, Y, Z or N in a five-character column; any other value
            // writes no column at all.
            if (drFkw.SYMM == 0)
            {
                outFile.Write("     ");
            }
            else if (drFkw.SYMM == 1)
            {
                outFile.Write("    X");
            }
            else if (drFkw.SYMM == 2)
            {
                outFile.Write("    Y");
            }
            else if (drFkw.SYMM == 3)
            {
                outFile.Write("    Z");
            }
            else if (drFkw.SYMM == 4)
            {
                outFile.Write("    N");
            }

            outFile.Write(ObjectUtil.To10Chars(drFkw.PresFac));
            // The stored NGauss value is written plus one, so a stored 2 appears as 3.
            outFile.Write("{0, 5:G}", drFkw.NGauss + 1);
            outFile.WriteLine("{0, 5:G}", drFkw.IOUT);

            // Write for Panel-Mesh
            if (drFkw.SYMM == 0)
            {
                Double3D dc = drFkw.XYZRefO;
                
                // XYZRefCode 1 takes the origin from the element's node location; if that lookup
                // returns null, the stored XYZRefO is kept.
                if(drFkw.XYZRefCode==1)
                {
                    Double3D dcn = com.solvetix.CapView.DB.Objects.DbNode.GetNodeLocation(drFkw.NodeN);
                    if(dcn!=null)
                    {
                        dc = dcn;
                    }
                }
                
                outFile.Write(ObjectUtil.To10Chars(dc.X));
                outFile.Write(ObjectUtil.To10Chars(dc.Y));
                outFile.Write(ObjectUtil.To10Chars(dc.Z));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef1.X));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef1.Y));
                outFile.WriteLine(ObjectUtil.To10Chars(drFkw.DcRef1.Z));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef2.X));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef2.Y));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef2.Z));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef3.X));
                outFile.Write(ObjectUtil.To10Chars(drFkw.DcRef3.Y));
                outFile.WriteLine(ObjectUtil.To10Chars(drFkw.DcRef3.Z));
            }

            // The message is shown after the card has already been written, so a faulty element
            // still leaves its output in the file.
            if (ErrorCount > 0)
            {
                MessageBox.Show("An error is found in Lumped Node element " + drFkw.Name);
            }

            return ErrorCount;
        }

        private int NodeNumber(string nodeName)
        {
            return CapView.DB.Objects.DbScreen.Node.GetNodeKNumberWithError(nodeName);
        }
    }
}
