/*
 * Holds a quadrilateral element with up to eight nodes by name, an eccentricity per node, a
 * material name, thickness, and shear, output and render settings. SetQuadElem copies everything,
 * making new eccentricity objects, and serves both Set and the copy constructor. Eccentricities
 * can be written to and read from flat string arrays, in which the element name leads and each
 * node contributes three numbers. EccentricitiesOptimization turns all-zero eccentricities into
 * null.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	[Serializable()]
    public class QuadElem : Entity
	{
		public String /*Nullable?*/ MatName;
		public Double /*Nullable?*/ Thickness = 1;
		public int OutputCode = 0;
		public Double /*Nullable?*/ ShearFactor = 0.1;
		public int RenderOption = 0;

		/// <summary>
		/// Both arrays have a fixed length of 8; NoOfValidNodes counts only the leading filled
		/// entries.
		/// </summary>
		public String[] /*Nullable?*/ Nodes = new String[8];
		public Double3D[] /*Nullable?*/ Eccs = new Double3D[8];

		public QuadElem() : base() 
		{
			// The default constructor applies the defaults right away, so Nodes and Eccs start as
			// all null.
			SetDefaults();
		}

		public QuadElem(QuadElem q) : base(q) 
		{
			if(q != null)
                SetQuadElem(q);
		}

		public override void Set(object o)
		{
			base.Set(o);
			if(o is QuadElem)
                SetQuadElem((QuadElem)o);
		}

		public override void SetDefaults()
		{
			base.SetDefaults();
			MatName = null;
			for(int i = 0; i < 8; i++)
			{
				Nodes[i] = null;
				Eccs[i] = null;
			}
            Thickness = 1;
			OutputCode = 0;
			ShearFactor = 0.1;
			RenderOption = 0;
		}

		public void SetQuadElem(QuadElem q)
		{
			this.Name = q.Name;
			this.MatName = q.MatName;
			for(int i = 0; i < 8; i++)
			{
				Nodes[i] = q.Nodes[i];
				if(q.Eccs[i] == null) Eccs[i] = null;
				else Eccs[i] = new Double3D(q.Eccs[i]);
			}
			Thickness = q.Thickness;
			OutputCode = q.OutputCode;
			ShearFactor = q.ShearFactor;
			RenderOption = q.RenderOption;
			SetEccentricities(q);
		}

		public void SetEccentricities(QuadElem q)
		{
			for(int i = 0; i < 8; i++)
			{
				if(q.Eccs[i] == null) Eccs[i] = null;
				else Eccs[i] = new Double3D(q.Eccs[i]);
			}
		}
		
        
        
		public override bool Equal(HasName n1)
		{
			if(!(n1 is QuadElem)) return false;
            // The Entity check runs before the Id and content checks; EqualForObjectsInTableOnly
            // skips it.
            if (!this.Equals((Entity)n1)) return false;
			QuadElem n = (QuadElem)n1;
			if(this.Id != n.Id) return false;

			if(!Equal0(n)) return false;
			return true;
		}

		public bool EqualD(QuadElem qe)
		{
			return Equal(qe);
		}

		private bool Equal0(QuadElem q)
		{
			if(!CapObject.EqualD(this.Name, q.Name)) return false;
			if(!CapObject.EqualD(this.MatName, q.MatName)) return false;
			for(int i = 0; i < 8; i++)
			{
				if(!CapObject.EqualD(this.Nodes[i], q.Nodes[i])) return false;
                if (!Double3D.EqualDNullZero(this.Eccs[i], q.Eccs[i])) return false;
			}
			if(!CapObject.EqualD(Thickness, q.Thickness)) return false;
			if(!CapObject.EqualD(ShearFactor, q.ShearFactor)) return false;
			if(this.OutputCode != q.OutputCode ||
				this.RenderOption != q.RenderOption) return false;
			return true;
		}
		
        
		public bool EqualForObjectsInTableOnly(HasName hn) 
		{
			if(!(hn is QuadElem)) return false;
			QuadElem n = (QuadElem)hn;
			if(this.Id != n.Id) return false;

			if(!Equal0(n)) return false;
			return true;
		}
		
		/// <summary>
		/// Stops at the first entry that is null, empty or "null" in any letter case, so
		/// {"A","B","C","D",null,...} gives 4, and names after a gap are not counted.
		/// </summary>
		public int NoOfValidNodes()
		{
			int i = 0;
			for(i = 0; i < Nodes.Length; i++)
			{
				if(Nodes[i] == null || "null".Equals(Nodes[i].ToLower()) || Nodes[i].Equals("")) break;
			}
			return i;
		}

		/// <summary>
		/// Sets thoes zero Double3D's to be null for optimization.
		/// Called to optimze the *linear* elements.
		/// </summary>
		public void EccentricitiesOptimization() 
		{
			for(int i = 0; i < 8; i++)
			{
                if (Eccs[i] != null && Eccs[i].EqualsZero()) Eccs[i] = null;
			}

		}
		
		/// <summary>
		/// Sets eccentricity for all 8 *possible* points from strs - if any.
		/// </summary>
		/// <param name="strs">A set of eccentricities in string.</param>
		public void EccentricitiesSet(string[] strs) 
		{
			EccentricitiesSet(strs, 1, null);
		}
		
		/// <summary>
		/// Sets eccentricity for all 8 *possible* points from strs - if any.
		/// </summary>
		/// <param name="strs">A set of eccentricities in string.</param>
		public void EccentricitiesSet(string[] strs, int iStart, UnitSystem unit) 
		{
			// With no strings, or with iStart already at the end, nothing changes.
			int nLimit = strs == null ? 0 : strs.Length;
			if(nLimit <= iStart) return;
			double mult = 1;
			// Parsed values are divided by the unit's length multiplier.
			if(unit != null) mult = 1/unit.GetLengthMultiplier();

			// Each slot gets a new Double3D, and the loop returns as soon as the strings run out,
			// leaving later slots as they were. For example, the one-argument overload with 7
			// strings uses entries 1 to 6 to fill Eccs[0] and Eccs[1].
			for(int j = 0; j < 8; j++)
			{
				Eccs[j] = new Double3D();
				// double.Parse throws on text that is not a number.
				Eccs[j].X = mult*double.Parse(strs[iStart++]);
				if(nLimit <= iStart) return;
                Eccs[j].Y = mult * double.Parse(strs[iStart++]);
				if(nLimit <= iStart) return;
                Eccs[j].Z = mult * double.Parse(strs[iStart++]);
				if(nLimit <= iStart) return;
			}
		}
		
		/// <summary>
		/// Gets an array of strings: the name followed by the eccentricities.
		/// </summary>
		/// <returns>An array of strings representing the eccentricities.</returns>
		public string[] GetEccentricitiesInStrings()
		{
			// Produces 25 strings: the name, then X, Y and Z for each of the 8 slots, with null
			// slots written through a new Double3D. The one-argument EccentricitiesSet reads this
			// layout back by starting at index 1.
			ArrayList	aList = new ArrayList();
			aList.Add(Name);
            foreach (Double3D ecc in Eccs)
			{
                if (ecc != null) Add(aList, ecc);
                else Add(aList, new Double3D());
			}

			return ObjectUtil.ToStringArray(aList);
		}

		/// <summary>
		/// Adds a Double3D to ArrayList.
		/// </summary>
		/// <param name="aList">The ArrayList.</param>
		/// <param name="ecc">The Double3D.</param>
		private void Add(ArrayList aList, Double3D ecc)
		{
            if (ecc == null) ecc = new Double3D();
			aList.Add(ecc.X.ToString());
			aList.Add(ecc.Y.ToString());
			aList.Add(ecc.Z.ToString());
		}

		public bool IsAnyEccentricty()
		{
			for(int i = 0; i < 8; i++)
			{
				// Null slots and zero slots both count as having no eccentricity.
				if(this.Eccs[i] != null && !this.Eccs[i].EqualsZero()) return true;
			}
			return false;
		}

		/// <summary>
		/// Scans all 8 slots, including any past a gap that NoOfValidNodes would not count.
		/// </summary>
		public bool ContainThisNode(string /*NotNullable*/ nodeName)
		{
			foreach(string n in this.Nodes)
			{
				if(n != null && n.Equals(nodeName)) return true;
			}

			return false;
		}


	}

}
