/*
 * Holds one material's name, display colour and numeric properties, and provides defaults,
 * field-by-field copying and value equality. The constructors fill the fields through SetDefaults
 * or Set. Set and SetMaterial do the copying. Equal, EqualD and EqualForObjectsInTableOnly all end
 * in the same private comparison.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects ;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Summary description for Material.
	/// </summary>
	public class QuadMat : HasNameColor, ISet
	{

		public double YoungsModulus;
		public double PoissonsRatio;
		public double ErrorTol;
        public double TolAngle;
        public double WeigthDensity;

        public double YieldStress;

		public QuadMat()
		{
			// SetDefaults does not change Name.
			SetDefaults() ;
		}

        public QuadMat(QuadMat q) : base(q)
        {
           Set(q);
        }

        public void Set(Object o)
        {
            if (o is QuadMat)
            {
                SetMaterial( (QuadMat) o);
            }
        }
        
        public void RemoveWeight()
        {
            WeigthDensity = 0 ;
        }

		public void SetMaterial(QuadMat s)
		{
            // A null source leaves every field unchanged. The cast to object makes this a plain
            // reference comparison.
            if ((object)s == null)
            {
                return;
            }

            // Name and ColorRep are copied along with the six numeric fields.
            Name = s.Name;
            YoungsModulus = s.YoungsModulus;
            PoissonsRatio = s.PoissonsRatio;
            ErrorTol = s.ErrorTol;
            TolAngle = s.TolAngle;
            WeigthDensity = s.WeigthDensity;
            this.ColorRep = s.ColorRep;
            this.YieldStress = s.YieldStress;

		}

		public void SetDefaults()  // set to Stell
		{
            YoungsModulus = 4.176E6;
            PoissonsRatio = 0.30;
            ErrorTol = 0.2 ;
            TolAngle = 0.2;
            WeigthDensity = 0.0;
			this.ColorRep = Color.Pink;
            this.YieldStress = 0.0;


		}

        public override bool Equal(HasName n1)
        {
            // A null argument also fails the is test, so Equal returns false rather than throwing.
            if (n1 is QuadMat == false)
            {
                return false;
            }

            QuadMat q1 = (QuadMat)n1;
            if (Equal1(q1) == false)
            {
                return false ;
            }
            return true;
        }

        public bool EqualD(QuadMat q)
        {
            return Equal(q);
        }

        private bool Equal1(QuadMat q)
        {
            // Name is checked first, then the six numeric fields through CapObject.EqualD.
            if (CapObject.EqualD(this.Name, q.Name) == false)
            {
                return false;
            }

            if (
                CapObject.EqualD(this.YoungsModulus, q.YoungsModulus) == false
                || CapObject.EqualD(this.PoissonsRatio, q.PoissonsRatio) == false
                || CapObject.EqualD(this.ErrorTol, q.ErrorTol) == false
                || CapObject.EqualD(this.WeigthDensity, q.WeigthDensity) == false
                || CapObject.EqualD(this.YieldStress, q.YieldStress) == false
                || CapObject.EqualD(this.TolAngle, q.TolAngle) == false
                )
            {
                return false;
            }
            // Colours are compared by ARGB value. A named colour and the same colour built from
            // its components therefore count as equal, even though Color's own == would tell them
            // apart.
            if (this.ColorRep.ToArgb() != q.ColorRep.ToArgb())
            {
                return false;
            }

            return true;
        }

        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return Equal(hn) ;
        }

    }/// End of MV Material Class
}
