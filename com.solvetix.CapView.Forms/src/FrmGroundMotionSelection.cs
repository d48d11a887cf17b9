/*
 * Choosing a record in the combo reads it and resets the component range to its columns and the
 * time window to the whole record. Plot and Table parse the window and the Newmark parameters.
 * They pass these, with the integration method and the baseline flags, to the record's Plot or
 * ToTable. The last record name, method, beta, gamma and flags live in static fields, so a later
 * dialog in the same session starts from them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Shows a ground motion record of the project library (capGMR): its accelerations and the
	/// velocities and displacements integrated from them over a time window, as a plot or a
	/// table. The entries are kept for the next dialog.
	/// </summary>
	public class FrmGroundMotionSelection : FrmCapBase
	{
		/// <summary>
		/// Static, so it outlives the form; set by ReadRecord after a successful read.
		/// </summary>
		private static string recordName;
		/// <summary>
		/// Index into the integration list, 0 Newmark, 1 Simpson's rule, 2 trapezoidal rule, passed
		/// as it is to Plot and ToTable.
		/// </summary>
		private static int integration = 0;
		/// <summary>
		/// Kept as the typed text rather than parsed numbers, so the entry is restored exactly as
		/// it was given.
		/// </summary>
		private static string beta = "0.25", gamma = "0.5";
		private static bool velCorrection = false, dispCorrection = false;

		private DfGroundMotion motion = new DfGroundMotion();
		private ComboBox cmbRecord, cmbIntegration;
		private NumericUpDown nudComponent;
		private TextBox txtStart, txtEnd, txtBeta, txtGamma;
		private CheckBox chkVelCorrection, chkDispCorrection;

		public FrmGroundMotionSelection()
		{
			Text = "Ground Motion Records";
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			int y = 10;
			cmbRecord = FormRows.Add(this, "Record", FormRows.List(), ref y);
			nudComponent = FormRows.Add(this, "Component (Column)", new NumericUpDown(), ref y);
			txtStart = FormRows.Add(this, "Start Time (sec)", FormRows.Text("0"), ref y);
			txtEnd = FormRows.Add(this, "End Time (sec)", FormRows.Text("0"), ref y);
			cmbIntegration = FormRows.Add(this, "Integration", FormRows.List("Newmark", "Simpson's Rule", "Trapezoidal Rule"), ref y);
			txtBeta = FormRows.Add(this, "Newmark Beta", FormRows.Text(beta), ref y);
			txtGamma = FormRows.Add(this, "Newmark Gamma", FormRows.Text(gamma), ref y);
			chkVelCorrection = FormRows.Add(this, "Baseline Correction, Velocity", new CheckBox(), ref y);
			chkDispCorrection = FormRows.Add(this, "Baseline Correction, Displacement", new CheckBox(), ref y);
			FormRows.Button(this, "Plot", 10, y, delegate { Display(true); });
			FormRows.Button(this, "Table", 95, y, delegate { Display(false); });
			CancelButton = FormRows.Button(this, "Close", 265, y, delegate { Close(); });
			ClientSize = new Size(350, y + 33);

			cmbIntegration.SelectedIndex = integration;
			chkVelCorrection.Checked = velCorrection;
			chkDispCorrection.Checked = dispCorrection;
			motion.PopulateCombo(cmbRecord);
			// The handler is attached before the selection below, so setting SelectedIndex reads
			// the record at once.
			cmbRecord.SelectedIndexChanged += delegate { ReadRecord(); };
			// The last record is chosen again if it is still in the library, otherwise the first;
			// with an empty library nothing is read and Display refuses.
			int i = recordName == null ? -1 : cmbRecord.Items.IndexOf(recordName);
			if (i < 0 && cmbRecord.Items.Count > 0) i = 0;
			if (i >= 0) cmbRecord.SelectedIndex = i;
		}

		/// <summary>
		/// Reads the chosen record and sets the component range and the time window to all of it.
		/// </summary>
		private void ReadRecord()
		{
			motion.RecordName = cmbRecord.Text;
			if (!motion.Read())
			{
				MessageBox.Show("Cannot read the ground motion record " + cmbRecord.Text + ".", "File Error");
				return;
			}
			recordName = cmbRecord.Text;
			nudComponent.Minimum = 1;
			// At least 1, so the range stays valid when the record reports no columns.
			nudComponent.Maximum = Math.Max(1, motion.GetNoOfRecords());
			nudComponent.Value = 1;
			txtStart.Text = "0";
			txtEnd.Text = ObjectUtil.ToDisplayString(motion.GetEndTime());
		}

		private void Display(bool plot)
		{
			// RecordName is set only in ReadRecord, so it stays null until a record has been
			// chosen.
			if (motion.RecordName == null || cmbRecord.SelectedIndex < 0)
			{
				MessageBox.Show("No ground motion record is found in the library of the project.", "Data Error");
				return;
			}
			double start, end, b, g;
			// The window must have a positive length; beta and gamma must parse even when another
			// method is chosen, but their ranges are not checked.
			if (!double.TryParse(txtStart.Text, out start) || !double.TryParse(txtEnd.Text, out end) || end <= start
				|| !double.TryParse(txtBeta.Text, out b) || !double.TryParse(txtGamma.Text, out g))
			{
				MessageBox.Show("Please give numbers for the times, beta and gamma, the end time after the start time.", "Data Error");
				return;
			}
			// Saved only after the checks pass, so a rejected entry is not remembered.
			integration = cmbIntegration.SelectedIndex;
			beta = txtBeta.Text;
			gamma = txtGamma.Text;
			velCorrection = chkVelCorrection.Checked;
			dispCorrection = chkDispCorrection.Checked;
			// The spin box counts columns from 1 and the record methods take a zero-based index;
			// component 2 passes 1.
			int component = (int)nudComponent.Value - 1;
			// The baseline flags are passed as 1 or 0.
			int vc = velCorrection ? 1 : 0, dc = dispCorrection ? 1 : 0;
			if (plot) motion.Plot(component, start, end, integration, b, g, vc, dc);
			else motion.ToTable(component, start, end, integration, b, g, vc, dc);
		}
	}
}
