/*
 * Holds the pile-soil elements that a derived report lists: either the single DrPileElem passed in
 * or, failing that, every element currently selected in DbScreen.PileElem.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Report
{
  /// <summary>
  /// Base for Psas (pile-soil) element reports.
  /// </summary>
  public abstract class RptPsas : Rpt
  {
    public object[] psas;

    public RptPsas()
    {
    }

    public override void GetSelected( object objOfInterest )
    {
      // Any object that fails either test falls back to the whole selection.
      if (HasName(objOfInterest) && objOfInterest is DrPileElem) {
        psas = new object[]{objOfInterest};
        return;
      }

      GetSelected();
    }

    public override void GetSelected()
    {
      psas = DbScreen.PileElem.GetSelectedList().ToArray();
    }
  }
}
