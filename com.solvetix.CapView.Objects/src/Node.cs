/*
 * Holds a structural node: translational and rotational coordinates, lumped masses, six fixity
 * flags, and tags for chord, code and fatigue checks, joint classification, grouting and catenary
 * membership. SetNode gives the copy new vector and flag objects and is used by both Set and the
 * copy constructor. The comparison methods share helpers: Equal1NoNameNoDouble covers the integer,
 * flag and string fields, and EqualDForDouble covers points and masses. EqualD, Equal,
 * EqualInDisplayContent and GetFirstDifference combine these checks in different ways. IsMatched
 * and Update test for, and apply, three whole-node flag patterns chosen by a code.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
	[Serializable()]
    public class Node : Entity
	{
		public Double3D PointT = new Double3D();
		public Double3D PointR = new Double3D();
		public Double3D MassT = new Double3D();
		public Double3D MassR = new Double3D();
		/// <summary>
		/// These are one Bool3D per axis; IsDofFullyFixed treats all six flags being true as fully
		/// fixed.
		/// </summary>
		public Bool3D DofT = new Bool3D();
		public Bool3D DofR = new Bool3D();

		public string ChordName;

		// Code check type for internal use only - not saved into database.
		public int IsCodeCheck = 0; // By default, all nodes are code checked. -1 for not; 1 for yes
		public int IsFatigueCheck = 0; // By default, all nodes are not to be fatigue check. 
		public int JointClassificationType = 0; // Non-user defined - used for fatigue application
		public bool IsRingStiffened = false; // Non-user defined

		// Catenary info.
		public string CatenaryName = null;
        /// <summary>
        /// CatenaryNode holds one of these three values and starts at NON_CATENARAY.
        /// </summary>
        public static int NON_CATENARAY = 0;
        public int CatenaryNode = NON_CATENARAY;
        public static int END_CATENARAY = 1;
        public static int MID_CATENARAY = 2;
		public int GroutedType = 0;

		public Node() : base() {}
		public Node(string name) : base(name) {}

		public Node(Node n) : base((Entity)n)
		{
			if(n != null)
                SetNode(n);
		}

		override public void Set(object o)
		{
			base.Set(o);
			if(o is Node) SetNode((Node)o);
		}

		public void SetNode(Node n)
		{
			// New Double3D and Bool3D instances keep the copy from holding the source's objects;
			// the remaining fields are numbers, flags or strings.
			PointT = new Double3D(n.PointT);
			PointR = new Double3D(n.PointR);
			MassT = new Double3D(n.MassT);
			MassR = new Double3D(n.MassR);
			DofT = new Bool3D(n.DofT);
			DofR = new Bool3D(n.DofR);
			ChordName = n.ChordName;
			IsCodeCheck = n.IsCodeCheck;
			IsFatigueCheck = n.IsFatigueCheck;
			JointClassificationType = n.JointClassificationType;
			IsRingStiffened = n.IsRingStiffened;
			CatenaryName = n.CatenaryName;
			CatenaryNode = n.CatenaryNode;
			GroutedType = n.GroutedType;
		}

		public void SetDefaults()
		{
			base.SetDefaults();
			PointT.SetDefaults();
			PointR.SetDefaults();
			MassT.SetDefaults();
			MassR.SetDefaults();
			DofT.SetDefaults();
			DofR.SetDefaults();
			ChordName = null;
			IsCodeCheck = 0;
			IsFatigueCheck = 0; // By default, all nodes are not to be fatigue check. 
			JointClassificationType = 0;
			IsRingStiffened = false;
			CatenaryName = null;
			CatenaryNode = NON_CATENARAY;
			GroutedType = 0;
		}

		/// <summary>
		/// Returns true only when all six flags are true.
		/// </summary>
		public bool IsDofFullyFixed()
		{
			return this.DofR.IsAllTrue() && this.DofT.IsAllTrue();
		}

		/// <summary>
		/// Both the translational and the rotational mass must be zero.
		/// </summary>
		public bool EqualZeroMass() 
		{
			if(this.MassT.EqualsZero() && this.MassR.EqualsZero()) return true;
			return false;
		}

		/// <summary>
		/// Compares this object to n.
		/// </summary>
		/// <param name="n">The object to compare against.</param>
		/// <returns>True, if the object is the same as n, otherwise false.</returns>
		public bool EqualD(Node n) 
		{
            if (!Equals(n)) return false;
			if(!Equal1D(n)) return false;
			return true; 
		}

		/// <summary>
		/// Checks the name and non-numeric fields first, then the points and masses through EqualD;
		/// unlike EqualD, it does not call Equals.
		/// </summary>
		public bool Equal1D(Node n) 
		{
			if(!EqualNoDouble(n)) return false;
			if(!EqualDForDouble(n)) return false;
			return true; 
		}

		public bool EqualDForLocations(Node n) 
		{
            if (!PointT.EqualD(n.PointT)) return false;
            if (!PointR.EqualD(n.PointR)) return false;
			return true; 
		}

		private bool EqualDForDouble(Node n) 
		{
            if (!PointT.EqualD(n.PointT)) return false;
            if (!PointR.EqualD(n.PointR)) return false;
            if (!MassT.EqualD(n.MassT)) return false;
            if (!MassR.EqualD(n.MassR)) return false;
			return true; 
		}

		private bool EqualNoDouble(Node n) 
		{
			if(!CapObject.EqualD(Name, n.Name)) return false;
			return Equal1NoNameNoDouble(n);
		}

		/// <summary>
		/// Works like Equal1D without the name check, so two nodes with different names but
		/// identical content compare equal.
		/// </summary>
		public bool EqualInDisplayContent(Node n) 
		{
			if(!Equal1NoNameNoDouble(n)) return false;
			return EqualDForDouble(n);
		}

		public bool Equal1NoNameNoDouble(Node n) 
		{
			if(!this.IsCodeCheck.Equals(n.IsCodeCheck)) return false;
			if(!this.IsFatigueCheck.Equals(n.IsFatigueCheck)) return false;
			if(!this.JointClassificationType.Equals(n.JointClassificationType)) return false;
			if(!this.IsRingStiffened.Equals(n.IsRingStiffened)) return false;
			if(!this.CatenaryNode.Equals(n.CatenaryNode)) return false;
			if(!CapObject.EqualD(CatenaryName, n.CatenaryName)) return false;
			if(this.GroutedType != n.GroutedType) return false;

			if(!this.DofT.Equals(n.DofT)) return false;
			if(!this.DofR.Equals(n.DofR)) return false;

			if(!CapObject.EqualD(this.ChordName, n.ChordName)) return false;

			return true;
		}

		/// <summary>
		/// Uses Double3D.Equal for points and masses where Equal1D uses Double3D.EqualD.
		/// </summary>
		override public bool Equal(HasName n1)
		{
			if(!(n1 is Node)) return false;
			Node n = (Node)n1;
			if(this.Id != n.Id) return false;

			if(!EqualNoDouble(n)) return false;

			if(!PointT.Equal(n.PointT)) return false;
			if(!PointR.Equal(n.PointR)) return false;
			if(!MassT.Equal(n.MassT)) return false;
			if(!MassR.Equal(n.MassR)) return false;
			return true;
		}

		/// <summary>
		/// The Id must match before the Equal1D content check runs; Equals is not called here.
		/// </summary>
		public bool EqualForObjectsInTableOnly(HasName n1)
		{
			if(!(n1 is Node)) return false;
			Node n = (Node)n1;
			if(this.Id != n.Id) return false;

			return this.Equal1D(n);
		}

		// To return the first found difference from Equal().
		public string GetFirstDifference(Node n)
		{
            // The checks run in a fixed order and the first mismatch wins, so a node that differs
            // in both name and coordinates reports the name; null means every checked field
            // matches.
            if (!Equals(n)) 
				return "Basic Entity Properties";

			if(!this.IsCodeCheck.Equals(n.IsCodeCheck)) 
				return "IsCodeCheck"; // Used for code check only - internal
			if(!this.IsFatigueCheck.Equals(n.IsFatigueCheck)) 
				return "IsFatigueCheck"; // Used for fatigue only - internal
			if(!this.JointClassificationType.Equals(n.JointClassificationType)) 
				return "JointClassificationType";
			if(this.GroutedType != n.GroutedType)
				return "GroutedType";
			if(!this.IsRingStiffened.Equals(n.IsRingStiffened)) 
				return "IsRingStiffened";

			// Catenary info
			if(!this.CatenaryNode.Equals(n.CatenaryNode)) 
				return "IsCatenaryNode";
			if(!CapObject.EqualD(this.CatenaryName, n.CatenaryName)) 
				return "CatenaryName";

			if(!this.DofT.Equals(n.DofT) || !this.DofR.Equals(n.DofR)) 
				return "Fixity";

			if(!CapObject.EqualD(this.Name, n.Name)) 
				return DcName;

			// The message carries both chord names, each formatted by ObjectUtil.
			if(!CapObject.EqualD(this.ChordName, n.ChordName)) 
				return "ChordName - " +  ObjectUtil.ToStringBlankAsTextNull(this.ChordName) + " : " +  ObjectUtil.ToStringBlankAsTextNull(n.ChordName);

			if(!PointT.EqualD(n.PointT)) 
				return "Node Coordinates";
			if(!PointR.EqualD(n.PointR)) 
				return "Node Coordinates";

			if(!MassT.EqualD(n.MassT)) 
				return "Mass";
			if(!MassR.EqualD(n.MassR)) 
				return "Mass";

			return null;
		}
		
		public void	SetAll6DofsTo(bool toBeFixed)
		{
			this.DofT.SetAllTo(toBeFixed);
			this.DofR.SetAllTo(toBeFixed);
		}

		/// <summary>
		/// Only parameterType 0 is handled. For value1, 1003 matches all six flags false, 1004 all
		/// true, and 1005 translations true with rotations false; anything else gives false.
		/// </summary>
		public bool IsMatched(int parameterType, int value1)
		{
			bool isIt = false;
			if(parameterType == 0)
			{
				if(value1 == 1003)
				{
					isIt = this.DofT.IsAllFalse() && this.DofR.IsAllFalse();
				}
				else if(value1 == 1004)
				{
					isIt = IsDofFullyFixed();
				}
				else if(value1 == 1005)
				{
					isIt = this.DofT.IsAllTrue() && this.DofR.IsAllFalse();
				}
			}

			return isIt;
		}

		/// <summary>
		/// Applies the same three patterns as IsMatched. It returns 1 only if a flag changed, 0
		/// when the node already matched or value1 is unknown, and -1 for any parameterType other
		/// than 0.
		/// </summary>
		public int Update(int parameterType, int value1)
		{
			int nCount = 0;
			if(parameterType == 0)
			{
				if(value1 == 1003)
				{
					if(!this.DofT.IsAllFalse() || !this.DofR.IsAllFalse())
					{
						this.DofT.SetAllTo(false);
						this.DofR.SetAllTo(false);
						nCount = 1;
					}
				}
				else if(value1 == 1004)
				{
					if(!this.DofT.IsAllTrue() || !this.DofR.IsAllTrue())
					{
						this.DofT.SetAllTo(true);
						this.DofR.SetAllTo(true);
						nCount = 1;
					}
				}
				else if(value1 == 1005)
				{
					if(!this.DofT.IsAllTrue() || !this.DofR.IsAllFalse())
					{
						this.DofT.SetAllTo(true);
						this.DofR.SetAllTo(false);
						nCount = 1;
					}
				}
			}
			else 
				nCount = -1;

			return nCount;
		}
		
		/// <summary>
		/// Concatenates the digit of each true flag: 1 to 3 for DofT X, Y and Z, and 4 to 6 for
		/// DofR. For example, DofT all true plus DofR.Z gives "1236", and no true flags give an
		/// empty string.
		/// </summary>
		public string DOfsToMytranNumberString()
		{
			String text = "";
			if(this.DofT.X) text += "1";
			if(this.DofT.Y) text += "2";
			if(this.DofT.Z) text += "3";

			if(this.DofR.X) text += "4";
			if(this.DofR.Y) text += "5";
			if(this.DofR.Z) text += "6";

			return text;
		}
	}

}
