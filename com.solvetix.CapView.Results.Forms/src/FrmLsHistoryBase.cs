/*
 * A Plot or Table click first runs GetRange, which checks the load steps and names, sets xData and
 * prepares the load step list. Then, for each checked component, ReadCurves calls the subclass's
 * ReadSeries once per name and load case and builds a matrix with one row per load step and one
 * column per curve. That matrix becomes a plot form or table columns. RefreshData keeps the title
 * and load step limits in step with the units and load case. In group mode ReadCurves switches the
 * current load case for each read and always switches it back.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Base of the result dialogs that plot or tabulate, over a range of load steps, one value per
	/// load step for each name of a list and each checked component. A subclass names the
	/// components and reads one series (ReadSeries). In analysis group mode the series are read
	/// in every load case of the selected analysis group, one curve per name and load case.
	/// </summary>
	public abstract class FrmLsHistoryBase : FrmLoadStepBase
	{
		protected Label lblList;
		protected TextBox txtList;
		private Button btnSelected;
		protected CheckedListBox lstComponents;
		private Label lblFirst;
		private Label lblLast;
		private Label lblMaximum;
		protected NumericUpDown nudFirstLoadStep;
		protected NumericUpDown nudLastLoadStep;
		private TextBox txtMaximum;
		private GroupBox grpX;
		private RadioButton radLoadStep;
		private RadioButton radTime;
		private Button btnPlot;
		private Button btnTable;
		private Button btnDone;

		/// <summary>
		/// Analysis group mode: every series is read in each load case of the selected group.
		/// </summary>
		protected bool IsGroup;
		/// <summary>
		/// The entities the names of the list stand for (Selected button); null when the names
		/// are not entities.
		/// </summary>
		protected DbEntityListHasName Entities;
		/// <summary>
		/// X values (load steps or times) of the range last taken by GetRange; every column of a
		/// table is sized by its length.
		/// </summary>
		protected float[] xData;
		/// <summary>
		/// The title without the load case or group suffix that RefreshData appends.
		/// </summary>
		private string TitleBase;

		/// <summary>
		/// The first component is checked by default, and the list starts with the current
		/// selection when Entities is set.
		/// </summary>
		protected FrmLsHistoryBase(Form parent, string title, string listLabel, string[] components, DbEntityListHasName entities) : base(parent)
		{
			InitializeComponent();
			TitleBase = title;
			lblList.Text = listLabel;
			Entities = entities;
			lstComponents.Items.AddRange(components);
			if (components.Length > 0)
				lstComponents.SetItemChecked(0, true);
			btnSelected.Visible = entities != null;
			TakeSelected();
		}

		/// <summary>
		/// Reads one series, load steps startsn to endsn, of component comp (0 based) of name into
		/// y, in display units. False when no results are found for the name.
		/// </summary>
		protected abstract bool ReadSeries(string name, int comp, int startsn, int endsn, float[] y);

		/// <summary>
		/// The unit of component comp (0 based).
		/// </summary>
		protected virtual string GetUnit(int comp)
		{
			// An empty unit makes btnTable leave the parentheses out of the header.
			return "";
		}

		/// <summary>
		/// The names of the list, checked before any read; null stops the request.
		/// </summary>
		protected virtual string[] GetNames()
		{
			string[] names = GetList(txtList.Text);
			if (names == null || names.Length == 0)
			{
				MessageBox.Show("No names are given in the list.", "Data Error");
				return null;
			}
			// Every name must be one of Entities; the first one that is not stops the request with
			// a message.
			if (Entities != null)
			{
				foreach (string name in names)
				{
					if (!Entities.Contains(name))
					{
						MessageBox.Show(name + " is not a valid name.", "Data Error");
						return null;
					}
				}
			}
			return names;
		}

		/// <summary>
		/// Reads component comp (its 1 based position in the SeaStar post files) of element name of
		/// Entities into y, in solver units. False when no results are found.
		/// </summary>
		protected bool ReadElementComponent(string name, int comp, int startsn, int endsn, float[] y)
		{
			return ReadElementComponent(Entities, name, comp, startsn, endsn, y);
		}

		internal static bool ReadElementComponent(DbEntityListHasName entities, string name, int comp, int startsn, int endsn, float[] y)
		{
			// x receives the values that GetMemForces returns beside y and is not used further; a
			// positive return counts as found.
			float[] x = new float[y.Length];
			return ToSeaStar.GetMemForces(LoadCaseUtil.GetLoadCaseFullName(), x, y, DbGroup.GetGroupNumber(name), 0,
				entities.GetObjectNumber(name), MemberUtil.GetMemberName4C(name), comp, startsn, endsn) > 0;
		}

		/// <summary>
		/// Multiplies in place, e.g. 2.0 with multiplier 0.5 becomes 1.0.
		/// </summary>
		protected static void Scale(float[] y, double multiplier)
		{
			for (int i = 0; i < y.Length; i++)
				y[i] = (float)(y[i] * multiplier);
		}

		protected void TakeSelected()
		{
			if (Entities != null)
				txtList.Text = DbHasName.GetSelectedListName(Entities.GetSelectedList());
		}

		/// <summary>
		/// Single entity reports: the list takes the entity selected last, when it is one of
		/// Entities, and every component is checked.
		/// </summary>
		protected void TakeLastSelected()
		{
			// The list is left as it is when nothing is selected, the selection has no name, or it
			// is not one of Entities.
			IDrHasName o = DbScreen.LatestSelected.Get(0) as IDrHasName;
			if (o != null && Entities.Contains(o.GetName()))
				txtList.Text = o.GetName();
			for (int i = 0; i < lstComponents.Items.Count; i++)
				lstComponents.SetItemChecked(i, true);
		}

		protected int[] GetCheckedComponents()
		{
			// The array is in list order, and it is empty when nothing is checked, so the callers'
			// loops then read nothing.
			int[] comps = new int[lstComponents.CheckedIndices.Count];
			lstComponents.CheckedIndices.CopyTo(comps, 0);
			if (comps.Length == 0)
				MessageBox.Show("No component is checked.", "Data Error");
			return comps;
		}

		protected int GetXType()
		{
			// 1 for time, 0 for load step, as passed to GetXData, GetXLabel, GetXUnit and
			// GetXHeader.
			return radTime.Checked ? 1 : 0;
		}

		/// <summary>
		/// Reads the series of the names for component comp: one column per name, or per name and
		/// load case in group mode, one row per load step. Null when nothing was read.
		/// </summary>
		protected float[,] ReadCurves(string[] names, int comp, int startsn, int endsn, out string[] labels)
		{
			ArrayList loadCases = new ArrayList();
			// Kept so the finally block can bring the load case back after group reads.
			string current = GS.ProjProp.GetString(CapPropList.LOAD_CASE_NAME);
			if (IsGroup)
			{
				DbScreen.SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName());
				loadCases.AddRange(DbScreen.SelectedAGroup.LoadCases);
			}
			else
			{
				loadCases.Add(current);
			}
			// The range is inclusive, e.g. load steps 3 to 7 give n = 5 rows.
			int n = endsn - startsn + 1;
			// One column per name and load case, ordered by load case first, e.g. 2 names and 3
			// load cases give 6 columns.
			labels = new string[names.Length * loadCases.Count];
			float[,] y = new float[n, labels.Length];
			float[] series = new float[n];
			bool found = false;
			int c = 0;
			FrmStatusReport rep = new FrmStatusReport("Reading results ... ", labels.Length);
			try
			{
				foreach (string lc in loadCases)
				{
					if (IsGroup)
						DbScreen.ChangeLoadCaseWhenDifferent(lc);
					foreach (string name in names)
					{
						labels[c] = IsGroup ? name + "(" + lc + ")" : name;
						// Cleared so a failed read leaves a zero column and not the previous
						// curve.
						Array.Clear(series, 0, n);
						// One found series is enough to keep the matrix; names without results
						// still get a zero column after the message.
						if (ReadSeries(name, comp, startsn, endsn, series))
							found = true;
						else
							ShowNoResults(labels[c]);
						for (int i = 0; i < n; i++)
							y[i, c] = series[i];
						c++;
						rep.Next();
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure drops every curve of this component.
				MessageBox.Show(ex.Message, "Unable to process the result");
				found = false;
			}
			finally
			{
				rep.Exit();
				// Runs after a failure too, so the main window returns to the load case it had.
				if (IsGroup)
					DbScreen.ChangeLoadCaseWhenDifferent(current);
			}
			return found ? y : null;
		}

		private bool GetRange(out string[] names, out int startsn, out int endsn)
		{
			names = null;
			startsn = (int)nudFirstLoadStep.Value;
			endsn = (int)nudLastLoadStep.Value;
			// Load steps are checked before the names are.
			if (!IsDataGoodAfterReinitialize() || !AreLoadStepsGood(startsn, endsn))
				return false;
			names = GetNames();
			if (names == null)
				return false;
			// Computed once per click and shared by every component.
			xData = GetXData(GetXType(), startsn, endsn, null, 1);
			ClearAddLoadStepArray2List(startsn, endsn);
			return true;
		}

		protected virtual void btnPlot_Click(object sender, EventArgs e)
		{
			string[] names;
			int startsn, endsn;
			if (!GetRange(out names, out startsn, out endsn))
				return;
			int xType = GetXType();
			// One plot per component; components with no results at all are skipped.
			foreach (int comp in GetCheckedComponents())
			{
				string[] labels;
				float[,] y = ReadCurves(names, comp, startsn, endsn, out labels);
				if (y == null)
					continue;
				string component = lstComponents.Items[comp].ToString();
				FrmShowCapViewLSPlots plotForm = new FrmShowCapViewLSPlots(GetLoadStepArray(0), xData, y, labels,
					TitleBase + " " + component, GetXLabel(xType, null, 1), component, GetXUnit(xType), GetUnit(comp),
					LoadCaseUtil.GetProjectTitle());
				plotForm.ShowFirst(this);
				DbScreen.PlotList.Add(plotForm);
			}
		}

		protected virtual void btnTable_Click(object sender, EventArgs e)
		{
			string[] names;
			int startsn, endsn;
			if (!GetRange(out names, out startsn, out endsn))
				return;
			ArrayList headers = new ArrayList();
			ArrayList columns = new ArrayList();
			foreach (int comp in GetCheckedComponents())
			{
				string[] labels;
				float[,] y = ReadCurves(names, comp, startsn, endsn, out labels);
				if (y == null)
					continue;
				// Every curve of a component becomes one column, headed by its label, the
				// component and the unit, e.g. "P1_Fx(kN)".
				string unit = GetUnit(comp).Length > 0 ? "(" + GetUnit(comp) + ")" : "";
				for (int j = 0; j < labels.Length; j++)
				{
					headers.Add(labels[j] + "_" + lstComponents.Items[comp] + unit);
					float[] column = new float[xData.Length];
					for (int i = 0; i < column.Length; i++)
						column[i] = y[i, j];
					columns.Add(column);
				}
			}
			// No table is shown when no component gave results.
			if (columns.Count == 0)
				return;
			float[,] data = new float[xData.Length, columns.Count];
			for (int j = 0; j < columns.Count; j++)
			{
				float[] column = (float[])columns[j];
				for (int i = 0; i < column.Length; i++)
					data[i, j] = column[i];
			}
			new FrmViewTable(xData, data, "//" + GetXHeader(GetXType(), null), (string[])headers.ToArray(typeof(string)),
				"//" + TitleBase + ProjectAndLoadCaseNames(), "").ShowTable(this);
		}

		/// <summary>
		/// The always flag forces a refresh even when neither the units nor the load case have
		/// changed.
		/// </summary>
		public override void RefreshData(bool always)
		{
			// RenewUnit and IsLoadCaseChanged sit in separate ifs, so both run even when the first
			// already asks for a refresh.
			bool refreshing = always;
			if (RenewUnit())
				refreshing = true;
			if (IsLoadCaseChanged())
			{
				RenewLoadCaseName();
				refreshing = true;
			}
			if (!refreshing)
				return;
			NeedToReprocess();
			if (IsGroup)
			{
				DbScreen.SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName());
				// In group mode the maximum load step comes from all load cases of the group.
				MaxLoadStep = LoadCaseUtil.GetMaxLoadStep(DbScreen.SelectedAGroup.LoadCases);
				Text = TitleBase + " (" + GS.GetString(CapPropList.ANALYSIS_GROUP_NAME) + ")";
			}
			else
			{
				Text = TitleBase + " (" + CurrentLoadCaseName + ")";
			}
			// Negative maxima are held at 0 for the spinners, while the text shows the raw value,
			// e.g. -1 gives limits of 0 and the text "-1".
			int max = Math.Max(MaxLoadStep, 0);
			txtMaximum.Text = MaxLoadStep.ToString();
			nudFirstLoadStep.Maximum = max;
			nudLastLoadStep.Maximum = max;
			// Every refresh moves the last load step to the maximum.
			nudLastLoadStep.Value = max;
		}

		/// <summary>
		/// In group mode the dialog is shown modally at once: the group was checked by the caller.
		/// </summary>
		public override DialogResult CheckAndShow()
		{
			if (IsGroup)
			{
				// The refresh is forced before the modal show, since the Load handler has not yet
				// run.
				RefreshData(true);
				return ShowDialogAt();
			}
			return base.CheckAndShow();
		}

		private void FrmLsHistoryBase_Load(object sender, EventArgs e)
		{
			RefreshData(true);
		}

		private void btnSelected_Click(object sender, EventArgs e)
		{
			TakeSelected();
		}

		/// <summary>
		/// Done has DialogResult Cancel and is the CancelButton, so Esc closes the dialog through
		/// btnClose_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblList = new System.Windows.Forms.Label();
			this.txtList = new System.Windows.Forms.TextBox();
			this.btnSelected = new System.Windows.Forms.Button();
			this.lstComponents = new System.Windows.Forms.CheckedListBox();
			this.lblFirst = new System.Windows.Forms.Label();
			this.lblLast = new System.Windows.Forms.Label();
			this.lblMaximum = new System.Windows.Forms.Label();
			this.nudFirstLoadStep = new System.Windows.Forms.NumericUpDown();
			this.nudLastLoadStep = new System.Windows.Forms.NumericUpDown();
			this.txtMaximum = new System.Windows.Forms.TextBox();
			this.grpX = new System.Windows.Forms.GroupBox();
			this.radLoadStep = new System.Windows.Forms.RadioButton();
			this.radTime = new System.Windows.Forms.RadioButton();
			this.btnPlot = new System.Windows.Forms.Button();
			this.btnTable = new System.Windows.Forms.Button();
			this.btnDone = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).BeginInit();
			this.grpX.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblList
			// 
			this.lblList.Location = new System.Drawing.Point(8, 8);
			this.lblList.Name = "lblList";
			this.lblList.Size = new System.Drawing.Size(180, 20);
			this.lblList.Text = "List:";
			// 
			// txtList
			// 
			this.txtList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.txtList.Location = new System.Drawing.Point(8, 30);
			this.txtList.Multiline = true;
			this.txtList.Name = "txtList";
			this.txtList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtList.Size = new System.Drawing.Size(272, 44);
			this.txtList.TabIndex = 0;
			// 
			// btnSelected
			// 
			this.btnSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSelected.Location = new System.Drawing.Point(192, 5);
			this.btnSelected.Name = "btnSelected";
			this.btnSelected.Size = new System.Drawing.Size(88, 23);
			this.btnSelected.TabIndex = 1;
			this.btnSelected.Text = "&Selected";
			this.btnSelected.Click += new System.EventHandler(this.btnSelected_Click);
			// 
			// lstComponents
			// 
			this.lstComponents.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lstComponents.CheckOnClick = true;
			this.lstComponents.Location = new System.Drawing.Point(8, 82);
			this.lstComponents.Name = "lstComponents";
			this.lstComponents.Size = new System.Drawing.Size(272, 124);
			this.lstComponents.TabIndex = 2;
			// 
			// lblFirst
			// 
			this.lblFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblFirst.Location = new System.Drawing.Point(8, 216);
			this.lblFirst.Name = "lblFirst";
			this.lblFirst.Size = new System.Drawing.Size(120, 20);
			this.lblFirst.Text = "First Load Step:";
			// 
			// nudFirstLoadStep
			// 
			this.nudFirstLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nudFirstLoadStep.Location = new System.Drawing.Point(136, 214);
			this.nudFirstLoadStep.Name = "nudFirstLoadStep";
			this.nudFirstLoadStep.Size = new System.Drawing.Size(144, 20);
			this.nudFirstLoadStep.TabIndex = 3;
			this.nudFirstLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblLast
			// 
			this.lblLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblLast.Location = new System.Drawing.Point(8, 242);
			this.lblLast.Name = "lblLast";
			this.lblLast.Size = new System.Drawing.Size(120, 20);
			this.lblLast.Text = "Last Load Step:";
			// 
			// nudLastLoadStep
			// 
			this.nudLastLoadStep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.nudLastLoadStep.Location = new System.Drawing.Point(136, 240);
			this.nudLastLoadStep.Name = "nudLastLoadStep";
			this.nudLastLoadStep.Size = new System.Drawing.Size(144, 20);
			this.nudLastLoadStep.TabIndex = 4;
			this.nudLastLoadStep.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// lblMaximum
			// 
			this.lblMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMaximum.Location = new System.Drawing.Point(8, 268);
			this.lblMaximum.Name = "lblMaximum";
			this.lblMaximum.Size = new System.Drawing.Size(120, 20);
			this.lblMaximum.Text = "Maximum Load Step:";
			// 
			// txtMaximum
			// 
			this.txtMaximum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtMaximum.Location = new System.Drawing.Point(136, 266);
			this.txtMaximum.Name = "txtMaximum";
			this.txtMaximum.ReadOnly = true;
			this.txtMaximum.Size = new System.Drawing.Size(144, 20);
			this.txtMaximum.TabStop = false;
			this.txtMaximum.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grpX
			// 
			this.grpX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.grpX.Controls.Add(this.radLoadStep);
			this.grpX.Controls.Add(this.radTime);
			this.grpX.Location = new System.Drawing.Point(8, 294);
			this.grpX.Name = "grpX";
			this.grpX.Size = new System.Drawing.Size(272, 44);
			this.grpX.TabStop = false;
			this.grpX.Text = "Plotted against";
			// 
			// radLoadStep
			// 
			this.radLoadStep.Checked = true;
			this.radLoadStep.Location = new System.Drawing.Point(12, 16);
			this.radLoadStep.Name = "radLoadStep";
			this.radLoadStep.Size = new System.Drawing.Size(100, 22);
			this.radLoadStep.TabIndex = 5;
			this.radLoadStep.TabStop = true;
			this.radLoadStep.Text = "Load Step";
			// 
			// radTime
			// 
			this.radTime.Location = new System.Drawing.Point(140, 16);
			this.radTime.Name = "radTime";
			this.radTime.Size = new System.Drawing.Size(100, 22);
			this.radTime.TabIndex = 6;
			this.radTime.Text = "Time";
			// 
			// btnPlot
			// 
			this.btnPlot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPlot.Location = new System.Drawing.Point(8, 346);
			this.btnPlot.Name = "btnPlot";
			this.btnPlot.Size = new System.Drawing.Size(132, 25);
			this.btnPlot.TabIndex = 7;
			this.btnPlot.Text = "&Plot";
			this.btnPlot.Click += new System.EventHandler(this.btnPlot_Click);
			// 
			// btnTable
			// 
			this.btnTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnTable.Location = new System.Drawing.Point(148, 346);
			this.btnTable.Name = "btnTable";
			this.btnTable.Size = new System.Drawing.Size(132, 25);
			this.btnTable.TabIndex = 8;
			this.btnTable.Text = "&Table";
			this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
			// 
			// btnDone
			// 
			this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(8, 377);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(272, 25);
			this.btnDone.TabIndex = 9;
			this.btnDone.Text = "&Done";
			this.btnDone.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmLsHistoryBase
			// 
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(288, 410);
			this.Controls.Add(this.lblList);
			this.Controls.Add(this.btnSelected);
			this.Controls.Add(this.txtList);
			this.Controls.Add(this.lstComponents);
			this.Controls.Add(this.lblFirst);
			this.Controls.Add(this.nudFirstLoadStep);
			this.Controls.Add(this.lblLast);
			this.Controls.Add(this.nudLastLoadStep);
			this.Controls.Add(this.lblMaximum);
			this.Controls.Add(this.txtMaximum);
			this.Controls.Add(this.grpX);
			this.Controls.Add(this.btnPlot);
			this.Controls.Add(this.btnTable);
			this.Controls.Add(this.btnDone);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MinimumSize = new System.Drawing.Size(300, 400);
			this.Name = "FrmLsHistoryBase";
			this.Load += new System.EventHandler(this.FrmLsHistoryBase_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudFirstLoadStep)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudLastLoadStep)).EndInit();
			this.grpX.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
