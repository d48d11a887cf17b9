/*
 * Selects or edits pile segments by their free-field node (NodeIFreeField) and direction node
 * (NodeKAxialDir). Init fills both drop-downs from nodeNames. Selection walks GetList and keeps
 * each element that matches every ticked node. Change writes the ticked nodes into elements of
 * ListToChange that differ and saves each one through DbScreen.PileElem.Replace. An unticked box
 * drops out of both filtering and writing, and at least one box must be ticked.
 */
namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Select Psas by free field node and direction node
	/// </summary>
	public class SelectPsasNodes :SelectPsas
	{
		private System.Windows.Forms.Label label49;
		private System.Windows.Forms.ComboBox cmbDirection;
		private System.Windows.Forms.CheckBox chkDirection;
		private System.Windows.Forms.ComboBox cmbFreeField;
		private System.Windows.Forms.CheckBox chkFreeField;
		private System.ComponentModel.Container components = null;
		public SelectPsasNodes()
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
			this.label49 = new System.Windows.Forms.Label();
			this.chkFreeField = new System.Windows.Forms.CheckBox();
			this.cmbFreeField = new System.Windows.Forms.ComboBox();
			this.cmbDirection = new System.Windows.Forms.ComboBox();
			this.chkDirection = new System.Windows.Forms.CheckBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.cmbDirection);
			this.grp.Controls.Add(this.chkDirection);
			this.grp.Controls.Add(this.cmbFreeField);
			this.grp.Controls.Add(this.chkFreeField);
			this.grp.Controls.Add(this.label49);
			this.grp.Size = new System.Drawing.Size(307, 139);
			this.grp.Text = "Nodes";
			// 
			// label49
			// 
			this.label49.AutoSize = true;
			this.label49.Location = new System.Drawing.Point(10, 30);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(79, 13);
			this.label49.TabIndex = 26;
			this.label49.Text = "Applicable Flag";
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkFreeField
			// 
			this.chkFreeField.AutoSize = true;
			this.chkFreeField.Checked = true;
			this.chkFreeField.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkFreeField.Location = new System.Drawing.Point(21, 59);
			this.chkFreeField.Name = "chkFreeField";
			this.chkFreeField.Size = new System.Drawing.Size(101, 17);
			this.chkFreeField.TabIndex = 27;
			this.chkFreeField.Text = "Free Field Node";
			this.chkFreeField.UseVisualStyleBackColor = true;
			// 
			// cmbFreeField
			// 
			this.cmbFreeField.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbFreeField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFreeField.FormattingEnabled = true;
			this.cmbFreeField.Location = new System.Drawing.Point(147, 55);
			this.cmbFreeField.Name = "cmbFreeField";
			this.cmbFreeField.Size = new System.Drawing.Size(147, 21);
			this.cmbFreeField.TabIndex = 28;
			// 
			// cmbDirection
			// 
			this.cmbDirection.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right;
			this.cmbDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDirection.FormattingEnabled = true;
			this.cmbDirection.Location = new System.Drawing.Point(148, 95);
			this.cmbDirection.Name = "cmbDirection";
			this.cmbDirection.Size = new System.Drawing.Size(147, 21);
			this.cmbDirection.TabIndex = 30;
			// 
			// chkDirection
			// 
			this.chkDirection.AutoSize = true;
			this.chkDirection.Checked = true;
			this.chkDirection.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDirection.Location = new System.Drawing.Point(22, 98);
			this.chkDirection.Name = "chkDirection";
			this.chkDirection.Size = new System.Drawing.Size(97, 17);
			this.chkDirection.TabIndex = 29;
			this.chkDirection.Text = "Direction Node";
			this.chkDirection.UseVisualStyleBackColor = true;
			// 
			// SelectPsasNodes
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(307, 139);
			this.Name = "SelectPsasNodes";
			this.Load += new System.EventHandler(this.SelectPsasNodes_Load);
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

		public override bool CanChange() {
			return true;
		}

		private void SelectPsasNodes_Load(object sender, System.EventArgs e)
		{
		
		}

		public override void Init() {
			cmbFreeField.Items.Clear();
			cmbFreeField.Items.AddRange(nodeNames);
			cmbDirection.Items.Clear();
			cmbDirection.Items.AddRange(nodeNames);
			base.Init();
		}

		public override void SaveData() {
		}

		public override int SelectAction(int type) {
			return selectPsasFromNode(type);
		}

		public override bool Change(bool radAbsolute) {
			return changePsasNode();
		}

		/// <summary>
		/// Select Pilesegments from I-Nodes
		/// </summary>
		/// <param name="type">
		/// Action Type
		/// </param>
		private int selectPsasFromNode(int type) {
			if (!CheckIfAnySelected()) return 0;
			string freeName = null;
			if (chkFreeField.Checked) freeName = cmbFreeField.Text;
			string dirName = null;
			if (chkDirection.Checked) dirName = cmbDirection.Text;
			int count = 0;
			foreach (DB.Objects.DrPileElem pe1 in GetList()) {
				bool isSelected = true;
				// A null name means that node is not filtered. With both ticked an element must
				// match both: free "N1" and direction "N2" pass only an element holding exactly
				// those two names.
				if (freeName != null) {
					isSelected = freeName.Equals(pe1.NodeIFreeField);
				}
				if (isSelected && dirName != null) {
					isSelected = dirName.Equals(pe1.NodeKAxialDir);
				}
				// The count covers only elements for which select reports true.
				if (select(pe1, isSelected, type)) count++;
			}
			return count;
		}

		/// <summary>
		/// Writes the ticked nodes to the elements in ListToChange. A node name not in the model is
		/// refused before anything changes.
		/// </summary>
		private bool changePsasNode() {
			if (!CheckIfAnySelected()) return false;
			string freeName = chkFreeField.Checked ? cmbFreeField.Text : null;
			string dirName = chkDirection.Checked ? cmbDirection.Text : null;
			foreach (string name in new string[] {freeName, dirName}) {
				// All ticked names are checked before the loop, so a missing node aborts with no
				// element half-updated.
				if (name != null && !dbNode.Contains(name)) {
					System.Windows.Forms.MessageBox.Show("The given node " + name + " doesn't exist.", "Data Error");
					return false;
				}
			}
			bool changed = false;
			foreach (DB.Objects.DrPileElem pe1 in ListToChange) {
				// Elements that already carry every ticked node are skipped without prompting or
				// saving.
				if ((freeName == null || freeName.Equals(pe1.NodeIFreeField))
					&& (dirName == null || dirName.Equals(pe1.NodeKAxialDir)))
					continue;
				int updateThis = UpdateThisRecord(pe1.Name);
				// NO_UPDATE_ALL stops the whole loop and leaves later elements unchanged, while
				// NO_UPDATE_THIS only skips this one.
				if (updateThis == NO_UPDATE_ALL) break;
				if (updateThis == NO_UPDATE_THIS) continue;
				if (freeName != null) pe1.NodeIFreeField = freeName;
				if (dirName != null) pe1.NodeKAxialDir = dirName;
				DB.Objects.DbScreen.PileElem.Replace(pe1);
				changed = true;
			}
			// True when at least one element was written.
			return changed;
		}

		private bool CheckIfAnySelected() {
			if (!chkDirection.Checked && !chkFreeField.Checked) {
				System.Windows.Forms.MessageBox.Show("At least one applicable item need to be selected.");
				return false;
			}
			return true;
		}
	}
}
