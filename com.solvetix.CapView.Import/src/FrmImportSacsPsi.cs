using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Imports the piles and soils of a SACS PSI file into the open project, with the lengths of
	/// the pile elements as ratios to the pile diameter.
	/// </summary>
	public class FrmImportSacsPsi : FrmImportFile
	{
		private ControlSacsPsi Control = new ControlSacsPsi();
		private TextBox txtFirst, txtSecond, txtIncrease, txtMax;

		public FrmImportSacsPsi() : base("Import SACS PSI File into the Project", null)
		{
			txtFirst = AddText("First pile element length / diameter", Control.FirstLengthRatioToDiameter);
			txtSecond = AddText("Second pile element length / diameter", Control.SecondLengthRatioToDiameter);
			txtIncrease = AddText("Length increase ratio of the next elements", Control.IncreaseRatio);
			txtMax = AddText("Maximum element length / diameter", Control.MaxLengthRatioToDiameter);
		}

		protected override bool RunImport(string fileName)
		{
			Control.FirstLengthRatioToDiameter = ObjectUtil.ToDouble(txtFirst.Text);
			Control.SecondLengthRatioToDiameter = ObjectUtil.ToDouble(txtSecond.Text);
			Control.IncreaseRatio = ObjectUtil.ToDouble(txtIncrease.Text);
			Control.MaxLengthRatioToDiameter = ObjectUtil.ToDouble(txtMax.Text);
			new ImportSacsPsi(fileName, Control).ProcessWithoutSave();
			DbScreen.NewDraw();
			return true;
		}
	}
}
