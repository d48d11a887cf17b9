using System;
using System.Windows.Forms;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Asks for a whole number between a minimum and a maximum; the caller reads nudData.Value
	/// after OK.
	/// </summary>
	public class FrmGetInteger : FrmInputBase
	{
		public NumericUpDown nudData;

		/// <summary>
		/// Starts at min.
		/// </summary>
		public FrmGetInteger(string message, int min, int max) : this("Input Data", message, min, min, max)
		{
		}

		public FrmGetInteger(string title, string message, int value, int min, int max) : this(new NumericUpDown())
		{
			Text = title;
			lblMessage.Text = message;
			nudData.Minimum = min;
			nudData.Maximum = max;
			nudData.Value = Math.Max(min, Math.Min(max, value));
		}

		private FrmGetInteger(NumericUpDown input) : base(input, null)
		{
			nudData = input;
		}
	}
}
