/*
 * Computes the utilization ratios of one member section for the ASD interaction checks and picks
 * the governing one. ComputeH clears the ratios and sets the axial allowable for compression or
 * tension. It then asks the section, which must implement IAisc9CC, to set the bending and shear
 * allowables, and may lower Fbx for plate girders. Finally it writes the compression ratios (H1-1,
 * H1-2, H1-3) or the tension ratio (H2-1). GetMax scans the stored ratios in a fixed order, and
 * GetMaxIR and Write both read it, so they reflect the last ComputeH.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9IR
    {
        public double IR1d1;
        public double IR1d2;
        public double IR1d3;
        public double IR2d1;
        /// <summary>
        /// Flag set when a limit is exceeded (kl/r, or fa reaching F'ex or F'ey). GetMax reports
        /// IRSpecialComment as the equation whenever this is the largest ratio.
        /// </summary>
        public double IRSpecial;
        public string IRSpecialComment="";
        public double IRfvx;
        public double IRfvy;

        public double fbxFbx;
        public double fbyFby;
        public double faFa;
        public double faFt;

        public Aisc9IR()
        {
        }

        /// <summary>
        /// faFt is not reset here; it is not used by GetMax.
        /// </summary>
        public void Initialize()
        {
            IR1d1 = 0.0;
            IR1d2 = 0.0;
            IR1d3 = 0.0;
            IR2d1 = 0.0;
            IRSpecial = 0.0;
            IRSpecialComment = "";
            IRfvx = 0.0;
            IRfvy = 0.0;
            fbxFbx = 0.0;
            fbyFby = 0.0;
            faFa = 0.0;
        }


        public double GetMaxIR()
        {
            return GetMax().IR;
        }

        /// <summary>
        /// Comparisons are strict, so on a tie the equation checked earlier keeps the label, and
        /// IRSpecial wins only when strictly larger. If every ratio is 0 or below, the result is 0
        /// labelled H1-1. Example: IR1d2 0.8 and IRfvx 0.3 give 0.8 with H1-2.
        /// </summary>
        public IRMax GetMax()
        {
            string e = "H1-1";
            double maxIR = 0;
            // H1-1 kl/r>0, Cax P/AF'a + Cmx M22/FbxSmx(1-(fa/Fex) + Cmy M33/FbySmy(1-fa/Fey)) < )
            if (maxIR < IR1d1)
            {
                maxIR = IR1d1;
                e = "H1-1";
            }
            //H1-2 kl/r>0 fa/0.6Fy+fbx/Fbx+fby/Fby  //no buckling const strength
            if (maxIR < IR1d2)
            {
                maxIR = IR1d2;
                e = "H1-2";
            }
            //1-3 kl/r>0 : fa/Fa+fbx/Fbx+fby/Fby (fa/Fa <=0.15)
            if (maxIR < IR1d3)
            {
                maxIR = IR1d3;
                e = "H1-3";
            }

            //kl/r=0 fa>0 H2-1. ft/Ft+fbx/Fbx+fby/Fby
            if (maxIR < IR2d1)
            {
                maxIR = IR2d1;
                e = "H2-1";
            }
            if (maxIR < IRfvx)
            {
                maxIR = IRfvx;
                e = "F4fvx";
            }
            if (maxIR < IRfvy)
            {
                maxIR = IRfvy;
                e = "F4fvy";
            }

            if (maxIR < IRSpecial)
            {
                maxIR = IRSpecial;
                e = IRSpecialComment;
            }

            return new IRMax(maxIR, e);
        }


        public void ComputeH(Aisc9Stresses stresses, Aisc9Allowables allowables, AiscMemberCCData memCC, WriteData wd)
        {
            SecAISC aisc1 = memCC.SecAISC1;
            // Each branch below writes only some ratios while GetMax reads all of them, so values
            // from a previous call are cleared first.
            Initialize();
            // Negative fa is compression, and an fa of exactly 0 goes to the tension side. Each
            // side sets its own axial allowable (SetFaE2 or SetFtD1) before the ratios below read
            // it.
            if (stresses.fa < 0)
            {//Compression  Side
                if (allowables.Klorx > 200 || allowables.Klory > 200)
                {
                    IRSpecial = 99.1;
                    IRSpecialComment = "kl/r > 200(B7)";
                }
                allowables.SetFaE2(memCC);
            }
            else
            {
                // Dividing by the K factors turns kl/r into l/r for the 300 limit. For example,
                // Klorx 360 with K 1.5 gives 240, which is under the limit.
                double kl_rx = allowables.Klorx / memCC.KFactor22x;
                double kl_ry = allowables.Klory / memCC.KFactor33y;
                if (kl_rx > 300 || kl_ry > 300) //see AISC ASD 9th, B7 for tensile members
                {
                    IRSpecial = 99.2;
                    IRSpecialComment = "kl/r > 300(B7)";
                }
                allowables.SetFtD1(memCC);
            }

            double cmz = memCC.Mx1oM2;//Ser35 (this is not Cmx)
                                      //Sec 5.1 Hbx=fbx/(increaseFactor Fbx)
            if (aisc1 is IAisc9CC)
            {
                ((IAisc9CC)aisc1).SetFb(stresses.fa, allowables, memCC, cmz);
            }
            else
            {
                throw new Exception(aisc1.Name + " does not implement AISC 9th ed. Code check (need to implement IAisc9CC). Please try AISC 14th Ed. code check instead.");
            }

            ((IAisc9CC)aisc1).SetFvF4G3(allowables);

            //Sect 5.2 hvx = fvx/ Fvx
            IRfvx = Math.Abs(stresses.fvx / allowables.GetFvx());
            IRfvy = Math.Abs(stresses.fvy / allowables.GetFvy());
            //SEc 4.4 plate girder bending in stiffened web panel, Fb' = (0.825-0.375Fvx) Fy

            if (((IAisc9CC)aisc1).IsPlateGirder(allowables.FyKsi))
            {
                // Fb' = (0.825 - 0.375 fv/Fv) Fy, capped at 0.6 Fy and used only if it lowers Fbx.
                // For example, Fy 36 and IRfvx 0.4 give 24.3, which is capped to 21.6. IRfvx must
                // be computed before this step.
                double temp = (0.825 - 0.375 * IRfvx) * allowables.FyKsi;
                double maxBd = 0.6 * allowables.FyKsi;
                if (temp > maxBd)//5.4.4
                {
                    temp = maxBd;
                }
                if (temp < allowables.GetFbx())
                {
                    allowables.FbxKsi = temp;
                    allowables.FbxEqn = "G5-1";
                }
            }

            fbxFbx = Math.Abs(stresses.fbx / allowables.GetFbx() / allowables.IncreaseFactor);
            fbyFby = Math.Abs(stresses.fby / allowables.GetFby() / allowables.IncreaseFactor);
            double fa1;
            if (stresses.fa < 0)
            {
                fa1 = Math.Abs(stresses.fa) / allowables.IncreaseFactor;
                faFa = Math.Abs(fa1 / allowables.GetFa());
                // When fa/Fa is at most 0.15, only H1-3 is evaluated and the method returns,
                // leaving IR1d1 and IR1d2 at 0. For example, fa1 3 and Fa 25 give 0.12.
                if (faFa <= 0.15)
                {
                    IR1d3 = faFa + fbxFbx + fbyFby;
                    return;
                }
                IR1d2 = fa1 / 0.6 / allowables.GetFy() + fbxFbx + fbyFby;

                // The x moment term is amplified by 1/(1 - fa/F'ex); for example, x1 0.2 scales
                // Cmx fbx/Fbx by 1.25. At x1 of 1 or more the amplifier has no finite value, so a
                // flag is stored instead.
                double x1 = fa1 / allowables.GetFex1();
                if (x1 >= 1)
                {
                    IR1d1 = faFa + 41;
                    IRSpecial = 99.3;
                    IRSpecialComment = "H1-1 : fa > F'ex";
                }
                else
                {
                    IR1d1 = faFa + fbxFbx * stresses.Cmx / (1 - x1);
                }

                // The y term is added to the x result. If fa reaches F'ey, IR1d1 is overwritten
                // and the method returns without it.
                double x2 = fa1 / allowables.GetFey1();
                if (x2 >= 1)
                {
                    IR1d1 = 42;
                    IRSpecial = 99.4;
                    IRSpecialComment = "H1-1 : fa > F'ey";
                    return;
                }
                IR1d1 += fbyFby * stresses.Cmy / (1 - x2);
            }
            else //Tension Side
            {
                fa1 = stresses.fa;
                double Ft = allowables.GetFt();
                faFt = (stresses.fa / Ft) / allowables.IncreaseFactor;
                IR2d1 = faFt + fbxFbx + fbyFby;
            }
        }


        public void Write(WriteData wd, UnitSystem Unit)
        {
            wd.WriteLine("***Utilization Ratios***");
            IRMax irMax = GetMax();
            wd.WriteLineWithTab("URmax", ToDisplayString(irMax.IR), "URmax " + irMax.EquationType);
            wd.WriteLineWithTab("UR(H1-1)", ToDisplayString(IR1d1), "UR(H-2)", ToDisplayString(IR1d2));
            wd.WriteLineWithTab("UR(H1-3)", ToDisplayString(IR1d3), "UR(H2-1)", ToDisplayString(IR2d1));
            wd.WriteLineWithTab("fa/Fa", ToDisplayString(faFa));
            wd.WriteLineWithTab("fbx/Fbx", ToDisplayString(fbxFbx), "fby/Fby", ToDisplayString(fbyFby));
            wd.WriteLineWithTab("UR(fvx)", ToDisplayString(IRfvx), "UR(fvy)", ToDisplayString(IRfvy));
        }

        private String ToDisplayString(double d)
        {
            return d.ToDisplayStringShort();
        }
    }

}
