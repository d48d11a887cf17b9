/*
 * Named sub-model that groups the names of members, added nodes, nodal forces, nodal displacements
 * and temperature forces. It also holds a sorted map from node name to Bool6D fixity. Set copies
 * another sub-model into this one and rebuilds each fixity entry as a new Bool6D.
 * EqualUnderDisplay compares the five lists and the fixity map but not the name. ClearBasketLists
 * empties all six collections and keeps the name.
 */
using System.Collections;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Objects
{
	public class SubModel : HasName
	{
		#region variables
		public ArrayList AdditionalNodes = new ArrayList();
		public ArrayList MemberNames = new ArrayList();
		public ArrayList NodalForceNames = new ArrayList();
		public ArrayList NodalDispNames = new ArrayList();
		public ArrayList TemperatureForceNames = new ArrayList();
		/// <summary>
		/// Keys are node names held as strings and values are Bool6D, since Set and EqualFixity
		/// cast them that way.
		/// </summary>
		public SortedList NodesWithModifiedFixity = new SortedList();
		
		#endregion variables

		#region accessor
		public string SubModelName { get { return this.Name; } set { this.Name = value; } }
		#endregion accessor

		#region constructors
		public SubModel() : base() {}
		public SubModel(string name) : base(name) {	}
		/// <summary>
		/// Copies through Set, so nesc must not be null.
		/// </summary>
		public SubModel(SubModel nesc) { Set(nesc); }
		#endregion constructors		

		#region func
		public void ClearBasketLists()
		{
			MemberNames.Clear();
			AdditionalNodes.Clear();
			NodalForceNames.Clear();
			NodalDispNames.Clear();
			TemperatureForceNames.Clear();	
			NodesWithModifiedFixity.Clear();		
		}
		/// <summary>
		/// The nodal force, displacement and temperature lists do not count. Only members and
		/// fixity changes make this false.
		/// </summary>
		public bool IsStiffnessEmpty()
		{
			return (MemberNames.Count==0 && this.NodesWithModifiedFixity.Count==0);
		}
		public bool IsAllDefault()
		{
			// Always returns false, whatever the contents.
			return false;
		}
		public void Set(SubModel sModel)
		{			
			this.Name = sModel.Name;
			VectorUtil.Set(sModel.AdditionalNodes, AdditionalNodes);
			VectorUtil.Set(sModel.MemberNames, MemberNames);			
			VectorUtil.Set(sModel.NodalForceNames, NodalForceNames);			
			VectorUtil.Set(sModel.NodalDispNames, NodalDispNames);			
			VectorUtil.Set(sModel.TemperatureForceNames, TemperatureForceNames);
			NodesWithModifiedFixity.Clear();
			// Each entry gets a new Bool6D built from the source value instead of the source
			// object itself.
			foreach(string key in sModel.NodesWithModifiedFixity.GetKeyList())
				NodesWithModifiedFixity.Add(key, (new Bool6D((Bool6D)sModel.NodesWithModifiedFixity[key])));
			
		}
		#endregion func

		#region Object overrides
		public bool EqualUnderDisplay(SubModel sModel)
		{		
			if(sModel==null) return false;
			// The name is not part of this comparison.
			if(!ObjectUtil.EqualOfTwoNameArrayLists(this.AdditionalNodes, sModel.AdditionalNodes))
				return false;
			if(!ObjectUtil.EqualOfTwoNameArrayLists(this.MemberNames, sModel.MemberNames)) 
				return false;
			if(!ObjectUtil.EqualOfTwoNameArrayLists(this.NodalForceNames, sModel.NodalForceNames))
				return false;			
			if(!ObjectUtil.EqualOfTwoNameArrayLists(this.NodalDispNames, sModel.NodalDispNames)) 
				return false;				
			if(!ObjectUtil.EqualOfTwoNameArrayLists(this.TemperatureForceNames, sModel.TemperatureForceNames))
				return false;
			if(!EqualFixity(this.NodesWithModifiedFixity, sModel.NodesWithModifiedFixity))
				return false;
			return true;

		}
		static bool EqualFixity(SortedList list1, SortedList list2)
		{
			// Counts and key lists are checked before values, so each list2[key] lookup below
			// happens only after the keys have been compared.
			if(list1.Count != list2.Count) return false;			
			if(!ObjectUtil.EqualOfTwoNameArrayLists(list1.GetKeyList(), list2.GetKeyList())) return false;

			foreach(string key in list1.GetKeyList())
			{
				if(!((Bool6D)list2[key]).Equal((Bool6D)list1[key])) 
					return false;
			}
			return true;
		}

		#endregion Object overrides
	}
}
