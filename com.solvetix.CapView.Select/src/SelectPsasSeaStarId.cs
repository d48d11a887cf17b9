/*
 * Selects pile segments whose SeastarName matches a typed pattern, where * acts as a wild card as
 * the on-screen note explains. Init loads the text from pe, SaveData writes it back, and each text
 * change reruns HighlightAction. An element matches if either its full SeastarName or the member
 * name that MemberUtil.GetMemberName derives from it matches the pattern.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using System;
using System.Collections;
namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select Psas by SeaStar Id
	/// </summary>
	public class SelectPsasSeaStarId :SelectPsas
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtSeaStarName;
		private System.Windows.Forms.Label label49;
		private System.ComponentModel.Container components = null;
		public SelectPsasSeaStarId()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Release Resource
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.txtSeaStarName = new System.Windows.Forms.TextBox();
			this.label49 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.label1);
			this.grp.Controls.Add(this.txtSeaStarName);
			this.grp.Controls.Add(this.label49);
			this.grp.Size = new System.Drawing.Size(291, 142);
			this.grp.Text = "SeaStar Id";
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.label1.Location = new System.Drawing.Point(12, 65);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(268, 68);
			this.label1.TabIndex = 28;
			this.label1.Text = "Note: Use * key for a wild card. For example, \"*AA\" is to match a name ending with " +
				"\"AA\", \"AA*\" is to select objects with a name starting with \"AA\". ";
			// 
			// txtSeaStarName
			// 
			this.txtSeaStarName.Location = new System.Drawing.Point(111, 33);
			this.txtSeaStarName.Name = "txtSeaStarName";
			this.txtSeaStarName.Size = new System.Drawing.Size(162, 20);
			this.txtSeaStarName.TabIndex = 27;
			this.txtSeaStarName.TextChanged += new System.EventHandler(this.txtSeaStarName_TextChanged);
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(12, 37);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(57, 13);
			this.label49.TabIndex = 26;
			this.label49.Text = "SeaStar Id";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// SelectPsasSeaStarId
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 142);
			this.Name = "SelectPsasSeaStarId";
			this.Load += new System.EventHandler(this.SelectPsasSeaStarId_Load);
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Used to identify a select control instance
		/// </summary>
		/// <returns>
		/// GroupBox's Text
		/// </returns>
		public override string GrpName()
		{	
			return grp.Text;
		}

		public override void Init() {
			txtSeaStarName.Text = pe.SeastarName;
			base.Init();
		}

		public override void SaveData() {
			pe.SeastarName = txtSeaStarName.Text;
		}

		public override int SelectAction(int type) {
			return selectSeaStarName(type, txtSeaStarName.Text);
		}

		protected override ArrayList GetTargets() {
			ArrayList re = new ArrayList();
			string name = txtSeaStarName.Text;
			// GetSearchType takes name by reference and can replace it, so the pattern tested
			// below is whatever it leaves there, not necessarily the raw text.
			int type = GetSearchType(ref name);
			foreach (DB.Objects.DrPileElem pe1 in GetList()) {
				bool isSelected = false;
				string memName = MemberUtil.GetMemberName(pe1.SeastarName);
				if (IsMatched(memName, name, type) ||
					IsMatched(pe1.SeastarName, name, type)) {
					isSelected = true;
				}
				if (isSelected) re.Add(pe1);
			}
			return re;
		}

		/// <summary>
		/// Select
		/// </summary>
		/// <param name="type">
		/// Action Type
		/// </param>
		protected int selectSeaStarName(int type, string nameToMatch) {
			int matched = GetSearchType(ref nameToMatch);
			// A negative search type ends the selection with a count of 0 and touches no element.
			if (matched < 0) return 0;
			return selectSeaStarName(nameToMatch, matched, type); 
		}
		
		/// <summary>
		/// Takes an already parsed pattern and search type. It calls select on every listed
		/// element, matching or not, and counts those for which select returns true.
		/// </summary>
		protected int selectSeaStarName(string nameToMatch, int matched, int type) {
			int count = 0;
			foreach (DB.Objects.DrPileElem pe1 in GetList()) {
				bool isSelected = false;
				string memName = MemberUtil.GetMemberName(pe1.SeastarName);
				if (IsMatched(memName, nameToMatch, matched) ||
					IsMatched(pe1.SeastarName, nameToMatch, matched)) {
					isSelected = true;
				}
				if (select(pe1, isSelected, type)) count++;
			}
			return count;	
		}

		private void SelectPsasSeaStarId_Load(object sender, System.EventArgs e)
		{
		
		}

		private void txtSeaStarName_TextChanged(object sender, System.EventArgs e)
		{
			
			HighlightAction();
			
		}
	}
}
