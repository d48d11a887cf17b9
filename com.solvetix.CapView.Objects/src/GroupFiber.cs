using System.Collections.Generic;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    /// <summary>
    /// Base fiber group holding only the fiber count; subclasses add settings for specific NLTYPE
    /// models.
    /// </summary>
    public class GroupFiber : HasName, ISet
    {
        public int NoOfFibers;      //NSECT

        #region Constructor
        public GroupFiber()
        {
        }

        public GroupFiber(GroupFiber gf)
            : base(gf)
        {
            if (gf != null)
            {
                SetType(gf);
            }
        }
        #endregion

        #region ISet Members
        public virtual void Set(object gf)
        {
            if (gf is GroupFiber)
            {
                SetType((GroupFiber)gf);
            }
        }

        /// <summary>
        /// Copies only the base fields; subclass fields are copied by their own Set...Specific
        /// methods.
        /// </summary>
        public void SetType(GroupFiber gf)
        {
            if (gf == null) return;
            if (this == gf) return;
            this.Name = gf.Name;

            this.NoOfFibers = gf.NoOfFibers;
        }

        public virtual void SetDefaults()
        {
            NoOfFibers = 0;
        }

        /// <summary>
        /// Any GroupFiber subclass passes the type test here, so a base instance can equal a
        /// subclass instance with the same name and count.
        /// </summary>
        public override bool Equal(HasName gf)
        {
            if (!(gf is GroupFiber))
            {
                return false;
            }
            
            return Equal1((GroupFiber)gf);
        }

        private bool Equal1(GroupFiber gf)
        {
            if (!CapObject.EqualD(this.Name, gf.Name)) return false;
            if (this.NoOfFibers != gf.NoOfFibers) return false;
            return true;
        }

        //(21) NSECT
        //a) The value of NSECT indicates the number of subdivisions in the uniaxial backbone (i.e
        //PMHINGE = 0 or 1), the number of backbone curves in the alpha direction (i.e. PMHINGE =2), or the
        //number of backbone curves in the alpha-gamma direction of the interaction backbone (PMHINGE=3).
        //If (ZDOMAIN = 3), the value of NSECT specifies the number of subdivisions in the uniaxial
        //backbone.
        //Other NSECT usages
        //Elastic:  The number of elastic subdivisions for the uniaxial backbone. NSECT is ignored when
        //ISECT = 0, for materials that do not have a length modification definitions.
        //Embedded Bars:  The number of fiber intervals within this planar region. NSECT is ignored when
        //ISECT = 0.
        //FRAC with ISECT = 2, 5 or 6: NSECT = 6
        //SHEAR: NSECT indicates the number of subdivisions into which the shear area of a structural
        //component will be partitioned.
        public virtual bool EqualD(GroupFiber gf)
        {
            if (!CapObject.EqualD(this.Name, gf.Name)) return false;
            if (this.NoOfFibers != gf.NoOfFibers) return false;
            return true;
        }
        #endregion

        #region IEqual methods
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return Equal(hn);
        }
        #endregion
    }
    //NLTYPE=18: Bouc_Wen_Models model
    public class GroupFiber18 : GroupFiber
    {
        public int ConnHingeCode;      //NBW
        public int NumberOfSegments;    //NSECT

        #region Constructor
        public GroupFiber18()
        {
        }

        /// <summary>
        /// Unlike the base constructor there is no null check here; the specific setter returns
        /// early on null instead.
        /// </summary>
        public GroupFiber18(GroupFiber18 gf)
            : base(gf)
        {
                SetGroupFiber18Specific(gf);
        }
        #endregion

        #region ISet Methods
        /// <summary>
        /// Copies base fields from any GroupFiber, then the NBW and NSECT fields only when the
        /// source is also a GroupFiber18.
        /// </summary>
        public override void Set(object gf)
        {
            if (gf is GroupFiber)
            {
                SetType((GroupFiber)gf);
            }
            if (gf is GroupFiber18)
            {
                SetGroupFiber18Specific((GroupFiber18)gf);
            }
        }

        public void SetGroupFiber18Specific(GroupFiber18 gf)
        {
            if (gf == null) return;
            if (this == gf) return;

            this.ConnHingeCode = gf.ConnHingeCode;
            this.NumberOfSegments = gf.NumberOfSegments;
        }

        /// <summary>
        /// Name is kept; all three counts return to 0.
        /// </summary>
        public override void SetDefaults()
        {
            NoOfFibers = 0;
            ConnHingeCode = 0;
            NumberOfSegments = 0;
        }

        /// <summary>
        /// After base.Equal the other object must also be a GroupFiber18; another GroupFiber
        /// subclass with matching base fields is not equal.
        /// </summary>
        public override bool Equal(HasName gf)
        {
            if (!base.Equal(gf))
            {
                return false;
            }
            if (!(gf is GroupFiber18) || !EqualInts((GroupFiber18)gf))
            {
                return false;
            }
            return true;
        }

        public bool EqualInts(GroupFiber18 gf)
        {
            if (this.ConnHingeCode != gf.ConnHingeCode) return false;
            if (this.NumberOfSegments != gf.NumberOfSegments) return false;
            return true;
        }

        //BouncWen Hinge type see CAP Help?Documentation and Examples Manual?Example 3?Multiple Point 
        //Analysis Procedure, 
        //NumberOfSegments: The value of NSECT represents the number of cells that will be used to number icells in indices i and i+1, 
        //respectively, representing the left and right edges of the cell.
        public override bool EqualD(GroupFiber gf)
        {
            // Same type rule as Equal: a non-GroupFiber18 argument that passes the base check
            // is not equal.
            if (!base.EqualD(gf)) return false;
            if (!(gf is GroupFiber18) || !EqualInts((GroupFiber18)gf)) return false;
            
            return true;
        }        
        #endregion
    }

    //NLTYPE=19: PMH-Type3_Models
    public class GroupFiber19 : GroupFiber
    {
        public int PMHingeType;      //1: Linear Elastic; 2: Elasto-Plastic
        /// <summary>
        /// Defaults to 2 at construction, but SetDefaults does not reset it.
        /// </summary>
        public int NoOfPMHinges = 2; //(Positive Values) -->2 BkBone Curves

        #region Constructor
        public GroupFiber19()
        {
        }

        public GroupFiber19(GroupFiber19 gf)
            : base(gf)
        {
            SetGroupFiber19Specific(gf);
        }
        #endregion

        #region ISet Methods
        /// <summary>
        /// Base fields are copied from any GroupFiber; hinge settings only from another
        /// GroupFiber19.
        /// </summary>
        public override void Set(object gf)
        {
            if (gf is GroupFiber)
            {
                SetType((GroupFiber)gf);
            }
            if (gf is GroupFiber19)
            {
                SetGroupFiber19Specific((GroupFiber19)gf);
            }
        }

        public void SetGroupFiber19Specific(GroupFiber19 gf)
        {
            if (gf == null) return;
            if (this == gf) return;

            this.NoOfPMHinges = gf.NoOfPMHinges;
            this.PMHingeType = gf.PMHingeType;
        }

        /// <summary>
        /// Only NoOfFibers and PMHingeType are reset; NoOfPMHinges keeps its current value.
        /// </summary>
        public override void SetDefaults()
        {
            NoOfFibers = 0;
            PMHingeType = 0;
        }

        /// <summary>
        /// Another GroupFiber subclass that passes the base comparison is not equal to a
        /// GroupFiber19.
        /// </summary>
        public override bool Equal(HasName gf)
        {
            if (!base.Equal(gf))
            {
                return false;
            }
            if (!(gf is GroupFiber19) || !EqualInts((GroupFiber19)gf))
            {
                return false;
            }
            return true;
        }

        public bool EqualInts(GroupFiber19 gf)
        {
            if (this.NoOfPMHinges != gf.NoOfPMHinges) return false;
            if (this.PMHingeType != gf.PMHingeType) return false;
            return true;
        }

        public override bool EqualD(GroupFiber gf)
        {
            if (!base.EqualD(gf)) return false;
            if (!(gf is GroupFiber19) || !EqualInts((GroupFiber19)gf)) return false;
            
            return true;
        }        
        #endregion
    }
}
