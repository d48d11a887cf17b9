/*
 * Selects nodal temperature loads by where their node lies. SetParametersIn parses the location
 * and accuracy boxes into database units. CompareParametersIn looks up each load's node and tests
 * every ticked comparison on each axis. RefreshUnit0 writes the stored values back in the current
 * unit. RefreshUnit reads the boxes under the old unit first, so the entered values keep their
 * physical length after a unit switch.
 */
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Nodal temperature loads by the location of their node, as SelectNodalDispLocation does for
	/// displacements: each ticked "&lt;", "=" (within the accuracy) or "&gt;" of an axis must hold.
	/// </summary>
	public class SelectNodalTempLocation : SelectNodalTemperatures
	{
		private CheckBox[,] chk;
		private TextBox[] txtLocation;
		private Label[] lblAxis;
		private Label lblUnit;
		private Label lblAccuracy;
		private TextBox txtAccuracy;
		/// <summary>
		/// The entered X, Y, Z and accuracy in database units.
		/// </summary>
		private double[] location = new double[3];
		/// <summary>
		/// The accuracy starts at 0.001 in database units and is replaced by the box value on every
		/// SetParametersIn.
		/// </summary>
		private double accuracy = 0.001;

		public SelectNodalTempLocation()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.chk = new CheckBox[3, 3];
			this.txtLocation = new TextBox[3];
			this.lblAxis = new Label[3];
			this.lblUnit = new System.Windows.Forms.Label();
			this.lblAccuracy = new System.Windows.Forms.Label();
			this.txtAccuracy = new System.Windows.Forms.TextBox();
			this.grp.SuspendLayout();
			this.SuspendLayout();
			// 
			// one row per axis: name, location, then "<", "=" and ">"
			// 
			string[] axes = { "X", "Y", "Z" };
			string[] ops = { "<", "=", ">" };
			for (int a = 0; a < 3; a++)
			{
				this.lblAxis[a] = new System.Windows.Forms.Label();
				this.lblAxis[a].Location = new System.Drawing.Point(12, 36 + 30 * a);
				this.lblAxis[a].Size = new System.Drawing.Size(20, 16);
				this.lblAxis[a].Text = axes[a];
				this.txtLocation[a] = new System.Windows.Forms.TextBox();
				this.txtLocation[a].Location = new System.Drawing.Point(36, 33 + 30 * a);
				this.txtLocation[a].Size = new System.Drawing.Size(96, 20);
				this.txtLocation[a].Text = "0.0";
				this.txtLocation[a].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
				this.grp.Controls.Add(this.lblAxis[a]);
				this.grp.Controls.Add(this.txtLocation[a]);
				for (int o = 0; o < 3; o++)
				{
					this.chk[a, o] = new System.Windows.Forms.CheckBox();
					this.chk[a, o].AutoSize = true;
					this.chk[a, o].Location = new System.Drawing.Point(190 + 40 * o, 35 + 30 * a);
					this.chk[a, o].Text = ops[o];
					this.grp.Controls.Add(this.chk[a, o]);
				}
			}
			// 
			// lblUnit
			// 
			this.lblUnit.Location = new System.Drawing.Point(140, 66);
			this.lblUnit.Size = new System.Drawing.Size(44, 16);
			// 
			// lblAccuracy, txtAccuracy
			// 
			this.lblAccuracy.AutoSize = true;
			this.lblAccuracy.Location = new System.Drawing.Point(12, 136);
			this.lblAccuracy.Text = "Accuracy (for =)";
			this.txtAccuracy.Location = new System.Drawing.Point(120, 133);
			this.txtAccuracy.Size = new System.Drawing.Size(80, 20);
			this.txtAccuracy.Text = "0.001";
			this.txtAccuracy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// grp
			// 
			this.grp.Controls.Add(this.lblUnit);
			this.grp.Controls.Add(this.lblAccuracy);
			this.grp.Controls.Add(this.txtAccuracy);
			this.grp.Size = new System.Drawing.Size(320, 170);
			this.grp.Text = "Location";
			// 
			// SelectNodalTempLocation
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 170);
			this.Name = "SelectNodalTempLocation";
			this.grp.ResumeLayout(false);
			this.grp.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		public override string GrpName()
		{
			return grp.Text;
		}

		public override void Init()
		{
			RefreshUnit0();
			base.Init();
		}

		/// <summary>
		/// This writes the stored database values into the boxes, converted to the current unit,
		/// and does not read the boxes.
		/// </summary>
		void RefreshUnit0()
		{
			lblUnit.Text = unit.GetLengthUnit();
			for (int a = 0; a < 3; a++)
				txtLocation[a].Text = ToDisplay(unit.FromDbLength(location[a]));
			txtAccuracy.Text = ToDisplay(unit.FromDbLength(accuracy));
		}

		/// <summary>
		/// The boxes are read under the previous unit and shown again under the new one.
		/// </summary>
		public override void RefreshUnit(int currentUnit, int prevUnit)
		{
			// The old unit is restored before the boxes are read, because the text in them was
			// typed under that unit.
			unit.Current = prevUnit;
			SetParametersIn((DrNodalTemperature) null);
			unit.Current = currentUnit;
			RefreshUnit0();
		}

		public override bool SetParametersIn(DrNodalTemperature target)
		{
			for (int a = 0; a < 3; a++)
				location[a] = unit.ToDbLength(double.Parse(txtLocation[a].Text));
			accuracy = unit.ToDbLength(double.Parse(txtAccuracy.Text));
			return true;
		}

		/// <summary>
		/// With no box ticked every load matches; the "=" band is inclusive.
		/// </summary>
		public override bool CompareParametersIn(DrNodalTemperature target, DrNodalTemperature nt)
		{
			// The load's node is looked up on every comparison, and the test uses the node's
			// PointT.
			DrNode node = DbScreen.Node.GetNodeWithError(((NodalTemperature)nt).Node);
			Double3D p = ((Node)node).PointT;
			double[] point = { p.X, p.Y, p.Z };
			for (int a = 0; a < 3; a++)
			{
				// "<" and ">" are strict, so a point exactly on the location fails both. For
				// example, with location 5 and accuracy 0.001, the point 5.0 passes only "=".
				if (chk[a, 0].Checked && !(point[a] < location[a])) return false;
				// Both band edges count, so with location 5 and accuracy 0.001, 4.999 and 5.001
				// match but 5.002 does not.
				if (chk[a, 1].Checked && (point[a] > location[a] + accuracy || point[a] < location[a] - accuracy)) return false;
				if (chk[a, 2].Checked && !(point[a] > location[a])) return false;
			}
			return true;
		}
	}
}
