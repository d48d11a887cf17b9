using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the bolted connection at end I or J of an ASCE 10 member; OK keeps the edits in the
    /// member, Cancel leaves it as it was.
    /// </summary>
    public class FrmDxGenericMemberASCE10Connection : FrmFieldsDialog
    {
        /// <summary>
        /// The member's own connection object at the chosen end; within this class only KeepTarget
        /// writes to it.
        /// </summary>
        private GenericMemberASCE10Connect Connection;

        public FrmDxGenericMemberASCE10Connection(UnitSystem unit, xGenericMemberASCE10 member, bool endI)
        {
            Unit = unit;
            Connection = endI ? member.ConnectionI : member.ConnectionJ;
            // The grid edits this separate object, so Connection is untouched until KeepTarget
            // runs.
            Target = new GenericMemberASCE10Connect(Connection);
            Text = "ASCE 10 Connection at End " + (endI ? "I" : "J");
        }

        protected override void AddFields()
        {
            Fields.AddFields(o => o, "",
                "ConnectionSide", "Connection Side (0 Default, 1 Short Face, 2 Long Face, 3 Both Faces, 4 Continuing)",
                "AutoComputeCode", "Auto Compute (0 Yes, 1 No)",
                "An2Ag", "An / Ag",
                "Av", "Av",
                "At", "At",
                "ConfiguerationType", "Bolt Configuration Type",
                "BoltType", "Bolt Type (0 ASTM A394 Type 0, 1 ASTM A394 Type 1)",
                "BoltDiamType", "Bolt Diameter Type",
                "Dh", "Hole Diameter Dh",
                "De", "Effective Diameter De",
                "NoOfRows", "Number of Rows",
                "NoOfBolts", "Number of Bolts",
                "Staggered", "Staggered (1 Yes, 0 No)",
                "fDistanceToToEdge", "Distance to Edge f",
                "eDistanceToEnd", "Distance to End e",
                "g1Transvere", "Transverse Spacing g1 (in)",
                "s1Longitudinal", "Longitudinal Spacing s1 (in)");
        }

        protected override void KeepTarget()
        {
            // The cast relies on the constructor having set Target to a
            // GenericMemberASCE10Connect.
            Connection.SetBasic((GenericMemberASCE10Connect)Target);
        }
    }
}
