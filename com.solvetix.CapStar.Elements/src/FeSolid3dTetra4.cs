/*
 * Implements a 4-node tetrahedral solid element for IElement on top of CsSolid3dTet4, and holds
 * the static helpers that both this element and the hexahedron use to lump self-weight and mass
 * into global arrays. Init gathers coordinates and DOF indices first. Stif, Rdyn and Rint then ask
 * Tet4Element to fill a fresh stiffness matrix, and Rint gets internal forces from XYZ and QT,
 * which Stat feeds. Damping is that stiffness times dko + dkt, applied through the hexahedron's
 * multiply helper.
 */
using System.Collections;
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.UtilG;
using com.solvetix.Objects;

#pragma warning disable CS0168

namespace com.solvetix.CapStar.Elements {
	public class FeSolid3dTetra4 : CsSolid3dTet4, IElement
	{
        public const int ThisGroupType = 29;
        public const int ThisNDF = 12;
        public const int ThisDataSizeInBytes = 0;

        public FeSolid3dTetra4(FeGroup group) : base(group) { }

		/// <summary>
		/// The cast throws InvalidCastException unless the argument is a CsSolid3dTet4.
		/// </summary>
		public FeSolid3dTetra4(IElement s) : base ((CsSolid3dTet4)s) { }


		public IElement DuplicateObject()
		{
			return new FeSolid3dTetra4(this);
		}


		public void Init(int[] na, int iel)
		{
			KST = 1;
			IMEM = iel;
       		ndkodlm = new int[NDOF];
			int k = 0;
			// For each of the NNODES nodes, node n sets column n of XYZ and ndkodlm[3n..3n+2].
			// sband then gets Group.ndof as the count.
			for (int n = 0; n < NNODES; ++n)
			{
				CsNode node = CM0.GetNode(NODEQ[n]);
				Double3D point = node.PointT;
				XYZ[0, n] = point.X;
				XYZ[1, n] = point.Y;
				XYZ[2, n] = point.Z;
				for (int i = 0; i < 3; ++i)
				{

					ndkodlm[k] = node.ndkod[i];
					++k;

				}
			}
			CM0.sband(na, ndkodlm, Group.ndof);

			if (WDEN != 0.0) {
				double vol = Tet4Element.GetVolume(XYZ);
				// A quarter of the weight goes to each node: a volume of 0.6 with WDEN 20 gives 12
				// in total and 3.0 per node.
				double gravityWeight = vol * WDEN / 4.0;
				if (CmWAT.KGSWT != 0){ // 1 = G
					Sumd2Weight(ndkodlm, CM0.NEQ, CM0.STWT, gravityWeight,NDOF, NNODES);

				}
				double mass = gravityWeight / CmWAT.GRA;
				Sumd2Mass(ndkodlm, CM0.NEQ, mass, NDOF, NNODES);
			}
		}



		/// <summary>
		/// Subtracts gravityWeight from the global vector at each node's third DOF, which is index
		/// 2, 5, 8 and so on of lm. Indices outside 0..neq are skipped, and a zero weight does
		/// nothing.
		/// </summary>
		public static void Sumd2Weight(int[] lm, int neq, double[] global, double gravityWeight, int ndf,  int nnodes)
		{
			if (gravityWeight == 0.0) {
                return;

			}

			int nf = -1;
			for (int ia = 0; ia < nnodes; ia++) {
				nf += 3;
				int konl = lm[nf];
				if (konl >= 0 && konl <= neq){
					global[konl] -= gravityWeight;

				}
			}
			
        }

		/// <summary>
		/// Sumd2Mass
		/// </summary>
		public static void Sumd2Mass(int[] lm, int neq, double mas, int ndof, int nnodes)
		{
			// Scalar variant: every in-range DOF of every node gets the same mass, and IMUG gets
			// 2, 3 or 4 for the node's first, second or third DOF. A zero mass returns at once.
			if (mas == 0.0) {
				return;
			}
			int nf = -1;
			for (int ia = 0; ia < nnodes; ia++) {
				for (int i1 = 0; i1 < 3; i1++) {
					// nf starts at -1 and steps before use, so it walks lm from 0 to 3 * nnodes -
					// 1.
					nf += 1;
					int jj = lm[nf];
					if (jj >= 0 && jj <= neq){
						CMDyn.FMASS[jj] += mas;
                		CMDyn.IMUG[jj] = i1 + 2;

					}
				}
			}

		}


        public void Initialization(System.Collections.ArrayList nodes) { }



        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            efac = 1.0;
            iev = 0;
        }


        /// <summary>
        /// The output is all zeros over NODF() entries.
        /// </summary>
        public void Mdse(double[] dvele)
        {
            int ndof = NODF();
            CsUtil.Zero(dvele, ndof);
        }



        public void Outs(int kpr, double time, ref bool pHeader)
        {
            if (kpr == 0 || KTHO == 0) return;
            if (pHeader) {
				CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr.ToString() + " (4-Node Tetrahedral 3D Solid Elements), time = " + time.ToString());
                pHeader = false;
            }
        }

        /// <summary>
        /// Builds VS = (1 + c7) * VEL + c8 * ACC, then FZ = (dko + dkt) * K * VS, so c7 0 and c8
        /// 0.25 give VS = VEL + 0.25 * ACC. FZ stays zero when the sum is zero.
        /// </summary>
        public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double c7, double c8)
        {
            int ndof = NODF();
            CsUtil.Zero(FZ, ndof);
            double DK = Group.dko + Group.dkt;
            if (DK == 0.0) return;

            double[] VS = new double[ndof];
			double factor1 = 1.0 + c7;
            int i;
            for (i = 0; i < ndof; ++i)
            {
                VS[i] = factor1 * VEL[i];
            }
            if (c8 != 0.0)
            {
                for (i = 0; i < ndof; ++i)
                {
                    VS[i] += c8 * ACC[i];
                }
            }
			double[,] elms = new double[ndof, ndof];
			double vol = 0.0;
			// Tet4StiffnessAndVolume fills elms with the stiffness for the unscaled YModul.
			Tet4Element.Tet4StiffnessAndVolume(XYZ, YModul, PRatio, elms, vol);

			FeSolid3DHex8.MultiplyStiffnessesToGetDamping(DK, elms, VS, FZ, ndof);

        }


		public void Rint(double[] Q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
		{

			CsUtil.Zero(FE, NDOF);


			// Internal forces are written straight into FE after it is zeroed.
			Tet4Element.Tet4InternalForces(XYZ, QT, YModul, PRatio, FE);



			// The damping part is skipped for IFLAG 1 or at time zero. It is zero when both
			// coefficients are zero, and otherwise FD = -(dko + dkt) * K * VEL.
			if (IFLAG == 1) return;

            if (time == 0.0 || IFLAG == 1) return;

			if (Group.dko == 0.0 && Group.dkt == 0.0 ){
				CsUtil.Zero(FD, NDOF);
				return;
			}
			double[,] elms = new double[NDOF, NDOF];
			double vol = 0.0;
			Tet4Element.Tet4StiffnessAndVolume(XYZ, YModul, PRatio, elms, vol);

            double[] VS = new double[NDOF];
            FeSolid3DHex8.MultiplyStiffnessesToGetDamping(Group.dko + Group.dkt, elms, VEL, VS, NDOF);

            for (int i = 0; i < NDOF; i++) {
                FD[i] = -VS[i];
            }
        }




        /// <summary>
        /// Resets KST and hands Q to VectorUtil.AddInto along with QT, the vector Rint reads.
        /// </summary>
        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
            KST = 0; // reset at start of every static load to avoid bugs
            VectorUtil.AddInto(QT, Q, 0);
        }


		/// <summary>
		/// Writes the stiffness into the flat FK array, transposed as in the hexahedron. For ISTEP
		/// &gt; 0, YModul is multiplied by 1 + CDKT + CDKO, so CDKT 0.05 with CDKO 0 raises it by
		/// 5%.
		/// </summary>
		public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
		{
			KST = 0; // reset at start of every static load to avoid bugs

			CsUtil.Zero(FK, NDOF*NDOF);
			double ym = YModul;
			double factor = 1.0;
			if (ISTEP > 0) {
				factor = 1.0 + CDKT + CDKO;
				if (factor != 1.0){
				    ym = YModul * factor;

				}
			}
			double[,] sk = new double[NDOF, NDOF];
			double vol = 0.0;
			Tet4Element.Tet4StiffnessAndVolume(XYZ, ym, PRatio, sk, vol);

            for (int i = 0; i < NDOF; i++) {
                int ii = i * NDOF;
                for (int j = 0; j < NDOF; j++) {
                    FK[ii + j] = sk[j, i];
                }
            }
            KDOP = 0;
        }


        public void WMFNew(WriteBinary file) { }


        public void WMFss(SsWriteElementForces file) { }

		#region  // interface

		/// <summary>
		/// The explicit interface members forward to the CsSolid3dTet4 implementations.
		/// </summary>
		string IElement.		GetName()				  { return base.GetName();}
		int IElement.			GetIMEM()				  { return base.GetIMEM();}
		void IElement.			WriteBasic(WriteBinary file) { base.WriteBasic(file);}
		int IElement.			GetKST()				  { return base.GetKST();}
		int[] IElement.			GetLM()					  { return base.GetLM();}
		int IElement.			GroupType()				  { return base.GroupType();}
		int IElement.			NODF()					  { return base.NODF();}
		void IElement.			SetAll(object o)		  {base.SetAll(o);}
		void IElement.			SetStatOnly(object o)	  { base.SetStatOnly(o);}
		void IElement.			Update(object o)		  { base.Update(o);}
		void IElement.			UpdateState(object o)	  { base.UpdateState(o);}
		void IElement.			UpdateStiffness(object o) { base.UpdateStiffness(o);}

		#endregion
	}
}
