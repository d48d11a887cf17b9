/*
 * Holds a solid element as a material name, a node-name array (eight slots by default) and an
 * output code, on top of the inherited entity data. Copying through the constructor or Set resizes
 * the node array to the source's length before copying each name. Equality compares Id, names,
 * material, every node slot and the output code.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	public class Solid3DElem : Entity
	{
		public String MatName;
		public String[] Nodes = new String[8];
		public int OutputCode;

		public Solid3DElem() : base()
		{
			SetDefaults();
		}
		public Solid3DElem(Solid3DElem q) : base(q)
		{
			if (q != null)
				SetSolid3DElem(q);
		}
		public override void Set(Object o)
		{
			base.Set(o);
			if (o is Solid3DElem)
				SetSolid3DElem((Solid3DElem)o);
		}

		public override void SetDefaults()
		{
			base.SetDefaults();
			MatName = null;
			ClearNodes(8);
			OutputCode = 0;
		}

		/// <summary>
		/// Replaces the array only when the size differs, so a same-size call keeps the existing
		/// names instead of clearing them.
		/// </summary>
		public void ClearNodes(int noNodes)
		{
			if (noNodes != Nodes.Length)
				Nodes = new String[noNodes];
		}
		public void SetNodes(String str)
		{
			for (int i = 0; i < Nodes.Length; i++)
				Nodes[i] = str;
		}
		public void SetSolid3DElem(Solid3DElem q)
		{
			Name = q.Name;
			MatName = q.MatName;
			if (Nodes.Length != q.Nodes.Length)
				Nodes = new String[q.Nodes.Length];
			for (int i = 0; i < Nodes.Length; i++)
				Nodes[i] = q.Nodes[i];
			OutputCode = q.OutputCode;
		}

		public override bool Equal(HasName n1)
		{
			if (!(n1 is Solid3DElem))
				return false;
			if (!Equals((Entity)n1))
				return false;
			Solid3DElem q = (Solid3DElem)n1;
			if (Id != q.Id)
				return false;	
			if (!Equal0(q))
				return false;
			return true;
		}
		public bool EqualD(Solid3DElem qe)
		{
			return Equal(qe);
		}

		private bool Equal0(Solid3DElem q)
		{
			if (!CapObject.EqualD(Name, q.Name))
				return false;
			if (!CapObject.EqualD(MatName, q.MatName))
				return false;
			if (Nodes.Length != q.Nodes.Length)
				return false;
			for (int i = 0; i < Nodes.Length; i++)
			{
				if (!CapObject.EqualD(Nodes[i], q.Nodes[i]))
					return false;
			}
			if (OutputCode != q.OutputCode)
				return false;
			return true;
		}

		/// <summary>
		/// Like Equal but skips the inherited Entity comparison.
		/// </summary>
		public bool EqualForObjectsInTableOnly(HasName hn)
		{
			if (!(hn is Solid3DElem))
				return false;
			Solid3DElem q = (Solid3DElem)hn;
			if (Id != q.Id)
				return false;	
			if (!Equal0(q))
				return false;
			return true;
		}

		/// <summary>
		/// Counts leading slots up to the first null, empty or "null" (any case) name, so
		/// {a,b,null,c} gives 2.
		/// </summary>
		public int NoOfValidNodes()
		{
			int i = 0;
			for (i = 0; i < Nodes.Length; i++)
			{
				if (Nodes[i]==null || 
					"null".Equals(Nodes[i].ToLower()) ||
					Nodes[i].Equals(""))
					break;
			}
			return i;
		}

		public bool ContainThisNode(String nodeName)
		{
			foreach (String str in Nodes)
			{
				if (str != null && str.Equals(nodeName))
					return true;
			}
			return false;
		}
	}
}
