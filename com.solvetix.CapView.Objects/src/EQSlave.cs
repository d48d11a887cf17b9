/*
 * Holds a constraint that ties a slaved node to a master node, with one flag for each of the six
 * degrees of freedom (X, Y, Z, Rx, Ry, Rz) and a rigid-body option. The copy constructor and the
 * ISet Set method both copy through SetEQSlave. The equality checks compare the node names and the
 * flags, but never IsRigidBodyType.
 */
using System;

using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class EQSlave : HasName, ISet
    {
        public String SlavedNodeName;
        public String MasterNodeName;
        public Bool6D IsSlaved = new Bool6D();
        public bool IsRigidBodyType = false;

        public EQSlave() : base() { }

        public void SetDefaults()
        {
            SlavedNodeName = null;
            MasterNodeName = null;
            IsSlaved = new Bool6D();
            IsRigidBodyType = false;
        }

        public EQSlave(EQSlave s) : base(s)
        {
            if (s != null) SetEQSlave(s);
        }

        void SetEQSlave(EQSlave s)
        {
            SlavedNodeName = s.SlavedNodeName;
            MasterNodeName = s.MasterNodeName;
            IsSlaved = new Bool6D(s.IsSlaved);
            IsRigidBodyType = s.IsRigidBodyType;
        }

        public void Set(object o)							// Interface required method
        {
            // Any other type is ignored, so the fields keep their current values.
            if (o is EQSlave) SetEQSlave((EQSlave)o);
        }

        /// <summary>
        /// Slaves the three translations (X, Y, Z) after IsSlaved.Set(false). Rx, Ry and Rz are not
        /// set here.
        /// </summary>
        public void SetToPin()
        {
            IsSlaved.Set(false);
            IsSlaved.X = true;
            IsSlaved.Y = true;
            IsSlaved.Z = true;
        }

        public bool EqualD(EQSlave s)
        {
            if (!CapObject.EqualD(Name, s.Name)) return false;		// Object name different
            return EqualNameNotIncluded(s);
        }

        /// <summary>
        /// IsRigidBodyType is not compared, so two slaves that differ only in that flag count as
        /// equal.
        /// </summary>
        public bool EqualNameNotIncluded(EQSlave s)
        {
            if (!CapObject.EqualD(SlavedNodeName, s.SlavedNodeName) ||
                  !CapObject.EqualD(MasterNodeName, s.MasterNodeName)) return false;
            if (!IsSlaved.Equals(s.IsSlaved)) return false;
            return true;
        }

        /// <summary>
        /// The cast is not guarded, so a HasName that is not an EQSlave throws
        /// InvalidCastException.
        /// </summary>
        public bool EqualForObjectsInTableOnly(HasName hn)
        {
            return EqualNameNotIncluded((EQSlave)hn);
        }

        /// <summary>
        /// True only when every degree of freedom slaved here is also slaved in master1, and extra
        /// flags in master1 are allowed. For example, if this slaves X and Y and master1 slaves X,
        /// Y and Z, the result is true. If master1 slaves only X, the check fails at Y and returns
        /// false.
        /// </summary>
        public bool CanPassMasterTo(EQSlave master1)
        {
            if (master1 == null) return false;
            if (IsSlaved.X && !master1.IsSlaved.X) return false;
            if (IsSlaved.Y && !master1.IsSlaved.Y) return false;
            if (IsSlaved.Z && !master1.IsSlaved.Z) return false;
            if (IsSlaved.Rx && !master1.IsSlaved.Rx) return false;
            if (IsSlaved.Ry && !master1.IsSlaved.Ry) return false;
            if (IsSlaved.Rz && !master1.IsSlaved.Rz) return false;
            return true;
        }
    }
}
