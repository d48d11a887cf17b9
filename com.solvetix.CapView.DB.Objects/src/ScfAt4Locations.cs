namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Stress concentration factors at the four points of a tubular joint: the saddle and crown
	/// of the chord and of the brace.
	/// </summary>
	public class ScfAt4Locations
	{
		public double ChordSaddle;
		public double ChordCrown;
		public double BraceSaddle;
		public double BraceCrown;

		public void Add(ScfAt4Locations s)
		{
			ChordSaddle += s.ChordSaddle;
			ChordCrown += s.ChordCrown;
			BraceSaddle += s.BraceSaddle;
			BraceCrown += s.BraceCrown;
		}
		public void Multiply(double factor)
		{
			ChordSaddle *= factor;
			ChordCrown *= factor;
			BraceSaddle *= factor;
			BraceCrown *= factor;
		}
	}
}
