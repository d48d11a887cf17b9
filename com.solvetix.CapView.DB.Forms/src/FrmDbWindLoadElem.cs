/*
 * Edits one wind load element record opened through a DbWindLoadElem table. AddFields shows the
 * surface and area type codes, the reference node, the shape factor and the angle. The structural
 * node list is joined into one text and filled back into the record's collection. Two vectors are
 * split into components converted between display and database length units: the centroid offset
 * from the reference node and the block size.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Wind Load Element table form.
    /// </summary>
    public class FrmDbWindLoadElem : FrmDbFields
    {
        public FrmDbWindLoadElem() : this(null)
        {
        }

        public FrmDbWindLoadElem(string name)
        {
            Text = "Wind Load Element";
            DB = new DbWindLoadElem(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string l = " (" + u.GetLengthUnit() + ")";
            // Type codes are plain integers, and no range is checked here.
            Fields.AddInt<WindLoadElem>("Surface Type", w => w.SurfaceType, (w, v) => w.SurfaceType = v);
            Fields.Add<WindLoadElem>("Structural Nodes", w => NameText.Join(w.StructuralNodes), (w, v) => NameText.Fill(v, w.StructuralNodes));
            Fields.Add<WindLoadElem>("Reference Node", w => w.NodeRef, (w, v) => w.NodeRef = v);
            Fields.AddDouble<WindLoadElem>("Shape Factor", w => w.ShapeFactor, (w, v) => w.ShapeFactor = v, null, null);
            Fields.AddDouble<WindLoadElem>("Theta from X (deg)", w => w.ThetaInDegFromX, (w, v) => w.ThetaInDegFromX = v, null, null);
            Fields.AddInt<WindLoadElem>("Area Type", w => w.AreaType, (w, v) => w.AreaType = v);
            // Each component setter writes into the record's existing vector, so
            // CentLocation2RefNode and BlockSize must be non-null whenever the form reads or
            // writes them.
            Fields.AddDouble<WindLoadElem>("Centroid to Ref. Node X" + l, w => w.CentLocation2RefNode.X, (w, v) => w.CentLocation2RefNode.X = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WindLoadElem>("Centroid to Ref. Node Y" + l, w => w.CentLocation2RefNode.Y, (w, v) => w.CentLocation2RefNode.Y = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WindLoadElem>("Centroid to Ref. Node Z" + l, w => w.CentLocation2RefNode.Z, (w, v) => w.CentLocation2RefNode.Z = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WindLoadElem>("Block Size X" + l, w => w.BlockSize.X, (w, v) => w.BlockSize.X = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WindLoadElem>("Block Size Y" + l, w => w.BlockSize.Y, (w, v) => w.BlockSize.Y = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WindLoadElem>("Block Size Z" + l, w => w.BlockSize.Z, (w, v) => w.BlockSize.Z = v, u.FromDbLength, u.ToDbLength);
        }
    }
}
