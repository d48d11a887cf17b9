/*
 * Turns one set of section forces into the stresses used by the ASD interaction checks and prints
 * them. SetStresses divides each of the six force components by its matching section property, and
 * SetCm copies the moment factors from the member data. Aisc9IR.ComputeH then reads these fields.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
    public class Aisc9Stresses
    {
        public double fa;   //axial stress
        public double fbx;   //direction 22 bending stress
        public double fby;    //direction 33 bending stress
        public double tv;   //twisting shear
        public double fvx;   // shear in 22 direction
        public double fvy;   //shear in 33 direction
        //factors
        public double Cmx; //22 direction factor
        public double Cmy; //33 direction factor

        public Aisc9Stresses()
        {
        }

        public Aisc9Stresses(Sec6Forces mForces, SecAISC sec)
        {
            SetStresses(mForces, sec);
        }

        public void SetStresses(Sec6Forces mForces, SecAISC sec)
        {
            // Data is indexed as axial, shear 2, shear 3, torsion, moment 22, moment 33. A zero
            // section property gives an infinite or NaN stress rather than an exception.
            fa = mForces.Data[0] / sec.GetAxialArea();
            fvx = mForces.Data[1] / sec.GetShearArea2();
            fvy = mForces.Data[2] / sec.GetShearArea3();
            tv = mForces.Data[3] / sec.GetTorsionalConstantC();
            fbx = mForces.Data[4] / sec.GetElasticSM22();
            fby = mForces.Data[5] / sec.GetElasticSM33();
        }

        public void SetCm(AiscMemberCCData memCC)
        {
            Cmx = memCC.GetCmx22();
            Cmy = memCC.GetCmy33();
        }

        public void Write(WriteData wd, UnitSystem unit)
        {
            if (wd == null)
            {
                return;
            }
            wd.WriteLine("***Member Code Check Cross Section Stresses***");
            string type = "Tensile and Tosional stresses";
            // A zero fa falls under the compressive label here.
            if (fa <= 0)
            {
                type = "Compressive and Torsional Stresses";
            }
            wd.WriteLineWithTab("fa", (unit.FromDbStress(fa)).ToDisplayStringShort(), "tv", (unit.FromDbStress(tv)).ToDisplayStringShort(), type);
            wd.WriteLineWithTab("fvx", (unit.FromDbStress(fvx)).ToDisplayStringShort(), "fvy", (unit.FromDbStress(fvy)).ToDisplayStringShort(), "Shear Stresses");
            wd.WriteLineWithTab("fbx", (unit.FromDbStress(fbx)).ToDisplayStringShort(), "fby", (unit.FromDbStress(fby)).ToDisplayStringShort(), "Bending Stresses");
        }
    }
}
