/*
 * Edits a pile element's TributaryLength through one text box in the current length unit. Init
 * shows pe's stored value, and RefreshUnit saves the text under the old unit before redisplaying
 * it. SetParameters copies or adds the value onto other elements.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using System;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
	public class SelectPsasLength : SelectPsas
	{
		private System.Windows.Forms.Label lblTribUnit;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtTrib;

		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components;

		public SelectPsasLength()
		{
			// 이 호출은 Windows Forms 디자이너에 필요합니다.
			InitializeComponent();
		}

		/// <summary> 
		/// 사용 중인 모든 리소스를 정리합니다.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form 디자이너에서 생성한 코드
		/// <summary> 
		/// 디자이너 지원에 필요한 메서드입니다.
		/// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTribUnit = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.txtTrib = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblTribUnit);
			this.grp.Controls.Add(this.label4);
			this.grp.Controls.Add(this.txtTrib);
			this.grp.Size = new System.Drawing.Size(246, 137);
			this.grp.Text = "Tributary Pile Length";
			// 
			// lblTribUnit
			// 
			this.lblTribUnit.AutoSize = true;
			this.lblTribUnit.Location = new System.Drawing.Point(177, 66);
			this.lblTribUnit.Name = "lblTribUnit";
			this.lblTribUnit.Size = new System.Drawing.Size(16, 13);
			this.lblTribUnit.TabIndex = 40;
			this.lblTribUnit.Text = "Ft";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(21, 32);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 13);
			this.label4.TabIndex = 39;
			this.label4.Text = "Tributary Pile Length";
			// 
			// txtTrib
			// 
			this.txtTrib.Location = new System.Drawing.Point(22, 62);
			this.txtTrib.Name = "txtTrib";
			this.txtTrib.Size = new System.Drawing.Size(131, 20);
			this.txtTrib.TabIndex = 38;
			this.txtTrib.Text = "0.0";
			this.txtTrib.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtTrib.TextChanged += new System.EventHandler(this.txtTrib_TextChanged);
			// 
			// SelectPsasLength
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(246, 137);
			this.Name = "SelectPsasLength";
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
		public override void Init()
		{
			RefreshUnit0();
			base.Init();
		}
		/// <summary>
		/// Converts pe.TributaryLength from database units to the current length unit for display,
		/// and shows the unit's name in the label.
		/// </summary>
		private void RefreshUnit0()
		{
			string strUnit = unit.GetLengthUnit();
			this.lblTribUnit.Text = strUnit;
			this.txtTrib.Text = ToDisplay(unit.FromDbLength(pe.TributaryLength));
		}
		public override void RefreshUnit(int currentUnit,int prevUnit)
		{
			// The text was typed in the previous unit, so that unit is made current while it is
			// parsed into pe. Only then is the new unit set and the box refilled.
			unit.Current = prevUnit;
			this.SetParametersIn(pe);
			unit.Current = currentUnit;
			RefreshUnit0();
		}
		public override bool SetParametersIn(DrPileElem target)
		{
			target.TributaryLength = unit.ToDbLength(this.txtTrib.Text);
			return true;
		}
		public override bool CompareParametersIn(DrPileElem target,DrPileElem elem)
		{
			return (this.EqualD(target.TributaryLength,elem.TributaryLength));
		}
		/// <summary>
		/// Absolute copies the source length. Relative adds it, so 10.0 plus 2.5 gives 12.5, all in
		/// database units.
		/// </summary>
		public override bool SetParameters(DrPileElem from,DrPileElem to,bool radAbsolute)
		{
			if (radAbsolute)
				to.TributaryLength = from.TributaryLength;
			else
				to.TributaryLength = to.TributaryLength+from.TributaryLength;
			return true;
		}
		
		/// <summary>
		/// Every text change calls HighlightAction.
		/// </summary>
		private void txtTrib_TextChanged(object sender, EventArgs e)
		{
			this.HighlightAction() ;
		}
	}
}
