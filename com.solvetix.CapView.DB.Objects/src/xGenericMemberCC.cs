/*
 * Adapts GenericMemberCC to IXmlRecord. Each interface member casts the other record and forwards
 * to the base class, so a record of another type makes the cast throw.
 */
using System;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class xGenericMemberCC : GenericMemberCC, IXmlRecord
    {
        #region constructors
        public xGenericMemberCC() { }

        public xGenericMemberCC(xGenericMemberCC memCC) : base(memCC) { }

        public xGenericMemberCC(String name) : base(name) { }

        public xGenericMemberCC(String[] strs) : base(strs) { }
        #endregion constructors

        #region NamedObject methods
        public void Set(IXmlRecord ixml) { base.SetBasic((GenericMemberCC)ixml); }

        /// <summary>
        /// Copies obj through the copy constructor; obj must be an xGenericMemberCC.
        /// </summary>
        public object NewObject(object obj) { return new xGenericMemberCC((xGenericMemberCC)obj); }

        public bool EqualUnderDisplay(IXmlRecord anotherRecord) {
            return EqualUnderDisplay((GenericMemberCC)anotherRecord);
        }
        #endregion NamedObject methods

        bool IXmlRecord.IsAllDefault()
        {
            return base.IsAllDefault();
        }

    }
}
