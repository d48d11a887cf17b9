using System.Collections;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Edits the nodal mass settings of the analysis options: the nodal mass scale factor and, for
    /// each nodal force case, the factor and mass type it adds to the mass. OK keeps the edits.
    /// </summary>
    public class FrmMacroEditMass : FrmFieldsDialog
    {
        private DfEditMacro EditMacro;

        public FrmMacroEditMass(DfEditMacro editMacro)
        {
            EditMacro = editMacro;
            Target = editMacro.Mass;
            Text = "Nodal Mass from Nodal Force Cases";
        }

        protected override void AddFields()
        {
            Fields.AddDouble<MacroMass>("Nodal Mass Scale Factor", m => m.SfNodeMass, (m, v) => m.SfNodeMass = v, null, null);
            SortedList cases = new SortedList();
            foreach (object name in DbNodalForceCase.List.GetKeyList())
                cases[name] = name;
            foreach (object name in EditMacro.Mass.NodalForces.GetKeyList())
                cases[name] = name;
            foreach (string lc in cases.GetKeyList())
            {
                string name = lc;
                Fields.AddDouble<MacroMass>(name + ": Factor",
                    m => m.NodalForces[name] == null ? 0.0 : (double)m.NodalForces[name],
                    (m, v) => m.Put(name, v), null, null);
                Fields.AddInt<MacroMass>(name + ": Mass Type",
                    m => m.MassTypes[name] == null ? 0 : (int)m.MassTypes[name],
                    (m, v) => m.Put(name, v));
            }
        }
    }
}
