/*
 * Windows Forms code-check dialog for joint fatigue, built on FrmIndividualCodeCheck. SetForces
 * loads the joint's brace member forces for one load step into the inherited sData and can
 * subtract a second, static step's forces from them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using System.Collections;

namespace com.solvetix.CapView.CodeCheck
{
    public partial class FrmJointCodeCheckFatigue : FrmIndividualCodeCheck
    {

        protected CodeCheckJoint Joint = new CodeCheckJoint();

        protected DrNode node;
        protected DrGenericMember memChord;
        protected int lastLoadStep = -1;
        public FrmJointCodeCheckFatigue()
        {
            InitializeComponent();
        }
        public FrmJointCodeCheckFatigue(Form parent, DfEditMacro em) : base(parent, em)
        {
            InitializeComponent();
        }

        private void FrmJointCodeCheckFatigue_Load(object sender, EventArgs e)
        {

        }
        protected void SetForces(int ls, int lsStatic)
        {
            // Without a chord the method returns early and sData keeps whatever it held before.
            if (!Joint.ChordNotNull()) return;
            ArrayList al = Joint.GetBraceImems();
            this.sData = PJF.GetForces(ls, al);
            // A negative lsStatic skips the subtraction; otherwise the static step's forces for
            // the same brace list are taken off sData.
            if (lsStatic >= 0)
            {
                SortedList sl = PJF.GetForces(lsStatic, al);
                ProcessJointForces.SubstratFrom(sData, sl);
            }
        }
    }
}
