/*
 * Keeps an undo history for edits to the model database as a stack of batches, each batch holding
 * parallel lists of objects, action codes and names. A caller opens a batch with
 * InitializeCurrentList, records objects through Add, Delete, Replace or ReplaceEntityOnly, and
 * closes it with AddToUndoList, which pushes the three lists onto undoObjectList, undoActionList
 * and undoOriginalNameList at the same index. Each recorded code is the operation that reverses
 * the edit, so Apply pops the newest batch and carries out those operations through the database
 * accessor matching each object's type. The names of the last undone batch stay in
 * lastUndoOriginalNames for later reading, and ClearAll or Clear discard history.
 */
#region Using directives
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;

using com.solvetix.CapView.Util;

using UtilG = com.solvetix.UtilG;
using Entity = com.solvetix.CapView.Objects.Entity;
using MessageUtil = com.solvetix.UtilG.MessageUtil;
#endregion

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// Holds one open batch plus the stack of closed batches; the three stack lists must always
	/// have the same length, because every push and removal touches all three at one index.
	/// </summary>
	public class Undo
    {
        /// <summary>
        /// Action codes are stored boxed in ArrayLists and cast back with (int), so they must stay
        /// plain int constants; each names the operation Apply performs, e.g. DELETE is recorded
        /// for an object that was just created.
        /// </summary>
        public const int ADD = 0;
		public const int DELETE = 1;
		public const int REPLACE = 2;
		/// <summary>
		/// REPLACE_ENTITY_ONLY bypasses the type dispatch in Apply and goes straight to
		/// DbEntity.Update, so the recorded object must be an Entity.
		/// </summary>
		public const int REPLACE_ENTITY_ONLY = 3;

		/// <summary>
		/// True only between InitializeCurrentList and AddToUndoList; while false, Add, Delete,
		/// Replace and ReplaceEntityOnly silently record nothing.
		/// </summary>
		public bool CurrentListActive = false;
	
		/// <summary>
		/// Stack of closed batches; each element is the undoObjects list of one batch, with the
		/// newest at the end.
		/// </summary>
		public ArrayList undoObjectList = new ArrayList(); // arraylist for an array list elements for each undo operation

		/// <summary>
		/// Parallel to undoObjectList: element i is the list of action codes for batch i, one code
		/// per object.
		/// </summary>
		protected ArrayList undoActionList = new ArrayList(); // arraylist for an array list elements for each undo operation

        /// <summary>
        /// Parallel to undoObjectList: element i holds the titles or names recorded for batch i,
        /// whose first entry serves as the batch title.
        /// </summary>
        protected ArrayList undoOriginalNameList = new ArrayList();

		/// <summary>
		/// Objects of the batch being built; the instance itself is pushed by AddToUndoList, so it
		/// must be replaced, not cleared, when a new batch starts.
		/// </summary>
		protected ArrayList undoObjects = new ArrayList(); //arraylist for objects in current undo operation

		protected ArrayList undoActions = new ArrayList(); //arraylist for actions in current undo operation

        /// <summary>
        /// Names for the open batch; the title passed to InitializeCurrentList, if any, is entry 0.
        /// </summary>
        protected ArrayList undoOriginalNames = new ArrayList(); //arraylist for action titles in current undo operation

        /// <summary>
        /// Set by Apply to the names list of the batch it just undid; GetOriginalName pops from
        /// this same instance.
        /// </summary>
        protected ArrayList lastUndoOriginalNames = new ArrayList(); //arraylist for the most recent undo operation's object names

        /// <summary>
        /// These accessors are read from DbScreen and DbStatic once, when the Undo instance is
        /// constructed, and Apply uses them to carry out each recorded action.
        /// </summary>
        private DbNode dbNode = DbScreen.Node;
		private DbGenericMember dbMember = DbScreen.GenericMember;
		private DbCatenary dbCatenary = DbScreen.Catenary;
		private DbGapElement dbGapElem = DbScreen.GapElem;
		private DbPileElem dbPileElem = DbScreen.PileElem;
		private DbQuadElem dbQuadElem = DbScreen.QuadElem;
		private DbSolid3DElem dbSolid3DElem = DbScreen.Solid3DElem;
		private DbNodalForce dbNodalForce = DbScreen.NodalForce;
        private DbMemberLoad dbMemLoad = DbScreen.MemLoad;
        private DbGroup dbGroup = DbStatic.Group;
		private DbNodalForceCase dbNFC = DbStatic.NFC;
		private DbNodalDispCase dbNDC = DbStatic.NDC;
		private DbNodalDisp dbNodalDisp = DbScreen.NodalDisp;
		private DbLoadPatternTemperature dbLPT = DbStatic.LPTemperature;
		private DbNodalTemperature dbNodalTemperat = DbScreen.NodalTemperat;
        private DbWaveInDeck dbWaveInDeckE = DbScreen.WaveInDeckE;
        private DbWindLoadElem dbWindLoadE = DbScreen.WindLoadE;
        private DbFroudeKrylovWave dbFroudeKrylovWave = DbScreen.FroudeKrylovWaveE;
        private DbSlipSlideElem dbSlipSlideE = DbScreen.SlipSlideE;
        private DbCableElem dbCableElem = DbScreen.CableElem;
		private DbSecGeneral dbSecGen = DbScreen.SecGen;
		private DbEQSlave dbEqSlave = DbScreen.EQSlave;
        private DbSecAISCProj dbSecAiscP = DbScreen.AiscProject;
        private DxGenericMemberASCE10 dxMemberASCE10 = DbScreen.DxMemberASCE10;
        private DxNESCTower dxNescTower = DbScreen.DxNescTower;
        private DxSubModel dxSubModel = DbScreen.DxSubModel0;
        private DxScorecardMember dxScorecardM = DbScreen.DxScorecardM;


		public Undo() { }

        /// <summary>
        /// Empties every list, open batch included; warningType 1 or 2 asks for confirmation first,
        /// any other value clears without asking. Returns false only when the user declines.
        /// </summary>
        public bool ClearAll(int warningType)
        {
			// With no closed batches nothing is cleared at all, not even an open batch or
			// lastUndoOriginalNames.
			if (undoObjectList.Count == 0)
				return true;

            if (warningType == 1) {
                if (!System.Windows.Forms.DialogResult.Yes.Equals(UtilG.MessageUtil.Confirmation("This action will empty this project Undo Lists and thus all previous actions cannot be restored. Do you really want to do this?")))
                    return false;
            }
            else if (warningType == 2) {
                if (!System.Windows.Forms.DialogResult.Yes.Equals(UtilG.MessageUtil.Confirmation("This action will also empty this project Undo Lists and thus all previous actions cannot be restored. Do you really want to do this?")))
                    return false;
            }

			// All seven lists are cleared together so the parallel stacks stay aligned.
			undoObjectList.Clear();
			undoActionList.Clear();
            undoOriginalNameList.Clear();
			undoObjects.Clear();
			undoActions.Clear();
            undoOriginalNames.Clear();
            lastUndoOriginalNames.Clear();
            return true;
        }

        /// <summary>
        /// Removes every closed batch whose first action code equals actionType; a negative
        /// actionType clears everything.
        /// </summary>
        public void Clear(int actionType)
        {
            // ClearAll is passed ADD, which is 0, so no confirmation dialog is shown.
            if (actionType < 0) {
                ClearAll(Undo.ADD);
                return;
            }

            // Iterates from the end so RemoveAt does not shift the indices still to be visited.
            for (int aa = undoObjectList.Count-1; aa >= 0; aa--)
            {
                ArrayList objList = (ArrayList)undoObjectList[aa];
                ArrayList act = (ArrayList)undoActionList[aa];

                object aobj = objList[0];

                // Only the first code decides; a batch recorded as [REPLACE, DELETE] is removed by
                // Clear(REPLACE) but not by Clear(DELETE). Stored batches are never empty, so
                // index 0 exists.
                if ((int)act[0] == actionType)
                {
                    undoObjectList.RemoveAt(aa);
                    undoActionList.RemoveAt(aa);
                    undoOriginalNameList.RemoveAt(aa);
                }
            }
        }

        /// <summary>
        /// Starts a new batch and arms recording. Any batch still open is dropped without being
        /// pushed.
        /// </summary>
        public void InitializeCurrentList()
        {
            // New instances are created instead of calling Clear, because the previous batch's
            // lists are already referenced from the stacks and clearing them would empty the
            // stored history.
            undoObjects = new ArrayList();
			undoActions = new ArrayList();
            undoOriginalNames = new ArrayList();
            CurrentListActive = true;
		}

        /// <summary>
        /// The title becomes entry 0 of the batch names, which GetUndoTitleWithoutQueryOnes later
        /// returns and Apply checks for a "Query" prefix.
        /// </summary>
        public void InitializeCurrentList(string title)
        {
            InitializeCurrentList();
			undoOriginalNames.Add(title);
        }

        /// <summary>
        /// The given names are copied into the fresh list, so later changes to originalNames do not
        /// affect the batch.
        /// </summary>
        public void InitializeCurrentList(ArrayList originalNames)
        {
            InitializeCurrentList();
            undoOriginalNames.AddRange(originalNames);
        }

        /// <summary>
        /// Appends to the open batch's names even when no batch is active; the entry then belongs
        /// to whichever batch is started or pushed next.
        /// </summary>
        public void AddOriginalName(object name) {
            undoOriginalNames.Add(name);
        }

        /// <summary>
        /// Pops names in last-in, first-out order from the batch last undone; returns null once
        /// none remain. Example: names ["A","B"] give "B", then "A", then null.
        /// </summary>
        public object GetOriginalName()
        {
            int len = lastUndoOriginalNames.Count - 1;
            if (len < 0) return null;

            // Removing the entry also shortens the list returned by GetLastUndoOriginalNames,
            // since both share one instance.
            object name = lastUndoOriginalNames[len];
            lastUndoOriginalNames.RemoveAt(len);
            return name;
        }

        /// <summary>
        /// Records one object as a complete batch: open, record REPLACE, push without a message and
        /// with an auto-backup. A null argument records nothing and leaves any open batch
        /// untouched.
        /// </summary>
        public void SingleReplaceAction(HasName hn)
		{
			if (hn == null) return;

			// Opening a batch here discards entries of a batch the caller may still have open.
			InitializeCurrentList("Replace " + hn.Name + " object Properties");
			Replace(hn);
			AddToUndoList();
		}

		/// <summary>
		/// Records DELETE, the reverse of an addition, so undo removes hn; the title therefore says
		/// "Add".
		/// </summary>
		public void SingleDeleteAction(HasName hn)
		{
			if (hn == null) return;

			// Like SingleReplaceAction, this replaces any batch already open.
			InitializeCurrentList("Add " + hn.Name + " object Properties");
			Delete(hn);
			AddToUndoList();
		}

		/// <summary>
		/// Records that undo must add obj back, i.e. obj was removed by the edit being recorded.
		/// </summary>
		public void Add(object obj)
		{
			// Recording only happens inside an open batch; outside one the call has no effect.
			if (!CurrentListActive) 
				return;

			undoObjects.Add(obj);
			undoActions.Add(ADD);
		}

		public void Delete(object obj)
		{
			if (!CurrentListActive) 
				return;

			undoObjects.Add(obj);
			undoActions.Add(DELETE);
		}

		public void Replace(object obj)
		{
			if (!CurrentListActive) 
				return;

			undoObjects.Add(obj);
			undoActions.Add(REPLACE);
		}
		public void ReplaceEntityOnly(object obj)
		{
			if (!CurrentListActive) 
				return;

			undoObjects.Add(obj);
			undoActions.Add(REPLACE_ENTITY_ONLY);
		}

		/// <summary>
		/// Counts stored batches, not individual actions; same result as GetRemainingActionsCount.
		/// </summary>
		public int UndoRemainingActionCount()
		{
			return undoActionList.Count;
		}

		public void AddToUndoList()
		{
			AddToUndoList(false, true);
		}

		/// <summary>
		/// Closes the open batch and pushes it; displayMessage lists the affected names in a
		/// message box, toBackup triggers DbHasName.SaveToAutoBackup after the push.
		/// </summary>
		public void AddToUndoList(bool displayMessage, bool toBackup)
		{
			// Clearing the flag before the empty check means an empty batch is closed and
			// discarded rather than pushed, so stored batches always have at least one entry.
			if (!CurrentListActive) return;
			CurrentListActive = false;

			if (undoObjects.Count == 0) 
				return;
            
			// Only objects implementing HasName appear in the message; others are still recorded
			// and undone.
			if(displayMessage)
			{
				ArrayList addList = new ArrayList();
				ArrayList delList = new ArrayList();
				ArrayList repList = new ArrayList();
				ArrayList entityOnlyList = new ArrayList();

				for (int aa=0; aa<undoActions.Count; aa++)
				{
					int aList = (int)undoActions[aa];
					HasName hn = undoObjects[aa] as HasName;
					if (hn == null) continue;

					// Labels describe the edit, not the undo: a DELETE entry was newly created and
					// an ADD entry was removed.
					if      (aList == DELETE)  delList.Add(hn.Name);
					else if (aList == ADD)     addList.Add(hn.Name);
					else if (aList == REPLACE) repList.Add(hn.Name);
					else if (aList == REPLACE_ENTITY_ONLY) entityOnlyList.Add(hn.Name);
				}

				string aStr = "";

				// Example: one DELETE entry named N1 and one REPLACE entry M1 give "New created
				// objects: N1." and "Updated objects: M1." on separate lines.
				if (delList.Count > 0) aStr += "New created objects: " + UtilG.StringUtil.GetNameListString(delList, ", ")               + ".\r";
				if (repList.Count > 0) aStr += "Updated objects: "     + UtilG.StringUtil.GetNameListString(repList, ", ")               + ".\r";
				if (addList.Count > 0) aStr += "Removed objects: "     + UtilG.StringUtil.GetNameListString(addList, ", ")               + ". ";
                if (entityOnlyList.Count > 0) aStr += "Updated objects of Query Only: " + UtilG.StringUtil.GetNameListString(entityOnlyList, ", ") + ".\r";

				if (aStr.Length == 0) aStr = "No objects have been changed.";
				System.Windows.Forms.MessageBox.Show(aStr);
			}

			// All three lists are pushed together, keeping index i of each stack tied to the same
			// batch.
			undoObjectList.Add(undoObjects);
			undoActionList.Add(undoActions);
            undoOriginalNameList.Add(undoOriginalNames);

            // The backup runs after the push, so it happens with the new batch already in history.
            if(toBackup) DbHasName.SaveToAutoBackup();
		}

        /// <summary>
        /// Returns the first recorded name of the newest batch, or null when the stack is empty or
        /// that batch has no names.
        /// </summary>
        public string GetUndoTitleWithoutQueryOnes()
        {
            string title = null;

            int aa = undoObjectList.Count - 1;
            if (aa < 0) return title;

            // Index aa is valid in undoOriginalNameList because the three stacks always have equal
            // length.
            ArrayList names = (ArrayList)undoOriginalNameList[aa];
            if (names.Count > 0)
                title = names[0].ToString();

            return title;
        }

		/// <summary>
		/// Undoes the newest batch and removes it from history. Returns false only when there is
		/// nothing to undo; with query set, a user declining confirmation also returns true, with
		/// nothing undone.
		/// </summary>
		public bool Apply(bool query = false)
		{
            int di = undoObjectList.Count - 1;
           
            // Empty history shows an information message instead of undoing.
            if (di < 0) {
                System.Windows.Forms.MessageBox.Show("No change list is left for an undo action.", "Information");
                return false;
            }

            bool isSearchAction = false;

            // With query, a batch whose title starts with "Query" is undone without confirmation
            // and without the summary message; other titled batches need a Yes first. Untitled
            // batches proceed silently.
            if (query) {
                string undoTitle = GetUndoTitleWithoutQueryOnes();
                if (undoTitle != null) {
                    isSearchAction = undoTitle.StartsWith("Query");
                    if (!isSearchAction) {
                        DialogResult dr = UtilG.MessageUtil.Confirmation("Do you want to undo the previous action of '" + undoTitle + "'?");
                        if (!dr.Equals(DialogResult.Yes))
                            return true;
                    }
                }
            }

			ArrayList undoObj = (ArrayList)undoObjectList[di];
			ArrayList undoAct = (ArrayList)undoActionList[di];

			UtilG.FrmStatusReport sr = null;
			// The progress window is created only when CapPropList.DirectUpdateDB is set, and sr
			// stays null otherwise, which the later null checks rely on.
			if (CapPropList.DirectUpdateDB) {
				sr = new UtilG.FrmStatusReport("Undo ...", undoObj.Count);
			}

			ArrayList undone_repList = new ArrayList();
			ArrayList undone_delList = new ArrayList();
			ArrayList undone_addList = new ArrayList();

			// Walks the batch backwards so later edits are reversed before earlier ones; e.g.
			// recorded [node, member] reverts the member first.
			for (int aa=undoObj.Count-1; aa>=0; aa--)
			{
                if (sr != null) {
					sr.Next();
				}

				object obj = undoObj[aa];
				int act = (int)undoAct[aa];

				// Entity-only replacements are written through DbEntity.Update and counted as
				// restored, skipping the type checks below.
				if (act == REPLACE_ENTITY_ONLY)
				{
					// replace entity only.
					DbEntity.Update((Entity)obj);
					undone_repList.Add(((Entity)obj).Name);
                    continue;
				}

				// Stays true when a type branch matches; unmatched objects are skipped and left
				// out of the summary.
				bool handled = true;

				// The first matching type check wins, so order matters if one checked type derives
				// from another.
				if (obj is DrGenericMember)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbMember.Add(en); break;
						// Delete works on the record found by Get, so deletion happens only when a
						// record with that name exists; otherwise nothing is removed.
						case DELETE:  if(dbMember.Get (en.Name)) dbMember.Delete (); break;
						case REPLACE: dbMember.Replace (en); break;
					}
				}
					// Node
				else if (obj is DrNode)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbNode.Add (en); break;
						case DELETE:  if(dbNode.Get (en.Name)) dbNode.Delete (); break;
						case REPLACE: dbNode.Replace (en); break;
					}
				}
					// Catenary
				else if (obj is DrCatenary)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbCatenary.Add (en); break;
						// Catenaries use DeleteThisOneOnly instead of Delete.
						case DELETE:  if(dbCatenary.Get (en.Name)) dbCatenary.DeleteThisOneOnly (); break;
						case REPLACE: dbCatenary.Replace (en); break;
					}
				}
					// Gap
				else if (obj is DrGapElement)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbGapElem.Add (en); break;
						case DELETE:  if(dbGapElem.Get (en.Name)) dbGapElem.Delete (); break;
						case REPLACE: dbGapElem.Replace (en); break;
					}
				}
					// Pile
				else if (obj is DrPileElem)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbPileElem.Add (en); break;
						case DELETE:  if(dbPileElem.Get (en.Name)) dbPileElem.Delete (); break;
						case REPLACE: dbPileElem.Replace (en); break;
					}
				}
					// Quad
				else if (obj is DrQuadElem)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbQuadElem.Add (en); break;
						case DELETE:  if(dbQuadElem.Get (en.Name)) dbQuadElem.Delete (); break;
						case REPLACE: dbQuadElem.Replace (en); break;
					}
				}
					// 3-D Solid
				else if (obj is DrSolid3DElem)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbSolid3DElem.Add (en); break;
						case DELETE:  if(dbSolid3DElem.Get (en.Name)) dbSolid3DElem.Delete (); break;
						case REPLACE: dbSolid3DElem.Replace (en); break;
					}
				}
					//Nodal Force
				else if (obj is DrNodalForce)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbNodalForce.Add (en); break;
						case DELETE:  if(dbNodalForce.Get (en.Name)) dbNodalForce.Delete (); break;
						case REPLACE: dbNodalForce.Replace (en); break;
					}
				}
					//Nodal Disp
				else if (obj is DrNodalDisp)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbNodalDisp.Add (en); break;
						case DELETE:  if(dbNodalDisp.Get (en.Name)) dbNodalDisp.Delete (); break;
						case REPLACE: dbNodalDisp.Replace (en); break;
					}
				}
					//Nodal Temperature
				else if (obj is DrNodalTemperature)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbNodalTemperat.Add (en); break;
						case DELETE:  if(dbNodalTemperat.Get (en.Name)) dbNodalTemperat.Delete (); break;
						case REPLACE: dbNodalTemperat.Replace (en); break;
					}
				}
					// Group
                else if (obj is DrGroup) {
                    DrGroup eGro = (DrGroup)obj;

					switch(act)
					{
						case ADD:     dbGroup.Add (eGro); break;
						case DELETE:  if(dbGroup.Get (eGro.Name)) dbGroup.Delete (); break;
						case REPLACE: dbGroup.Replace (eGro); break;
					}
				}
					// Nodal Force Case
				else if (obj is DrNodalForceCase)
				{
					DrNodalForceCase eNFC = (DrNodalForceCase)obj;

					switch(act)
					{
						case ADD:     dbNFC.Add (eNFC); break;
						case DELETE:  if(dbNFC.Get (eNFC.Name)) dbNFC.Delete (); break;
						case REPLACE: dbNFC.Replace (eNFC); break;
					}
				}
					// Nodal Displacement Case
				else if (obj is DrNodalDispCase)
				{
					DrNodalDispCase eNDC = (DrNodalDispCase)obj;

					switch(act)
					{
						case ADD:     dbNDC.Add (eNDC); break;
						case DELETE:  if(dbNDC.Get (eNDC.Name)) dbNDC.Delete (); break;
						case REPLACE: dbNDC.Replace (eNDC); break;
					}
				}
					// Load Pattern Temperature
				else if (obj is DrLoadPatternTemperature)
				{
					DrLoadPatternTemperature eLPT = (DrLoadPatternTemperature)obj;

					switch(act)
					{
						case ADD:     dbLPT.Add (eLPT); break;
						case DELETE:  if(dbLPT.Get (eLPT.Name)) dbLPT.Delete (); break;
						case REPLACE: dbLPT.Replace (eLPT); break;
					}
				}
					//CABLE ELEMENT
				else if (obj is DrCableElem)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbCableElem.Add (en); break;
						case DELETE:  if(dbCableElem.Get (en.Name)) dbCableElem.Delete (); break;
						case REPLACE: dbCableElem.Replace (en); break;
					}
				}
					//WAVE IN DECK
				else if (obj is DrWaveInDeck)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbWaveInDeckE.Add (en); break;
						case DELETE:  if(dbWaveInDeckE.Get (en.Name)) dbWaveInDeckE.Delete (); break;
						case REPLACE: dbWaveInDeckE.Replace (en); break;
					}
				}
					//WIND LOAD ELEMENT
				else if (obj is DrWindLoadElem)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbWindLoadE.Add (en); break;
						case DELETE:  if(dbWindLoadE.Get (en.Name)) dbWindLoadE.Delete (); break;
						case REPLACE: dbWindLoadE.Replace (en); break;
					}
				}
					//SLIP SLIDE ELEMENT
				else if (obj is DrSlipSlideElem)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbSlipSlideE.Add (en); break;
						case DELETE:  if(dbSlipSlideE.Get (en.Name)) dbSlipSlideE.Delete (); break;
						case REPLACE: dbSlipSlideE.Replace (en); break;
					}
				}
					// Section General                
                else if (obj is DrSecGeneral)
                {
                    DrSecGeneral eSecG = (DrSecGeneral)obj;

					switch(act)
					{
						case ADD:     dbSecGen.Add (eSecG); break;
						case DELETE:  if(dbSecGen.Get (eSecG.Name)) dbSecGen.Delete (); break;
						case REPLACE: dbSecGen.Replace (eSecG); break;
					}
				}
					// Froude Krylov Wave
				else if (obj is DrFroudeKrylovWave)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbFroudeKrylovWave.Add (en); break;
						case DELETE:  if(dbFroudeKrylovWave.Get (en.Name)) dbFroudeKrylovWave.Delete (); break;
						case REPLACE: dbFroudeKrylovWave.Replace (en); break;
					}
				}
					// Member Load
				else if (obj is DrMemberLoad)
				{
					Entity en = (Entity)obj;

					switch(act)
					{
						case ADD:     dbMemLoad.Add (en); break;
						case DELETE:  if(dbMemLoad.Get (en.Name)) dbMemLoad.Delete (); break;
						case REPLACE: dbMemLoad.Replace (en); break;
					}
				}
					// Seismic Slave  
                else if (obj is DrEQSlave) {
                    DrEQSlave eEQS = (DrEQSlave)obj;

					switch(act)
					{
						case ADD:     dbEqSlave.Add (eEQS); break;
						case DELETE:  if(dbEqSlave.Get (eEQS.Name)) dbEqSlave.Delete (); break;
						case REPLACE: dbEqSlave.Replace (eEQS); break;
					}
				}
                // Section AISC + section projects 
                else if (obj is DrSecAISC) {
                    DrSecAISC eDSA = (DrSecAISC)obj;

                    switch(act)
					{
                        case ADD: dbSecAiscP.Add(eDSA); break;
                        case DELETE: if (dbSecAiscP.Get(eDSA.Name)) dbSecAiscP.Delete(); break;
                        case REPLACE: dbSecAiscP.Replace(eDSA); break;
					}
				}
                // ASCE structure                
                else if (obj is xGenericMemberASCE10)
                {
                    // These model types go through Dx accessors: ADD uses UpdateOrAdd and DELETE
                    // passes the name directly, without the Get lookup used above.
                    xGenericMemberASCE10 e = (xGenericMemberASCE10)obj;
                    switch (act)
                    {
                        case ADD: dxMemberASCE10.UpdateOrAdd((xGenericMemberASCE10)e); break;
                        case DELETE: dxMemberASCE10.Delete (e.Name); break;
                        case REPLACE: dxMemberASCE10.Replace((xGenericMemberASCE10)e); break; 
                    }
                }
                // model subclasses                
                else if (obj is xSubModel)
                {
                    xSubModel e = (xSubModel)obj;
                    switch (act)
                    {
                        case ADD: dxSubModel.UpdateOrAdd((xSubModel)e); break;
                        case DELETE: dxSubModel.Delete(e.Name); break;
                        case REPLACE: dxSubModel.Replace((xSubModel)e); break;
                    }
                }
                // NESC towers                
                else if (obj is xNESCTower)
                {
                    xNESCTower e = (xNESCTower)obj;
                    switch (act)
                    {
                        case ADD: dxNescTower.UpdateOrAdd((xNESCTower)e); break;
                        case DELETE: dxNescTower.Delete(e.Name); break;
                        case REPLACE: dxNescTower.Replace((xNESCTower)e); break;
                    }
                }
                // Scorecard members
                else if (obj is xScorecardMember) {
                    xScorecardMember e = (xScorecardMember)obj;
                    switch (act)
                    {
                        case ADD: dxScorecardM.UpdateOrAdd((xScorecardMember)e); break;
                        case DELETE: dxScorecardM.Delete(e.Name); break;
                        case REPLACE: dxScorecardM.Replace(e); break;
                    }
                }
                else handled = false;

                // The summary lists names by the undo operation performed: ADD means added back,
                // DELETE means removed, REPLACE means restored.
                if (handled && obj is HasName)
                {
					if (act == ADD)         undone_addList.Add(((HasName)obj).Name);
					else if (act == DELETE) undone_delList.Add(((HasName)obj).Name);
					else if (act == REPLACE) undone_repList.Add(((HasName)obj).Name);
				}
			}

            // Search batches undo without any summary box; otherwise a box always appears, at
            // least saying nothing was restored.
            if (!isSearchAction)
            {
                string undoMsg = "";
                if (undone_addList.Count > 0) undoMsg = "Objects being added back: " + UtilG.StringUtil.GetNameListString(undone_addList, ", ") + ".\r";
                if (undone_repList.Count > 0) undoMsg += "Objects being restored: " + UtilG.StringUtil.GetNameListString(undone_repList, ", ") + ".\r";
                if (undone_delList.Count > 0) undoMsg += "Objects being removed: " + UtilG.StringUtil.GetNameListString(undone_delList, ", ") + ". ";

				if(undoMsg.Length == 0) undoMsg = "No objects are restored.";

				if (undoMsg.Length > 0) {
					System.Windows.Forms.MessageBox.Show(undoMsg);
				}
			}

			if (sr != null) {
				sr.Exit();
			}

            // The names are kept before the batch is dropped so GetOriginalName and
            // GetLastUndoOriginalNames can read them after the undo.
            lastUndoOriginalNames = (ArrayList)undoOriginalNameList[di];

			// The batch is removed from all three stacks only after its actions have run.
			undoObjectList.RemoveAt(di);
			undoActionList.RemoveAt(di);
            undoOriginalNameList.RemoveAt(di);

            return true;
		}

        /// <summary>
        /// Returns the live list, so changes made through it or by GetOriginalName are seen by
        /// both.
        /// </summary>
        public ArrayList GetLastUndoOriginalNames() { return lastUndoOriginalNames; }

        /// <summary>
        /// Counts stored batches, same as UndoRemainingActionCount.
        /// </summary>
        public int GetRemainingActionsCount() { return undoActionList.Count; }
	}
}
