// CsPrint.cs


using com.solvetix.CapStar.Util;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Elements;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Main
{
    /// <summary>
    /// Static class CsPrint
    /// </summary>
    public class CsPrint
    {
        #region "Constructors"
        private CsPrint() { }

        #endregion "Constructors"


        #region "Methods"

        /// <summary>
        /// Passes no acceleration, so the acceleration writer is never called.
        /// </summary>
        public static void RSTRT6(ref int nstep, double time, double[] dis)
        {
            RSTRT6(ref  nstep,  time,  dis, null);
        }

        /// <summary>
        /// Writes the element state and displacements, and accelerations only when time &gt; 0 and
        /// acc is given. The text file is then overwritten with the step number just written,
        /// before nstep advances for the next call.
        /// </summary>
        public static void RSTRT6(ref int nstep, double time, double[] dis, double[] acc)
        {

            CM0.WriteSsMF.WriteMain(nstep, time, CM0.ElementGroups);
            CM0.WriteND.WriteMain(nstep, time, dis);
            if (time > 0 && acc != null)
            {
                CM0.WriteNA.WriteMain(nstep, time, acc);
            }
            //-----------------------------------
            WriteToTextFile toYou = new WriteToTextFile(CsUtil.ParentAnalysisFolder, CsUtil.FileNameSNO);
            toYou.OpenFileToWriteAlways();
            toYou.WriteLine(nstep.ToString());
            toYou.CloseFileToWrite();        
            
            // ------------------------------
            nstep += 1;
        }

       /* Subroutine */
        public static int prindy(double[] dis, double[] vel, double[] acc,  double time, ref int kpe, ref int kpj, int isubst)
        {
            /* PURPOSE */
            /* PRINT APPROPRIATE RESPONSES AT DESIRED TIME. */
            if (kpj != 0)
            {
                // For Dynamic Solution only.
               kpj = 1;
               // kpj is forced to 1 whenever nodal responses are printed. Element stresses are
               // printed in either case, and kpe is cleared afterward.
               outpri(dis, vel, acc, time);
            }
	        // Static and Dynamic Solution.
            outsta(kpe, kpj,  time, isubst);
            kpe = 0;
            return 0;
        }

       /* Subroutine */
        public static int printe(double[] dis, double[] vel,  double[] acc,  double time, ref int kpe, int kpr, int isubst)
        {
            // kpe 1 makes outsta pass each group its number, and kpe is cleared after the call.
            kpe = 1;

            outpri(dis, vel,  acc,  time);
            outsta(kpe, kpr,  time, isubst);

            kpe = 0;
            return 0;
        }

       /* Subroutine */
        public static int outsta(int kpe, int kpr,  double time,  int isubst)
        {
           /* Print Element Stresses */

            kpr = 0;
            // The incoming kpr is discarded. When kpe is nonzero each group's elements receive its
            // 1-based group number, otherwise 0.
            int ngp = 0;
            foreach (FeGroup fi in CM0.ElementGroups)
            {
                ngp++;
                if (kpe != 0)
                {
                    kpr = ngp;
                }

                // Each group starts with kpx true, and elements can change it through ref for
                // later elements of the same group.
                bool kpx = true;
                foreach (IElement ei in fi.ElementList)
                {
                    ei.Outs(kpr, time, ref kpx);
                }
            }
            return 0;
        }


        /// <summary>
        /// Thin formatting wrappers over CsUtil so the column output stays aligned.
        /// </summary>
        private static string o11(double v)
        {
            return CsUtil.Out11(v);
        }
        private static string o6(int v)
        {
            return CsUtil.Out6(v);
        }
        private static string o6(string v)
        {
            return CsUtil.Out(v, 5);
        }

        public static int outpri(double[] dis, double[] vel,  double[] acc,  double time)
        {
            /* PRINT RESPONSES. */

            CM0.OutFile.WriteLine("\n  ** Nodal Responses at time = " + time.ToString());
            // A time above zero prints translations, velocities and accelerations. Otherwise
            // displacement slots 3 to 5 are printed as rotations. ndkod maps each node's local
            // slot to its equation index.
            if (time > 0.0)
            {
                CM0.OutFile.WriteLine("  Node  ---------- Displacement ----------  ------------ Velocity ------------  ---------- Acceleration ----------");
                CM0.OutFile.WriteLine("             X           Y           Z            X          Y           Z            X          Y          Z     ");
            }
            else
            {
                CM0.OutFile.WriteLine("  Node  ---------- Displacement ----------  ------------ Rotation ------------");
                CM0.OutFile.WriteLine("             X           Y           Z            X          Y           Z    ");
            }

            foreach (CsNode ni in CM0.Nodes)
            {
                CM0.OutFile.Write(" " + o6(ni.Name));
                CM0.OutFile.Write(" " + o11(dis[ni.ndkod[0]]));
                CM0.OutFile.Write(" " + o11(dis[ni.ndkod[1]]));
                CM0.OutFile.Write(" " + o11(dis[ni.ndkod[2]]));
                if (time > 0.0)
                {
                    CM0.OutFile.Write(" " + o11(vel[ni.ndkod[0]]));
                    CM0.OutFile.Write(" " + o11(vel[ni.ndkod[1]]));
                    CM0.OutFile.Write(" " + o11(vel[ni.ndkod[2]]));
                    CM0.OutFile.Write(" " + o11(acc[ni.ndkod[0]]));
                    CM0.OutFile.Write(" " + o11(acc[ni.ndkod[1]]));
                    CM0.OutFile.Write(" " + o11(acc[ni.ndkod[2]]));
                }
                else
                {
                    CM0.OutFile.Write(" " + o11(dis[ni.ndkod[3]]));
                    CM0.OutFile.Write(" " + o11(dis[ni.ndkod[4]]));
                    CM0.OutFile.Write(" " + o11(dis[ni.ndkod[5]]));
                }
                CM0.OutFile.WriteLine("");
            }

            return 0;

        }

        #endregion "Methods"
    }// end of class
}// end of namespace
