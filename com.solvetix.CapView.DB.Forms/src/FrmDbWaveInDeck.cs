/*
 * Edits one wave-in-deck record opened through a DbWaveInDeck table. AddFields maps the node list,
 * output code, centre node and location, grid divisions, deck dimensions and angles to fields,
 * followed by several three-component coefficient vectors. Lengths convert between display and
 * database units, angles are in degrees, and coefficients are shown as stored. AddXYZ expands one
 * vector into X, Y and Z fields.
 */
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Wave in Deck table form.
    /// </summary>
    public class FrmDbWaveInDeck : FrmDbFields
    {
        public FrmDbWaveInDeck() : this(null)
        {
        }

        public FrmDbWaveInDeck(string name)
        {
            Text = "Wave in Deck";
            DB = new DbWaveInDeck(name);
            Open(name);
        }

        protected override void AddFields()
        {
            UnitSystem u = Unit;
            string l = " (" + u.GetLengthUnit() + ")";
            // The node list is shown as one joined text, and NameText.Fill writes it back into the
            // record's existing Nodes collection instead of assigning a new one.
            Fields.Add<WaveInDeck>("Nodes", w => NameText.Join(w.Nodes), (w, v) => NameText.Fill(v, w.Nodes));
            Fields.AddInt<WaveInDeck>("Output Code", w => w.OutputCode, (w, v) => w.OutputCode = v);
            Fields.Add<WaveInDeck>("Center Node", w => w.CenterNode, (w, v) => w.CenterNode = v);
            // These setters change CenterLocation's coordinates in place, so the record must
            // already hold a CenterLocation object; the same holds for FV and the vectors added
            // through AddXYZ.
            Fields.AddDouble<WaveInDeck>("Center X" + l, w => w.CenterLocation.X, (w, v) => w.CenterLocation.X = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WaveInDeck>("Center Y" + l, w => w.CenterLocation.Y, (w, v) => w.CenterLocation.Y = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WaveInDeck>("Center Z" + l, w => w.CenterLocation.Z, (w, v) => w.CenterLocation.Z = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WaveInDeck>("Theta from X (deg)", w => w.ThetaInDegFromX, (w, v) => w.ThetaInDegFromX = v, null, null);
            Fields.AddInt<WaveInDeck>("Divisions in X", w => w.NX, (w, v) => w.NX = v);
            Fields.AddInt<WaveInDeck>("Divisions in Y", w => w.NY, (w, v) => w.NY = v);
            Fields.AddDouble<WaveInDeck>("Water Depth over Deck" + l, w => w.Height, (w, v) => w.Height = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WaveInDeck>("Length A" + l, w => w.LengthA, (w, v) => w.LengthA = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WaveInDeck>("Width B" + l, w => w.WidthB, (w, v) => w.WidthB = v, u.FromDbLength, u.ToDbLength);
            Fields.AddDouble<WaveInDeck>("Phi (deg)", w => w.PhiInDeg, (w, v) => w.PhiInDeg = v, null, null);
            AddXYZ("Gamma", w => w.Gamma);
            AddXYZ("CD", w => w.CD);
            AddXYZ("KI", w => w.KI);
            // FV gets only X and Y fields, so its Z is neither shown nor edited here.
            Fields.AddDouble<WaveInDeck>("FV X", w => w.FV.X, (w, v) => w.FV.X = v, null, null);
            Fields.AddDouble<WaveInDeck>("FV Y", w => w.FV.Y, (w, v) => w.FV.Y = v, null, null);
            AddXYZ("KS", w => w.KS);
        }

        /// <summary>
        /// of is called again on every read and every write, so it must return the record's own
        /// vector object, not a fresh copy, or edits are lost.
        /// </summary>
        private void AddXYZ(string name, System.Func<WaveInDeck, com.solvetix.Objects.Double3D> of)
        {
            Fields.AddDouble<WaveInDeck>(name + " X", w => of(w).X, (w, v) => of(w).X = v, null, null);
            Fields.AddDouble<WaveInDeck>(name + " Y", w => of(w).Y, (w, v) => of(w).Y = v, null, null);
            Fields.AddDouble<WaveInDeck>(name + " Z", w => of(w).Z, (w, v) => of(w).Z = v, null, null);
        }
    }
}
