/*
 * Implements an 8-node hexahedral solid element for the solver's IElement interface on top of
 * CsSolid3dHex8. Init must run first: it copies node coordinates into XYZ and global DOF indices
 * into ndkodlm, then lumps self-weight and mass into global arrays. Stif, Rdyn and Rint rebuild
 * the stiffness from XYZ, YModul and PRatio through Hexahedra8Nodes each time they need it. Stat
 * feeds Q into QT, which Rint uses for internal forces.
 */
using com.solvetix.CapStar.Objects;
using com.solvetix.CapStar.Util;
using com.solvetix.UtilG;
using com.solvetix.Objects;

#pragma warning disable CS0168

namespace com.solvetix.CapStar.Elements
{
    public class FeSolid3DHex8 : CsSolid3dHex8, IElement
    {
        public const int ThisGroupType = 30;
        /// <summary>
        /// Eight nodes times three DOFs, matching the entries Init writes into ndkodlm.
        /// </summary>
        public const int ThisNDF = 24;
        public const int ThisDataSizeInBytes = 0;


		public FeSolid3DHex8(FeGroup group) : base(group) { }

		/// <summary>
		/// The cast throws InvalidCastException unless the argument is a CsSolid3dHex8.
		/// </summary>
		public FeSolid3DHex8(IElement s) : base ((CsSolid3dHex8)s) { }


		public IElement DuplicateObject()
		{
			return new FeSolid3DHex8(this);
		}


		public void Init(int[] na, int iel)
		{
			KST = 1;
			IMEM = iel;
			ndkodlm = new int[NDOF];
			int k = 0;
			// Node n's coordinates fill column n of XYZ, and its three global DOF indices fill
			// ndkodlm[3n..3n+2].
			for (int n = 0; n < 8; ++n)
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
			CM0.sband(na, ndkodlm, NDOF);

			if (WDEN != 0.0) {
				double vol = Hexahedra8Nodes.ComputeVolume(XYZ);
				// Each node gets one eighth of the weight. A volume of 0.8 with WDEN 10 gives 1.0
				// per node, and with GRA 9.81 each DOF then gets a mass of about 0.102.
				double gravityWeight = vol * WDEN / 8.0;
				// The weight load is applied only when KGSWT is set, but the mass is lumped either
				// way.
				if (CmWAT.KGSWT != 0){ // 1 = G
					FeSolid3dTetra4.Sumd2Weight(ndkodlm, CM0.NEQ, CM0.STWT, gravityWeight, NDOF, NNODES);

				}
				double mass = gravityWeight / CmWAT.GRA;
				FeSolid3dTetra4.Sumd2Mass(ndkodlm, CM0.NEQ, mass, NDOF, NNODES);
			}
		}

		/// <summary>
		/// Sumd2Mass
		/// </summary>
		public static void Sumd2Mass(int[] lm, int neq, double[] mas, int ndof, int nnodes)
		{
			// Array variant: DOF i2 takes mas[i2], and a null array adds nothing. Indices outside
			// 0..neq are skipped, and IMUG gets 2, 3 or 4 by the DOF's position within its node.
			if (mas == null) {
				return;
			}
			int nf = 0;
			for (int ia = 0; ia < nnodes; ia++) {
				for (int i1 = 0; i1 < 3; i1++) {
					int i2 = nf + i1;
					int jj = lm[i2];
					if (jj >= 0 && jj <= neq){
						CMDyn.FMASS[jj] += mas[i2];
						CMDyn.IMUG[jj] = i1 + 2;

					}
				}
				nf += 3;
			}

		}

        public void Initialization(System.Collections.ArrayList nodes) { }

        public void Evnt(double[] q, ref double efac, ref int iev)
        {
            efac = 1.0;
            iev = 0;
        }


        public void Mdse(double[] dvele)
        {
            CsUtil.Zero(dvele, NDOF);
        }



        /// <summary>
        /// Writes only the group header, and only once: the first call with pHeader true prints it
        /// and clears the flag. When kpr or KTHO is zero, nothing is printed.
        /// </summary>
        public void Outs(int kpr, double time, ref bool pHeader)
        {
            if (kpr == 0 || KTHO == 0) return;
            if (pHeader) {
				CM0.OutFile.WriteLine("\n  *** Results for Group " + kpr.ToString() + " (8-Node Hexahedral 3D Solid Elements), time = " + time.ToString());
                pHeader = false;
            }
        }

        /// <summary>
        /// Computes FZ = (dko + dkt) * K * VS with VS = (1 + c7) * VEL + c8 * ACC, so c7 0.5 and c8
        /// 0 give VS = 1.5 * VEL. A zero sum leaves FZ zeroed and builds no stiffness.
        /// </summary>
        public void Rdyn(double[] VEL, double[] ACC, double[] FZ, double c7, double c8)
        {
            CsUtil.Zero(FZ, NDOF);
            double DK = Group.dko + Group.dkt;
            if (DK == 0.0) return;

            double[] VS = new double[NDOF];
			double factor1 = 1.0 + c7;
            int i;
            for (i = 0; i < NDOF; ++i)
            {
                VS[i] = factor1 * VEL[i];
            }
            if (c8 != 0.0)
            {
                for (i = 0; i < NDOF; ++i)
                {
                    VS[i] += c8 * ACC[i];
                }
            }
			double[,] elms = new double[NDOF, NDOF];
			CsUtil.CopyTo(elms, Hexahedra8Nodes.ComputeStiffnessMatrix(XYZ, YModul, PRatio), NDOF, NDOF);
            MultiplyStiffnessesToGetDamping(DK, elms, VS, FZ, NDOF);
        }


		public void Rint(double[] Q, double[] VEL, double[] FE, double[] FD, double time, int IFLAG)
		{
            CsUtil.Zero(FE, NDOF);

            CsUtil.AddTo(FE, Hexahedra8Nodes.ComputeInternalForces(XYZ, QT, YModul, PRatio));

            // With IFLAG 1 or at time zero, FD is left as passed in. Otherwise FD is zero when
            // both damping coefficients are zero, and -(dko + dkt) * K * VEL when they are not.
            if (IFLAG == 1) return;



            if (time == 0.0 || IFLAG == 1) return;

			if (Group.dko == 0.0 && Group.dkt == 0.0 ){
				CsUtil.Zero(FD, NDOF);
				return;
			}
			double[,] elms = new double[NDOF, NDOF];
			CsUtil.CopyTo(elms, Hexahedra8Nodes.ComputeStiffnessMatrix(XYZ, YModul, PRatio), NDOF, NDOF);

            double[] VS = new double[NDOF];
            MultiplyStiffnessesToGetDamping(Group.dko + Group.dkt, elms, VEL, VS, NDOF);

            for (int i = 0; i < ThisNDF; i++) {
                FD[i] = -VS[i];
            }
        }



		/// <summary>
		/// Overwrites ds with dk * sk * vs. For example, dk 0.1, row [2, 1] and vs [3, 4] give 0.1
		/// * 10 = 1.0.
		/// </summary>
		public static void MultiplyStiffnessesToGetDamping(double dk, double[,] sk,double[] vs, double[] ds, int ndf)
		{
            for (int i = 0; i < ndf; ++i) {
                ds[i] = 0;
                for (int j = 0; j < ndf; ++j) {
                    ds[i] += dk * sk[i,j] * vs[j];
                }
            }
		}


        public void Stat(double[] Q, double[] VEL, double[] ACC, double TIME)
        {
            KST = 0; // reset at start of every static load to avoid bugs
            VectorUtil.AddInto(QT, Q, 0);
        }



		public void Stif(int ISTEP, double CDKO, double CDKT, double[] FK, int ISTFC)
		{
			KST = 0; // reset at start of every static load to avoid bugs
			int n = NDOF;
			CsUtil.Zero(FK, n * n);
			double ym = YModul;
			double factor = 1.0;
			// For ISTEP > 0 the modulus is scaled by 1 + CDKT + CDKO, so CDKT 0.02 and CDKO 0.03
			// give 1.05 * YModul.
			if (ISTEP > 0)
			{
				factor = 1.0 + CDKT + CDKO;
				if (factor != 1.0)
				{
					ym = YModul * factor;
				}
			}
			double[,] sk = new double[NDOF, NDOF];
			CsUtil.CopyTo(sk, Hexahedra8Nodes.ComputeStiffnessMatrix(XYZ, ym, PRatio), NDOF, NDOF);

            // FK is filled transposed: FK[i*n + j] = sk[j, i].
            for (int i = 0; i < n; i++) {
                int ii = i * n;
                for (int j = 0; j < n; j++) {
                    FK[ii + j] = sk[j, i];
                }
            }
            KDOP = 0;
        }


        /// <summary>
        /// No binary or element-force output is written for this element.
        /// </summary>
        public void WMFNew(WriteBinary file) { }


        public void WMFss(SsWriteElementForces file) { }

		#region  // interface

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
