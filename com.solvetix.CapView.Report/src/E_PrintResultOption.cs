namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Values of GenericMember.SaveTimeHistory, in the order of the member form's Print Results list
	/// (None, To SSModel.out, To SSModel.rlo for CapFlow, ...).
	/// </summary>
	public enum E_PrintResultOption
	{
		INCLUDING_CAPCO_TEXT_MEMBER_RESULT = 1,
		INCLUDING_HISTORY = 2
	}
}
