/*
 * Adds an integer sequence number, starting at zero, to a named object.
 */
namespace com.solvetix.CapView.Objects
{
	public class HasSequenceNumber : HasName
	{
		public int SequenceNumber;

		public HasSequenceNumber()
		{
		}
	}
}
