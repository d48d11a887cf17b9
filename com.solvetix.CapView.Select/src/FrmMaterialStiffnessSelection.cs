/*
 * Edits one material's beam-column stiffness ratios: four quantities (EAx, GIx, EIy, EIz), each
 * with three ratios against index 1, and each ratio has its own checkbox. On Load, Set copies
 * Mat.Bc into the twelve box and text pairs. Apply can refill the same pairs from the first
 * selected member's material, but only on screen. Done checks the enabled fields, clears Mat.Bc
 * and writes back only the checked ratios. A negative ratio and an unchecked box stand for the
 * same "not set" state, so values round-trip between the material and the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    // Frm class
    public partial class FrmMaterialStiffnessSelection : System.Windows.Forms.Form
    {
        /// <summary><para>Unit system</para></summary>
        private readonly UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

        /// <summary>
        /// Material under edit. Only the second constructor sets it, and Done writes straight into
        /// its Bc. While it is null, Load leaves the designer defaults in place.
        /// </summary>
        private DrGenericMaterial Mat;

        /// <summary>
        /// Leaves Mat null, so the dialog shows the designer defaults and changes no material.
        /// </summary>
        public FrmMaterialStiffnessSelection()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Mat is stored here but read only later, by Load when the form is shown and by Done.
        /// </summary>
        public FrmMaterialStiffnessSelection(DrGenericMaterial mat)
        {
            Mat = mat;

            InitializeComponent();
        }

        /// <summary>
        /// Writes the dialog back into Mat and closes. The designer makes this the CancelButton, so
        /// Esc also runs it and saves. With no Mat (the parameterless constructor) it only closes.
        /// </summary>
        private void btnDone_Click(object sender, System.EventArgs e)
        {
            if (Mat == null)
            {
                Close();
                return;
            }

            // With any checked field not a number, Mat is left untouched and the form stays open.
            if (!IsNumber(chkEAx2, txtEAx21) || !IsNumber(chkEAx3, txtEAx31) || !IsNumber(chkEAx4, txtEAx41)
                || !IsNumber(chkEIy2, txtEIy21) || !IsNumber(chkEIy3, txtEIy31) || !IsNumber(chkEIy4, txtEIy41)
                || !IsNumber(chkEIz2, txtEIz21) || !IsNumber(chkEIz3, txtEIz31) || !IsNumber(chkEIz4, txtEIz41)
                || !IsNumber(chkGIx2, txtGIx21) || !IsNumber(chkGIx3, txtGIx31) || !IsNumber(chkGIx4, txtGIx41))
            {
                return;
            }

            // This must run before the fields are read. Every ratio becomes -1.0, the "not set"
            // marker that Set reads back as unchecked. Only checked boxes then overwrite it. Moving
            // this later would wipe the checked values.
            Mat.Bc.SetAllRigidityTo(-1.0);

            // Box suffixes 2, 3 and 4 map to First, Second and Third. EAx maps to ARigidity, EIy
            // to MyRigidity, EIz to MzRigidity and GIx to TRigidity, the same mapping Set reads,
            // so a stored value shows up again in the same box.
            if (chkEAx2.Checked)
            {
                // double.Parse uses the current culture; every checked text was tested above with
                // the same culture, so it does not throw here.
                Mat.Bc.ARigidity.First = double.Parse(txtEAx21.Text);
            }

            if (chkEAx3.Checked)
            {
                Mat.Bc.ARigidity.Second = double.Parse(txtEAx31.Text);
            }

            if (chkEAx4.Checked)
            {
                Mat.Bc.ARigidity.Third = double.Parse(txtEAx41.Text);
            }

            if (chkEIy2.Checked)
            {
                Mat.Bc.MyRigidity.First = double.Parse(txtEIy21.Text);
            }

            if (chkEIy3.Checked)
            {
                Mat.Bc.MyRigidity.Second = double.Parse(txtEIy31.Text);
            }

            if (chkEIy4.Checked)
            {
                Mat.Bc.MyRigidity.Third = double.Parse(txtEIy41.Text);
            }

            if (chkEIz2.Checked)
            {
                Mat.Bc.MzRigidity.First = double.Parse(txtEIz21.Text);
            }

            if (chkEIz3.Checked)
            {
                Mat.Bc.MzRigidity.Second = double.Parse(txtEIz31.Text);
            }

            if (chkEIz4.Checked)
            {
                Mat.Bc.MzRigidity.Third = double.Parse(txtEIz41.Text);
            }

            if (chkGIx2.Checked)
            {
                Mat.Bc.TRigidity.First = double.Parse(txtGIx21.Text);
            }

            if (chkGIx3.Checked)
            {
                Mat.Bc.TRigidity.Second = double.Parse(txtGIx31.Text);
            }

            if (chkGIx4.Checked)
            {
                Mat.Bc.TRigidity.Third = double.Parse(txtGIx41.Text);
            }

            Close();
        }

        /// <summary>
        /// An unchecked box passes whatever its text holds, since that text is never parsed. For
        /// example, unchecked with "abc" gives true, while checked with "abc" or with empty text
        /// gives false.
        /// </summary>
        private static bool IsNumber(CheckBox chk, Control txt)
        {
            double value;
            return !chk.Checked || double.TryParse(txt.Text, out value);
        }

        private void btnCheckAll_Click(object sender, System.EventArgs e)
        {
            Check(true);
        }

        private void btnUncheckAll_Click(object sender, System.EventArgs e)
        {
            Check(false);
        }

        /// <summary>
        /// Changes only the twelve checkboxes and never the text. Check All therefore enables
        /// whatever the text boxes hold at that moment, which is the designer defaults (0.03, 0.5,
        /// 0.01, 0.002) if Set has not run.
        /// </summary>
        private void Check(bool flag)
        {
            chkEAx2.Checked = flag;
            chkEAx3.Checked = flag;
            chkEAx4.Checked = flag;

            chkEIy2.Checked = flag;
            chkEIy3.Checked = flag;
            chkEIy4.Checked = flag;

            chkEIz2.Checked = flag;
            chkEIz3.Checked = flag;
            chkEIz4.Checked = flag;

            chkGIx2.Checked = flag;
            chkGIx3.Checked = flag;
            chkGIx4.Checked = flag;
        }

        /// <summary>
        /// Only index 0 acts, and it is the single item the designer adds. With nothing picked,
        /// SelectedIndex is -1 and the click does nothing. Apply only refills the form; Mat changes
        /// only when Done runs.
        /// </summary>
        private void btnActionApply_Click(object sender, System.EventArgs e)
        {
            if (cmbManufacture.SelectedIndex == 0)
            {
                SetFirstSelectedData();
            }
        }

        private void SetFirstSelectedData()
        {
            // With no member selected, the form keeps its current values.
            ArrayList aList = DbScreen.GenericMember.GetSelectedList();
            if (aList.Count == 0)
            {
                return;
            }

            // Only the first entry of the selection is used; any other selected members are
            // ignored.
            DrGenericMember aGenericMember = (DrGenericMember)aList[0];
            // The next line reads DbScreen.GenMat.GenericMaterial, so it runs only after Get
            // reports success for this member's material name. On failure the form is left as it
            // was.
            if (!DbScreen.GenMat.Get(aGenericMember.MaterialName))
            {
                return;
            }

            Set((MatBeamColRatio)DbScreen.GenMat.GenericMaterial.Bc);
        }

        /// <summary>
        /// Overwrites all twelve pairs. A ratio of zero or more is shown through
        /// ObjectUtil.ToDisplayString with its box checked. A negative ratio shows "0.0" with its
        /// box unchecked. For example, -1.0 becomes unchecked "0.0", while 0.0 becomes checked,
        /// because the test is &gt;= 0.
        /// </summary>
        private void Set(MatBeamColRatio matBcR)
        {
            if (matBcR.ARigidity.First >= 0.0)
            {
                txtEAx21.Text = ObjectUtil.ToDisplayString(matBcR.ARigidity.First);
                chkEAx2.Checked = true;
            }
            else
            {
                // This "0.0" is only a placeholder while unchecked. If the user then checks the
                // box without editing it, Done stores 0.0 for this ratio.
                txtEAx21.Text = "0.0";
                chkEAx2.Checked = false;
            }

            if (matBcR.ARigidity.Second >= 0.0)
            {
                txtEAx31.Text = ObjectUtil.ToDisplayString(matBcR.ARigidity.Second);
                chkEAx3.Checked = true;
            }
            else
            {
                txtEAx31.Text = "0.0";
                chkEAx3.Checked = false;
            }

            if (matBcR.ARigidity.Third >= 0.0)
            {
                txtEAx41.Text = ObjectUtil.ToDisplayString(matBcR.ARigidity.Third);
                chkEAx4.Checked = true;
            }
            else
            {
                txtEAx41.Text = "0.0";
                chkEAx4.Checked = false;
            }

            if (matBcR.MyRigidity.First >= 0.0)
            {
                txtEIy21.Text = ObjectUtil.ToDisplayString(matBcR.MyRigidity.First);
                chkEIy2.Checked = true;
            }
            else
            {
                txtEIy21.Text = "0.0";
                chkEIy2.Checked = false;
            }

            if (matBcR.MyRigidity.Second >= 0.0)
            {
                txtEIy31.Text = ObjectUtil.ToDisplayString(matBcR.MyRigidity.Second);
                chkEIy3.Checked = true;
            }
            else
            {
                txtEIy31.Text = "0.0";
                chkEIy3.Checked = false;
            }

            if (matBcR.MyRigidity.Third >= 0.0)
            {
                txtEIy41.Text = ObjectUtil.ToDisplayString(matBcR.MyRigidity.Third);
                chkEIy4.Checked = true;
            }
            else
            {
                txtEIy41.Text = "0.0";
                chkEIy4.Checked = false;
            }

            if (matBcR.MzRigidity.First >= 0.0)
            {
                txtEIz21.Text = ObjectUtil.ToDisplayString(matBcR.MzRigidity.First);
                chkEIz2.Checked = true;
            }
            else
            {
                txtEIz21.Text = "0.0";
                chkEIz2.Checked = false;
            }

            if (matBcR.MzRigidity.Second >= 0.0)
            {
                txtEIz31.Text = ObjectUtil.ToDisplayString(matBcR.MzRigidity.Second);
                chkEIz3.Checked = true;
            }
            else
            {
                txtEIz31.Text = "0.0";
                chkEIz3.Checked = false;
            }

            if (matBcR.MzRigidity.Third >= 0.0)
            {
                txtEIz41.Text = ObjectUtil.ToDisplayString(matBcR.MzRigidity.Third);
                chkEIz4.Checked = true;
            }
            else
            {
                txtEIz41.Text = "0.0";
                chkEIz4.Checked = false;
            }

            if (matBcR.TRigidity.First >= 0.0)
            {
                txtGIx21.Text = ObjectUtil.ToDisplayString(matBcR.TRigidity.First);
                chkGIx2.Checked = true;
            }
            else
            {
                txtGIx21.Text = "0.0";
                chkGIx2.Checked = false;
            }

            if (matBcR.TRigidity.Second >= 0.0)
            {
                txtGIx31.Text = ObjectUtil.ToDisplayString(matBcR.TRigidity.Second);
                chkGIx3.Checked = true;
            }
            else
            {
                txtGIx31.Text = "0.0";
                chkGIx3.Checked = false;
            }

            if (matBcR.TRigidity.Third >= 0.0)
            {
                txtGIx41.Text = ObjectUtil.ToDisplayString(matBcR.TRigidity.Third);
                chkGIx4.Checked = true;
            }
            else
            {
                txtGIx41.Text = "0.0";
                chkGIx4.Checked = false;
            }
        }

        /// <summary>
        /// Fills the form from Mat before it first appears, so Done then writes back the same
        /// values unless the user changes them.
        /// </summary>
        private void FrmMaterialStiffnessSelection_Load(object sender, System.EventArgs e)
        {
            if (Mat == null)
            {
                return;
            }

            Set(Mat.Bc);
        }
    }
}
