using System;
using System.Collections;
using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Slip-slide constraint between two nodes, with gap angles, spring stiffnesses, friction,
    /// tolerance, KTHO and release node names.
    /// </summary>
    public class GroupSlipSlide : HasName, ISet
    {
        public double OdSlip;
        public double ThSlip;
        public double OdSlide;
        public double ThSlide;
        public double SkR;
        public double SkA;
        public double CFric;
        public double TolA;
        public int KTHO;
        public ArrayList SlideNodes = new ArrayList();

        #region Constructor
        /// <summary>
        /// The default constructor resets every value, including setting Name to null.
        /// </summary>
        public GroupSlipSlide()
        {
            SetDefaults();
        }

        //CAP Slip Slide Table
        //{StartNode	EndNode	Od Slip     Th Slip	Od Slide	Th Slide	Skr	Ska	cfric	tola	kthot	Dynamic Release Nodes}
        //RHR3-RHR2	RHR1-RHR2	180	30	0	30	10000	10000	0.25	0.0006	2
        //RHR3-RHR2	RHR1-RHR2	180	30	0	120	10000	10000	0.25	0.0006	3	RHRN4

        //<param code="SS" Name="RHR3-RHR2/RHR1-RHR2">
        //    <SortingID value="1"/>
        //    <KTHO value="2"/>     //Total Number of Nodes in PGH 4 line
        //    <ODSLIP unit="deg">180</ODSLIP>
        //    <THSLIP unit="deg">30</THSLIP>
        //    <ODSLIDE unit="deg">0</ODSLIDE>
        //    <THSLIDE unit="deg">30</THSLIDE>
        //    <SKR unit="kip-ft/rad">962.32</SKR>
        //    <SKA unit="kip-ft/rad">533.396</SKA>
        //    <CFRIC value="0.5"/>
        //    <TOLA unit="deg">0.02</TOLA>
        //  </param>
        public GroupSlipSlide(GroupSlipSlide g) : base(g)
        {
            if (g != null)
            {
                SetGroupSlipSlide(g);
            }
        }

        /// <summary>
        /// Copies the node names into this object's own list so later edits to either list do not
        /// affect the other.
        /// </summary>
        private void SetGroupSlipSlide(GroupSlipSlide g)
        {
            this.Name = g.Name;
            this.OdSlip = g.OdSlip;
            this.ThSlip = g.ThSlip;
            this.OdSlide = g.OdSlide;
            this.ThSlide = g.ThSlide;
            this.SkR = g.SkR;
            this.SkA = g.SkA;
            this.CFric = g.CFric;
            this.TolA = g.TolA;
            this.KTHO = g.KTHO;
            this.SlideNodes.Clear();
            foreach (string s in g.SlideNodes)
            {
                this.SlideNodes.Add(s);
            }
        }


        //ODSLIP unit="deg">180</ODSLIP> Angle of unrestrained constitutive rotational motion that is available about the major axis AGAP.  For input values
        //<THSLIP unit="deg">30</THSLIP> Angle of unrestrained constitutive rotational motion that is available about the minor axis TGAP
        //<ODSLIDE unit="deg">0</ODSLIDE> Angle of unrestrained constitutive rotational motion that is available about the major axis AGSAP after the gap has closed.  For input values
        //<THSLIDE unit="deg">30</THSLIDE> Angle of unrestrained constitutive rotational motion that is available about the minor axis THSAP after the gap has closed.                 
        //<SKR unit="kip-ft/rad">962.32</SKR> 
        //<SKA unit="kip-ft/rad">533.396</SKA> 
        //<CFRIC value="0.5"/>     Nonretrievable friction factor along the line of action.  For input values CFRIC =0.1 (10% of the friction force at
        //separation), consider 10% difference between BISSHAM models and CAP predictions (refer to the CAP Technical Manual for more
        //discussion of this quantity.
        //<TOLA unit="deg">0.02</TOLA>  Angle of motion along the path of the nonretrievable friction force that will result in approach of the closure spring 
        //<KTHO value="2"/> //Total Number of Nodes in PGH 4 line

        //Slip-Slide
        //The slip-slide constraint element is a geometric constraint condition between two nodes. The nodes become
        //kinematically coupled, remaining in the same location and orientation, when rotations within the unrestrained range
        //are experienced. Rotations outside the unrestrained range are resisted by forces that are achieved through use of a
        //rotational spring. Additional details on the implementation of the theory of the slip-slide constraint element are
        //provided in the CAP Technical Manual.
        //Slip-slide constraint elements are based on fundamental research of joints in rigging and are initially included in CAP.
        //They provide a modeling capability for common connections in structures such as shielded-arc welded structures,
        //tower joint connections, bearing joints, and anchor bolt connections in condensed form. They can also be used to model
        //connections where angular play exists and where components are free to separate and reconnect.       
        public void Set(object o)
        {
            if (o is GroupSlipSlide)
            {
                SetGroupSlipSlide((GroupSlipSlide)o);
            }
        }

        /// <summary>
        /// Name is not compared, so two differently named constraints with the same values are
        /// equal here. The count check comes first so the element comparison only sees lists of
        /// equal length.
        /// </summary>
        public bool EqualD(GroupSlipSlide g)
        {
            if (KTHO != g.KTHO) return false;
            if (!CapObject.EqualD(OdSlip, g.OdSlip)) return false;
            if (!CapObject.EqualD(ThSlip, g.ThSlip)) return false;
            if (!CapObject.EqualD(OdSlide, g.OdSlide)) return false;
            if (!CapObject.EqualD(ThSlide, g.ThSlide)) return false;
            if (!CapObject.EqualD(SkR, g.SkR)) return false;
            if (!CapObject.EqualD(SkA, g.SkA)) return false;
            if (!CapObject.EqualD(CFric, g.CFric)) return false;
            if (!CapObject.EqualD(TolA, g.TolA)) return false;
            if (SlideNodes.Count != g.SlideNodes.Count) return false;
            if (!ObjectUtil.EqualD(SlideNodes, g.SlideNodes)) return false;
            return true;
        }

        /// <summary>
        /// Casts without a type test: a null or a different HasName type throws or fails the cast.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return EqualD((GroupSlipSlide)hn);
        }

        /// <summary>
        /// Unlike the other groups, the reset clears Name as well.
        /// </summary>
        public void SetDefaults()
        {
            Name = null;
            KTHO = 0;  //Total Number of Nodes in PGH 4 line
            OdSlip = 0;
            ThSlip = 0;
            OdSlide = 0;
            ThSlide = 0;
            SkR = 0;
            SkA = 0;
            CFric = 0;
            TolA = 0;
            SlideNodes.Clear();
        }
        #endregion
    }
}
