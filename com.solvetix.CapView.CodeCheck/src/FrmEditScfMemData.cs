using com.solvetix.CapView.DB.Forms;
using com.solvetix.Objects;

namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// A derived class of FrmEditList for editing the SCF member data.
    /// </summary>
    /// 
    using System.Windows.Forms;
    using CapView.Objects;
    using DB.Objects;
    using CapView.Util;
    using UtilG;
    using System;
    using System.Collections;
    using SpecialFiles;

	/// <summary>
	/// Edits the SCF rows of fatigue-checked member ends in a list view. The list view is the
	/// working copy, and ScfList is changed by UpdateData on Done, on a confirmed Cancel, or before
	/// the SCF calculation form opens.
	/// </summary>
	public class FrmEditScfMemData : FrmEditList
	{
        /// <summary>
        /// The list containing member Scf data of ScfMem objects keyed by elemName-jointName.
        /// </summary>
        private SortedList ScfList;
        /// <summary>
        /// Load step number handed unchanged to the SCF calculation form.
        /// </summary>
        private int BaseLoadStep = -1;
        private FileFatigueSCF ScfConfig;
        /// <summary>
        /// Read-only mode disables Add, Remove and Replace, and hands the calculation form a null
        /// list.
        /// </summary>
        private bool ReadOnly = true;

        /// <summary>
        /// The threshold value for data check.
        /// </summary>
        private double dataCheckValue = 1.5d;

		/// <summary>
		/// Passes the inverse of readOnly to the base form, then stores the shared SCF list by
		/// reference, so every later UpdateData changes the caller's list.
		/// </summary>
		public FrmEditScfMemData(SortedList scfList, bool readOnly, FileFatigueSCF scfConfig, int baseLS):base(!readOnly)
		{
			InitializeComponent();

            ScfConfig = scfConfig;
            ScfList = scfList;
            BaseLoadStep = baseLS;
			ReadOnly = readOnly;
            NoRepeatedFirstColumnData = true;

			if (readOnly)
			{
				btnAdd.Enabled = false;
				btnRemove.Enabled = false;
				btnReplace.Enabled = false;
			}
		}

		private void FrmEditScfMemData_Load(object sender, System.EventArgs e)
        {
            // The header order fixes the sub-item indexes used throughout: 0 name, 1 SN curve, 2
            // theta, 3 to 10 the eight SCFs, 11 notes.
            base.SetHeaders(new string[]{"//Group-Member-Node","SN_Curve","Theta","saib(1,3)","saob(2,4)",
				"sbib(1,3)","sbob(2,4)","saic(1,3)","saoc(2,4)","sbic(1,3)","sboc(2,4)","Notes"});

			base.SetCompareType(2);
			// A null list leaves the grid empty; IsDataChanged then always reports no change, so
			// Done and Cancel write nothing.
			if (ScfList != null)
            {
                RepopulateData();
            }

            // The member combo offers only members that have a fatigue-checked end, so the node
            // combo can be filled from them.
            ArrayList nSet = DbGenericMember.GetAllFatigueCheckMemberNames(false);

			this.cmbMember.Items.Clear();
			this.cmbMember.Items.AddRange(nSet.ToArray());
		}

        /// <summary>
        /// Rebuilds the whole grid from ScfList, discarding any unsaved rows. It is also run after
        /// the calculation form closes, so that form's changes to the shared list become visible.
        /// </summary>
        private void RepopulateData()
        {
            lvwData.Items.Clear();
            int colWidth = lvwData.Width / NoOfColumns;

            // SortedList returns its values in key order, so rows appear sorted by
            // "Group-Member-Node".
            IList list = ScfList.GetValueList();
            FrmStatusReport fsr = new FrmStatusReport("Populating SCF data into Grid ...", list.Count);
            foreach (ScfMem sm in list)
            {
                // Advances the progress dialog once per row; Exit closes it after the loop.
                fsr.Next();
               // The first column rebuilds the key from element and joint names, e.g. ElemName
               // "G1-M5" and JointName "N3" give "G1-M5-N3".
               ListViewItem lvi = new ListViewItem(sm.ElemName + "-" + sm.JointName);
                lvi.SubItems.Add(sm.SnCurve.ToString());
                lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.ThetaSCF));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.saib));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.saob));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.sbib));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.sbob));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.saic));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.saoc));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.sbic));
				lvi.SubItems.Add(ObjectUtil.ToDisplayString(sm.Scf.sboc));
				lvi.SubItems.Add(sm.Notes);

                lvwData.Items.Add(lvi);
            }
            fsr.Exit();
        }

        /// <summary>
        /// Combine the member and node fields to form a section name.
        /// </summary>
        /// <returns>The section name of a member in a string.</returns>
		private String GetSectionName()
		{
			// Both parts are trimmed, so member " G1-M5 " and node "N3" give "G1-M5-N3".
			return this.cmbMember.Text.Trim() + "-" + this.cmbNode.Text.Trim();
		}

		/// <summary>
		/// This is checking if the data on GUI is good.
		/// </summary>
		/// <returns>True if data is good or false if bad.</returns>
        private bool isDataGood()
        {
            try
            {
                // With both combos empty the name is just "-", one character, and fails the length
                // test below.
                String nameM = GetSectionName();
                // The name needs at least 3 characters, e.g. "a-b". Empty member or node text
                // is rejected.
                if ((null == nameM) || (nameM.Length < 3) || (this.cmbNode.Text.Trim().Length == 0))
                {
                    throw new System.Exception("A valid member section name is not provided.");
                }

                // The following exception are due to the parsing errors;
                int sn = int.Parse(this.txtSNNumber.Text);
                float theta = float.Parse(this.txtTheta.Text);
                float saib = float.Parse(this.txtsaib.Text);
                float saob = float.Parse(this.txtsaob.Text);
                float sbib = float.Parse(this.txtsbib.Text);
				float sbob = float.Parse(this.txtsbob.Text);
				float saic = float.Parse(this.txtsaic.Text);
				float saoc = float.Parse(this.txtsaoc.Text);
				float sbic = float.Parse(this.txtsbic.Text);
				float sboc = float.Parse(this.txtsboc.Text);

                // Theta and the SN number are not range-checked; only the eight SCFs are compared
                // against the threshold.
                if (invalidSCF(saib, dataCheckValue) || invalidSCF(saob, dataCheckValue) || invalidSCF(sbib, dataCheckValue) || invalidSCF(sbob, dataCheckValue)
                    || invalidSCF(saic, dataCheckValue) || invalidSCF(saoc, dataCheckValue) || invalidSCF(sbic, dataCheckValue) || invalidSCF(sboc, dataCheckValue))
                {
                    if (MessageUtil.Confirmation("At least one of SCFs is smaller than " + dataCheckValue + ". Negative values are used for time-varying SCFs. Are you sure that you want to keep these values?").Equals(DialogResult.Yes))
                    {
                        // Once the user keeps a low value, the threshold drops to 1 for the rest
                        // of this form's life. Example: 1.2 prompts while the threshold is 1.5,
                        // but after a Yes it passes silently, while 0.8 still prompts.
                        dataCheckValue = 1f;
                        return true;
                    }
                    else
                        return false;
                }
                return true;
            }
            catch (System.Exception exc)
			{
				MessageBox.Show("Bad data are found: " + exc.Message);
				return false;
			}
		}

        /// <summary>
        /// Flags a value only when it is non-negative and below the threshold. With threshold 1.5,
        /// 1.2 is flagged, 1.5 is not, and -2 is not, because negative values mark time-varying
        /// SCFs.
        /// </summary>
        bool invalidSCF(double scf, double dataCheckValue)
        {
            if ((scf >= 0) && (scf < dataCheckValue))
                return true;
            return false;
        }


		#region Overridden methods from FrmEditList

        /// <summary>
        /// Edit a SCF data by replace the member section in the list view.
        /// </summary>
        /// <param name="index">The index of the item to be replaced.</param>
		protected override void Replace(int index)
        {
            // Validation runs before the old row is removed, so bad input leaves the grid
            // unchanged.
            if (!isDataGood())
            {
                return;
            }

            // Removing and reinserting at the same index keeps the row's position. The raw text is
            // stored, so UpdateData and IsDataChanged parse it again later.
            lvwData.Items.RemoveAt(index);
			
            ListViewItem lvi = new ListViewItem(this.GetSectionName());
			lvi.SubItems.Add(this.txtSNNumber.Text);
			lvi.SubItems.Add(this.txtTheta.Text);
			lvi.SubItems.Add(this.txtsaib.Text);
			lvi.SubItems.Add(this.txtsaob.Text);
			lvi.SubItems.Add(this.txtsbib.Text);
			lvi.SubItems.Add(this.txtsbob.Text);
			lvi.SubItems.Add(this.txtsaic.Text);
			lvi.SubItems.Add(this.txtsaoc.Text);
			lvi.SubItems.Add(this.txtsbic.Text);
			lvi.SubItems.Add(this.txtsboc.Text);
			lvi.SubItems.Add(this.txtNotes.Text);

            lvwData.Items.Insert(index, lvi);
        }

        /// <summary>
        /// The selection of a SCF data from the list view. 
        /// </summary>
        /// <param name="index">The index of a selected item.</param>
		protected override void Select(int index)
		{
			ListViewItem lvi = (ListViewItem)lvwData.Items[index];
			// Splits "G1-M5-N3" into three parts; the first two rebuild the member name "G1-M5"
			// and the third is the node.
			String[] nameEnd = StringUtil.Split(lvi.SubItems[0].Text, '-');
			this.cmbMember.Text = nameEnd[0] + "-" + nameEnd[1];
			// SetNodes must run before the node is set, because it clears the node combo's text
			// and items and reloads them for this member.
			SetNodes();
            this.cmbNode.Text = nameEnd[2];

            this.txtSNNumber.Text = lvi.SubItems[1].Text;
			this.txtTheta.Text = lvi.SubItems[2].Text;
            this.txtsaib.Text = lvi.SubItems[3].Text;
            this.txtsaob.Text = lvi.SubItems[4].Text;
            this.txtsbib.Text = lvi.SubItems[5].Text;
            this.txtsbob.Text = lvi.SubItems[6].Text;
            this.txtsaic.Text = lvi.SubItems[7].Text;
            this.txtsaoc.Text = lvi.SubItems[8].Text;
            this.txtsbic.Text = lvi.SubItems[9].Text;
            this.txtsboc.Text = lvi.SubItems[10].Text;
			this.txtNotes.Text = GetStringFromSubItems(lvi, 11);
		}

		private string GetStringFromSubItems(ListViewItem lvi, int idx)
		{
			// Rows with only eleven sub-items, i.e. no notes column, yield null notes rather than
			// an index error.
			int nSubItems = lvi.SubItems.Count;
			string txt = null;
			if (nSubItems > 11)
			{
				txt = lvi.SubItems[11].Text;
			}
			return txt;
		}

        /// <summary>
        /// Test if a member section is already in the list view.
        /// </summary>
        /// <param name="name">The member section name.</param>
        /// <returns>true if the name is found in the first column.</returns>
        private bool Exists(String name)
        {
            // Exact, case-sensitive text match on the first column only, scanning every row.
            foreach (ListViewItem lvi in lvwData.Items)
            {
                if (lvi.SubItems[0].Text.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Test if a member section refers to an end of an existing member, and
        /// make sure the fatigue analysis flag is set at that end.
        /// </summary>
        /// <param name="name">The member section name (Group-Member-Node).</param>
        /// <returns>true if the member section is valid.</returns>
        private bool IsMemberValid(String name)
        {
            // Parts beyond the third are ignored; only the first two form the member name and the
            // third is the node.
            String[] parts = StringUtil.Split(name, '-');
            if (parts.Length < 3)
            {
                MessageUtil.BadData(name + " is not a valid name. A valid name should contain a valid group name, a valid member name, and a valid node. These three parts of name are connected by a dash character.");
                return false;
            }

            String memName = parts[0] + "-" + parts[1];
            // The member list is indexed by the "Group-Member" name; a missing entry is taken as
            // null and rejected.
            DrGenericMember gm = (DrGenericMember)DbGenericMember.List[memName];
            if (null == gm)
            {
                MessageUtil.BadData("Generic Member, " + memName + ", does not exist.");
                return false;
            }

            if (parts[2].Equals(gm.NodeI))
            {
                if (gm.CanI.FatigueCheck == 0)
                {
                    DialogResult dr = MessageUtil.Confirmation("No fatigue analysis flag is set at the I end of member, " + memName + ".\r\nDo you want to turn it on for fatigue analysis?");
                    if (DialogResult.Yes.Equals(dr))
                    {
                        // The flag is set on the member object at once. Cancel on this form, or
                        // removing the row later, does not reset it.
                        gm.CanI.FatigueCheck = 1;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (parts[2].Equals(gm.NodeJ))
            {
                if (gm.CanJ.FatigueCheck == 0)
                {
                    DialogResult dr = MessageUtil.Confirmation("No fatigue analysis flag is set at the J end of member, " + memName + ".\r\nDo you want to turn it on for fatigue analysis?");
                    if (DialogResult.Yes.Equals(dr))
                    {
                        gm.CanJ.FatigueCheck = 1;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                MessageUtil.BadData(parts[2] + " is not an I or J node for member " + memName + ".");
                return false;
            }
            return true;
        }

        /// <summary>
        /// To add the current SCF data to the member list viewer.
        /// </summary>
		protected override void Add()
        {
            // Checks run in this order: field values, then duplicate name, then member validity,
            // so the fatigue-flag prompt appears only for a new, unique name with good values.
            if (!isDataGood())
            {
                return;
            }

            String token = GetSectionName();
            if (this.Exists(token))
            {
                MessageUtil.BadData("Cannot add a member section that have already defined.");
                return;
            }

            if (!IsMemberValid(token))
            {
                return;
            }

            ListViewItem lvi = new ListViewItem(token);
            lvi.SubItems.Add(this.txtSNNumber.Text);
			lvi.SubItems.Add(this.txtTheta.Text);
			lvi.SubItems.Add(this.txtsaib.Text);

			lvi.SubItems.Add(this.txtsaob.Text);
			lvi.SubItems.Add(this.txtsbib.Text);
			lvi.SubItems.Add(this.txtsbob.Text);
			lvi.SubItems.Add(this.txtsaic.Text);
			lvi.SubItems.Add(this.txtsaoc.Text);
			lvi.SubItems.Add(this.txtsbic.Text);
			lvi.SubItems.Add(this.txtsboc.Text);
			lvi.SubItems.Add(this.txtNotes.Text);

            lvwData.Items.Add(lvi);
        }

        /// <summary>
        /// Update the ScfList that is the SCF table in CapView.
        /// </summary>
        /// <returns>true if data has been changed, false if not.</returns>
		private bool UpdateData()
        {
            //Find the elemens to be removed.
            ArrayList scfRmvList = new ArrayList();
            // Every existing key starts as a removal candidate; keys matched by a grid row are
            // struck off below, and what remains is deleted.
            foreach (string key in this.ScfList.GetKeyList())
            {
                scfRmvList.Add(key);
            }

            bool ret = false;
            foreach (ListViewItem lvi in this.lvwData.Items)
            {
                int n = lvi.SubItems.Count;
                string key = lvi.SubItems[0].Text;
                // Returns null when the key is absent, which marks the row as a new entry.
                ScfMem sm = (ScfMem)this.ScfList[key];
                ScfMem theScf = new ScfMem();
                // The key splits into element "G1-M5" and joint "N3" for "G1-M5-N3".
                string[] me = StringUtil.Split(key, '-');
                theScf.ElemName = me[0] + "-" + me[1];
                theScf.JointName = me[2];
                theScf.SnCurve = int.Parse(lvi.SubItems[1].Text);

				theScf.Scf.ThetaSCF = float.Parse(lvi.SubItems[2].Text);
				theScf.Scf.saib = float.Parse(lvi.SubItems[3].Text);
				theScf.Scf.saob = float.Parse(lvi.SubItems[4].Text);
				theScf.Scf.sbib = float.Parse(lvi.SubItems[5].Text);
				theScf.Scf.sbob = float.Parse(lvi.SubItems[6].Text);
				theScf.Scf.saic = float.Parse(lvi.SubItems[7].Text);
				theScf.Scf.saoc = float.Parse(lvi.SubItems[8].Text);
				theScf.Scf.sbic = float.Parse(lvi.SubItems[9].Text);
				theScf.Scf.sboc = float.Parse(lvi.SubItems[10].Text);


				theScf.Notes = this.GetStringFromSubItems(lvi, 11);
				// New keys get the freshly parsed object; existing entries are updated in place
				// field by field, so other references to them see the new values.
				if (null == sm)
                {
                    this.ScfList.Add(key, theScf);
                    ret = true;
                }
                else
                {
                    scfRmvList.Remove(key);
                    if (theScf.SnCurve != sm.SnCurve)
                    {
                        sm.SnCurve = theScf.SnCurve;
                        ret = true;
                    }
                    // SCF values are compared through EqualD, and the whole Scf object is swapped
                    // only when they differ.
                    if (!sm.Scf.EqualD(theScf.Scf))
                    {
                        sm.Scf = theScf.Scf;
                        ret = true;
                    }

                    if(!ObjectUtil.Equal(sm.Notes, theScf.Notes))
                    {
                        sm.Notes = theScf.Notes;
                        ret = true;
                    }
                }
            }

            // Deleting after the loop keeps the key list unchanged while the grid is walked. A
            // grid emptied by the user therefore empties ScfList.
            foreach (string key in scfRmvList)
            {
                this.ScfList.Remove(key);
                ret = true;
            }

            // True when anything was added, changed or removed; the callers in this form ignore
            // the value.
            return ret;

        }

        /// <summary>
        /// To test if the data has been modified from UI.
        /// </summary>
        /// <returns>true if data have been changed.</returns>
		private bool IsDataChanged()
        {
            if (this.ScfList == null)
            {
                return false;
            }
            // A count mismatch alone means rows were added or removed, so no parsing is needed.
            if (this.ScfList.Count != this.lvwData.Items.Count)
            {
                return true;
            }

            // One Scf object is reused for every row, since each comparison finishes before the
            // next row overwrites it.
            Scf theScf = new Scf();
            foreach (ListViewItem lvi in this.lvwData.Items)
            {
                string key = lvi.SubItems[0].Text;
                ScfMem sm = (ScfMem)this.ScfList[key];
                // With equal counts, a key missing from the list means a row was renamed or added
                // in place of another.
                if (null == sm)
                {
                    return true;
                }

                int n = lvi.SubItems.Count;
                int sn = int.Parse(lvi.SubItems[1].Text);
				theScf.ThetaSCF = float.Parse(lvi.SubItems[2].Text);
				theScf.saib = float.Parse(lvi.SubItems[3].Text);
				theScf.saob = float.Parse(lvi.SubItems[4].Text);
				theScf.sbib = float.Parse(lvi.SubItems[5].Text);
				theScf.sbob = float.Parse(lvi.SubItems[6].Text);
				theScf.saic = float.Parse(lvi.SubItems[7].Text);
				theScf.saoc = float.Parse(lvi.SubItems[8].Text);
				theScf.sbic = float.Parse(lvi.SubItems[9].Text);
				theScf.sboc = float.Parse(lvi.SubItems[10].Text);
				// Checks run in the order SN curve, SCF values, notes, and the first difference
				// ends the scan.
				if (sn != sm.SnCurve)
                {
                    return true;
                }
                else if (!sm.Scf.EqualD(theScf))
                {
                    return true;
                }
                else
				{
					string lvNotes = this.GetStringFromSubItems(lvi, 11);
					if (!ObjectUtil.Equal(sm.Notes, lvNotes))
					{
						return true;
					}
				}
            }
            return false;
        }

		protected override void Cancel()
		{
			// Nothing changed means the form closes at once without asking.
			if (this.IsDataChanged())
			{
				DialogResult dr = MessageUtil.ConfirmationCancel("Do you want to save the changes?");
				// Yes saves and closes, No closes without saving, and any other answer keeps the
				// form open.
				if (DialogResult.Yes.Equals(dr))
				{
					this.UpdateData();
				}
				else if (DialogResult.No.Equals(dr))
				{ }
				else
				{
					return;
				}
			}

			this.Close();
		}

        protected override void Done()
        {
            // Saves only when the grid differs from the list, then lets the base form finish.
            if (this.IsDataChanged())
            {
                UpdateData();
            }
            base.Done();
        }

		/// <summary>
		/// Test if an imported SCF data in the dataList is good. This is
		/// called before the objects is constructed from the dataList.
		/// Expected data format: 
		/// mem-jnt, SNNumber, theta, saib, saob, sbib, sbob, saic, saoc, sbic, sboc
		/// Remaining items are ignored.
		/// </summary>
		/// <param name="dataList">The imported data from a clipboard or file.</param>
		/// <returns>true if the data is good or false is not.</returns>
		protected override bool IsImportDataGood(ArrayList dataList)
		{
			double d;
			int i;
			foreach (String[] data in dataList)
			{
				// The last column (Notes) is not required, so a row needs at least NoOfColumns - 1
				// fields.
				if (null == data || data.Length < this.NoOfColumns-1)
				{
					MessageBox.Show("Data is not valid. Data import is aborted.");
					return false;
				}

				// Splits on "-" without removing empty entries, so "G1--N3" still gives three
				// parts and passes this check.
				String[] ms = data[0].Split(new String[] { "-" }, StringSplitOptions.None);
				if (null == ms || ms.Length < 3)
				{
					MessageBox.Show(data[0] + " is a invalid section name(Group-Member-Node). Data import is aborted.");
					return false;
				}

				if (!Int32.TryParse(data[1], out i))
				{
					MessageBox.Show(data[1] + " is not a SN curve number. Data import is aborted.");
					return false;
				}
				// Columns 2 up to the one before the last are checked as doubles: theta and the
				// SCFs. Notes is not checked.
				for(int j=2; j<this.NoOfColumns-1; j++)
				{ 
					if (!Double.TryParse(data[j], out d))
					{
						MessageBox.Show(data[j] + " is not a valid data type of double. Data import is aborted.");
						return false;
					}
				}
			}
			return true;
		}

		#endregion

		/// <summary>
		/// The empty handlers here and below are only wired up in InitializeComponent and do
		/// nothing.
		/// </summary>
		private void pnlAdd_Paint(object sender, System.Windows.Forms.PaintEventArgs e) { }

        /// <summary>
        /// Populate nodes on UI when a member name is selected.
        /// </summary>
        /// <param name="sender">The object that sends this selection.</param>
        /// <param name="e">Ignored.</param>
		private void cmbMember_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Reloads the node choices whenever the member selection changes.
            this.SetNodes();
		}

        private void SetNodes()
        {
            /*
            * Excludes the node 2 for box-bracing section when this is a 
            * flexible member.
            */
            ArrayList nJs = DbGenericMember.GetMemberEndJointsBySkippingJointFlexibleMembers(this.cmbMember.Text);
            if (nJs == null || nJs.Count <= 0)
            {
                // The message is shown, but the combo is still cleared below, so no node can be
                // chosen.
                MessageBox.Show("No valid fatigue nodes are found. Make sure to turn on \'Perform Fatigue Analysis\' for the connecdted node.");
            }

            // Clearing the text first leaves no stale node from the previous member while the
            // items are reloaded.
            this.cmbNode.Text = null;
            this.cmbNode.Items.Clear();
            if (nJs != null)
            {
                this.cmbNode.Items.AddRange(nJs.ToArray());
            }
        }

		private void btnScfC_Click(object sender, System.EventArgs e)
		{
			if(ReadOnly)
			{
				// In read-only mode the calculation form gets a null list and the grid is not
				// refreshed afterwards.
				FrmScfCalculation fsc = new FrmScfCalculation(this, DbScreen.LoadCaseEditMacro, BaseLoadStep, null);
				fsc.Show();
			}
			else
			{
				// Pending grid edits are saved first so the calculation form works on the current
				// rows.
				if (this.IsDataChanged())
				{
					UpdateData();
				}
				FrmScfCalculation fsc = new FrmScfCalculation(this, DbScreen.LoadCaseEditMacro, BaseLoadStep, ScfList);
				// fsc.Show is not modal, so the grid is refreshed when the calculation form closes.
				fsc.FormClosed += delegate
				{
					// The form may already be closed when the calculation form closes, so the grid
					// is rebuilt only while this form still exists.
					if (!this.IsDisposed)
					{
						RepopulateData();
					}
				};
				fsc.Show();
			}
		}

        private void btnMember_Click(object sender, System.EventArgs e) { }
        private void btnNode_Click(object sender, System.EventArgs e) { }
        private void cmbNode_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void txtSNNumber_TextChanged(object sender, System.EventArgs e) { }
        private void label5_Click(object sender, System.EventArgs e) { }

        private void btnStressPL_Click(object sender, System.EventArgs e)
        {
            DisplayStressPointLocation();
        }

        /// <summary>
        /// Static, so other forms can show the same diagram without an instance of this editor.
        /// </summary>
        public static void DisplayStressPointLocation()
        {
            // Show the stress point definition diagram of the tubular joint
            // configuration, located next to the executable.
            string file = FileUtil.GetValidFolder(Application.ExecutablePath) + @"\StressPointDefinition.gif";
            // A missing diagram file leaves the button without any effect or message.
            if (System.IO.File.Exists(file))
            {
                FrmShowPlots fsp = new FrmShowCapViewPlots(System.Drawing.Image.FromFile(file),
                    "Stress Point Locations (theta=0 for 1 to 4, theta=45 deg for 5 to 8)", new System.Drawing.Point(0,0));
                fsp.ShowFirst();
            }
        }

        /// <summary>
        /// Frees the container that owns the tool tip, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Components
		/// <summary>
		/// The controls declared below are created and placed only in InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtsaic;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtsbob;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtsbib;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtsaob;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtsaib;
		private System.Windows.Forms.TextBox txtSNNumber;
		private System.Windows.Forms.TextBox txtTheta;
		private System.Windows.Forms.TextBox txtsboc;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtsbic;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtsaoc;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cmbNode;
		private System.Windows.Forms.ComboBox cmbMember;
		private System.Windows.Forms.Button btnMember;
		private System.Windows.Forms.Button btnNode;
		private System.Windows.Forms.Button btnScfC;
		private System.Windows.Forms.ToolTip tipSCFMem;
        private System.Windows.Forms.Button btnStressPL;
		private System.ComponentModel.IContainer components;
		private TextBox txtNotes;
		private Label label1;
		#endregion
		/// <summary>
		/// Creates and places the input row above the base form's buttons. pnlAdd, lvwData, btnAdd,
		/// btnRemove and btnReplace come from the base form and are only resized and moved here.
		/// The SetChildIndex calls move each listed control to the front of pnlAdd's z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label5 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtTheta = new System.Windows.Forms.TextBox();
			this.txtSNNumber = new System.Windows.Forms.TextBox();
			this.txtsaib = new System.Windows.Forms.TextBox();
			this.txtsaob = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtsbib = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtsbob = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtsaic = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtsaoc = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtsbic = new System.Windows.Forms.TextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtsboc = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.cmbMember = new System.Windows.Forms.ComboBox();
			this.cmbNode = new System.Windows.Forms.ComboBox();
			this.btnNode = new System.Windows.Forms.Button();
			this.btnMember = new System.Windows.Forms.Button();
			this.btnScfC = new System.Windows.Forms.Button();
			this.tipSCFMem = new System.Windows.Forms.ToolTip(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.btnStressPL = new System.Windows.Forms.Button();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.pnlAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAdd
			// 
			this.pnlAdd.Controls.Add(this.txtNotes);
			this.pnlAdd.Controls.Add(this.label1);
			this.pnlAdd.Controls.Add(this.btnStressPL);
			this.pnlAdd.Controls.Add(this.btnScfC);
			this.pnlAdd.Controls.Add(this.btnMember);
			this.pnlAdd.Controls.Add(this.btnNode);
			this.pnlAdd.Controls.Add(this.cmbNode);
			this.pnlAdd.Controls.Add(this.cmbMember);
			this.pnlAdd.Controls.Add(this.label13);
			this.pnlAdd.Controls.Add(this.txtsboc);
			this.pnlAdd.Controls.Add(this.label12);
			this.pnlAdd.Controls.Add(this.txtsbic);
			this.pnlAdd.Controls.Add(this.label11);
			this.pnlAdd.Controls.Add(this.txtsaoc);
			this.pnlAdd.Controls.Add(this.label10);
			this.pnlAdd.Controls.Add(this.txtsaic);
			this.pnlAdd.Controls.Add(this.label9);
			this.pnlAdd.Controls.Add(this.txtsbob);
			this.pnlAdd.Controls.Add(this.label8);
			this.pnlAdd.Controls.Add(this.txtsbib);
			this.pnlAdd.Controls.Add(this.label6);
			this.pnlAdd.Controls.Add(this.txtsaob);
			this.pnlAdd.Controls.Add(this.label4);
			this.pnlAdd.Controls.Add(this.txtsaib);
			this.pnlAdd.Controls.Add(this.txtSNNumber);
			this.pnlAdd.Controls.Add(this.txtTheta);
			this.pnlAdd.Controls.Add(this.label5);
			this.pnlAdd.Controls.Add(this.label3);
			this.pnlAdd.Controls.Add(this.label2);
			this.pnlAdd.Margin = new System.Windows.Forms.Padding(2);
			this.pnlAdd.Size = new System.Drawing.Size(916, 120);
			this.pnlAdd.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlAdd_Paint);
			this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label2, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label3, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label5, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtTheta, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSNNumber, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsaib, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label4, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsaob, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label6, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsbib, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label8, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsbob, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label9, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsaic, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label10, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsaoc, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label11, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsbic, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label12, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtsboc, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label13, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbMember, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbNode, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnNode, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnMember, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnScfC, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnStressPL, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtNotes, 0);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(7, 90);
			this.btnAdd.Margin = new System.Windows.Forms.Padding(2);
			this.btnAdd.Size = new System.Drawing.Size(62, 21);
			// 
			// lvwData
			// 
			this.lvwData.Margin = new System.Windows.Forms.Padding(2);
			this.lvwData.Size = new System.Drawing.Size(916, 90);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(143, 90);
			this.btnRemove.Margin = new System.Windows.Forms.Padding(2);
			this.btnRemove.Size = new System.Drawing.Size(62, 21);
			// 
			// btnReplace
			// 
			this.btnReplace.Location = new System.Drawing.Point(74, 90);
			this.btnReplace.Margin = new System.Windows.Forms.Padding(2);
			this.btnReplace.Size = new System.Drawing.Size(65, 21);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(249, 12);
			this.label5.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(52, 34);
			this.label5.TabIndex = 38;
			this.label5.Text = "SN Curve Number";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.label5.Click += new System.EventHandler(this.label5_Click);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(362, 12);
			this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 15);
			this.label3.TabIndex = 35;
			this.label3.Text = "saib";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label3, "Brace Crown for Axial Load ");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(304, 12);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 15);
			this.label2.TabIndex = 34;
			this.label2.Text = "Theta";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtTheta
			// 
			this.txtTheta.Location = new System.Drawing.Point(307, 57);
			this.txtTheta.Margin = new System.Windows.Forms.Padding(2);
			this.txtTheta.Name = "txtTheta";
			this.txtTheta.Size = new System.Drawing.Size(46, 20);
			this.txtTheta.TabIndex = 41;
			// 
			// txtSNNumber
			// 
			this.txtSNNumber.Location = new System.Drawing.Point(250, 57);
			this.txtSNNumber.Margin = new System.Windows.Forms.Padding(2);
			this.txtSNNumber.Name = "txtSNNumber";
			this.txtSNNumber.Size = new System.Drawing.Size(46, 20);
			this.txtSNNumber.TabIndex = 43;
			this.txtSNNumber.TextChanged += new System.EventHandler(this.txtSNNumber_TextChanged);
			// 
			// txtsaib
			// 
			this.txtsaib.Location = new System.Drawing.Point(362, 57);
			this.txtsaib.Margin = new System.Windows.Forms.Padding(2);
			this.txtsaib.Name = "txtsaib";
			this.txtsaib.Size = new System.Drawing.Size(46, 20);
			this.txtsaib.TabIndex = 44;
			// 
			// txtsaob
			// 
			this.txtsaob.Location = new System.Drawing.Point(416, 57);
			this.txtsaob.Margin = new System.Windows.Forms.Padding(2);
			this.txtsaob.Name = "txtsaob";
			this.txtsaob.Size = new System.Drawing.Size(46, 20);
			this.txtsaob.TabIndex = 46;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(416, 12);
			this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(45, 15);
			this.label4.TabIndex = 45;
			this.label4.Text = "saob";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label4, "Brace Saddle for Axial Load ");
			// 
			// txtsbib
			// 
			this.txtsbib.Location = new System.Drawing.Point(472, 57);
			this.txtsbib.Margin = new System.Windows.Forms.Padding(2);
			this.txtsbib.Name = "txtsbib";
			this.txtsbib.Size = new System.Drawing.Size(46, 20);
			this.txtsbib.TabIndex = 48;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(472, 12);
			this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(45, 15);
			this.label6.TabIndex = 47;
			this.label6.Text = "sbib";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label6, "Brace Crown for Bending");
			// 
			// txtsbob
			// 
			this.txtsbob.Location = new System.Drawing.Point(526, 57);
			this.txtsbob.Margin = new System.Windows.Forms.Padding(2);
			this.txtsbob.Name = "txtsbob";
			this.txtsbob.Size = new System.Drawing.Size(46, 20);
			this.txtsbob.TabIndex = 50;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(529, 12);
			this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(45, 15);
			this.label8.TabIndex = 49;
			this.label8.Text = "sbob";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label8, "Brace Saddle for Bending");
			// 
			// txtsaic
			// 
			this.txtsaic.Location = new System.Drawing.Point(579, 57);
			this.txtsaic.Margin = new System.Windows.Forms.Padding(2);
			this.txtsaic.Name = "txtsaic";
			this.txtsaic.Size = new System.Drawing.Size(46, 20);
			this.txtsaic.TabIndex = 52;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(582, 12);
			this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(45, 15);
			this.label9.TabIndex = 51;
			this.label9.Text = "saic";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label9, "Chord Crown for Axial Load ");
			// 
			// txtsaoc
			// 
			this.txtsaoc.Location = new System.Drawing.Point(632, 57);
			this.txtsaoc.Margin = new System.Windows.Forms.Padding(2);
			this.txtsaoc.Name = "txtsaoc";
			this.txtsaoc.Size = new System.Drawing.Size(46, 20);
			this.txtsaoc.TabIndex = 54;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(633, 12);
			this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(45, 15);
			this.label10.TabIndex = 53;
			this.label10.Text = "saoc";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label10, "Chord Saddle for Axial Load ");
			// 
			// txtsbic
			// 
			this.txtsbic.Location = new System.Drawing.Point(686, 57);
			this.txtsbic.Margin = new System.Windows.Forms.Padding(2);
			this.txtsbic.Name = "txtsbic";
			this.txtsbic.Size = new System.Drawing.Size(46, 20);
			this.txtsbic.TabIndex = 56;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(683, 12);
			this.label11.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(45, 15);
			this.label11.TabIndex = 55;
			this.label11.Text = "sbic";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label11, "Chord Crown for Bending");
			// 
			// txtsboc
			// 
			this.txtsboc.Location = new System.Drawing.Point(739, 57);
			this.txtsboc.Margin = new System.Windows.Forms.Padding(2);
			this.txtsboc.Name = "txtsboc";
			this.txtsboc.Size = new System.Drawing.Size(46, 20);
			this.txtsboc.TabIndex = 58;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(738, 12);
			this.label12.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(45, 15);
			this.label12.TabIndex = 57;
			this.label12.Text = "sboc";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label12, "Chord Saddle for Bending");
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(304, 31);
			this.label13.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(45, 15);
			this.label13.TabIndex = 61;
			this.label13.Text = "(Deg)";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cmbMember
			// 
			this.cmbMember.FormattingEnabled = true;
			this.cmbMember.Location = new System.Drawing.Point(11, 55);
			this.cmbMember.Margin = new System.Windows.Forms.Padding(2);
			this.cmbMember.Name = "cmbMember";
			this.cmbMember.Size = new System.Drawing.Size(136, 21);
			this.cmbMember.TabIndex = 62;
			this.cmbMember.SelectedIndexChanged += new System.EventHandler(this.cmbMember_SelectedIndexChanged);
			// 
			// cmbNode
			// 
			this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNode.FormattingEnabled = true;
			this.cmbNode.Location = new System.Drawing.Point(155, 55);
			this.cmbNode.Margin = new System.Windows.Forms.Padding(2);
			this.cmbNode.Name = "cmbNode";
			this.cmbNode.Size = new System.Drawing.Size(87, 21);
			this.cmbNode.TabIndex = 63;
			this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.cmbNode_SelectedIndexChanged);
			// 
			// btnNode
			// 
			this.btnNode.Location = new System.Drawing.Point(155, 17);
			this.btnNode.Margin = new System.Windows.Forms.Padding(2);
			this.btnNode.Name = "btnNode";
			this.btnNode.Size = new System.Drawing.Size(86, 20);
			this.btnNode.TabIndex = 64;
			this.btnNode.Text = "Node Name";
			this.btnNode.UseVisualStyleBackColor = true;
			this.btnNode.Click += new System.EventHandler(this.btnNode_Click);
			// 
			// btnMember
			// 
			this.btnMember.Location = new System.Drawing.Point(11, 17);
			this.btnMember.Margin = new System.Windows.Forms.Padding(2);
			this.btnMember.Name = "btnMember";
			this.btnMember.Size = new System.Drawing.Size(135, 20);
			this.btnMember.TabIndex = 65;
			this.btnMember.Text = "Member Name";
			this.btnMember.UseVisualStyleBackColor = true;
			this.btnMember.Click += new System.EventHandler(this.btnMember_Click);
			// 
			// btnScfC
			// 
			this.btnScfC.Location = new System.Drawing.Point(438, 90);
			this.btnScfC.Margin = new System.Windows.Forms.Padding(2);
			this.btnScfC.Name = "btnScfC";
			this.btnScfC.Size = new System.Drawing.Size(345, 21);
			this.btnScfC.TabIndex = 66;
			this.btnScfC.Text = "SCF Calculation";
			this.btnScfC.UseVisualStyleBackColor = true;
			this.btnScfC.Click += new System.EventHandler(this.btnScfC_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(802, 12);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 15);
			this.label1.TabIndex = 68;
			this.label1.Text = "Notes";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.tipSCFMem.SetToolTip(this.label1, "Chord Saddle for Bending");
			// 
			// btnStressPL
			// 
			this.btnStressPL.Location = new System.Drawing.Point(213, 90);
			this.btnStressPL.Margin = new System.Windows.Forms.Padding(2);
			this.btnStressPL.Name = "btnStressPL";
			this.btnStressPL.Size = new System.Drawing.Size(213, 21);
			this.btnStressPL.TabIndex = 67;
			this.btnStressPL.Text = "Stress Point Location Diagram";
			this.btnStressPL.UseVisualStyleBackColor = true;
			this.btnStressPL.Click += new System.EventHandler(this.btnStressPL_Click);
			// 
			// txtNotes
			// 
			this.txtNotes.Location = new System.Drawing.Point(789, 55);
			this.txtNotes.Margin = new System.Windows.Forms.Padding(2);
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(98, 20);
			this.txtNotes.TabIndex = 69;
			// 
			// FrmEditScfMemData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(916, 256);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmEditScfMemData";
			this.Text = "SCF Member Data";
			this.Load += new System.EventHandler(this.FrmEditScfMemData_Load);
			this.pnlAdd.ResumeLayout(false);
			this.pnlAdd.PerformLayout();
			this.ResumeLayout(false);

		}
	}
}
