/*
 * A beam element built on CsBeamBase that carries node numbers, geometry, transformation and
 * stiffness storage, plus the operations that copy, write and transform them. SetStatOnly copies
 * the base data and element state, SetAll also copies the stiffness, and Update refreshes per-step
 * state and stiffness. MultipleAECC02By shifts end moments for the end offsets in Ecc.
 * ToGlobalStiffnessMatrix maps a 6×6 matrix to 12×12 through a.
 * ModifyElementStiffnessFromEndReleaseFor6DOFs edits a 6×6 matrix according to the release codes
 * in KRC.
 */
using com.solvetix.CapStar.Util;
using System;
using System.IO;
using com.solvetix.Objects;

namespace com.solvetix.CapStar.Objects
{
    public class CsBeam : CsBeamBase
    {
        public int ElementType = 1; // 1 = Beam, 2 = Plane, 3 = Surface; 4=hydro
 
        public int nodi;  // node I number
        public int nodj;  // node J number
        public int kout;
        public int kgi;
        public int kge;
        public int ksd;  // ( structrue = 0, soil = 1, rock = 2 )
        public double[] stf = new double[4];
        public double PcplAxisAng;
        public double[,] xyz = new double[3, 2];
        public double[,] xyzi = new double[3, 2];
        public double cml;
        public double[,] dcos = new double[3, 3];
        public double[,] dcosi = new double[3, 3];
        /// <summary>
        /// 12×6 matrix that ToGlobalStiffnessMatrix uses to spread a 6×6 matrix over the 12 end
        /// components.
        /// </summary>
        public double[,] a = new double[12, 6];
        public double[] stot = new double[6];
        public double[] vtot = new double[6];
        public double[] ds = new double[6];
        public double[] qt = new double[12];
        public double PoissonRatio;  // SECTION PROPERTIES 3,4,5 
        /// <summary>
        /// Six end offsets read by AECC02: indexes 0, 2 and 4 belong to the first end, and 1, 3 and
        /// 5 to the second. When Ecc is null, MultipleAECC02By does nothing.
        /// </summary>
        public double[] Ecc;

        /// <summary>
        /// Two release codes, one per end, decoded digit by digit in
        /// ModifyElementStiffnessFromEndReleaseFor6DOFs. Null or both zero means no release.
        /// </summary>
        public int[] KRC = new int[2];
        public int kdop;

        /// <summary>
        /// 78 = 12·13/2, one entry for each upper-triangle position of a 12×12 matrix.
        /// </summary>
        public double[] skp = new double[78];// UT part of Storage Matrix

        #region CsBeam Constructors
        public CsBeam(CsGroup group) : base(group) { }
        /// <summary>
        /// The copy builds the base, then the state, then the stiffness from b, in that order.
        /// </summary>
        public CsBeam(CsBeam b) : base((CsBeamBase)b) { SetCsBeamState(b); UpdateStiffness(b); }
        #endregion CsBeam Constructors

        #region CsBeam Set/Update Functions
        /// <summary>
        /// Copies the object, base and beam state but not kdop and skp, so the stiffness stays as
        /// it was.
        /// </summary>
        public void SetStatOnly(object o)
        {
            ((CsObject)this).Set((CsObject)o);
            Set((CsBeamBase)o);
            SetCsBeamState(o);
        }
        public void SetAll(object o)
        {
            SetStatOnly(o);
            UpdateStiffness(o);
        }
        public void SetCsBeamState(object o)
        { 
            // The cast throws InvalidCastException for any object that is not a CsBeam.
            CsBeam b=(CsBeam)o;
            Name = b.Name;            
            NodeIName = b.NodeIName;
            NodeJName = b.NodeJName;
            NodeKName = b.NodeKName;
            CsUtil.NewCopy(b.ndkodlm);
            nodi = b.nodi;
            nodj = b.nodj;
            kout = b.kout;
            kgi = b.kgi;
            kge = b.kge;
            ksd = b.ksd;            
            PoissonRatio = b.PoissonRatio;
            // xyzi and stf are filled in place, while Ecc and KRC are reassigned from
            // CsUtil.NewCopy.
            CsUtil.CopyTo(xyzi, b.xyzi, 3, 2);
            CsUtil.CopyTo(stf, b.stf, 4);
            Ecc = CsUtil.NewCopy(b.Ecc);
            KRC = CsUtil.NewCopy(b.KRC);
            UpdateState(b);
        }


        public void Update(object b) { UpdateState(b); UpdateStiffness(b); }
        /// <summary>
        /// Copies the geometry, transformation and result arrays that change each step, then the
        /// base state.
        /// </summary>
        public void UpdateState(object o)
        {
            CsBeam b=(CsBeam)o;
            cml = b.cml;
            CsUtil.CopyTo(xyz, b.xyz, 3, 2);
            CsUtil.CopyTo(dcos, b.dcos, 3, 3);
            CsUtil.CopyTo(dcosi, b.dcosi, 3, 3);
            CsUtil.CopyTo(a, b.a, 12, 6);
            CsUtil.CopyTo(stot, b.stot, 6);
            CsUtil.CopyTo(vtot, b.vtot, 6);
            CsUtil.CopyTo(ds, b.ds, 6);
            CsUtil.CopyTo(qt, b.qt, 12);
            UpdateStateCsBeamBase(b);
        }

        /// <summary>
        /// kdop and all 78 entries of skp are taken from the source.
        /// </summary>
        public void UpdateStiffness(object o)
        {
            CsBeam b = (CsBeam)o;
            kdop = b.kdop;
            CsUtil.CopyTo(skp, b.skp, skp.Length);
        }
        #endregion CsBeam Set/Update Functions


        /// <summary>
        /// Writes KST, then cml, then the 3×2 xyz, in that order; a reader must take them back in
        /// the same order.
        /// </summary>
        public void WriteChanges(BinaryWriter outFile)
        { // write only changed data in current time step 
            outFile.Write(KST);
            outFile.Write(cml);
            CsUtil.Write(outFile, xyz, 3, 2);
        }
        public void ReadChanges(BinaryReader inpFile)
        {
        }

        #region Temperature Gradient
        /// <summary>
        /// Replaces fe with AECCᵀ·fe. Forces stay as they are, and each end's moments gain e × F
        /// for that end's offset e. For example, F = (0, 10, 0) with Ecc[0] = 2 adds 20 to fe[5].
        /// fe needs 12 entries: force, then moment, for each end.
        /// </summary>
        public void MultipleAECC02By(double[] fe)
        {
            if (Ecc == null) return;
            double[] afe = new double[12];
            double[,] AECC = GetAECC02();
            for (int i = 0; i < 12; i++)
            {
                double t = 0.0;
                for (int j = 0; j < 12; j++)
                {
                    t = t + AECC[j, i] * fe[j];
                }
                afe[i] = t;
            }
            // Results go into afe first, because each output reads several entries of fe.
            for (int i = 0; i < 12; i++) fe[i] = afe[i];
        }

        public double[,] GetAECC02()
        {
            double[,] AECC = new double[12, 12];
            AECC02(AECC);
            return AECC;
        }

        /// <summary>
        /// Builds the identity plus a skew block for each end. Rows 0–2 against columns 3–5 use
        /// (Ecc[0], Ecc[2], Ecc[4]), and rows 6–8 against columns 9–11 use (Ecc[1], Ecc[3],
        /// Ecc[5]). AECC must be at least 12×12 and Ecc must hold six entries.
        /// </summary>
        public void AECC02(double[,] AECC)
        {
            CsUtil.Zero(AECC, 12, 12);
            for (int i = 0; i < 12; i++) AECC[i, i] = 1.0;

            AECC[0, 4] = Ecc[4];
            AECC[0, 5] = -Ecc[2];
            AECC[1, 3] = -Ecc[4];
            AECC[1, 5] = Ecc[0];
            AECC[2, 3] = Ecc[2];
            AECC[2, 4] = -Ecc[0];

            AECC[6, 10] = Ecc[5];
            AECC[6, 11] = -Ecc[3];
            AECC[7, 9] = -Ecc[5];
            AECC[7, 11] = Ecc[1];
            AECC[8, 9] = Ecc[3];
            AECC[8, 10] = -Ecc[1];
        }
        #endregion Temperature Gradient

        #region Hydrodynamic Force
        /// <summary>
        /// Returns a·sk·aᵀ but fills only the upper triangle (j ≥ i); entries below the diagonal
        /// stay zero, so callers must use or mirror the upper half. Zero entries of a are skipped.
        /// </summary>
        protected double[,] ToGlobalStiffnessMatrix(double[,] sk)
        {
            // d6x12 holds sk·aᵀ: d6x12[j, i] is the sum of sk[j, k]·a[i, k].
            double[,] d6x12 = new double[6, 12];
            for (int i = 0; i < 12; i++)
            {
                for (int k = 0; k < 6; k++)
                {
                    double aik = a[i, k];
                    if (aik != 0)
                        for (int j = 0; j < 6; j++) d6x12[j, i] += sk[j, k] * aik;
                }
            }

            double[,] d12x12 = new double[12, 12];
            for (int i = 0; i < 12; i++)
            {
                for (int k = 0; k < 6; k++)
                {
                    double aik = a[i, k];
                    if (aik != 0)
                        for (int j = i; j < 12; j++) d12x12[i, j] += aik * d6x12[k, j];
                }
            }
            return (d12x12);
        }
        #endregion Hydrodynamic Force

        public void ModifyElementStiffnessFromEndReleaseFor6DOFs(double[,] S)
        {
            // Each code is read as decimal digits from 100000 down to 1 by comparing and
            // subtracting. For example, KRC[0] = 100100 zeroes S[5,5] at the 100000 digit and
            // S[4,4] at the 100 digit.
            if (KRC == null || (KRC[0] == 0 && KRC[1] == 0)) return;
            // KRC: end release parameters, 6 digits for each end
            // ... each is 0 = fixed, 1 = released
            int bMxyz = 0;
            int a = KRC[0];
            int b = KRC[1];
            int AAAAAA = 100000;
            if (a >= AAAAAA)
            {
                bMxyz = 1;
                a = a - AAAAAA;
            }
            if (b >= AAAAAA)
            {
                bMxyz = 1;
                b = b - AAAAAA;
            }
            if (bMxyz > 0)
            { 
                S[5,5] = 0.0;  // roll Kw(4,4)
            }

            // c and d record which end set the 10000 and 1000 digits. Later blocks only test them
            // for nonzero, so either end triggers the change.
            int BBBBB = AAAAAA / 10;
            int c = 0;
            if (a >= BBBBB)
            {
                c = 1;
                a = a - BBBBB;
            }
            if (b >= BBBBB)
            {
                c = 2;
                b = b - BBBBB;
            }
            int CCCC = BBBBB / 10;
            int d = 0;
            if (a >= CCCC)
            {
                d = 1;
                a = a - CCCC;
            }
            if (b >= CCCC)
            {
                d = -1;
                b = b - CCCC;
            }
            int dddd = CCCC / 10;
            // bMxyz is reused here, reset for the 100 digit.
            bMxyz = 0;
            if (a >= dddd)
            {
                bMxyz = 1;
                a = a - dddd;
            }
            if (b >= dddd)
            {
                bMxyz = 1;
                b = b - dddd;
            }
            if (bMxyz > 0)
            {
                S[4,4] = 0.0; // pitch Kw(3,3)
            }

            #region Z-Axis Cross Sectional Properties
            bMxyz = 0;  // Z axis cross sectional properties
            int eee = dddd / 10;
            // A tens digit on the first end condenses index 0 into index 1, as S[1,1] −
            // S[1,0]·S[0,1]/S[0,0], and clears the coupling terms, but only when S[0,0] is not
            // near zero. A tens digit on the second end does the mirror step with index 1.
            if (a >= eee)
            {
                a = a - eee;
                bMxyz = 1;  // model x-force (Ps) state
                if (Math.Abs(S[0, 0]) > 1.0e-8)  // free x-traslate
                {
                    double Kij = (S[1, 0] * S[0, 1]) / S[0, 0];
                    S[1, 1] = S[1, 1] - Kij;  // fixed y-decline K(2,2)
                    S[0, 0] = 0;  // free x-translate
                    S[0, 1] = 0;
                    S[1, 0] = 0;
                }
            }

            if (b >= eee)
            {
                b = b - eee;
                bMxyz = 1;  // model x-force (Pe) state
                if (Math.Abs(S[1, 1]) > 1.0e-8)  // free x-traslate
                {
                    double Kij = (S[1, 0] * S[0, 1]) / S[1, 1];
                    S[0, 0] = S[0, 0] - Kij;  // fixed x-decline K(1,1)
                    S[1, 1] = 0;  // free x-translate
                    S[0, 1] = 0;
                    S[1, 0] = 0;
                }
            }

            // With neither tens digit set and a 1000 digit present, the 0–1 block becomes k/4
            // times [[1, −1], [−1, 1]], where k is the old S[0,0]. With a tens digit set, the
            // block is zeroed instead.
            if (bMxyz == 0)  // no end moments (model Mz state)
            {
                if (d != 0)
                {
                    double Kww_Fourth = S[0, 0] / 4.0;
                    // Kuu_Zlock: z lock  K(1,2) = K(1,1)/4 
                    S[0, 0] = Kww_Fourth;
                    S[1, 1] = Kww_Fourth;
                    S[0, 1] = -Kww_Fourth;
                    S[1, 0] = -Kww_Fourth;
                }
            }
            else  // end moments (model Mz state)
            {
                if (d != 0)  // z lock
                {
                    S[0, 0] = 0;
                    S[1, 1] = 0;
                    S[0, 1] = 0;
                    S[1, 0] = 0;
                }
            }
            #endregion Z-Axis Cross Sectional Properties 

            // eee is now 1, so the units digit drives the same steps on the 2–3 block, with c (the
            // 10000 digit) in place of d.
            eee = eee / 10;
            bMxyz = 0;  // Y axis cross sectional properties
            if (a >= eee)
            {
                a = a - eee;
                bMxyz = 1;  // model x-force (Ps) state
                if (Math.Abs(S[2, 2]) > 1.0e-8)  // free x-traslate
                {
                    double Kij = (S[3, 2] * S[2, 3]) / S[2, 2];
                    S[3, 3] = S[3, 3] - Kij;  // fixed y-decline K(5,5)
                    S[2, 2] = 0;  // free x-translate
                    S[2, 3] = 0;
                    S[3, 2] = 0;
                }
            }

            if (b >= eee)
            {
                b = b - eee;
                bMxyz = 1;  // model x-force (Pe) state

                // Condenses index 3 into index 2 when S[3,3] is nonzero.
                if (Math.Abs(S[3, 3]) > 0)  // free x-traslate
                {
                    double kij = (S[3, 2] * S[2, 3]) / S[3, 3];
                    S[2, 2] = S[2, 2] - kij;  // fixed x-decline K(4,4)
                    S[3, 3] = 0;  // free x-translate
                    S[2, 3] = 0;
                    S[3, 2] = 0;
                }
            }

            if (bMxyz == 0)  // no end moments (model My state)
            {
                if (c != 0)
                {
                    double Kvv_Fourth_ = S[2, 2] / 4.0;
                    // Kvw_Yfix: y fix  K(2,3) = K(2,2)/4 
                    S[2, 2] = Kvv_Fourth_;
                    S[3, 3] = Kvv_Fourth_;
                    S[3, 2] = -Kvv_Fourth_;
                    S[2, 3] = -Kvv_Fourth_;
                }
            }
            else  // end moments (model My state)
            {
                if (c != 0)  // y fix
                {
                    S[2, 2] = 0;  
                    S[3, 3] = 0;  
                    S[2, 3] = 0;
                    S[3, 2] = 0;
                }
            }
        }  //  END OF ModifyElementStiffnessFromEndReleaseFor6DOFs

        /// <summary> Method to modify element stiffnesses based
        /// on damaged condition. 
        /// </summary>
        /// <param name="idof"> dof subjected to reduced strength,
        /// DOF1: Fx, DOF2: Fy, DOF3: Fz ,DOF4 :Mx, DOF5: My, DOF6: Mz</param>
        /// <param name="S"> 6 x 6 local stiffness matric </param>
        ///  reference: Structural Dynamics by Clough and Penzien
        private void ModifyElementStiffnessFromEndReleaseForDOF(int idof, double[,] S)
        {
            // Condenses out idof: S becomes S − S[:, idof]·S[idof, :]/Kii, which leaves row and
            // column idof zero. For example, [[4, 2], [2, 3]] with idof 0 gives S[1,1] = 2.
            // Nothing changes when |Kii| ≤ 1e-8.
            double Kii = S[idof, idof];
            if (Math.Abs(Kii) > 1.0e-8)
            {
                double[] Ki = new double[6];
                // Row idof is copied first, because the loop overwrites it when i reaches idof.
                for (int i = 0; i < 6; i++) Ki[i] = S[idof, i];
                for (int i = 0; i < 6; i++)
                {
                    double KpKii = S[i, idof] / Kii;
                    for (int j = 0; j < 6; j++)
                        S[i, j] = S[i, j] - KpKii * Ki[j];
                }  //  end for i=0 to 5
            }
        }   // end of ModifyElementStiffnessFromEndReleaseForDOF
    }
}
