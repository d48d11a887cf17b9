/*
 * Extends IrregWaveComponent with X, Y and Z components, whose X and Y give a direction in
 * GetDirection2D, and Headers1 gives six column titles. Copying, resetting and comparing first run
 * the base type's step and then handle the three components, and static helpers compare or copy
 * whole ArrayLists of these components.
 */
using com.solvetix.Objects;
using System.Collections;
namespace com.solvetix.CapView.Objects
{
	public class IrregMultiDirWaveComp : IrregWaveComponent
	{

        public static string[] Headers1 = new string[] {
            "Period(sec)",
            "Height",
            "Phase Angle(rad)",
            "X Comp",
            "Y Comp",
            "Z Comp" };

		public double XComponent;
		public double YComponent;
		public double ZComponent;

		public IrregMultiDirWaveComp()
		{
		}

		public IrregMultiDirWaveComp(IrregMultiDirWaveComp iwc)
		{
			if (iwc != null)
			{
				SetIrregMultiDirWaveComp(iwc);
			}
		}

		/// <summary>
		/// The name is set here before SetIrregWaveComponent copies the base fields.
		/// </summary>
		private void SetIrregMultiDirWaveComp(IrregMultiDirWaveComp iwc)
		{
			this.Name = iwc.Name;
			this.SetIrregWaveComponent(iwc);
			this.XComponent = iwc.XComponent;
			this.YComponent = iwc.YComponent;
			this.ZComponent = iwc.ZComponent;
		}

        public override void Set(object o)
        {
            if (o is IrregMultiDirWaveComp)
            {
                SetIrregMultiDirWaveComp((IrregMultiDirWaveComp)o);
            }
        }

		/// <summary>
		/// The name is cleared before base.SetDefaults runs.
		/// </summary>
		public override void SetDefaults()
		{
			base.Name = null;
			base.SetDefaults();
			this.XComponent = 0.0;
			this.YComponent = 0.0;
			this.ZComponent = 0.0;
		}

		public bool EqualD(IrregMultiDirWaveComp s)
		{
			if (!base.EqualD(s))
			{
				return false;
			}

			if (!CapObject.EqualD(XComponent, s.XComponent)
				|| !CapObject.EqualD(this.YComponent, s.YComponent)
				|| !CapObject.EqualD(this.ZComponent, s.ZComponent))
			{
				return false;
			}

			return true;
		}

        public override bool EqualForObjectsInTableOnly(HasName hn)
        {
            return EqualD((IrregMultiDirWaveComp)hn);
        }

		/// <summary>
		/// Returns 1 when list1 is longer, 2 when it is shorter, -1 at the first pair that EqualD
		/// finds different and 0 when all pairs match; both lists must hold only this type, or the
		/// casts throw.
		/// </summary>
		public static int Compare1(ArrayList list1, ArrayList list2)
		{
			if (list1.Count > list2.Count)
			{
				return 1;
			}
			if (list1.Count < list2.Count)
			{
				return 2;
			}
			for (int k = 0; k < list1.Count; k++)
			{
				if (!((IrregMultiDirWaveComp)list1[k]).EqualD((IrregMultiDirWaveComp)list2[k]))
				{
					return -1;
				}
			}
			return 0;
		}

		public static ArrayList New1(ArrayList waveComps)
		{
			return New1(waveComps, null);
		}

		/// <summary>
		/// Makes a new copy of each component; with a family name, ReplaceFamilyName1 changes only
		/// names that have a dash after position 0, and the rest keep their names.
		/// </summary>
		public static ArrayList New1(ArrayList waveComps, string newFamilyName)
		{
			ArrayList list = new ArrayList();
			foreach (IrregMultiDirWaveComp iwc in waveComps)
			{
				IrregMultiDirWaveComp w = new IrregMultiDirWaveComp(iwc);
				if (newFamilyName != null)
				{
					w.ReplaceFamilyName1(newFamilyName);
				}
				list.Add(w);
			}
			return list;
		}

		/// <summary>
		/// Falls back to the given direction only when X and Y are both exactly zero: X 0 and Y 2
		/// gives (0, 2), while X 0 and Y 0 gives the defaults; Z is never used.
		/// </summary>
		public Double2D GetDirection2D(double defaultDirectionX, double defaultDirectionY)
		{
			Double2D d = null;
			if (XComponent == 0 && YComponent == 0)
			{
				d = new Double2D(defaultDirectionX, defaultDirectionY);
			}
			else
			{
				d = new Double2D(this.XComponent, this.YComponent);
			}
			return d;
		}

	}
}
