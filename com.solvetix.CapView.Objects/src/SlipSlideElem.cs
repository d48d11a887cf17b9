/*
 * Adds a SlipNode name to the Entity data, with copying and equality checks. Both the copy
 * constructor and Set copy the field through SetSlipSlideElem. Equal needs the base Entity match;
 * the table-only comparison leaves it out.
 */
using System;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	/// <summary>
	/// Ksi
	/// </summary>
	public class SlipSlideElem : Entity
	{
		public String SlipNode;
		public SlipSlideElem()
		{
			SetDefaults();
		}
		public SlipSlideElem(SlipSlideElem ss) : base ((Entity)ss)
		{
			// The base constructor still receives ss, but SlipNode is copied only when ss is not
			// null and otherwise keeps its field default.
			if (ss != null)
			{
				SetSlipSlideElem(ss);
			}
		}
		public override void Set(Object o)
		{
			base.Set(o);
			// Base fields are set first; an object of another type leaves SlipNode unchanged.
			if (o is SlipSlideElem)
			{
				SetSlipSlideElem((SlipSlideElem)o);
			}
		}
		public override void SetDefaults()
		{
			base.SetDefaults();
			SlipNode = null;
		}
		public void SetSlipSlideElem(SlipSlideElem ss)
		{
			SlipNode = ss.SlipNode;
		}
		public override bool Equal(HasName n1)
		{
			// The type and then the base Entity comparison must pass before the Id, Name and
			// SlipNode are checked.
			if (!(n1 is SlipSlideElem))
			{
				return false;
			}
			if (!Equals((Entity)n1))
			{
				return false;
			}
			SlipSlideElem ss = (SlipSlideElem)n1;
			// also compare Id
			if (!(Id == ss.Id))
			{
				return false;
			}
			if (!Equal0(ss))
			{
				return false;
			}
			return true;
		}

		public bool EqualD(SlipSlideElem qe)
		{
			return Equal(qe);
		}


		private bool Equal0(SlipSlideElem ss)
		{
			if (!CapObject.EqualD(this.Name, ss.Name))
			{
				return false;
			}
			if (!CapObject.EqualD(this.SlipNode, ss.SlipNode))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Only the Id, Name and SlipNode decide the result, so two elements whose other Entity
		/// data differ still match.
		/// </summary>
		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			if (!(hn is SlipSlideElem))
			{
				return false;
			}
			SlipSlideElem ss = (SlipSlideElem)hn;
			// also compare Id
			if (!(this.Id == ss.Id))
			{
				return false;
			}
			if (!Equal0(ss))
			{
				return false;
			}
			return true;
		}
	}
}
