/*
 * Records a member attached at a node, which of its ends is attached, and whether local axes 2 and
 * 3 are free at each end. ConnectedEnd routes the per-end setters and getters, so it must be set
 * before SetFreeLocal2, SetFreeLocal3, FreeLocal2 or FreeLocal3 are used. Separate fields hold
 * support flags and an X-brace flag.
 */
using System;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Report
{
	public class MemberConnected
	{
		public DrGenericMember Member;
		public int ElementType;
		/// <summary>
		/// 0 means the member's NodeI is attached and 1 means NodeJ; it defaults to 0 until a node
		/// matches.
		/// </summary>
		public int ConnectedEnd;
		/// <summary>
		/// Each end starts free on both axes until a setter clears it.
		/// </summary>
		public bool IEndFreeLocal2 = true;
		public bool IEndFreeLocal3 = true;
		public bool JEndFreeLocal2 = true;
		public bool JEndFreeLocal3 = true;
		public bool FreeLocal2Support;
		public bool FreeLocal3Support;
		public bool IsXBraceSupport;

		public MemberConnected(bool freeLocal2,bool freeLocal3, bool isXBraceSupport)
		{
			Set(freeLocal2, freeLocal3, isXBraceSupport);
		}
		public void Set(bool freeLocal2,bool freeLocal3, bool isXBraceSupport)
		{
			FreeLocal2Support = freeLocal2;
			FreeLocal3Support = freeLocal3;
			IsXBraceSupport = isXBraceSupport;
		}
		public MemberConnected(MemberConnected mc)
		{
			Member = mc.Member;
			ElementType = mc.ElementType;
			ConnectedEnd = mc.ConnectedEnd;
			IEndFreeLocal2 = mc.IEndFreeLocal2;
			IEndFreeLocal3 = mc.IEndFreeLocal3;
			JEndFreeLocal2 = mc.JEndFreeLocal2;
			JEndFreeLocal3 = mc.JEndFreeLocal3;
			FreeLocal2Support = mc.FreeLocal2Support;
			FreeLocal3Support = mc.FreeLocal3Support;
		}
		/// <summary>
		/// ElementType is looked up from the member's name; with a null member it stays 0.
		/// </summary>
		public MemberConnected(DrGenericMember mem)
		{
			Member = mem;
			if (mem != null)
				ElementType = DbGroup.GetElementType(mem.Name);
		}
		public MemberConnected(DrGenericMember mem, int eType,String node)
		{
			Member = mem;
			ElementType = eType;

			SetConnectedEnd(node);
		}
		/// <summary>
		/// Any value other than 0 becomes 0, so the result is always 0 or 1.
		/// </summary>
		public void SetOppositeEnd()
		{
			if (ConnectedEnd==0)
				ConnectedEnd=1;
			else
				ConnectedEnd=0;
		}
		/// <summary>
		/// Tries the nodes in order and stops at the first one that matches either end; with no
		/// match, ConnectedEnd keeps its previous value.
		/// </summary>
		public bool SetConnectedEnd(ArrayList nodes)
		{
		 	foreach (string node in nodes)
				 if (SetConnectedEnd(node))
					 return true;

			return false;
		}
		private bool SetConnectedEnd(String node)
		{
			bool isConnected=false;
			if (Member != null)
			{
				if (node.Equals(Member.NodeI))
				{
					ConnectedEnd= 0;
					isConnected=true;
				}
				else if (node.Equals(Member.NodeJ))
				{
					ConnectedEnd= 1;
					isConnected=true;
				}
			}
			return isConnected;
		}
		public void SetFreeLocal2(bool freeLocal2)
		{
			if (ConnectedEnd==0)
				IEndFreeLocal2 = freeLocal2;
			else
				JEndFreeLocal2 = freeLocal2;
		}
		public void SetFreeLocal3(bool freeLocal3)
		{
			if (ConnectedEnd==0)
				IEndFreeLocal3 = freeLocal3;
			else
				JEndFreeLocal3 = freeLocal3;
		}
		public bool FreeLocal2()
		{
			if (ConnectedEnd==0)
				return IEndFreeLocal2;
			return JEndFreeLocal2;
		}
		public bool FreeLocal3()
		{
			if (ConnectedEnd==0)
				return IEndFreeLocal3;
			return JEndFreeLocal3;
		}
		public String GetConnectedNode()
		{
			String str=null;
			if (Member != null)
			{
				str = Member.NodeI;
				if (ConnectedEnd==1)
					str = Member.NodeJ;
			}
			return str;
		}
		/// <summary>
		/// For a J-end connection the local-1 direction is negated, so both cases are expressed
		/// relative to the connected node; null is returned when there is no member.
		/// </summary>
		public Double3D GetLocal1DirFromConnectedNode()
		{
			Double3D dir=null;
			if (Member != null)
			{
				dir = Member.GetLocal1Dir();
				if (ConnectedEnd == 1)
					dir.MultipliedBy(-1);
			}
			return dir;
		}
		/// <summary>
		/// Only element type 6 counts as non-structural.
		/// </summary>
		public bool IsStructuralMember()
		{
			return ElementType != 6;
		}
	}
}
