/*
 * Holds a material converted from a GenericMaterial and writes it either as a fiber material row
 * or as a hinge material row. Both rows mix values from the kept GenMat with Prop.YoungModulus
 * from the base class. GenMat is set only by the one-argument constructor or by ConvertFrom, so
 * one of them must run before Write, WriteHingeMaterial or Equal.
 */
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.SeaStar
{
	public class E18FiberMaterial : SsLbMaterial
		, IEqual, IWrite
	{
        GenericMaterial GenMat;

        public E18FiberMaterial()
		{
		}

        public E18FiberMaterial(GenericMaterial genMat)
            : base(genMat)
		{
            GenMat = genMat;
		}

        public override void ConvertFrom(GenericMaterial genMat)
        {
            // The base conversion runs first, and then GenMat is replaced so that the writers read
            // the new material.
            base.ConvertFrom(genMat);
            GenMat = genMat;
        }

        public int Write(StreamWriter outFile, int grpElemType)
        {
            outFile.Write(To10Chars(GenMat.YieldStress));		// Mat Yield Stress
            outFile.Write(To10Chars(Prop.YoungModulus));		// Mat E Modulus
            outFile.Write(To10Chars(GenMat.StrainHM));		// Mat Strain Hardening
            outFile.WriteLine(To10Chars(GenMat.YieldStress / 100));		// Mat E0 Modulus
            return 0;
        }

        /// <summary>
        /// Writes six values on one row. The strain ratio and both rigidity factors come from
        /// GenMat.Bc.
        /// </summary>
        public int WriteHingeMaterial(StreamWriter outFile)
        {
            outFile.Write(To10Chars(GenMat.YieldStress));		// Mat Yield Stress
            outFile.Write(To10Chars(GenMat.Bc.ARatio.First));		// Mat Strain Hardening
            outFile.Write(To10Chars(Prop.YoungModulus));		// Mat E Modulus
            // The rigidity factors scale the Young modulus: for example, E = 200000 with
            // ARigidity.First = 0.02 writes 4000.
            outFile.Write(To10Chars(Prop.YoungModulus * GenMat.Bc.ARigidity.First));		// Mat E Modulus
            outFile.Write(To10Chars(Prop.YoungModulus * GenMat.Bc.ARigidity.Second));		// Mat E0 Modulus
            outFile.WriteLine(To10Chars(GenMat.YieldStress / 100));		// Mat E0 Modulus
            return 0;
        }

        public bool Equal(object mat)
        {
            // A null or differently typed argument fails the is test and returns false before any
            // cast is made.
            if (!(mat is E18FiberMaterial)) return false;
            if (!base.EqualD((SsLbMaterial)mat)) return false;
            E18FiberMaterial matt = (E18FiberMaterial)mat;
            if (!ObjectUtil.EqualUnderDisplay(GenMat.YieldStress, matt.GenMat.YieldStress)) return false;
            if (!ObjectUtil.EqualUnderDisplay(GenMat.StrainHM, matt.GenMat.StrainHM)) return false;
            if (!GenMat.Bc.EqualD(matt.GenMat.Bc)) return false;
            return true;
        }
    }
}
