using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// A temperature load at a node; its name starts with the name of its load pattern.
	/// </summary>
	public class NodalTemperature : Entity
	{
		public string Node;
		public double Temperature;

		public NodalTemperature() : base() { }
		public NodalTemperature(NodalTemperature t) : base(t)
		{
			if (t != null) SetNodalTemperature(t);
		}
		public override void Set(object o)
		{
			base.Set(o);
			if (o is NodalTemperature) SetNodalTemperature((NodalTemperature)o);
		}
		public void SetNodalTemperature(NodalTemperature t)
		{
			Name = t.Name;
			Node = t.Node;
			Temperature = t.Temperature;
		}
		public override void SetDefaults()
		{
			base.SetDefaults();
			Node = null;
			Temperature = 0;
		}
	}
}
