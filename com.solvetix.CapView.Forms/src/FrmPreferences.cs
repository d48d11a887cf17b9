using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Base of the preference dialogs.
	/// </summary>
	public class FrmPreferences : FrmCapBase
	{
		/// <summary>The text of a value box without surrounding blanks.</summary>
		protected string GetValue(string text)
		{
			return text == null ? null : text.Trim();
		}
	}
}
