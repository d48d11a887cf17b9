/*
 * Edits the static load steps of one load case as a grid, where each row stands for one static
 * macro in the case's edit macro and each load column shows that load's running total factor up to
 * and including that step. Loading reads the macro, seeds it with the model's first wave data and
 * wave load when those exist, and builds the grid. Add and Delete rebuild the grid from copied row
 * strings. Apply parses the grid back into step sizes and totals and writes the macro only when
 * they, or the sub-model ID, differ. When writing, each total is turned back into a per-step
 * increment.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// A form to edit load case static load factors, where
	/// the Step Sizes and Total Factors are shown in a dialog window.
	/// </summary>
    public class FrmEditLcStaticLoads : FrmCapBase
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private DfEditMacro EditMacro1;
		/// <summary>
		/// Filled by ReadEditMacro with one entry per static macro, in macro-list order, so index i
		/// here matches MacroNum2LoadFactors[i] and grid row i.
		/// </summary>
		private ArrayList MacroNum2Steps = new ArrayList();   //Each member is a step size.
		private ArrayList MacroNum2LoadFactors = new ArrayList(); // Each member is a SortedList of the load name and load factors.
		private String LoadCaseFolderName;
		/// <summary>
		/// Column order for the load factors: name j fills grid column j+2 and slot j of every
		/// per-row factor list. Index 0 is always the gravity load.
		/// </summary>
		private ArrayList NodalLoadNames = new ArrayList();
		private System.Windows.Forms.DataGridView dgv1;
		private System.Windows.Forms.Button btnAddLoad;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ComboBox cmbAdd;
		private System.Windows.Forms.ComboBox cmbDelete;
		private System.Windows.Forms.ComboBox cmbTowerID;
		private System.Windows.Forms.Label lblTowerID;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Used both as the first load column's name and as the key for the segment's self-weight
		/// factor in ReadEditMacro.
		/// </summary>
		private const String GRAVITY_LOAD_NAME = "Member Weight";


        /// <summary>
        /// Only stores the folder and builds controls; the macro is read later, in the Load
        /// handler, so nothing is shown until the form loads.
        /// </summary>
        public FrmEditLcStaticLoads(String loadCaseFolderName)
        {
			LoadCaseFolderName = loadCaseFolderName;
            InitializeComponent();
            EditMacro1 = new DfEditMacro();
        }

        private void FrmEditLcStaticLoads_Load(object sender, EventArgs e)
        {
			try
			{
			    // A failed read is swallowed, so the grid is then built from whatever the new
			    // macro object already holds.
			    EditMacro1.Read(LoadCaseFolderName);
			}
			catch {}    //No edit.mac

			//Set ANY static data in DfMacroStat to have one WaveData set
			//defined in the model - using the number of nodal static load types.
			if (DbWaveData.List.Count > 0)
			{
				WaveData wd = (WaveData)DbWaveData.List.GetValueList()[0];
				EditMacro1.SetDefaults(wd);
			}

			//Set ANY static data in DfMacroStat to have one WaveLoad
			//defined in the model - using the number of nodal static load types.
			if(DbWaveLoad.List.Count > 0)
			{
				WaveLoad wl = (WaveLoad)DbWaveLoad.List.GetValueList()[0];
				EditMacro1.SetDefaults(wl);
			}
			
			// The grid must exist before the combo boxes are filled, because their item counts
			// come from the grid's row count.
			createLoadList();
			populateComboBoxes();

			this.Text += FileUtil.GetLastPortionName(LoadCaseFolderName);
		}
		
		/// <summary>
		/// Rebuilt after every row change. cmbAdd item 0 means append and item k means insert
		/// before row k, which btnAddLoad_Click relies on. cmbDelete item k maps to row k.
		/// </summary>
		private void populateComboBoxes()
		{
			//Create add and delete comboboxes
			cmbAdd.Items.Clear();
			cmbDelete.Items.Clear();

			cmbAdd.Items.Add("New Load to the last");

			for(int i=0; i<dgv1.Rows.Count; i++)
			{
				cmbAdd.Items.Add("New Load before to Load " + (i+1));

				cmbDelete.Items.Add("Load " + (i+1));
			}
			cmbAdd.SelectedIndex = 0;
			if(cmbDelete.Items.Count > 0)
			{
				// The delete choice defaults to the last row.
				cmbDelete.SelectedIndex = cmbDelete.Items.Count-1;
			}

			//Add tower names to the combo box
			String[] arrTowerNames = DbScreen.DxSubModel0.GetNameArrayForComboBox();
			cmbTowerID.Items.Clear();
			cmbTowerID.Items.AddRange(arrTowerNames);
			cmbTowerID.Text = EditMacro1.SubModelID;

			// If the stored sub-model ID matches no item, the first entry is selected instead.
			if(cmbTowerID.SelectedIndex < 0)
			{
				cmbTowerID.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Only sets the column name and turns off sorting, so rows stay in macro order.
        /// </summary>
        private void SetColumn(DataGridViewColumn dgvc, String name)
        {
            dgvc.Name = name;
            dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
        }

        private void SetColumnWidth(int width)
        {
            foreach (DataGridViewColumn dgvc in dgv1.Columns)
            {
                dgvc.Width = width;
            }
        }

        private void SetRowHeight(int height)
        {
            foreach (DataGridViewRow dgvr in dgv1.Rows)
            {
                dgvr.Height = height;
            }
        }

        /// <summary>
        /// Only the first segment of each static macro is read. A gravity factor is kept only when
        /// the weight flag is 1. A nodal factor is kept only when both its switch and its value are
        /// nonzero.
        /// </summary>
        private void ReadEditMacro()
        {
            MacroNum2LoadFactors.Clear();
            MacroNum2Steps.Clear();

            for (int i = 0; i < EditMacro1.MacroList.Count; i++)
            {
                MacroStat macroStat = EditMacro1.MacroList[i] as MacroStat;
                if (macroStat != null)
                {
                    SortedList nameFactors = new SortedList();

                    //Find gravity load's total load factors.
                    MacroStatSegment seg = (MacroStatSegment)macroStat.segments[0];
                    MacroNum2Steps.Add(seg.stepi);

                    if (seg.weight == 1)
                        nameFactors.Add(GRAVITY_LOAD_NAME, seg.facsw);

                    //Find nodal static load's total load factors.
                    if (seg.ndlFFcrCh != null)
                    {
                        for (int j = 0; j < seg.ndlFFcrCh.Length; j++)
                        {
                            // SortedList.Add throws if the same load name occurs twice in one
                            // segment.
                            if (seg.ndlFFcrCh[j] != 0 && seg.ndlFFcr[j] != 0)
                                nameFactors.Add(seg.ndlFFcrStr[j], (double)seg.ndlFFcr[j]);
                        }
                    }

                    MacroNum2LoadFactors.Add(nameFactors);
                } // if
            } // for i
        } // method

		/// <summary>
		/// Columns are laid out as "Load #", "# of Steps", then one per load name, so 1 gravity
		/// plus 3 nodal names gives 6 columns.
		/// </summary>
		private void createLoadList()
		{
			NodalLoadNames.Add(GRAVITY_LOAD_NAME);
			NodalLoadNames.AddRange(DbStatic.NFC.GetNameListWithoutDash());

			int nameCount = NodalLoadNames.Count + 2;

            dgv1.AllowUserToResizeColumns = true;
            dgv1.Columns.Clear();
            dgv1.ColumnCount = nameCount;
            SetColumn(dgv1.Columns[0], "Load #");
            SetColumn(dgv1.Columns[1], "# of Steps");

            String[] cellValues = new String[nameCount];

			for(int i = 0; i < NodalLoadNames.Count; i++)
			{
                SetColumn(dgv1.Columns[i + 2], (String)NodalLoadNames[i]);
			}

			ReadEditMacro();

			// Kept across rows, so each cell shows the cumulative factor. For example, per-step
			// gravity factors 1.0 and 0.5 show as 1.0 and 1.5. A load absent from a step repeats
			// the previous total.
			double[] loadNameTotalFactors = new double[NodalLoadNames.Count];
			for(int i = 0; i < MacroNum2LoadFactors.Count; i++)
			{
				SortedList macroNameFactors = (SortedList)MacroNum2LoadFactors[i];
                cellValues = new String[nameCount];
                cellValues[0] = "Load " + (i + 1);

				double aStepSize = (double)MacroNum2Steps[i];
				// The step count is the truncated reciprocal of the step size: 0.25 shows as 4 and
				// 0.3 shows as 3.
				cellValues[1] = ((int)(1.0/aStepSize)).ToString();

				for(int j = 0; j < NodalLoadNames.Count; j ++)
				{
					double aSingleStepFactor = 0;
					if(macroNameFactors.ContainsKey(NodalLoadNames[j]) == true)
					{
						aSingleStepFactor = (double)macroNameFactors[NodalLoadNames[j]];
						loadNameTotalFactors[j] += aSingleStepFactor;						
					}
                    cellValues[j + 2] = ObjectUtil.ToDisplayString(loadNameTotalFactors[j]);
				}
				dgv1.Rows.Add(cellValues);
			}

			SetWindowSize(80, 22);
		}

		/// <summary>
		/// A non-positive width or height is replaced by the first column's width or the first
		/// row's height. The form only ever widens here, to the columns plus a 24-pixel margin, and
		/// width and height are both capped at the primary screen's working area.
		/// </summary>
		private void SetWindowSize(int columnWidth, int rowHeight)
        {
            if(columnWidth <= 0)
            {
                columnWidth = dgv1.Columns[0].Width;
            }
            int formWidth = columnWidth * dgv1.Columns.Count + 24;
            Rectangle screenRectangleShapeView = Screen.PrimaryScreen.WorkingArea;
            if (formWidth > Width)
            {
                if (formWidth < screenRectangleShapeView.Width)
                    Width = formWidth;
                else
                    Width = screenRectangleShapeView.Width;
            }
            SetColumnWidth(columnWidth);

            if(rowHeight <= 0 && dgv1.Rows.Count > 0)
            {
                rowHeight = dgv1.Rows[0].Height;
            }
            // The 215 pixels leave room for the controls around the grid. For example, 3 rows of
            // 22 pixels give a height of 281.
            int formHeight = rowHeight * dgv1.RowCount + 215;
            if (formHeight < screenRectangleShapeView.Height)
                Height = formHeight;
            else
                Height = screenRectangleShapeView.Height;
            SetRowHeight(rowHeight);

        }

		private ArrayList GetStepSizes()
		{
			ArrayList result = new ArrayList();
			foreach(DataGridViewRow dgvr in dgv1.Rows)
			{
				// Turns the shown step count back into a step size, so "4" gives 0.25. A
				// non-numeric or empty cell throws, and callers catch this.
				double aStepSize = 1.0 / Double.Parse(dgvr.Cells[1].Value.ToString());
				result.Add(aStepSize);				
			}
			return result;
		}

		/// <summary>
		/// Returns one list per row, holding the cumulative totals in NodalLoadNames order, which
		/// is the same indexing that SameAsToEditMacro and SetStatMacro use.
		/// </summary>
		private ArrayList GetLoadTotalFactors()
		{
			ArrayList result = new ArrayList();
			foreach(DataGridViewRow dgvr in dgv1.Rows)
			{
				ArrayList aLoadFactors = new ArrayList();
				for(int j = 2; j < dgv1.ColumnCount; j++)
				{
					double aLoadFactor = Double.Parse(dgvr.Cells[j].Value.ToString());
					aLoadFactors.Add(aLoadFactor);
				}
				result.Add(aLoadFactors);
			}
			return result;
		}

        private void btnCancel_Click(object sender, EventArgs e)
        {
			bool bSame;
			try
			{
				// Any parse failure is treated as a change, so the user is asked before anything
				// is discarded.
				bSame = SameAsToEditMacro(GetStepSizes(), GetLoadTotalFactors());
			}
			catch(Exception)
			{
				bSame = false;
			}

			if(bSame == false)
			{
				if(DialogResult.Yes.Equals(MessageUtil.Confirmation("Data have been changed. Do you really want to cancel the changes and exit this windows?")) == false)
				{
					// btnCancel carries DialogResult.Cancel, so this reset is what keeps the
					// dialog open when the user declines.
					this.DialogResult = DialogResult.None;
					return;
				}
			}

            Close();
        }

		private void btnApply_Click(object sender, EventArgs e)
		{
			ArrayList aStepSizes;
			ArrayList aLoadTotalFactors;
			try
			{
				aStepSizes = GetStepSizes();
				aLoadTotalFactors = GetLoadTotalFactors();
			}
			catch(Exception)
			{
				MessageBox.Show("Every cell must hold a number.");
				return;
			}

			bool bChanged = false;
			// A changed sub-model ID alone is enough to rewrite the macro, even when the grid is
			// unchanged.
			if(ObjectUtil.Equal(EditMacro1.SubModelID, cmbTowerID.Text) == false)
			{
				EditMacro1.SubModelID = cmbTowerID.Text;
				bChanged = true;
			}

			if(SameAsToEditMacro(aStepSizes, aLoadTotalFactors) == false)
			{
				bChanged = true;
			}

			// Starts true so the form closes when nothing needs writing. It stays open only when
			// the write is refused.
			bool wroteEM = true;
			if(bChanged == true)
				wroteEM = WriteToEditMacro(aStepSizes, aLoadTotalFactors);

			if(wroteEM)
				Close();
		}

		private bool EqualUnderDisplay(double d1, double d2)
		{
			return ObjectUtil.EqualUnderDisplay(d1, d2);
		}

		/// <summary>
		/// Pairs grid rows with static macros in order, and returns false if their counts differ.
		/// It also returns false if a step size differs exactly from the stored one, if a step
		/// count exceeds the segment's maxst, or if any load's increment over the running total
		/// disagrees with the segment. Loads whose names are not in NodalLoadNames are skipped.
		/// </summary>
		private bool SameAsToEditMacro(ArrayList stepSizes, ArrayList totalFactors)
		{
			int stepIdx = 0;
			double[] loadNameTotalFactors = new double[NodalLoadNames.Count];
			foreach(Macro m in EditMacro1.MacroList)
			{
				if(m is MacroStat)
				{
					// There are more static macros than grid rows.
					if(stepIdx >= totalFactors.Count) 
						return false;

					MacroStatSegment seg = (MacroStatSegment)((MacroStat)m).segments[0];

					double aStepSize = (double)stepSizes[stepIdx];
					if(aStepSize != seg.stepi) 
						return false;
					if((int)(1.0/aStepSize) > seg.maxst) 
						return false;

					ArrayList factors = (ArrayList)totalFactors[stepIdx];
					stepIdx++;

					//Check the gravity load types.
					double gravityLoadFactor = (double)factors[0] - loadNameTotalFactors[0];
					// A zero gravity increment still counts as a change when the segment has a
					// nonzero weighted factor.
					if(EqualUnderDisplay(gravityLoadFactor, 0) == false)
					{
						if(seg.weight == 1 && EqualUnderDisplay(seg.facsw, gravityLoadFactor))
							loadNameTotalFactors[0] += gravityLoadFactor;
						else
							return false;
					}
					else if(seg.weight != 0 && EqualUnderDisplay(seg.facsw, gravityLoadFactor) == false)
					{
						return false;
					}

					//Check the nodal static load types.
					if(seg.ndlFFcrCh != null)
					{
						for(int j = 0; j < seg.ndlFFcrCh.Length; j ++)
						{
							int idx = NodalLoadNames.IndexOf(seg.ndlFFcrStr[j]);
							if(idx >= 0)
							{
								double aNodalLoadFactor = (double)factors[idx] - loadNameTotalFactors[idx];
								// Nodal increments are tested against exact zero, while gravity
								// uses display-level equality.
								if(aNodalLoadFactor == 0.0)
								{
									if(seg.ndlFFcrCh[j] != 0 && seg.ndlFFcr[j] != 0.0)
										return false;
								}
								else
								{
									if(seg.ndlFFcrCh[j] == 1 && EqualUnderDisplay(seg.ndlFFcr[j],  aNodalLoadFactor))
										loadNameTotalFactors[idx] += aNodalLoadFactor;
									else
										return false;
								}
							}
						}
					}
				}
			}

			// There are more grid rows than static macros.
			if(stepIdx != totalFactors.Count)
				return false;

			return true;
		}

		/// <summary>
		/// Rebuilds the macro list, writes it, and returns false without changing anything if the
		/// results-removal inquiry returns a negative value. Static macros are updated in place in
		/// order. Rows beyond them become new static macros, and a none-macro is always placed
		/// last.
		/// </summary>
		private bool WriteToEditMacro(ArrayList stepSizes, ArrayList totalFactors)
		{
			if(DbScreen.RemoveResultsInquiryLc1.Process(this) < 0)
				return false;

			int stepIdx = 0;
			double[] loadNameTotalFactors = new double[NodalLoadNames.Count];
			ArrayList newMacroList = new ArrayList();
			Macro oldMacroNone = null;
			foreach(Macro m in EditMacro1.MacroList)
			{
				// Non-static macros before the first none-macro keep their position. Anything
				// after that none-macro is left out of the new list.
				if(m is MacroStat == false)
				{
				    if(m is MacroNone)
				    {
					    oldMacroNone = m;
				        break;
				    }
				    newMacroList.Add(m);
				}
				else
				{
					// When rows run out, every remaining macro is dropped. This includes any
					// none-macro, which is then replaced by a fresh one further down.
					if(stepIdx >= stepSizes.Count) 
						break;

					MacroStat macroStat = (MacroStat)m;
					double anStepSize = (double)stepSizes[stepIdx];
					ArrayList factors = (ArrayList)totalFactors[stepIdx];
					SetStatMacro(macroStat, anStepSize, factors, loadNameTotalFactors);
					newMacroList.Add(macroStat);
					stepIdx++;
				}
			}
			// The extra rows get new static macros set up with the current load names, and they
			// continue the same running totals.
			for(int i = stepIdx; i < stepSizes.Count; i ++)
			{
				DfMacroStat aStatMacro = new DfMacroStat(EditMacro1);
				aStatMacro.SetStandard(NodalLoadNames);

				double anStepSize = (double)stepSizes[i];
				ArrayList factors = (ArrayList)totalFactors[i];
				SetStatMacro(aStatMacro, anStepSize, factors, loadNameTotalFactors);
				newMacroList.Add(aStatMacro);
			}

			if(oldMacroNone != null)
			{
				newMacroList.Add(oldMacroNone);
			}
			else
			{
				newMacroList.Add(new DfMacroNone());
			}


			EditMacro1.MacroList = newMacroList;
			EditMacro1.Write();
			return true;
		}

		/// <summary>
		/// Converts one row's cumulative totals into this macro's per-step factors by subtracting
		/// tlfs, which carries the totals of earlier rows and is updated here. Row totals of 1.0
		/// then 1.5 become factors of 1.0 then 0.5.
		/// </summary>
		private void SetStatMacro(MacroStat macroStat, double stepSize, ArrayList loadName2Factors, double[] tlfs)
		{
			MacroStatSegment seg = (MacroStatSegment)macroStat.segments[0];
			if(stepSize > 0)
			{
				seg.stepi = stepSize;
				int aMaxst = (int)(1.0/stepSize);
				// maxst is only ever raised to fit the step count, never lowered: a step size of
				// 0.25 needs at least 4.
				if(seg.maxst < aMaxst)
					seg.maxst = aMaxst;
			}

			//Check the gravity load types.
			double gravityLoadFactor = (double)loadName2Factors[0] - tlfs[0];
			// A nonzero increment switches self weight on with that factor. A zero increment
			// clears any nonzero weighted factor.
			if(EqualUnderDisplay(gravityLoadFactor, 0) == false)
			{
				seg.weight = '\x1';
				seg.facsw = gravityLoadFactor;
				tlfs[0] += gravityLoadFactor;
			}
			else if(seg.weight != 0 && EqualUnderDisplay(seg.facsw, 0) == false)
			{
				// The weight flag and its factor are cleared together.
				seg.weight = '\x0';
				seg.facsw = 0.0;
			}

			//Check the nodal static load types.
			for(int j = 0; seg.ndlFFcrCh != null && j < seg.ndlFFcrCh.Length; j ++)
			{
				// Only the load slots this segment already has are written. A grid column with no
				// matching slot in the segment is not stored.
				int idx = NodalLoadNames.IndexOf(seg.ndlFFcrStr[j]);
				if(idx >= 0)
				{
					double aNodalLoadFactor = (double)loadName2Factors[idx] - tlfs[idx];
					if(aNodalLoadFactor == 0.0)
					{
						if(seg.ndlFFcrCh[j] != 0 && EqualUnderDisplay(seg.ndlFFcr[j], 0) == false)
						{
							seg.ndlFFcrCh[j] = '\x0';
							seg.ndlFFcr[j] = 0.0;
						}
					}
					else
					{
						seg.ndlFFcrCh[j] = '\x1';
						seg.ndlFFcr[j] = aNodalLoadFactor;
						tlfs[idx] += aNodalLoadFactor;
					}
				}
			}
		}

		/// <summary>
		/// Because cells hold running totals, appending a copy of the last row adds a step with no
		/// extra load. An empty grid gets a default row instead.
		/// </summary>
		private void btnAddLoad_Click(object sender, EventArgs e)
		{
            if(cmbAdd.SelectedIndex == 0)
            {
                String[] cellValues = null;
                if(dgv1.Rows.Count > 0)
                {
                    cellValues = GetCellStringFromWRow(dgv1.Rows.Count - 1, dgv1.Rows.Count + 1);
                }
                else 
                {
                    cellValues = NewLoadCondition(dgv1.Rows.Count + 1);
                }
                dgv1.Rows.Add(cellValues);
            }
            else
            {
                ArrayList al = new ArrayList();

                // cmbAdd item k means insert before row k, so rows 0 to k-2 are copied first.
                int iAfter = cmbAdd.SelectedIndex - 1;

                int iLoad = 1;
                for(int i = 0; i < iAfter; i++)
                {
                    al.Add(GetCellStringFromWRow(i, iLoad++));
                }

                // With 3 rows and "before Load 2", old row 0 stays Load 1, the new row becomes
                // Load 2, and old rows 1 and 2 become Loads 3 and 4.
                String[] cellValues = NewLoadCondition(iLoad++);
                al.Add(cellValues);

                if(iAfter < al.Count)
                {
                    for(int i = iAfter; i < dgv1.Rows.Count; i++)
                    {
                        al.Add(GetCellStringFromWRow(i, iLoad++));
                    }
                }
                
                populateDataGridView(al);
            }
            
            populateComboBoxes();
            // Zeros make SetWindowSize reuse the grid's current column width and row height.
            SetWindowSize(0, 0);
        }

        private void populateDataGridView(ArrayList rows)
        {
            dgv1.Rows.Clear();
            int i = 1;
            foreach(String[] saCell in rows)
            {
                // Relabels every row from 1 in list order, which overrides the labels set when the
                // rows were copied.
                saCell[0] = "Load " + i;
                i++;
                dgv1.Rows.Add(saCell);
            }
            
            populateComboBoxes();
        }

        /// <summary>
        /// A default row has one step and a 0.0 total for every load.
        /// </summary>
        private String[] NewLoadCondition(int loadNo)
        {
            String[] cellValues = new String[dgv1.Columns.Count];
            cellValues[0] = "Load " + loadNo;
            cellValues[1] = "1";
            for(int i = 0; i < NodalLoadNames.Count; i++)
            {
                cellValues[i + 2] = "0.0";
            }
            return cellValues;
        }

		/// <summary>
		/// Copies every row except the selected one. With no selection, the index is -1, so every
		/// row is kept.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			int iLoad = 0;
            ArrayList al = new ArrayList();
			for(int i = 0; i < cmbDelete.SelectedIndex; i++)
			{
                al.Add(GetCellStringFromWRow(i, iLoad++));
			}

			for(int i = cmbDelete.SelectedIndex + 1; i < dgv1.Rows.Count; i++)
			{
                al.Add(GetCellStringFromWRow(i, iLoad++));
			}

            populateDataGridView(al);            
			populateComboBoxes();
			SetWindowSize(0, 0);
		}

        /// <summary>
        /// Copies a row's cell values as strings and overwrites its label with the given number.
        /// </summary>
        private String[] GetCellStringFromWRow(int idx, int loadNo)
        {
            int cellCount = dgv1.Rows[idx].Cells.Count;
            String[] cells = new String[cellCount];
            for(int i = 0; i < cellCount; i++)
            {
                cells[i] = dgv1.Rows[idx].Cells[i].Value.ToString();
            }
            cells[0] = "Load " + loadNo;
            return cells;
        }



		/// <summary>
		/// Disposes the designer's component container before the base form.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.dgv1 = new System.Windows.Forms.DataGridView();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.btnAddLoad = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.cmbAdd = new System.Windows.Forms.ComboBox();
			this.cmbDelete = new System.Windows.Forms.ComboBox();
			this.cmbTowerID = new System.Windows.Forms.ComboBox();
			this.lblTowerID = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.dgv1);
			this.panel1.Location = new System.Drawing.Point(-3, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(460, 372);
			this.panel1.TabIndex = 0;
			// 
			// dgv1
			// 
			this.dgv1.AllowUserToAddRows = false;
			this.dgv1.AllowUserToDeleteRows = false;
			this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
			this.dgv1.Location = new System.Drawing.Point(3, 14);
			this.dgv1.MultiSelect = false;
			this.dgv1.Name = "dgv1";
			this.dgv1.RowHeadersVisible = false;
			this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.dgv1.Size = new System.Drawing.Size(454, 355);
			this.dgv1.TabIndex = 5;
			// 
			// Column1
			// 
			this.Column1.HeaderText = "Column1";
			this.Column1.Name = "Column1";
			this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// Column2
			// 
			this.Column2.HeaderText = "Column2";
			this.Column2.Name = "Column2";
			this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(150, 460);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(120, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnApply
			// 
			this.btnApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnApply.Location = new System.Drawing.Point(12, 460);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(120, 23);
			this.btnApply.TabIndex = 25;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnAddLoad
			// 
			this.btnAddLoad.Location = new System.Drawing.Point(12, 12);
			this.btnAddLoad.Name = "btnAddLoad";
			this.btnAddLoad.Size = new System.Drawing.Size(75, 23);
			this.btnAddLoad.TabIndex = 6;
			this.btnAddLoad.Text = "Add";
			this.btnAddLoad.UseVisualStyleBackColor = true;
			this.btnAddLoad.Click += new System.EventHandler(this.btnAddLoad_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(269, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 23);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// cmbAdd
			// 
			this.cmbAdd.FormattingEnabled = true;
			this.cmbAdd.Items.AddRange(new object[] {
            "after the last Load Condition"});
			this.cmbAdd.Location = new System.Drawing.Point(94, 14);
			this.cmbAdd.Name = "cmbAdd";
			this.cmbAdd.Size = new System.Drawing.Size(169, 21);
			this.cmbAdd.TabIndex = 27;
			// 
			// cmbDelete
			// 
			this.cmbDelete.FormattingEnabled = true;
			this.cmbDelete.Items.AddRange(new object[] {
            "The Last Load Condition"});
			this.cmbDelete.Location = new System.Drawing.Point(354, 14);
			this.cmbDelete.Name = "cmbDelete";
			this.cmbDelete.Size = new System.Drawing.Size(89, 21);
			this.cmbDelete.TabIndex = 28;
			// 
			// cmbTowerID
			// 
			this.cmbTowerID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmbTowerID.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTowerID.ItemHeight = 13;
			this.cmbTowerID.Items.AddRange(new object[] {
            "All"});
			this.cmbTowerID.Location = new System.Drawing.Point(150, 424);
			this.cmbTowerID.Name = "cmbTowerID";
			this.cmbTowerID.Size = new System.Drawing.Size(208, 21);
			this.cmbTowerID.TabIndex = 51;
			// 
			// lblTowerID
			// 
			this.lblTowerID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblTowerID.AutoSize = true;
			this.lblTowerID.Location = new System.Drawing.Point(4, 429);
			this.lblTowerID.Name = "lblTowerID";
			this.lblTowerID.Size = new System.Drawing.Size(111, 13);
			this.lblTowerID.TabIndex = 50;
			this.lblTowerID.Text = "Sub-Model (Tower) ID";
			// 
			// FrmEditLcStaticLoads
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(459, 495);
			this.Controls.Add(this.cmbTowerID);
			this.Controls.Add(this.lblTowerID);
			this.Controls.Add(this.cmbDelete);
			this.Controls.Add(this.cmbAdd);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnAddLoad);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.panel1);
			this.MinimumSize = new System.Drawing.Size(475, 39);
			this.Name = "FrmEditLcStaticLoads";
			this.Text = "Static Total Load Factors for Load Case:   ";
			this.Load += new System.EventHandler(this.FrmEditLcStaticLoads_Load);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
		#endregion
	} //class
} //namespace
