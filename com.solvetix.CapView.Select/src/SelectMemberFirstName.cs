/*
 * Renames the selected members, pile elements and gap elements so that each gets a sequential
 * number after its group prefix. SelectAction and GetTargets match names ending in a dash and the
 * spinner value. Change puts ListToChange in order by a point taken from each entity, using the
 * ordering chosen in the combo. For each entity it then adds a copy under the next unused name and
 * deletes the original. Finally the spinner is moved past the numbers used, so a later run
 * continues the sequence.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectMemberFirstName.
	/// </summary>
	public class SelectMemberFirstName : SelectMember
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NumericUpDown nudFirstname;
		private System.Windows.Forms.ComboBox cmbNodeNumbering;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SelectMemberFirstName()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.nudFirstname = new System.Windows.Forms.NumericUpDown();
			this.cmbNodeNumbering = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.grp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstname)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp
			// 
			this.grp.Controls.Add(this.groupBox1);
			this.grp.Controls.Add(this.nudFirstname);
			this.grp.Controls.Add(this.label1);
			this.grp.Size = new System.Drawing.Size(319, 188);
			this.grp.Text = "Member First Name";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 9);
			this.label1.TabIndex = 91;
			this.label1.Text = "Member First Name Only";
			// 
			// nudFirstname
			// 
			this.nudFirstname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.nudFirstname.Location = new System.Drawing.Point(168, 24);
			this.nudFirstname.Maximum = new System.Decimal(new int[] {
																		 99999,
																		 0,
																		 0,
																		 0});
			this.nudFirstname.Minimum = new System.Decimal(new int[] {
																		 1,
																		 0,
																		 0,
																		 0});
			this.nudFirstname.Name = "nudFirstname";
			this.nudFirstname.Size = new System.Drawing.Size(136, 20);
			this.nudFirstname.TabIndex = 92;
			this.nudFirstname.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudFirstname.Value = new System.Decimal(new int[] {
																	   1000,
																	   0,
																	   0,
																	   0});
			this.nudFirstname.ValueChanged += new System.EventHandler(this.nudFirstname_ValueChanged);
			// 
			// cmbNodeNumbering
			// 
			this.cmbNodeNumbering.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.cmbNodeNumbering.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNodeNumbering.Items.AddRange(new object[] {
																  "Z, Y, and then X Coordinates - Larger  First",
																  "Z, X, and then Y Coordinates - Larger  First",
																  "X, Y, and then Z Coordinates - Larger  First",
																  "Y, X, and then Z Coordinates - Larger  First",
																  "X, Z, and then Y Coordinates - Larger  First",
																  "Y, Z, and then X Coordinates - Larger  First",
																  "Z, Y, and then X Coordinates - Smaller First",
																  "Z, X, and then Y Coordinates - Smaller First",
																  "X, Y, and then Z Coordinates - Smaller First",
																  "Y, X, and then Z Coordinates - Smaller First",
																  "X, Z, and then Y Coordinates - Smaller First",
																  "Y, Z, and then X Coordinates - Smaller First"});
			this.cmbNodeNumbering.Location = new System.Drawing.Point(16, 24);
			this.cmbNodeNumbering.Name = "cmbNodeNumbering";
			this.cmbNodeNumbering.Size = new System.Drawing.Size(269, 21);
			this.cmbNodeNumbering.TabIndex = 96;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.cmbNodeNumbering);
			this.groupBox1.Location = new System.Drawing.Point(16, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(291, 120);
			this.groupBox1.TabIndex = 97;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Renaming Sequence Scheme based on";
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(16, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(248, 48);
			this.label3.TabIndex = 97;
			this.label3.Text = "Note: The first names of selected members will be renamed. sequentially starting" +
				" from the first given member name.";
			// 
			// SelectMemberFirstName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(319, 188);
			this.Name = "SelectMemberFirstName";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstname)).EndInit();
			this.groupBox1.ResumeLayout(false);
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
			// Gives the ordering combo a valid index before GetResortedList builds its comparer
			// from SelectedIndex, which would otherwise be -1.
			cmbNodeNumbering.SelectedIndex = 0;
			base.Init ();
		}
		public override void SaveData()
		{
		}

		public override int SelectAction(int type)
		{
			// For a spinner value of 1000 the pattern is "*-1000", and selectCapId applies it with
			// the selection type.
			string nameToMatch = "*-" + nudFirstname.Value.ToString();
			return selectCapId(type, nameToMatch);
		}

		protected override ArrayList GetTargets()
		{
			string nameToMatch = "*-" + nudFirstname.Value.ToString();
			return GetTargetsFromNameToMatch(nameToMatch);
		}

		/// <summary>
		/// Orders the entities by one point each: a member's midpoint, a pile's NodeJPile, a gap's
		/// Node1N. CompareDouble3D never returns 0, so SortedList.Add does not throw on equal
		/// points and keeps each of those entities.
		/// </summary>
		public System.Collections.IList GetResortedList()
		{
			SortedList resortedlist = 
				new SortedList(new CompareDouble3D(cmbNodeNumbering.SelectedIndex));
			foreach(Entity ent in ListToChange)
			{
				// An entity of none of the three types keeps this default point and is still added
				// to the sorted list.
				Double3D dfirst = new Double3D();
				if(ent is DrGenericMember)
				{
					DrNode node1 = DbScreen.Node.GetNodeWithError(((DrGenericMember)ent).NodeI);
					DrNode node2 = DbScreen.Node.GetNodeWithError(((DrGenericMember)ent).NodeJ);
					// The member's position is the midpoint of its two end nodes' PointT values.
					dfirst = (node1.PointT + node2.PointT);
					dfirst.DividedBy(2.0);
				}
				else if(ent is DrPileElem)
				{
					DrNode node1 = DbScreen.Node.GetNodeWithError(((DrPileElem)ent).NodeJPile);
					dfirst = new Double3D(node1.PointT);
				}
				else if(ent is DrGapElement)
				{
					DrNode node1 = DbScreen.Node.GetNodeWithError(((DrGapElement)ent).Node1N);
					dfirst = new Double3D(node1.PointT);
				}

				resortedlist.Add(dfirst, ent);
			}

			return resortedlist.GetValueList();
		}
		public override bool Change(bool radAbsolute)
		{
			// The counter moves up when a name is taken and after each successful add, so numbers
			// are handed out in sorted order.
			int nMemberID = (int)nudFirstname.Value;

			FrmStatusReport status = null;
			// The report is sized to ListToChange, and GetResortedList yields one step per entity
			// in it.
			status = new FrmStatusReport("Rename members' first names ... ", ListToChange.Count);

			foreach(Entity ent in GetResortedList())
			{				
				if(status != null) status.Next();

				// NO_UPDATE_ALL stops renaming the remaining entities, and NO_UPDATE_THIS skips
				// only this one.
				int nYesNo = UpdateThisRecord(((HasName)ent).Name);
				if(nYesNo == NO_UPDATE_ALL) break;
				if(nYesNo == NO_UPDATE_THIS) continue;

				// Only the number changes; the group prefix is kept, so with prefix "A-" and
				// counter 1000 the name becomes "A-1000".
				string pre = GroupBase.GetGroupNameWithDash(((HasName)ent).Name);
				string sname = pre + nMemberID.ToString();

				if(ent is DrGenericMember)
				{
					// Skips numbers already used in the member table, so if "A-1000" exists the
					// name tried next is "A-1001".
					while(DbScreen.GenericMember.Get(sname))
					{
						nMemberID ++;
						sname = pre + nMemberID.ToString();
					}
					DrGenericMember newmem = new DrGenericMember((DrGenericMember)ent);
					newmem.Name = sname;

					// The renamed copy is added first, and the original is deleted only if the add
					// succeeds. After a failed add the counter stays put, so the same number is
					// offered to the next entity.
					if(DbScreen.GenericMember.Add(newmem))
					{
						nMemberID ++;
						DbScreen.GenericMember.Delete(ent);
					}
				}
				else if(ent is DrPileElem)
				{
					while(DbScreen.PileElem.Get(sname))
					{
						nMemberID ++;
						sname = pre + nMemberID.ToString();
					}
					DrPileElem newmem = new DrPileElem((DrPileElem)ent);
					newmem.Name = sname;

					if(DbScreen.PileElem.Add(newmem))
					{
						nMemberID ++;
						DbScreen.PileElem.Delete(ent);
					}
				}
				else if(ent is DrGapElement)
				{
					while(DbScreen.GapElem.Get(sname))
					{
						nMemberID ++;
						sname = pre + nMemberID.ToString();
					}
					DrGapElement newmem = new DrGapElement((DrGapElement)ent);
					newmem.Name = sname;

					if(DbScreen.GapElem.Add(newmem))
					{
						nMemberID ++;
						DbScreen.GapElem.Delete(ent);
					}
				}
			}

			if(status != null) status.Exit();

			// After names 1000 through 1004, the counter is already 1005 and the pre-increment
			// sets the spinner to 1006. The new value also fires ValueChanged and so
			// re-highlights.
			nudFirstname.Value = (decimal)(++nMemberID);
			DbScreen.NewDraw();

			// Returns false on every path.
			return false;
		}

		private void nudFirstname_ValueChanged(object sender, System.EventArgs e)
		{
			// Each change of the start number re-highlights the members that match the new
			// pattern.
			HighlightAction();		
		}
	}
}
