/*
 * Adapts NESCTower to IXmlRecord by forwarding Set, NewObject, EqualUnderDisplay and IsAllDefault
 * to the base class, casting the incoming record first.
 */
using System;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class xNESCTower : NESCTower, IXmlRecord
    {
        #region constructors
        public xNESCTower() { }

        public xNESCTower(xNESCTower nesc) : base(nesc) { }

        public xNESCTower(String name) : base(name) { }
        #endregion constructors

        #region NamedObject methods
        /// <summary>
        /// Uses the base Set overload for NESCTower; a record of another type makes the cast throw.
        /// </summary>
        public void Set(IXmlRecord ixml) { Set((NESCTower)ixml); }

        public object NewObject(object obj) { return new xNESCTower((xNESCTower)obj); }

        public bool EqualUnderDisplay(IXmlRecord anotherRecord) {
            return EqualUnderDisplay((NESCTower)anotherRecord);
        }
        #endregion NamedObject methods

        bool IXmlRecord.IsAllDefault()
        {
          return  base.IsAllDefault();
        }
    }
}
