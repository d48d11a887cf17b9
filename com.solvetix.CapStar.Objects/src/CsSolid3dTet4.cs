/*
 * Four-node solid with 12 degrees of freedom, three per node, whose arrays CsSolid3DBase sizes at
 * construction.
 */
using com.solvetix.CapStar.Util;

namespace com.solvetix.CapStar.Objects {
    public class CsSolid3dTet4 : CsSolid3DBase {
      public const int INDOF=12;

      public CsSolid3dTet4(CsGroup group):
          base(group,4,12) {}

      public CsSolid3dTet4(CsSolid3dTet4 s)
        : base((CsSolid3DBase)s) {
        SetState(s);
        UpdateStiffness(s);
      }
    }
}
