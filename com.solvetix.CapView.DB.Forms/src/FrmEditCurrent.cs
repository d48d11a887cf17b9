using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmEditCurrent.
	/// </summary>
	public class FrmEditCurrent : FrmEditList
	{
		private System.ComponentModel.Container components = null;

		public CurrentProfile Profile;
		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapView.Util.CapPropList.UNIT_SYSTEM));
		protected UnitSystemLength DepthUnit = new UnitSystemLength();
		protected UnitSystemCurrentSpeed SpeedUnit = new UnitSystemCurrentSpeed();

		public FrmEditCurrent()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Objects.DfWaterData wd = new Objects.DfWaterData();
			wd.Read();
			// Mass density is weight density divided by gravity; both constructors set it.
			SpeedUnit.SetWaterMassDensity(wd.WeightDensity / wd.GetGravity());
			DepthUnit.SetCurrent(Unit.GetLengthUnit());
			SpeedUnit.SetCurrent(Unit.GetLengthUnit());
		}

		public FrmEditCurrent(CurrentProfile profile, String[] headers) : base(headers)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Objects.DfWaterData wd = new Objects.DfWaterData();
			wd.Read();
			SpeedUnit.SetWaterMassDensity(wd.WeightDensity / wd.GetGravity());
			DepthUnit.SetCurrent(Unit.GetLengthUnit());
			SpeedUnit.SetCurrent(Unit.GetLengthUnit());

			Profile = profile;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// FrmEditCurrent
			// 
			this.ClientSize = new System.Drawing.Size(367, 406);
			this.Name = "FrmEditCurrent";
			this.Text = "Current Data";
			this.Load += new System.EventHandler(this.FrmEditCurrent_Load);
			this.pnlAdd.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected Boolean IsDataChanged(CurrentProfile data)
		{
			return data != null && !data.EqualD(Profile);
		}

		protected override void Cancel()
		{
			// Cancel is the result unless the user agrees to keep changes, in which case Profile
			// is replaced and the result becomes OK.
			DialogResult = DialogResult.Cancel;

			CurrentProfile data = GetCurrentProfile();
			if (data != null)
			{
				// A length difference is checked first and counts as a change on its own.
				if (data.Length != Profile.Length || IsDataChanged(data))
				{
					if ((MessageUtil.SaveChangesBeforeExist()).Equals(DialogResult.Yes))
					{
						Profile = data;
						DialogResult = DialogResult.OK;
					}
				}
			}

			this.Close();
		}

		/// <summary>
		/// This is for derived class to implement
		/// 
		/// </summary>
		/// <returns></returns>
		protected virtual CurrentProfile GetCurrentProfile()
		{
			DoubleArray da = GetDataDoubleArray();
			ToDBUnit(da);

			return new CurrentProfile(da.Data, 0);
		}

		/// <summary>
		/// Dpe (Depth, Velocity, and angles) to DB unit. The profile data is
		/// already in DB unit.
		/// </summary>
		protected void ToDBUnit(DoubleArray da)
		{
			// NoOfCol is the last column index; speed is always in the last column and depth in
			// column 0.
			Int32 NoOfRow = da.NoOfRows, NoOfCol = da.NoOfColumns - 1;
			// Dividing by the display multiplier converts back to DB units; a multiplier of 0.3048
			// gives a depth factor of about 3.28.
			Double depthMulti = 1 / this.DepthUnit.GetMultiplier(), speedMulti = 1.0;
			if (this.SpeedUnit.Current < UnitSystemCurrentSpeed.Multipliers.Length)
			{
				speedMulti = 1 / this.SpeedUnit.GetSpeedMultiplier();
			}

			for (Int32 i = 0; i < NoOfRow; i++)
			{
				da.Scale(i, 0, depthMulti);

				// Speed units inside the Multipliers table are linear scales; any index beyond it
				// needs ToDbSpeed, which uses the water mass density set in the constructor.
				if (this.SpeedUnit.Current < UnitSystemCurrentSpeed.Multipliers.Length)
				{
					da.Scale(i, NoOfCol, speedMulti);
				}
				else
				{
					// Data is row-major, so row i's speed sits at i times the column count plus
					// the last column index.
					Int32 locator = NoOfCol + (i * NoOfColumns);
					da.Data[locator] = this.SpeedUnit.ToDbSpeed(da.Data[locator]);
				}
			}
		}

		protected override void Done()
		{
			CurrentProfile data = GetCurrentProfile();
			if (data != null)
			{
				// Profile is replaced and the form closed only when a profile could be built; null
				// leaves the form open.
				Profile = data;
				base.Done();
			}
		}

		private void FrmEditCurrent_Load(object sender, EventArgs e)
		{
		}

		protected void UpdateHeaders(String fromStr, String toStr)
		{
			if (this.lvwData == null || this.lvwData.Columns == null || this.lvwData.Columns.Count <= 0)
			{
				return;
			}

			foreach (ColumnHeader aHead in this.lvwData.Columns)
			{
				if (aHead.Text.Equals(fromStr))
				{
					aHead.Text = toStr;
				}
			}
		}
	}
}
