/*
 * Eight-node solid with 24 degrees of freedom, three per node, whose arrays CsSolid3DBase sizes at
 * construction.
 */
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects {
    public class CsSolid3dHex8 : CsSolid3DBase {
      public const int INDOF=24;

      public CsSolid3dHex8(CsGroup group):
          base(group,8,24){}

      public CsSolid3dHex8(CsSolid3dHex8 s)
        : base((CsSolid3DBase)s) {
        SetState(s);
        UpdateStiffness(s);
      }
    }
}
