using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.SpecialFiles;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Imports grid load data of the current load case from a file in the simple format: a line
	/// a time step with its values, applied at every point of the grid given here (horizontal
	/// coordinates and elevations), uniformly or scaled with the height by the power law.
	/// Coordinates are in the project unit.
	/// </summary>
	public class FrmImportGLSimpleFormat : FrmImportFile
	{
		private UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private ControlGridLoadImport Control = new ControlGridLoadImport();
		private ComboBox cmbOption;
		private TextBox txtTimeInterval, txtHorizontals, txtElevations, txtRefZ, txtRefH, txtExponent;

		public FrmImportGLSimpleFormat() : base("Import Grid Load Data in a Simple Format", null)
		{
			Control.SetDefaults(Control);
			Control.ConvertUnitTo(Unit.Current);
			string length = " (" + Unit.GetLengthUnit() + ")";
			cmbOption = AddCombo("Variation over the grid", new string[] { "Uniform", "Power law of the height" }, Control.VariationOption);
			txtTimeInterval = AddText("Time interval (sec)", Control.TimeInterval);
			txtHorizontals = AddText("Horizontal coordinates" + length, ToText(Control.Horizontals));
			txtElevations = AddText("Elevations" + length, ToText(Control.Elevations));
			txtRefZ = AddText("Elevation of the profile origin" + length, Control.RefZ);
			txtRefH = AddText("Reference height" + length, Control.RefH);
			txtExponent = AddText("Power law exponent", Control.HellmanExponent);
		}

		/// <summary>
		/// Invalid control data are reported and keep the dialog open.
		/// </summary>
		protected override bool RunImport(string fileName)
		{
			int option = cmbOption.SelectedIndex;
			Control.VariationOption = option;
			Control.TimeInterval = ObjectUtil.ToDouble(txtTimeInterval.Text);
			Control.Horizontals = ToList(txtHorizontals.Text);
			Control.Elevations = ToList(txtElevations.Text);
			Control.RefZ = ObjectUtil.ToDouble(txtRefZ.Text);
			Control.RefH = ObjectUtil.ToDouble(txtRefH.Text);
			Control.HellmanExponent = ObjectUtil.ToDouble(txtExponent.Text);
			string message = Control.GetDataValidityMessage(option);
			if (message != null)
			{
				MessageBox.Show(message, "Data Error");
				return false;
			}
			Control.ConvertUnitTo(1);
			FileGridLoadData data = Control.ImportDataFromSimpleFile(fileName, Unit, option);
			Control.ConvertUnitTo(Unit.Current);
			if (data == null)
				return false;
			ControlGridLoadImport.WriteGridLoadData(data, Unit);
			return true;
		}

		private static string ToText(SortedList list)
		{
			ArrayList values = new ArrayList();
			foreach (double d in list.GetKeyList())
				values.Add(ObjectUtil.ToDisplayString(d));
			return StringUtil.ToStringNoReturn(values, ", ");
		}

		private static SortedList ToList(string text)
		{
			SortedList list = new SortedList();
			foreach (string s in text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				double d = double.Parse(s);
				if (!list.Contains(d))
					list.Add(d, null);
			}
			return list;
		}
	}
}
