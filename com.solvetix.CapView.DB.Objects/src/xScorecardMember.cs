/*
 * Adapts ScorecardMember to IXmlRecord; each interface member casts its argument and forwards to
 * the base class.
 */
using System;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class xScorecardMember : ScorecardMember, IXmlRecord
    {
        #region constructors
        public xScorecardMember() { }

        public xScorecardMember(ScorecardMember sm) : base(sm) { }

        public xScorecardMember(String name) : base(name) { }
        #endregion constructors

        #region NamedObject methods
        public void Set(IXmlRecord ixml) { Set((ScorecardMember)ixml); }

        /// <summary>
        /// Copies through the ScorecardMember copy constructor; obj must be an xScorecardMember or
        /// the cast throws.
        /// </summary>
        public object NewObject(object obj) { return new xScorecardMember((xScorecardMember)obj); }

        public bool EqualUnderDisplay(IXmlRecord anotherRecord) {
            return EqualUnderDisplay((ScorecardMember)anotherRecord);
        }
        #endregion NamedObject methods

        /// <summary>
        /// Explicit interface implementation that forwards to the base IsAllDefault.
        /// </summary>
        bool IXmlRecord.IsAllDefault()
        {
            return base.IsAllDefault();
        }

    }
}
