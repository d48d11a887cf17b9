/*
 * Copies one element template's data into another. SetStatOnly runs Set and then SetState, which
 * takes IMEM, KST and a copy of ndkodlm. SetAll also calls UpdateStiffness. UpdateState and
 * UpdateStiffness only cast their argument, so a source of another type throws
 * InvalidCastException and nothing else is copied.
 */
using com.solvetix.CapStar.Util;
using com.solvetix.Objects;

namespace com.solvetix.CapStar.Objects
{
    public class CsElementTemplate : CsObject  // non-beam group element
    {
        #region CsElement Constructors
        public CsElementTemplate(CsGroup group) : base(group) { }
        public CsElementTemplate(CsElementTemplate p) : base((CsObject)p) { Set(p); }
        #endregion CsElement Constructors

        public void SetStatOnly(object o)
        {
            Set((CsElementTemplate)o);
            // SetState runs after Set, so the values it copies for IMEM, KST and ndkodlm are the
            // last ones written.
            SetState(o);
        }
        public void SetAll(object o)
        {
            SetStatOnly(o);
            UpdateStiffness(o);
        }
        public void SetState(object o)
        {
            CsElementTemplate e = (CsElementTemplate)o;
            IMEM = e.IMEM;
            KST = e.KST;
            // Copy ndkodlm so this template does not share the source's array.
            ndkodlm = CsUtil.NewCopy(e.ndkodlm);
            UpdateState(e);
        }

        public void Update(object b) { UpdateState(b); UpdateStiffness(b); }
        public void UpdateState(object o)
        {
            CsElementTemplate b=(CsElementTemplate)o;
        }

        public void UpdateStiffness(object o)
        {
            CsElementTemplate b = (CsElementTemplate)o;
        }
    }
}
