/*
 * Describes one load on a named member: its type, degree of freedom, coordinate system, start
 * distance from end I, values at both ends and loaded length. Add merges compatible loads, and
 * IJEndsReverse rewrites the load for a member whose ends are swapped. The Equal methods compare
 * all fields, and some also compare Id.
 */
namespace com.solvetix.CapView.Objects
{
    using com.solvetix.Objects;

    public class MemberLoad : Entity
    {
        public string MemberName;
        public int LoadType;
        public int DOF = 3;
        public int CoordinateSystem;
        public double Distance2I;
        public double ForceValueI;
        public double ForceLength;
        public double ForceValueJ;
        
        public MemberLoad()
        {
        }
        public MemberLoad(MemberLoad ml):base(ml)
        {
            if (ml != null)
            {
                SetMemberLoad(ml);
            }
        }

        /// <summary>
        /// A ForceLength of zero or less means the load runs to the member end: a full length of 10
        /// with Distance2I 4 gives 6.
        /// </summary>
        public double GetForceLength(double fullMemberLength)
        {
            if (ForceLength > 0) return ForceLength;
            return fullMemberLength - Distance2I;
        }

        /// <summary>
        /// Base fields are copied first, and the member-load fields follow only when o is a
        /// MemberLoad.
        /// </summary>
        public override void Set(object o)
        {
            base.Set(o);
            if (o is MemberLoad) SetMemberLoad((MemberLoad)o);
        }

        public void SetMemberLoad(MemberLoad ml)
        {
            MemberName = ml.MemberName;
            LoadType = ml.LoadType;
            DOF = ml.DOF;
            CoordinateSystem = ml.CoordinateSystem;
            Distance2I = ml.Distance2I;
            ForceValueI = ml.ForceValueI;
            ForceLength = ml.ForceLength; 
            ForceValueJ = ml.ForceValueJ; 
        }

        public void SetDefaults()
        {
            MemberName = null;
            LoadType = 0;
            DOF = 2;
            CoordinateSystem = 0;
            Distance2I = 0.0;
            ForceValueI = 0.0;
            ForceLength = 0.0;
            ForceValueJ = 0.0;
        }

        public bool EqualD(MemberLoad ml)
        {
            if (!Equals(ml)) return false;

            if (!Equal1(ml)) return false;

            return true;

        }

        //////////////////////////////////////////////////////////////////////////////////
        public bool EqualForObjectsInTableOnly(HasName ml)
        {
            if (!(ml is MemberLoad)) return false;

            MemberLoad mll = (MemberLoad)ml;

            if (Id != mll.Id) return false;

            return Equal(mll);
        }
        /// <summary>
        /// Requires the same Id and then every field checked in Equal1, including Name.
        /// </summary>
        public override bool Equal(HasName hn)
        {
            if (!(hn is MemberLoad)) return false;

            MemberLoad mll = (MemberLoad)hn;

            if (Id != mll.Id) return false;

            if (!Equal1(mll)) return false;

            return true;
        }
        ////////////////////////////////////////////////////////////////////////////
        private bool Equal1(MemberLoad ml)
        {
            if (!CapObject.EqualD(Name, ml.Name)) return false;

            if (!CapObject.EqualD(MemberName, ml.MemberName)) return false;

            if (LoadType != ml.LoadType) return false;
            if (DOF != ml.DOF) return false;
            if (CoordinateSystem != ml.CoordinateSystem) return false;

            if (!CapObject.EqualD(Distance2I, ml.Distance2I)) return false;
            if (!CapObject.EqualD(ForceValueI, ml.ForceValueI)) return false;
            if (!CapObject.EqualD(ForceLength, ml.ForceLength)) return false;
            if (!CapObject.EqualD(ForceValueJ, ml.ForceValueJ)) return false;
            
            return true;

        }

        // Distance2I must be the same; ForceLength too for load type 1.
        public bool Add(MemberLoad ml)
        {
            if (LoadType != ml.LoadType) return false;
            if (DOF != ml.DOF) return false;
            if (CoordinateSystem != ml.CoordinateSystem) return false;

            if (!CapObject.EqualD(Distance2I, ml.Distance2I)) return false;

            // Only load type 1 compares ForceLength and adds the J-end value; for other types just
            // ForceValueI is summed. When any check fails, the method returns false before
            // changing anything.
            if (LoadType == 1)
            {
                if (!CapObject.EqualD(ForceLength, ml.ForceLength)) return false;
                ForceValueJ += ml.ForceValueJ;
            }

            ForceValueI += ml.ForceValueI;

            return true;
        }
        /// <summary>
        /// Mirrors the load along the member so the new start distance is measured from the old
        /// end. Length 10, Distance2I 2 and ForceLength 3 give 5, and a ForceLength of 0 gives 0.
        /// GetForceLength is evaluated before Distance2I changes, and then the two end values swap.
        /// </summary>
        public void IJEndsReverse(double totalLength)
        {
            Distance2I = totalLength - Distance2I - GetForceLength(totalLength);

            double tmp = ForceValueI;
            ForceValueI = ForceValueJ;
            ForceValueJ = tmp;
        }
    }
}
