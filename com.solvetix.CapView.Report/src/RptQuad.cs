/*
 * Holds the plate/quad elements that a derived report lists: the single DrQuadElem passed in, if
 * it passes HasName, or otherwise every quad element selected in DbScreen.QuadElem.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Base for Plate/Quad element reports.
  /// </summary>
  public abstract class RptQuad : Rpt
  {
    public object[] quads;

    public RptQuad()
    {
    }

    public override void GetSelected( object objOfInterest )
    {
      if (HasName(objOfInterest) && objOfInterest is DrQuadElem) {
        quads = new object[]{objOfInterest};
        return;
      }

      GetSelected();
    }

    public override void GetSelected()
    {
      quads = DbScreen.QuadElem.GetSelectedList().ToArray();
    }
  }
}
