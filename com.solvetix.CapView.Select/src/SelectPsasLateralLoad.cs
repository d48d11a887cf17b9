/*
 * Edits PuLateralLoad, one pile-element value, through a single text box in the current
 * force-per-length unit. Init fills the box from the element in pe. RefreshUnit saves the typed
 * text under the old unit and then redisplays it. SetParameters copies or adds the stored value
 * onto other elements, and IsQualified keeps tip elements out.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
    public class SelectPsasLateralLoad : SelectPsas
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEPDLateralUnit;
        private System.Windows.Forms.TextBox txtMain;
        private System.Windows.Forms.Label label2;

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.Container components;

        public SelectPsasLateralLoad()
        {
            // 이 호출은 Windows Forms 디자이너에 필요합니다.
            InitializeComponent();
        }

        /// <summary> 
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드
        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다.
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lblEPDLateralUnit = new System.Windows.Forms.Label();
            this.txtMain = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.label2);
            this.grp.Controls.Add(this.label1);
            this.grp.Controls.Add(this.lblEPDLateralUnit);
            this.grp.Controls.Add(this.txtMain);
            this.grp.Size = new System.Drawing.Size(312, 163);
            this.grp.Text = "N. Param. for Lateral Load for Non-Tips";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 96);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(288, 56);
            this.label1.TabIndex = 45;
            this.label1.Text = "*Note: This option applies only to the general soil model case (i.e.,to the case" +
    " where the Force-Displacement Table is used).";
            // 
            // lblEPDLateralUnit
            // 
            this.lblEPDLateralUnit.AutoSize = true;
            this.lblEPDLateralUnit.Location = new System.Drawing.Point(192, 60);
            this.lblEPDLateralUnit.Name = "lblEPDLateralUnit";
            this.lblEPDLateralUnit.Size = new System.Drawing.Size(36, 13);
            this.lblEPDLateralUnit.TabIndex = 44;
            this.lblEPDLateralUnit.Text = "Kip/Ft";
            // 
            // txtMain
            // 
            this.txtMain.Location = new System.Drawing.Point(11, 58);
            this.txtMain.Name = "txtMain";
            this.txtMain.Size = new System.Drawing.Size(160, 20);
            this.txtMain.TabIndex = 42;
            this.txtMain.Text = "0.0";
            this.txtMain.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtMain.TextChanged += new System.EventHandler(this.txtMain_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 13);
            this.label2.TabIndex = 46;
            this.label2.Text = "Normalizing P. for Lateral Load (P) /Length";
            // 
            // SelectPsasLateralLoad
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(312, 163);
            this.Name = "SelectPsasLateralLoad";
            this.grp.ResumeLayout(false);
            this.grp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public override string GrpName()
        {
            return grp.Text;
        }
        public override bool CanChange()
        {
            return true;
        }

        public override bool CanRelativeChange()
        {
            return true;
        }
        public override void Init()
        {
            RefreshUnit0();
            base.Init();
        }
        /// <summary>
        /// Converts pe.PuLateralLoad from database units to the current unit and formats it for the
        /// box, and shows that unit's name in the label.
        /// </summary>
        private void RefreshUnit0()
        {
            string strUnit = unit.GetForcePerLengthUnit();
            lblEPDLateralUnit.Text = strUnit;
            txtMain.Text = ToDisplay(unit.FromDbForcePerLength(pe.PuLateralLoad));
        }
        public override void RefreshUnit(int currentUnit, int prevUnit)
        {
            // The box still holds text typed in the previous unit, so that unit must be current
            // while the text is parsed into pe. Switching first would store, say, 10 read on the
            // new unit's scale.
            unit.Current = prevUnit;
            this.SetParametersIn(pe);
            unit.Current = currentUnit;
            RefreshUnit0();
        }
        public override bool SetParametersIn(DrPileElem target)
        {
            target.PuLateralLoad = unit.ToDbForcePerLength(txtMain.Text);
            return true;
        }
        public override bool CompareParametersIn(DrPileElem target, DrPileElem elem)
        {
            return (this.EqualD(target.PuLateralLoad, elem.PuLateralLoad));
        }
        /// <summary>
        /// Absolute mode overwrites the target. Relative mode adds, so a target of 2.0 and a source
        /// of 0.5 give 2.5. Both values are in database units, so nothing is converted here.
        /// </summary>
        public override bool SetParameters(DrPileElem from, DrPileElem to, bool radAbsolute)
        {
            if (radAbsolute)
                to.PuLateralLoad = from.PuLateralLoad;
            else
                to.PuLateralLoad = to.PuLateralLoad + from.PuLateralLoad;
            return true;
        }

        /// <summary>
        /// Only elements whose IsTip is false qualify, matching the non-tip scope in the group
        /// title.
        /// </summary>
        public override bool IsQualified(DrPileElem elem)
        {
            return (!elem.IsTip);
        }

        /// <summary>
        /// Any edit calls HighlightAction, including the text set by RefreshUnit0.
        /// </summary>
        private void txtMain_TextChanged(object sender, EventArgs e)
        {
            this.HighlightAction();
        }
    }
}
