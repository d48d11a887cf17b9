/*
 * Adapts JointOverride to IXmlRecord, forwarding copy, display comparison and default checks to
 * the base class. Its casts throw for records of another type.
 */
using System;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class xJointOverride : JointOverride, IXmlRecord
    {
        #region constructors
        public xJointOverride() { }

        public xJointOverride(JointOverride memSCF) : base(memSCF) { }

        public xJointOverride(String name) : base(name) { }

        /// <summary>
        /// Builds from string fields read with the given unit system, which is passed to the base
        /// constructor.
        /// </summary>
        public xJointOverride(String[] strs, UnitSystem unit) : base(strs, unit) { }
        #endregion constructors

        #region NamedObject methods
        public void Set(IXmlRecord ixml) { base.SetBasic((JointOverride)ixml); }

        public object NewObject(object obj) { return new xJointOverride((xJointOverride)obj); }

        public bool EqualUnderDisplay(IXmlRecord anotherRecord) {
            return EqualUnderDisplay((JointOverride)anotherRecord);
        }
        #endregion NamedObject methods

        bool IXmlRecord.IsAllDefault()
        {
            return base.IsAllDefault();
        }
    }
}
