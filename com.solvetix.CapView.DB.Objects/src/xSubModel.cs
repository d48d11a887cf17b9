/*
 * Extends SubModel with nine name-keyed "participated" lists of nodes, members, groups and nodal
 * loads. ReSetParticipatedLists rebuilds these lists by looking up the base name lists in the
 * DbScreen tables, so the lists are stale until it runs again. The getters return the global
 * tables instead when the stiffness set is empty. Cleanup methods filter entity lists against the
 * participated lists and renumber them, and the selection methods move names between the screen
 * selection and the base name lists.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects{
	/// <summary>
	/// xSubModel class.
	/// </summary>
	public class xSubModel : CapView.Objects.SubModel, IXmlRecord {
		/// <summary>
		/// Filled only by ReSetParticipatedLists and emptied by ClearParticipatedLists; while the
		/// stiffness set is empty they stay empty and every getter returns the matching global list
		/// instead.
		/// </summary>
		private SortedList ParticipatedNodeList = new SortedList();
		private SortedList ParticipatedMemberList = new SortedList();
		private SortedList ParticipatedMemGroupList = new SortedList();
		private SortedList ParticipatedNodalForceList = new SortedList();
		/// <summary>
		/// Case lists are keyed by the case name that GroupBase.GetGroupName derives from each load
		/// name, so many loads of one case add one entry.
		/// </summary>
		private SortedList ParticipatedNodalForceCaseList = new SortedList();
		private SortedList ParticipatedNodalDispList = new SortedList();
		private SortedList ParticipatedNodalDispCaseList = new SortedList();
		private SortedList ParticipatedNodalTempList = new SortedList();
		private SortedList ParticipatedNodalTempCaseList = new SortedList();

		/// <summary>
		/// Unlike the other getters, this falls back on an empty list rather than on
		/// IsStiffnessEmpty, so a rebuild that found no nodes also exposes every node; the fallback
		/// is the DbNode.List object itself, not a new list.
		/// </summary>
		public SortedList GetParticipatedNodeList(){
			if(ParticipatedNodeList.Count == 0)return DbNode.List;
			return ParticipatedNodeList;
		}
		/// <summary>
		/// Entries come out in the SortedList key order of node names, and only those whose
		/// QuerySelected is true are kept.
		/// </summary>
		public ArrayList GetSelectedParticipatedNodeList(){
			ArrayList giv = new ArrayList();
			foreach(DrNode dr in GetParticipatedNodeList().GetValueList()){
				if(dr.QuerySelected)giv.Add(dr);
			}
			return giv;
		}
		/// <summary>
		/// SortedList.Contains tests keys, so the match is on node name.
		/// </summary>
		public bool IsValidNode(string nodeName){
			return GetParticipatedNodeList().Contains(nodeName);
		}

		/// <summary>
		/// With an empty stiffness set, the element lists of twelve DbScreen tables are merged into
		/// a new SortedList on every call; otherwise the stored list is returned.
		/// </summary>
		public SortedList GetParticipatedMemberList(){
			if(IsStiffnessEmpty()){
				SortedList pml = new SortedList();
				VectorUtil.Add(DbScreen.GenericMember.GetList(),pml);
				VectorUtil.Add(DbScreen.PileElem.GetList(),pml);
				VectorUtil.Add(DbScreen.QuadElem.GetList(),pml);
				VectorUtil.Add(DbScreen.Solid3DElem.GetList(),pml);
				VectorUtil.Add(DbScreen.CableElem.GetList(),pml);
				VectorUtil.Add(DbScreen.GapElem.GetList(),pml);
				VectorUtil.Add(DbScreen.WaveInDeckE.GetList(),pml);
				VectorUtil.Add(DbScreen.WindLoadE.GetList(),pml);
				VectorUtil.Add(DbScreen.LumpedNodeE.GetList(),pml);
				VectorUtil.Add(DbScreen.FroudeKrylovWaveE.GetList(),pml);
				VectorUtil.Add(DbScreen.DiffractionBasedWaveE.GetList(),pml);
				VectorUtil.Add(DbScreen.SlipSlideE.GetList(),pml);

				return pml;
			}
			return ParticipatedMemberList;
		}
		/// <summary>
		/// Outside the fallback, a new list holding only the DrGenericMember entries of the
		/// participated members is built, keyed by each entry's Name.
		/// </summary>
		public SortedList GetParticipatedGenericMemberList(){
			if(IsStiffnessEmpty())return DbScreen.GenericMember.GetList();

			SortedList pmgenericl = new SortedList();
			foreach(object en in ParticipatedMemberList.GetValueList()){
				if(en is DrGenericMember)pmgenericl.Add(((HasName)en).Name,en);
			}
			return pmgenericl;
		}
		/// <summary>
		/// Every value must be an Entity, or the foreach cast throws.
		/// </summary>
		public ArrayList GetSelectedParticipatedMemberList(){
			ArrayList giv = new ArrayList();
			foreach(Entity dr in GetParticipatedMemberList().GetValueList()){
				if(dr.QuerySelected)giv.Add(dr);
			}
			return giv;
		}
		public bool IsValidMember(string memName){
			return GetParticipatedMemberList().Contains(memName);
		}
		/// <summary>
		/// This and the following getters share one pattern: the global list when the stiffness set
		/// is empty, otherwise the list built by ReSetParticipatedLists.
		/// </summary>
		public SortedList GetParticipatedMemGroupList(){
			if(IsStiffnessEmpty())return DbGroup.List;
			return ParticipatedMemGroupList;
		}
		public SortedList GetParticipatedNodalForceList(){
			if(IsStiffnessEmpty())return DbNodalForce.List;
			return ParticipatedNodalForceList;
		}
		public SortedList GetParticipatedNodalForceCaseList(){
			if(IsStiffnessEmpty())return DbNodalForceCase.List;
			return ParticipatedNodalForceCaseList;
		}
		public SortedList GetParticipatedNodalDispList(){
			if(IsStiffnessEmpty())return DbNodalDisp.List;
			return ParticipatedNodalDispList;
		}
		public SortedList GetParticipatedNodalDispCaseList(){
			if(IsStiffnessEmpty())return DbNodalDispCase.List;
			return ParticipatedNodalDispCaseList;
		}
		public SortedList GetParticipatedNodalTempList(){
			if(IsStiffnessEmpty())return DbNodalTemperature.List;
			return ParticipatedNodalTempList;
		}
		public SortedList GetParticipatedNodalTempCaseList(){
			// The fallback for temperature cases is the DbLoadPatternTemperature list.
			if(IsStiffnessEmpty())return DbLoadPatternTemperature.List;
			return ParticipatedNodalTempCaseList;
		}

		public xSubModel() : base(){}
		/// <summary>
		/// Copies only what the SubModel copy constructor copies; the participated lists start
		/// empty.
		/// </summary>
		public xSubModel(xSubModel nesc) : base(nesc){}
		public xSubModel(string name) : base(name){}
		/// <summary>
		/// Throws InvalidCastException unless ixml is a SubModel; only base state is copied, so
		/// ReSetParticipatedLists is needed afterwards.
		/// </summary>
		public void Set(IXmlRecord ixml){
			SubModel p = (SubModel)ixml;
			base.Set(p);
		}
		/// <summary>
		/// obj must be an xSubModel; the result is a new copy built by the copy constructor.
		/// </summary>
		public object NewObject(object obj){
			return new xSubModel((xSubModel)obj);
		}
		public bool EqualUnderDisplay(IXmlRecord anotherRecord){
			SubModel p = (SubModel)anotherRecord;
			return base.EqualUnderDisplay(p);
		}
		/// <summary>
		/// Skips null, empty and already-present names, which keeps SortedList.Add from throwing on
		/// a duplicate key; names that DbNode.GetNode cannot resolve are dropped silently.
		/// </summary>
		private void Add2NodeList(string nName, SortedList nodeList){
			if(nName==null || nName.Length==0 || nodeList.Contains(nName))return;
			DrNode nd = DbNode.GetNode(nName);
			if(nd!=null)nodeList.Add(nName,nd);
		}
		/// <summary>
		/// The group key comes from GroupBase.GetGroupNameWithDash; members sharing that key add
		/// the group once, and a null key or unknown group adds nothing.
		/// </summary>
		private void Add2GroupList(string mName, SortedList groupList){
			string name = GroupBase.GetGroupNameWithDash(mName);
			if(name==null || groupList.Contains(name))return;
			DrGroup gr = DbGroup.GetGroup(name);
			if(gr == null)return;
			groupList.Add(name,gr);
		}
		/// <summary>
		/// After a successful NDC.Get, the code reads NDC.NodalDispCase as the record that was
		/// found; an unknown case adds nothing.
		/// </summary>
		private void Add2NDCList(string mName, SortedList ndcList){
			string name = GroupBase.GetGroupName(mName);
			if(name==null || ndcList.Contains(name))return;
			if(DbStatic.NDC.Get(name)){
				ndcList.Add(name,DbStatic.NDC.NodalDispCase);
			}
		}
		/// <summary>
		/// Same lookup pattern as Add2NDCList, against the nodal force cases.
		/// </summary>
		private void Add2NFCList(string mName, SortedList nfcList){
			string name = GroupBase.GetGroupName(mName);
			if(name==null || nfcList.Contains(name))return;
			if(DbStatic.NFC.Get(name)){
				nfcList.Add(name,DbStatic.NFC.NodalForceCase);
			}
		}
		/// <summary>
		/// Same lookup pattern, against the temperature load patterns.
		/// </summary>
		private void Add2NTCList(string mName, SortedList ntcList){
			string name = GroupBase.GetGroupName(mName);
			if(name==null || ntcList.Contains(name))return;
			if(DbStatic.LPTemperature.Get(name)){
				ntcList.Add(name,DbStatic.LPTemperature.LoadPatternT);
			}
		}
		/// <summary>
		/// Clears only the derived lists; the base name lists that feed them are kept.
		/// </summary>
		private void ClearParticipatedLists(){
			ParticipatedNodeList.Clear();
			ParticipatedMemberList.Clear();
			ParticipatedMemGroupList.Clear();
			ParticipatedNodalForceCaseList.Clear();
			ParticipatedNodalForceList.Clear();
			ParticipatedNodalDispCaseList.Clear();
			ParticipatedNodalDispList.Clear();
			ParticipatedNodalTempCaseList.Clear();
			ParticipatedNodalTempList.Clear();
		}

		/// <summary>
		/// Clearing first removes stale entries, and the early return leaves the lists empty so the
		/// getters use the global tables.
		/// </summary>
		public void ReSetParticipatedLists(){
			ClearParticipatedLists();
			if(IsStiffnessEmpty())return;
			
			// Nodes named directly and nodes with modified fixity take part even when no member
			// uses them.
			foreach(string name in AdditionalNodes){
				Add2NodeList(name, ParticipatedNodeList);
			}
			foreach(string name in NodesWithModifiedFixity.GetKeyList()){
				Add2NodeList(name, ParticipatedNodeList);
			}
			// Each name goes to the first table whose Get succeeds, in the order below; a name
			// found in no table is skipped. Each table's current-record property is read right
			// after its Get. ParticipatedMemberList.Add is unguarded, so MemberNames must hold no
			// repeats, which AddSelectedTo keeps.
			foreach(string name in MemberNames){
				if(DbScreen.GenericMember.Get(name)){
					DrGenericMember mem = DbScreen.GenericMember.GenMember;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeI, ParticipatedNodeList);
					Add2NodeList(mem.NodeJ, ParticipatedNodeList);
					Add2NodeList(mem.GetNodeK(), ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.PileElem.Get(name)){
					DrPileElem mem = DbScreen.PileElem.PileElem;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeIFreeField, ParticipatedNodeList);
					Add2NodeList(mem.NodeJPile, ParticipatedNodeList);
					Add2NodeList(mem.NodeKAxialDir, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.GapElem.Get(name)){
					DrGapElement mem = DbScreen.GapElem.GapElem;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.Node1N, ParticipatedNodeList);
					Add2NodeList(mem.Node2I, ParticipatedNodeList);
					Add2NodeList(mem.Node3J, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.QuadElem.Get(name)){
					DrQuadElem mem = DbScreen.QuadElem.QuadElem;
					ParticipatedMemberList.Add(name, mem);
					// Every slot of the node array is tried; empty or null slots are skipped by
					// Add2NodeList.
					for(int i = 0; i < mem.Nodes.Length; i++)Add2NodeList(mem.Nodes[i], ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.Solid3DElem.Get(name)){
					DrSolid3DElem mem = DbScreen.Solid3DElem.Solid3DElem;
					ParticipatedMemberList.Add(name, mem);
					for(int i = 0; i < mem.Nodes.Length; i++)Add2NodeList(mem.Nodes[i], ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.LumpedNodeE.Get(name)){
					// Lumped-node elements bring four connection nodes, I, J, K and N.
					DrLumpedNode mem = DbScreen.LumpedNodeE.LumpedNode1;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeI, ParticipatedNodeList);
					Add2NodeList(mem.NodeJ, ParticipatedNodeList);
					Add2NodeList(mem.NodeK, ParticipatedNodeList);
					Add2NodeList(mem.NodeN, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.CableElem.Get(name)){
					DrCableElem mem = DbScreen.CableElem.CableElem;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeIConnect, ParticipatedNodeList);
					Add2NodeList(mem.NodeJAnchor, ParticipatedNodeList);
					Add2NodeList(mem.NodeKDirection, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.SlipSlideE.Get(name)){
					DrSlipSlideElem mem = DbScreen.SlipSlideE.DrSlipSlideElem1;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.SlipNode, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.WindLoadE.Get(name)){
					DrWindLoadElem mem = DbScreen.WindLoadE.WindLoadElem;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeRef, ParticipatedNodeList);
					// Wind-load elements add their reference node and then each structural node.
					foreach(string node in mem.StructuralNodes){
						Add2NodeList(node, ParticipatedNodeList);
					}
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.WaveInDeckE.Get(name)){
					DrWaveInDeck mem = DbScreen.WaveInDeckE.WaveInDeck;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.CenterNode, ParticipatedNodeList);
					foreach(string node in mem.Nodes){
						Add2NodeList(node, ParticipatedNodeList);
					}
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.FroudeKrylovWaveE.Get(name)){
					DrFroudeKrylovWave mem = DbScreen.FroudeKrylovWaveE.FroudeKrylovWave1;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeN, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}else if(DbScreen.DiffractionBasedWaveE.Get(name)){
					DrDiffractionBasedWave mem = DbScreen.DiffractionBasedWaveE.DiffractionBasedWave1;
					ParticipatedMemberList.Add(name, mem);
					Add2NodeList(mem.NodeN, ParticipatedNodeList);
					Add2GroupList(name, ParticipatedMemGroupList);
				}
			}

			// This list holds both DrNodalForce and DrMemberLoad entries; member loads add only
			// their case, no node.
			foreach(string name in NodalForceNames){
				if(DbScreen.NodalForce.Get(name)){
					DrNodalForce mem = DbScreen.NodalForce.NodalForce;
					ParticipatedNodalForceList.Add(name, mem);
					Add2NodeList(mem.Node, ParticipatedNodeList);
					Add2NFCList(name, ParticipatedNodalForceCaseList);
				}else if(DbScreen.MemLoad.Get(name)){
					DrMemberLoad mem = DbScreen.MemLoad.MemberLoad;
					ParticipatedNodalForceList.Add(name, mem);
					Add2NFCList(name, ParticipatedNodalForceCaseList);
				}
			}
			// Displacements add their node and their case from the NDC table.
			foreach(string name in NodalDispNames){
				if(DbScreen.NodalDisp.Get(name)){
					DrNodalDisp mem = DbScreen.NodalDisp.NodalDisp;
					ParticipatedNodalDispList.Add(name, mem);
					Add2NodeList(mem.Node, ParticipatedNodeList);
					Add2NDCList(name, ParticipatedNodalDispCaseList);
				}
			}
			// Temperatures add their node and their case from the temperature load-pattern table.
			foreach(string name in TemperatureForceNames){
				if(DbScreen.NodalTemperat.Get(name)){
					DrNodalTemperature mem = DbScreen.NodalTemperat.NodalTemp;
					ParticipatedNodalTempList.Add(name, mem);
					Add2NodeList(mem.Node, ParticipatedNodeList);
					Add2NTCList(name, ParticipatedNodalTempCaseList);
				}
			}
		}
		/// <summary>
		/// With an empty stiffness set the input list comes back untouched. Otherwise every
		/// entity's ObjectNumber is set to 0 and those whose name is a participated member are
		/// kept, still numbered 0.
		/// </summary>
		public IList CleanupMembers(IList eList){
			if(IsStiffnessEmpty())return eList;
			ArrayList giv = new ArrayList();
			foreach(Entity en in eList){
				en.ObjectNumber = 0;
				if(ParticipatedMemberList.Contains(en.Name)){
					giv.Add(en);
				}
			}
			return giv;
		}
		/// <summary>
		/// eList must hold only DrNodalForce, or the foreach cast throws. Kept entries are numbered
		/// 1, 2, … in input order. For example, with three forces where the second's node is
		/// outside, they get 1, 0 and 2, and two are returned.
		/// </summary>
		public ArrayList CleanupNodalForces(ArrayList eList){
			if(IsStiffnessEmpty())return eList;
			ArrayList giv = new ArrayList();
			SortedList forceList = GetParticipatedNodalForceList();
			SortedList nodeList = GetParticipatedNodeList();
			int objs = 1;
			foreach(DrNodalForce en in eList){
				en.ObjectNumber = 0;
				if(forceList.Contains(en.Name) && nodeList.Contains(en.Node)){
					en.ObjectNumber = objs;
					giv.Add(en);
					objs++;
				}
			}
			return giv;
		}
		/// <summary>
		/// Same filtering and numbering as CleanupNodalForces, for temperatures against the
		/// participated temperature list.
		/// </summary>
		public ArrayList CleanupNodalTemperature(ArrayList eList){
			if(IsStiffnessEmpty())return eList;
			ArrayList giv = new ArrayList();
			SortedList forceList = GetParticipatedNodalTempList();
			SortedList nodeList = GetParticipatedNodeList();
			int objs = 1;
			foreach(DrNodalTemperature en in eList){
				en.ObjectNumber = 0;
				if(forceList.Contains(en.Name) && nodeList.Contains(en.Node)){
					en.ObjectNumber = objs;
					giv.Add(en);
					objs++;
				}
			}
			return giv;
		}
		/// <summary>
		/// Same as CleanupNodalForces for displacements; the name test reads the field directly,
		/// which equals forceList here because the stiffness set is not empty.
		/// </summary>
		public ArrayList CleanupNodalDisp(ArrayList eList){
			if(IsStiffnessEmpty())return eList;
			ArrayList giv = new ArrayList();
			SortedList forceList = GetParticipatedNodalDispList();
			SortedList nodeList = GetParticipatedNodeList();
			int objs = 1;
			foreach(DrNodalDisp en in eList){
				en.ObjectNumber = 0;
				if(ParticipatedNodalDispList.Contains(en.Name) && nodeList.Contains(en.Node)){
					en.ObjectNumber = objs;
					giv.Add(en);
					objs++;
				}
			}
			return giv;
		}

		/// <summary>
		/// Clears every screen selection, then selects each named record and redraws. For members,
		/// the first table in the order below that holds the name wins. The count returned is the
		/// number of records selected, and nodes with modified fixity are not selected here.
		/// </summary>
		public int QueryClearAndSelect(){
			DbScreen.ClearSelectedAll();
			int i = 0;
			foreach(string name in AdditionalNodes){
				Select(name, DbScreen.Node, ref i);
			}
			foreach(string name in MemberNames){
				if(Select(name, DbScreen.GenericMember, ref i))continue;
				if(Select(name, DbScreen.PileElem, ref i))continue;
				if(Select(name, DbScreen.GapElem, ref i))continue;
				if(Select(name, DbScreen.LumpedNodeE, ref i))continue;
				if(Select(name, DbScreen.QuadElem, ref i))continue;
				if(Select(name, DbScreen.Solid3DElem, ref i))continue;
				if(Select(name, DbScreen.CableElem, ref i))continue;
				if(Select(name, DbScreen.WaveInDeckE, ref i))continue;
				if(Select(name, DbScreen.WindLoadE, ref i))continue;
				if(Select(name, DbScreen.FroudeKrylovWaveE, ref i))continue;
				if(Select(name, DbScreen.DiffractionBasedWaveE, ref i))continue;
				Select(name, DbScreen.SlipSlideE, ref i);
			}
			foreach(string name in NodalForceNames){
				if(Select(name, DbScreen.NodalForce, ref i))continue;
				Select(name, DbScreen.MemLoad, ref i);
			}
			foreach(string name in NodalDispNames){
				Select(name, DbScreen.NodalDisp, ref i);
			}
			foreach(string name in TemperatureForceNames){
				Select(name, DbScreen.NodalTemperat, ref i);
			}
			DbScreen.NewDraw();
			return i;
		}
		/// <summary>
		/// On a hit, dbEntity.ODr, the record that Get just found, is marked selected and the
		/// counter is incremented.
		/// </summary>
		public bool Select(string name, DbEntityListHasName dbEntity, ref int i){
			if(dbEntity.Get(name)){
				DbEntity.UpdateQuery(dbEntity.ODr,true);
				i++;
				return true;
			}
			return false;
		}
		/// <summary>
		/// Copies the selected names of each screen table into the matching base name list and
		/// returns how many were new. The participated lists stay unchanged until
		/// ReSetParticipatedLists runs, and no redraw happens here.
		/// </summary>
		public int AddSelected(){
			return 
				  AddSelectedTo(AdditionalNodes,DbScreen.Node.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.GenericMember.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.GapElem.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.PileElem.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.QuadElem.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.Solid3DElem.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.CableElem.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.WaveInDeckE.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.WindLoadE.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.LumpedNodeE.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.FroudeKrylovWaveE.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.DiffractionBasedWaveE.GetSelectedNameList())
				+ AddSelectedTo(MemberNames,DbScreen.SlipSlideE.GetSelectedNameList())
				
				+ AddSelectedTo(NodalForceNames,DbScreen.NodalForce.GetSelectedNameList())
				+ AddSelectedTo(NodalForceNames,DbScreen.MemLoad.GetSelectedNameList())

				+ AddSelectedTo(NodalDispNames,DbScreen.NodalDisp.GetSelectedNameList())

				+ AddSelectedTo(TemperatureForceNames,DbScreen.NodalTemperat.GetSelectedNameList());
		}
		/// <summary>
		/// Names already present are skipped, which keeps the list free of repeats. For example,
		/// names [A] with selected [A, B] become [A, B], and the call returns 1.
		/// </summary>
		public static int AddSelectedTo(ArrayList names, ArrayList selectedList){
			int i = 0;
			foreach(string name in selectedList){
				if(names.Contains(name))continue;
				i++;
				names.Add(name);
			}
			return i;
		}
		/// <summary>
		/// Removes the selected names of each table from the matching base name list, redraws, and
		/// returns how many were removed.
		/// </summary>
		public int RemovedSelected(){
			int i = 
				  RemovedSelectedFrom(AdditionalNodes,DbScreen.Node.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.GenericMember.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.GapElem.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.PileElem.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.CableElem.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.QuadElem.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.Solid3DElem.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.WaveInDeckE.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.WindLoadE.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.LumpedNodeE.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.FroudeKrylovWaveE.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.DiffractionBasedWaveE.GetSelectedNameList())
				+ RemovedSelectedFrom(MemberNames,DbScreen.SlipSlideE.GetSelectedNameList())
				
				+ RemovedSelectedFrom(NodalForceNames,DbScreen.NodalForce.GetSelectedNameList())
				+ RemovedSelectedFrom(NodalForceNames,DbScreen.MemLoad.GetSelectedNameList())

				+ RemovedSelectedFrom(NodalDispNames,DbScreen.NodalDisp.GetSelectedNameList())

				+ RemovedSelectedFrom(TemperatureForceNames,DbScreen.NodalTemperat.GetSelectedNameList());
			DbScreen.NewDraw();
			return i;
		}
		private int RemovedSelectedFrom(ArrayList names, ArrayList selectedList){
			int i = 0;
			foreach(string name in selectedList){
				// ArrayList.Remove deletes only the first occurrence, which is enough because
				// AddSelectedTo keeps the names unique.
				if(!names.Contains(name))continue;
				i++;
				names.Remove(name);
			}
			return i;
		}

		/// <summary>
		/// Acts only on a Yes answer: it clears the participated lists and calls ClearBasketLists;
		/// any other answer changes nothing.
		/// </summary>
		public void EmptyAll(){
			if(DialogResult.Yes.Equals(com.solvetix.UtilG.MessageUtil.Confirmation("Do you really want to empty all the added objects?")))
				{
				ClearParticipatedLists();
				ClearBasketLists();
			}
		}
		/// <summary>
		/// A null result tells the caller not to filter, because the stiffness set is empty.
		/// Invalid names are collected only when a list is passed in.
		/// </summary>
		private ArrayList GetValidNodeNameList(string[] nodeNames, ArrayList invalidNodeNames){
			if(IsStiffnessEmpty())return null;
			ArrayList vlist = new ArrayList();
			SortedList nodes = GetParticipatedNodeList();
			foreach(string name in nodeNames){
				if(nodes.Contains(name)){
					vlist.Add(name);
				}else{
					if(invalidNodeNames!=null)invalidNodeNames.Add(name);
				}
			}
			return vlist;
		}
		/// <summary>
		/// With warning set, skipped names are listed in a message box. For example, nodes {1, 2,
		/// 9} with participated {1, 2} return {1, 2} and warn about 9. With an empty stiffness set,
		/// the input array is returned as it is.
		/// </summary>
		public string[] GetValidNodeNameArray(string[] nodeNames, bool warning){
			ArrayList invalidNodeNames = null;
			if(warning)invalidNodeNames = new ArrayList();
			ArrayList vlist = GetValidNodeNameList(nodeNames, invalidNodeNames);
			if(vlist == null)return nodeNames;
			if(invalidNodeNames != null && invalidNodeNames.Count > 0){
				MessageBox.Show("Warning! The following node or nodes are skip for their results because they are not included in the submodel "+Name+": "+StringUtil.ToStringNoReturn(invalidNodeNames,','));
			}
			return StringUtil.ToStringArrayInList(vlist);
			}
		private ArrayList GetValidMemberNameList(string[] memberNames, ArrayList invalidMemberNames){
			if(IsStiffnessEmpty())return null;
			ArrayList vlist = new ArrayList();
			SortedList members = GetParticipatedMemberList();
			foreach(string name in memberNames){
				if(members.Contains(name)){
					vlist.Add(name);
				}else{
					if(invalidMemberNames!=null)invalidMemberNames.Add(name);
				}
			}
			return vlist;
		}
		/// <summary>
		/// Same as GetValidNodeNameArray, checking member names against the participated members.
		/// </summary>
		public string[] GetValidMemberNameArray(string[] memberNames, bool warning){
			ArrayList invalidMemberNames = null;
			if(warning)invalidMemberNames = new ArrayList();
			ArrayList vlist = GetValidMemberNameList(memberNames, invalidMemberNames);
			if(vlist == null)return memberNames;
			if(invalidMemberNames != null && invalidMemberNames.Count > 0){
				MessageBox.Show("Warning! The following member or members are skip for their results because they are not included in the submodel "+Name+": "+StringUtil.ToStringNoReturn(invalidMemberNames,','));
			}
			return StringUtil.ToStringArrayInList(vlist);
		}
		#region IXmlRecord members
		/// <summary>
		/// The explicit interface implementation forwards to the SubModel method.
		/// </summary>
		bool IXmlRecord.IsAllDefault(){
			return base.IsAllDefault();
		}
		#endregion
	}
}
