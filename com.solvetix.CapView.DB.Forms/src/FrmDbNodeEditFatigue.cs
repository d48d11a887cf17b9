/*
 * Edits a copy of a stored node's chord member and fatigue flag. Verify checks that the chord is
 * an existing generic member, and OK writes the copy back with Replace. If the node is not found,
 * Target stays null, so Load shows no rows and OK is disabled.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the fatigue settings of a joint node: the chord member and whether the joint is
    /// checked for fatigue. OK replaces the node in the data base.
    /// </summary>
    public class FrmDbNodeEditFatigue : FrmFieldsDialog
    {
        private DbNode dbNode = new DbNode();

        public FrmDbNodeEditFatigue(string nodeName, string chordName)
        {
            Text = "Joint Fatigue Properties of Node " + nodeName;
            if (dbNode.Get(nodeName))
            {
                // Editing a copy means Cancel leaves the loaded node unchanged. A non-empty
                // chordName overrides the chord that was stored.
                DrNode node = new DrNode((DrNode)dbNode.ODr);
                if (chordName != null && chordName.Length > 0)
                    node.ChordName = chordName;
                Target = node;
            }
            else
            {
                btnOK.Enabled = false;
            }
        }

        protected override void AddFields()
        {
            // A blank entry becomes null, and Verify accepts null as meaning no chord.
            Fields.Add<Node>("Chord Member", n => n.ChordName, (n, v) => n.ChordName = v.Length == 0 ? null : v);
            Fields.AddInt<Node>("Fatigue Check (1 yes, 0 no)", n => n.IsFatigueCheck, (n, v) => n.IsFatigueCheck = v);
        }

        protected override string Verify()
        {
            string chord = ((Node)Target).ChordName;
            if (chord != null && !DbScreen.GenericMember.Contains(chord))
                return "Member " + chord + " does not exist.";
            return null;
        }

        protected override void KeepTarget()
        {
            dbNode.ODr = Target;
            dbNode.Replace();
        }
    }
}
