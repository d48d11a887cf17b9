/*
 * Filters pile elements by where their J node lies relative to one shared point, with a strict
 * less-than, tolerance-equal or strict greater-than test per axis. Init and RefreshUnit0 show the
 * static point and tolerance converted from database units into the current unit. SetParametersIn
 * parses the boxes back into those statics, and RefreshUnit does this under the previous unit
 * before redrawing. CompareParametersIn reads the static point and tolerance together with the
 * check boxes' current state, so edits typed into the boxes take effect only after SetParametersIn
 * has stored them.
 */
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using System.Windows.Forms;

namespace com.solvetix.CapView.Select
{
	public class SelectPsasLocation : SelectPsas
	{
		/// <summary>
		/// Static, so every instance reads and writes the same filter point, and it outlives the
		/// panel. The point is held in database length units.
		/// </summary>
		private static Double3D location = new Double3D();

		/// <summary>
		/// Also held in database length units, because SetParametersIn parses it with ToDbLength.
		/// </summary>
		private static double accuracy = 0.001 ;

		/// <summary>
		/// Nine check boxes, three per axis: Ls means strictly less than location, Eq means within
		/// accuracy of it, and Gt means strictly greater, as CompareParametersIn reads them.
		/// </summary>
		private System.Windows.Forms.CheckBox chkZGt;
		private System.Windows.Forms.CheckBox chkZEq;
		private System.Windows.Forms.CheckBox chkZLs;
		private System.Windows.Forms.CheckBox chkYGt;
		private System.Windows.Forms.CheckBox chkYEq;
		private System.Windows.Forms.CheckBox chkYLs;
		private System.Windows.Forms.CheckBox chkXGt;
		private System.Windows.Forms.CheckBox chkXEq;
		private System.Windows.Forms.CheckBox chkXLs;
		private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtLocationAccuracy;
		/// <summary>
		/// These borderless text boxes only show the unit; RefreshUnit0 writes the same length unit
		/// into all three.
		/// </summary>
		private System.Windows.Forms.TextBox txtUnitZ;
		private System.Windows.Forms.TextBox txtUnitY;
		private System.Windows.Forms.TextBox txtUnitX;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
        /// <summary>
        /// The coordinate boxes hold text in the current unit; they reach the static location only
        /// through SetParametersIn.
        /// </summary>
        private System.Windows.Forms.TextBox txtLocationZ;
        private System.Windows.Forms.TextBox txtLocationY;
        private System.Windows.Forms.TextBox txtLocationX;
		private System.Windows.Forms.Label label45;
		

		/// <summary> 
		/// 필수 디자이너 변수입니다.
		/// </summary>
		private System.ComponentModel.Container components;

		public SelectPsasLocation()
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
			this.chkZGt = new System.Windows.Forms.CheckBox();
			this.chkZEq = new System.Windows.Forms.CheckBox();
			this.chkZLs = new System.Windows.Forms.CheckBox();
			this.chkYGt = new System.Windows.Forms.CheckBox();
			this.chkYEq = new System.Windows.Forms.CheckBox();
			this.chkYLs = new System.Windows.Forms.CheckBox();
			this.chkXGt = new System.Windows.Forms.CheckBox();
			this.chkXEq = new System.Windows.Forms.CheckBox();
			this.chkXLs = new System.Windows.Forms.CheckBox();
			this.label18 = new System.Windows.Forms.Label();
			this.txtLocationAccuracy = new System.Windows.Forms.TextBox();
			this.txtUnitZ = new System.Windows.Forms.TextBox();
			this.txtUnitY = new System.Windows.Forms.TextBox();
			this.txtUnitX = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.txtLocationZ = new System.Windows.Forms.TextBox();
			this.txtLocationY = new System.Windows.Forms.TextBox();
			this.txtLocationX = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.chkZGt);
			this.grp.Controls.Add(this.chkZEq);
			this.grp.Controls.Add(this.chkZLs);
			this.grp.Controls.Add(this.chkYGt);
			this.grp.Controls.Add(this.chkYEq);
			this.grp.Controls.Add(this.chkYLs);
			this.grp.Controls.Add(this.chkXGt);
			this.grp.Controls.Add(this.chkXEq);
			this.grp.Controls.Add(this.chkXLs);
			this.grp.Controls.Add(this.label18);
			this.grp.Controls.Add(this.txtLocationAccuracy);
			this.grp.Controls.Add(this.txtUnitZ);
			this.grp.Controls.Add(this.txtUnitY);
			this.grp.Controls.Add(this.txtUnitX);
			this.grp.Controls.Add(this.label42);
			this.grp.Controls.Add(this.label43);
			this.grp.Controls.Add(this.label44);
			this.grp.Controls.Add(this.txtLocationZ);
			this.grp.Controls.Add(this.txtLocationY);
			this.grp.Controls.Add(this.txtLocationX);
			this.grp.Controls.Add(this.label45);
			this.grp.Size = new System.Drawing.Size(296, 171);
			this.grp.Text = "Location";
			// 
			// chkZGt
			// 
			this.chkZGt.AutoSize = true;
			this.chkZGt.Location = new System.Drawing.Point(124, 107);
			this.chkZGt.Name = "chkZGt";
			this.chkZGt.Size = new System.Drawing.Size(32, 17);
			this.chkZGt.TabIndex = 77;
			this.chkZGt.Text = ">";
			// 
			// chkZEq
			// 
			this.chkZEq.AutoSize = true;
			this.chkZEq.Location = new System.Drawing.Point(84, 107);
			this.chkZEq.Name = "chkZEq";
			this.chkZEq.Size = new System.Drawing.Size(32, 17);
			this.chkZEq.TabIndex = 76;
			this.chkZEq.Text = "=";
			// 
			// chkZLs
			// 
			this.chkZLs.AutoSize = true;
			this.chkZLs.Location = new System.Drawing.Point(44, 107);
			this.chkZLs.Name = "chkZLs";
			this.chkZLs.Size = new System.Drawing.Size(32, 17);
			this.chkZLs.TabIndex = 75;
			this.chkZLs.Text = "<";
			// 
			// chkYGt
			// 
			this.chkYGt.AutoSize = true;
			this.chkYGt.Location = new System.Drawing.Point(124, 75);
			this.chkYGt.Name = "chkYGt";
			this.chkYGt.Size = new System.Drawing.Size(32, 17);
			this.chkYGt.TabIndex = 74;
			this.chkYGt.Text = ">";
			// 
			// chkYEq
			// 
			this.chkYEq.AutoSize = true;
			this.chkYEq.Location = new System.Drawing.Point(84, 75);
			this.chkYEq.Name = "chkYEq";
			this.chkYEq.Size = new System.Drawing.Size(32, 17);
			this.chkYEq.TabIndex = 73;
			this.chkYEq.Text = "=";
			// 
			// chkYLs
			// 
			this.chkYLs.AutoSize = true;
			this.chkYLs.Location = new System.Drawing.Point(44, 75);
			this.chkYLs.Name = "chkYLs";
			this.chkYLs.Size = new System.Drawing.Size(32, 17);
			this.chkYLs.TabIndex = 72;
			this.chkYLs.Text = "<";
			// 
			// chkXGt
			// 
			this.chkXGt.AutoSize = true;
			this.chkXGt.Location = new System.Drawing.Point(124, 43);
			this.chkXGt.Name = "chkXGt";
			this.chkXGt.Size = new System.Drawing.Size(32, 17);
			this.chkXGt.TabIndex = 71;
			this.chkXGt.Text = ">";
			// 
			// chkXEq
			// 
			this.chkXEq.AutoSize = true;
			this.chkXEq.Location = new System.Drawing.Point(84, 43);
			this.chkXEq.Name = "chkXEq";
			this.chkXEq.Size = new System.Drawing.Size(32, 17);
			this.chkXEq.TabIndex = 70;
			this.chkXEq.Text = "=";
			// 
			// chkXLs
			// 
			this.chkXLs.AutoSize = true;
			this.chkXLs.Location = new System.Drawing.Point(44, 43);
			this.chkXLs.Name = "chkXLs";
			this.chkXLs.Size = new System.Drawing.Size(32, 17);
			this.chkXLs.TabIndex = 69;
			this.chkXLs.Text = "<";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(15, 142);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(52, 13);
			this.label18.TabIndex = 68;
			this.label18.Text = "Accuracy";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationAccuracy
			// 
			this.txtLocationAccuracy.Location = new System.Drawing.Point(164, 139);
			this.txtLocationAccuracy.Name = "txtLocationAccuracy";
			this.txtLocationAccuracy.Size = new System.Drawing.Size(88, 20);
			this.txtLocationAccuracy.TabIndex = 67;
			this.txtLocationAccuracy.Text = "0.001";
			this.txtLocationAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtUnitZ
			// 
			this.txtUnitZ.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitZ.Location = new System.Drawing.Point(268, 107);
			this.txtUnitZ.Name = "txtUnitZ";
			this.txtUnitZ.Size = new System.Drawing.Size(24, 13);
			this.txtUnitZ.TabIndex = 66;
			this.txtUnitZ.Text = "Ft";
			// 
			// txtUnitY
			// 
			this.txtUnitY.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitY.Location = new System.Drawing.Point(268, 75);
			this.txtUnitY.Name = "txtUnitY";
			this.txtUnitY.Size = new System.Drawing.Size(24, 13);
			this.txtUnitY.TabIndex = 65;
			this.txtUnitY.Text = "Ft";
			// 
			// txtUnitX
			// 
			this.txtUnitX.BackColor = System.Drawing.SystemColors.Control;
			this.txtUnitX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtUnitX.Location = new System.Drawing.Point(268, 43);
			this.txtUnitX.Name = "txtUnitX";
			this.txtUnitX.Size = new System.Drawing.Size(24, 13);
			this.txtUnitX.TabIndex = 64;
			this.txtUnitX.Text = "Ft";
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Location = new System.Drawing.Point(12, 75);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(14, 13);
			this.label42.TabIndex = 63;
			this.label42.Text = "Y";
			this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.Location = new System.Drawing.Point(12, 107);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(14, 13);
			this.label43.TabIndex = 62;
			this.label43.Text = "Z";
			this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Location = new System.Drawing.Point(12, 43);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(14, 13);
			this.label44.TabIndex = 61;
			this.label44.Text = "X";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtLocationZ
			// 
			this.txtLocationZ.Location = new System.Drawing.Point(164, 107);
			this.txtLocationZ.Name = "txtLocationZ";
			this.txtLocationZ.Size = new System.Drawing.Size(88, 20);
			this.txtLocationZ.TabIndex = 60;
			this.txtLocationZ.Text = "0.0";
			this.txtLocationZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationY
			// 
			this.txtLocationY.Location = new System.Drawing.Point(164, 75);
			this.txtLocationY.Name = "txtLocationY";
			this.txtLocationY.Size = new System.Drawing.Size(88, 20);
			this.txtLocationY.TabIndex = 59;
			this.txtLocationY.Text = "0.0";
			this.txtLocationY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtLocationX
			// 
			this.txtLocationX.Location = new System.Drawing.Point(164, 43);
			this.txtLocationX.Name = "txtLocationX";
			this.txtLocationX.Size = new System.Drawing.Size(88, 20);
			this.txtLocationX.TabIndex = 58;
			this.txtLocationX.Text = "0.0";
			this.txtLocationX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Location = new System.Drawing.Point(163, 19);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(63, 13);
			this.label45.TabIndex = 57;
			this.label45.Text = "Coordinates";
			// 
			// SelectPsasLocation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 171);
			this.Name = "SelectPsasLocation";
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

        public override void Init()
		{
			RefreshUnit0();
			base.Init();
		}
		
		private void RefreshUnit0()
		{
			string strUnit = unit.GetLengthUnit();
			
			this.txtUnitX.Text = strUnit;
			this.txtUnitY.Text = strUnit;
			this.txtUnitZ.Text = strUnit;
			
			// FromDbLength is applied because location and accuracy are stored in database length
			// units.
			this.txtLocationX.Text = ToDisplay(unit.FromDbLength(location.X));
			this.txtLocationY.Text = ToDisplay(unit.FromDbLength(location.Y));
			this.txtLocationZ.Text = ToDisplay(unit.FromDbLength(location.Z));
			this.txtLocationAccuracy.Text = ToDisplay(unit.FromDbLength(accuracy));
		}
		
		/// <summary>
		/// SetParametersIn here ignores its target, so null is passed. Only the static point and
		/// tolerance are read from the boxes, and this happens before the unit changes.
		/// </summary>
		public override void RefreshUnit(int currentUnit,int prevUnit)
		{
			unit.Current = prevUnit;
			 
			this.SetParametersIn((DrPileElem)null);
			unit.Current = currentUnit;
			RefreshUnit0();
		}
		
        public override bool SetParametersIn(DrPileElem target)
		{
			// Parsing follows whatever unit is current, which is why RefreshUnit restores prevUnit
			// before calling here; the results overwrite the statics shared by every instance.
			location.X = unit.ToDbLength(this.txtLocationX.Text);
			location.Y = unit.ToDbLength(this.txtLocationY.Text);
			location.Z = unit.ToDbLength(this.txtLocationZ.Text) ;
            accuracy = unit.ToDbLength(this.txtLocationAccuracy.Text);
			return true;
		}
		
        /// <summary>
        /// Tests the coordinates of the element's J node; target is not used. Checked conditions
        /// are ANDed, and once one fails the rest are skipped. With nothing checked, every element
        /// matches. &lt; and &gt; are strict, so ticking both on the same axis matches nothing.
        /// </summary>
        public override bool CompareParametersIn(DrPileElem target,DrPileElem elem)
		{
            // The element's NodeJPile is looked up in DbScreen.Node and cast to Node, and the
            // node's PointT gives the coordinates tested below.
            Double3D PointT = ((Node)DbScreen.Node.GetNodeWithError(elem.NodeJPile)).PointT;
			bool bFlag = true;
			if (this.chkXLs.Checked) 
			{
				// With location.X = 5 and < ticked, a node at X 4.9 passes while one at exactly
				// 5.0 fails.
				if (PointT.X >= location.X) 
					bFlag = false;
			}
			
			if (bFlag) if (this.chkYLs.Checked) 
			{
				if (PointT.Y >= location.Y) 
					bFlag = false;
			}
			if (bFlag) if (this.chkZLs.Checked) 
			{
				if (PointT.Z >= location.Z) 
					bFlag = false;
			}
			
			// The greater-than tests mirror the less-than ones, so a node lying exactly on a
			// coordinate fails both.
			if (bFlag) if (this.chkXGt.Checked) 
			{
				if (PointT.X <= location.X) 
					bFlag = false;
			}
			if (bFlag) if (this.chkYGt.Checked) 
			{
				if (PointT.Y <= location.Y) 
					bFlag = false;
			}
			if (bFlag) if (this.chkZGt.Checked) 
			{
				if (PointT.Z <= location.Z) 
					bFlag = false;
			}
			
			// Equality is inclusive within the tolerance. With X = 10 and accuracy 0.001, any X
			// from 9.999 to 10.001 passes.
			if (bFlag) if (this.chkXEq.Checked) 
			{
				if (PointT.X > location.X + accuracy || PointT.X < location.X - accuracy) 
					bFlag = false;
			}
			if (bFlag) if (this.chkYEq.Checked) 
			{
				if (PointT.Y > location.Y + accuracy || PointT.Y < location.Y - accuracy) 
					bFlag = false;
			}
			if (bFlag) if (this.chkZEq.Checked) 
			{
				if (PointT.Z > location.Z + accuracy || PointT.Z < location.Z - accuracy) 
					bFlag = false;
			}
			
			// It stays true only if every ticked condition held.
			return bFlag;
		}
		
	}
}
