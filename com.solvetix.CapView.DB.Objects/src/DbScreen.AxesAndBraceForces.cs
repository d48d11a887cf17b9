/*
 * Draws a member's local axes as labelled arrows and turns typed names or code-check results into
 * member selections. It also deletes definitions that nothing uses, picks fonts and colors, and
 * computes reaction forces at restrained nodes. For the reactions, InitializeBrNodeForces fills
 * BrCurrentNode2ForceList with restrained node names, and SetBrNodeForces fills their values from
 * GetBrNodeForces. GetBrNodeForces adds generic member end forces rotated into global axes,
 * subtracts pile forces and adds or subtracts cable tensions. Its result has one row per load step
 * and six columns per node. BrNodeForcesUpdate keeps the last computed step and folder so the same
 * request is not recomputed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Imaging;

using com.solvetix.CapView.Util;

using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Font = System.Drawing.Font;
using Microsoft.Win32;

using com.solvetix.Objects ;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.DB.Objects
{
	public sealed partial class DbScreen : DbHasName
	{

		/// <summary>
		/// Projects the origin and the origin plus the axis direction to screen, then rescales the
		/// screen direction so the arrow is sqrt(len2) pixels long whatever the axis's 3D length;
		/// e.g. a projected offset of (10,0) gives len 100, ratio sqrt(300/100)=1.732 and an arrow
		/// tip 17 pixels right of the origin.
		/// </summary>
		private 	static void DrawLocalAxis( Graphics g, Double3D localAxisDir, Double3D oLocation, 
			double len2, float thickness3, Font font, Color color, string label )
		{
			Point oPoint = Get2DPoint(oLocation) ;
			Double3D pt2 = new Double3D(localAxisDir) ;
			Double2D ptA2 = DxDraw1.Get2DVector(oLocation) ;
			pt2.Add(oLocation) ;
			Double2D pt2s = DxDraw1.Get2DVector(pt2) ;
			double len = (pt2s.X-ptA2.X)*(pt2s.X-ptA2.X)+(pt2s.Y-ptA2.Y)*(pt2s.Y-ptA2.Y);
			// An axis pointing straight along the view direction projects to zero length;
			// returning here avoids dividing by zero when computing the ratio.
			if ( len <= 0.0 ) return ;

			double ratio = Math.Sqrt(len2/len) ;
		
			Point pt3 = new Point((int)((pt2s.X-ptA2.X)*ratio+oPoint.X), (int)((pt2s.Y-ptA2.Y)*ratio+oPoint.Y));

			Pen pen = new Pen(color,thickness3);
			pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor ;
			g.DrawLine(pen,oPoint, pt3);
			// The label's top-left corner sits at the arrow tip; a null label draws the arrow
			// alone.
			if ( label != null ) 
			{
				SolidBrush solidBrush = new SolidBrush( color );
				g.DrawString( label, font, solidBrush, pt3.X, pt3.Y);
			}
		}



		// draw local axes

		public static void DrawLocalAxes(Graphics g, Double3D oLocation, RotationMatrix rmLocalAxes )
		{
			float thickness = 3 ;

			// len2 is a squared pixel length, so every axis arrow is about 17 pixels long on
			// screen.
			double len2 = 3.00 * 100.0 ;

			Font font = new Font("Courier New",8.0f);
			// draw local axis 1 in green

			DrawLocalAxis(g, (Double3D)rmLocalAxes.XVector,oLocation, len2, thickness, 
				font, Color.Green, "1");

			// draw local axis 2 in blue
			DrawLocalAxis(g, (Double3D)rmLocalAxes.YVector, oLocation, len2, thickness,
				font, Color.Blue, "2");

			// Draw local axis 3 in orange.
			DrawLocalAxis(g, (Double3D)rmLocalAxes.ZVector, oLocation, len2, thickness,
				font, Color.Orange, "3");
		}

		
		/// <summary>
		/// The bounds are passed as x0, x1, y0, y1, in that order, and are tested against the
		/// point's projected screen position.
		/// </summary>
		public static bool IsInsideDrawingLimits(Double3D point, int x0, int x1, int y0, int y1)
		{
			return DrawUtil.IsInside(Get2DPoint(point), x0, x1, y0, y1);
		}

		/// <summary>
		/// Names may be separated by blanks or commas; each name is offered to the element types in
		/// the fixed order below, and the first type that accepts it ends the search, so a name
		/// also used by a later type is never applied there.
		/// </summary>
		public static void UpdateQueryForMemberNames(string textBoxData, bool querySelected)
		{
			string [] strs = StringUtil.SplitBlankAndComma(textBoxData);
			string strNoList = "" ;
			foreach ( string name in strs ) 
			{
				if (GenericMember.UpdateQuery(name,querySelected) ) continue ;
				if (GapElem.UpdateQuery(name,querySelected)) continue;
				if (PileElem.UpdateQuery(name,querySelected)) continue ;
				if ( QuadElem.UpdateQuery(name, querySelected)) continue ;
				if ( Solid3DElem.UpdateQuery(name, querySelected)) continue ;
				if ( WaveInDeckE.UpdateQuery(name, querySelected)) continue ;
				if ( WindLoadE.UpdateQuery(name, querySelected)) continue ;
				if ( LumpedNodeE.UpdateQuery(name, querySelected)) continue ;
				if ( FroudeKrylovWaveE.UpdateQuery(name, querySelected)) continue ;
				if ( DiffractionBasedWaveE.UpdateQuery(name, querySelected)) continue ;
				if ( CableElem.UpdateQuery(name, querySelected)) continue ;
				
				// name does not appear in any list
				strNoList = strNoList + name + " " ;
			}

			// Unmatched names are gathered into one space-separated list so the user sees a single
			// message rather than one per name.
			if ( strNoList.Length > 0 ) 
			{
				MessageBox.Show("Names are not found: " + strNoList) ;
			}

		}

		public static void DeleteAllUnusedOnes(bool query)
		{

			// Nothing is deleted unless UndoProj.ClearAll(2) succeeds; the deletions below are not
			// recorded for undo.
			if (!UndoProj.ClearAll(2)) return ;

			//delete all empty groups
			DbStatic.Group.DeleteEmptyGroups(query);
			// find all used Material, Section, Soil name list, group names, load_load etc
			SortedList SLMaterialNames = DbGenericMember.GetAllUsedMaterialNames1();
			// Each step builds the set of names still referenced, then removes definitions outside
			// that set, passing query through to each deletion.
			GenMat.DeleteNotInList(SLMaterialNames,query );
			SortedList SLUsedSectionNames = DbGenericMember.GetAllSectionsUsed(2);
			SecGen.DeleteNotInList(SLUsedSectionNames,query);
			SortedList SLUsedAiscCSectionNames = DbGenericMember.GetAllAiscCSectionsUsed();
			AiscProject.DeleteNotInList(SLUsedAiscCSectionNames,query);
			SortedList SLSoilSection = DbPileElem.GetAllSoilMaterialNamesBeingUsed();
			SoilPyMat1.DeleteNotInList(SLSoilSection,query);
			SortedList SLNFGroupName = NodalForce.GetAllGroupNames();
			// Member load group names are merged into the nodal force group names, so a nodal
			// force case used by either kind of load is kept.
			VectorUtil.Add(MemLoad.GetAllGroupNames(),SLNFGroupName) ;
			DbStatic.NFC.DeleteNotInList(SLNFGroupName,query);
			SortedList SLNDGroupName = NodalDisp.GetAllGroupNames();
			DbStatic.NDC.DeleteNotInList(SLNDGroupName, query);
			SortedList SLTemperTeGroupName = NodalTemperat.GetAllGroupNames();
			DbStatic.LPTemperature.DeleteNotInList(SLTemperTeGroupName,query);
		}



		/// <summary>
		/// Keys are the nodes with boundary condition 3 and values stay null until SetBrNodeForces
		/// runs; nothing changes when no boundary reaction display is set up.
		/// </summary>
		public static void InitializeBrNodeForces()
		{
			if ( DisplayBoundaryReactions == null) return ;

			if ( BrCurrentNode2ForceList == null) 
			{
				// The list is created once and cleared on later calls, so callers holding it see
				// the new keys.
				BrCurrentNode2ForceList = new SortedList() ;
			}
			else 
			{
				BrCurrentNode2ForceList.Clear() ;
			}

			//get all the restrained nodes
			IList nodeNames = Node.GetNodesWithGivenBoundaryCondition( 3 );

			// keep the keys and reset the values
			foreach (string name in nodeNames) 
			{
				BrCurrentNode2ForceList.Add(name, null) ;
			}
		}

		public static void SetBrNodeForces(int currentLS)
		{
			
			// Load step 0, a missing display setting, or one with every flag off leaves the stored
			// forces as they are.
			if ( currentLS == 0 || DisplayBoundaryReactions == null || DisplayBoundaryReactions.IsAllFalse()) return ;

			if ( BrCurrentNode2ForceList == null) InitializeBrNodeForces() ;

			// The tag joins the step with the load case folder, e.g. step 3 in folder LC1 gives
			// "3LC1"; forces are recomputed only when either part changes.
			string tag = currentLS.ToString() + LoadCaseEditMacro.LoadCaseFoldername ;

			if ( BrNodeForcesUpdate.Equals(tag) )
			{
				
				return;
				
			}
			else 
			{

				BrNodeForcesUpdate = tag ;

				// The key list is passed in, so the rows of the result follow the same order as
				// the list's indices used in SetByIndex below.
				IList nodeNames = BrCurrentNode2ForceList.GetKeyList();

				ArrayList genMemList = new ArrayList() ;
				ArrayList genMemIEnd = new ArrayList() ;
				// it contains ID instead of name
				SortedList membersForce_LC = new SortedList() ;
				SortedList membersForce_GC = new SortedList() ;

				// Start and end step are both currentLS, so the result has a single row, read as
				// row 0.
				float [,] FGlobals =	GetBrNodeForces(nodeNames, currentLS, currentLS, false,
					genMemList,genMemIEnd, membersForce_LC, membersForce_GC, LoadCaseEditMacro ) ;

				// get forces 
				int n = nodeNames.Count ;
				for (int i = 0; i<n; i++) 
				{
					// Node i owns columns 6i to 6i+5, e.g. the third node (i=2) uses columns 12 to
					// 17.
					int i0 = i*6 ;
					Double6D bn = new Double6D(
						FGlobals[0, i0], 
						FGlobals[0, i0+1], 
						FGlobals[0, i0+2], 
						FGlobals[0, i0+3], 
						FGlobals[0, i0+4], 
						FGlobals[0, i0+5]) ;

					BrCurrentNode2ForceList.SetByIndex(i,bn);
				}
			}


		}

		// sums the forces of the members connected to each selected node
		public static float [,] GetBrNodeForces( IList selectedNodeNames, 
			int startls, int endls, 
			bool debug,
			ArrayList connectedMembers, 
			ArrayList genericMemberIDs, SortedList membersForcesLC, SortedList membersForcesGC, DfEditMacro editMacro ) 
		{

			// store generic member using ID 
			string basedir = editMacro.LoadCaseFoldername;

			// Post-processing files for this load case folder are selected before any force data
			// is read from them.
			SeaPostFiles.SetPostElementsFor(basedir) ;
			int n = selectedNodeNames.Count*6 ;

			// Steps are inclusive, e.g. startls 2 and endls 5 give 4 rows.
			int nls = endls-startls+1 ;
			float [,] forces = new float [nls,n] ;

			// search all generic members, 
			foreach ( string nodeName in selectedNodeNames ) 
			{
				// First pass: collect each generic member touching any selected node without
				// duplicates, so force records are loaded once for all of them.
				foreach ( DrGenericMember member in DbGenericMember.List.GetValueList()) 
				{
					// get connected members
					if ( member.NodeI.Equals(nodeName)) 
					{
					}
					else if ( member.NodeJ.Equals(nodeName))
					{
					}
					else 
					{
						continue ;
					}

					if ( !connectedMembers.Contains(member) )  connectedMembers.Add(member) ;
					if ( !genericMemberIDs.Contains(member.ObjectNumber)) genericMemberIDs.Add(member.ObjectNumber) ;

				}
			}

			// load the force records for all selected ls and members
			SortedList ForceRecordList = ToSeaStar.GetForceRecordList (basedir, startls, endls, genericMemberIDs);

			// for each export, visit members connected to this node
			int ist = 0;

			Double3D sgDir = new Double3D();

			// bFirst is shared across all nodes, and after the user answers anything but Yes,
			// later pile messages are not shown.
			bool bFirst = true ;

			foreach ( string nodeName in selectedNodeNames) 
			{

				// add forces for any LS
				foreach ( DrGenericMember member in DbGenericMember.List.GetValueList()) 
				{

					// get connected members
					// get noded id of this member
					int nodeID ;
					// The sign of nodeID records which end meets the node: positive for end I,
					// negative for end J, e.g. member 12 at end J gives -12; memberID restores 12.
					if ( member.NodeI.Equals(nodeName)) 
					{
						nodeID = member.ObjectNumber ;
					}
					else if ( member.NodeJ.Equals(nodeName))
					{
						nodeID = -member.ObjectNumber ;
					}
					else 
					{
						continue ;
					}


					double angle = member.GetSecPrincipalAngleInRadPlusRotation() ;

					int memberID = Math.Abs(nodeID) ;

					int  memEleType = DbGroup.GetGroup(GroupBase.GetGroupName(member.Name)).ElementType;

					// The group's element type decides whether end eccentricities shape the
					// member's local axes.
					bool bEndec = DrGroup.HasEndEccentricities(memEleType) ;
					

					RotationMatrix rmLocalAxes = member.GetLocalAxes(bEndec) ;


					List<int> elemList = SeaPostUtil.GetElemList(basedir, member.Name, startls, endls);
					// The first element's ID of this member is used when converting its
					// post-processing records.
					int elemID = elemList[0];
					ArrayList members_Fcs = SeaPostFiles.GetAllComponents(basedir, startls, endls, elemList );
					// number of elements in a group are in the same order as in group generic mem group
					int gpemtype = DbGroup.GetGroup(GroupBase.GetGroupName(member.Name)).ElementType;

					for ( int i = 0; i<nls; i++) 
					{
						int ithLC = i+startls ;
						bool rSet = false;
						Double12D memberEndForces = null ;
						RotationMatrix iRmLocalAxes = null ;

						// Post-processing components are used only when there is exactly one per
						// load step; otherwise the code falls back to the stored force records.
						if ( members_Fcs != null && members_Fcs.Count == nls )
						{							
							SeaPostDataConversion oConvert = new SeaPostDataConversion((SeaPostDataUnit)members_Fcs[i], 
								elemID, SeaPostFiles.VersionNumber, angle) ;

							// Element types 2, 3, 5 and 11 never take the rotation from the post
							// data; for them, or when it is absent, steps above 0 with geometric
							// stiffness use axes from the deformed end positions.
							if ( oConvert.RotMat != null && gpemtype != 2 
								&& gpemtype != 5 && gpemtype != 3 
								&& gpemtype != 11 ) 
							{
								iRmLocalAxes = oConvert.RotMat ;
							}
							else if ( ithLC > 0 && member.GeomStiffness > 0 )
							{
								if ( !rSet ) rSet = Node.SetDeformed(ithLC) ;
								Double6D endLocations = member.EndDeformedLocations(bEndec) ;
								iRmLocalAxes = member.GetRotationMatrix(endLocations, rmLocalAxes, elemID)[0] ;
							}

							if ( oConvert.MemForces != null ) memberEndForces = oConvert.MemForces ;
						}

						// Without a step-specific rotation the undeformed local axes are used.
						if ( iRmLocalAxes == null )
						{
							iRmLocalAxes = rmLocalAxes ;
						}

						if ( memberEndForces == null ) 
						{
							// Fallback lookup key is "memberID-step", e.g. "12-3" for member 12 at
							// step 3.
							memberEndForces = ForceRecordList[memberID.ToString() + "-" +ithLC.ToString()] as Double12D ;
						}


						if ( memberEndForces != null ) 
						{
							Double6D endForce = null ;
							if ( nodeID > 0 ) endForce = memberEndForces.EndI ; else endForce = memberEndForces.EndJ ;
							// The end force at the node is rotated from local to global axes
							// before summing.
							Double6D gMoments = iRmLocalAxes.GetForcesInGCS(endForce) ;

							// add together
							if ( debug )  
							{

								string key = member.Name + "-LS"+ithLC.ToString() ;
								if ( !membersForcesLC.Contains(key)) membersForcesLC.Add(key, new Double6D(endForce)) ;
								if ( !membersForcesGC.Contains(key)) membersForcesGC.Add(key, new Double6D(gMoments)) ;

							}

							// Generic member end forces are added into the node's six columns for
							// this step.
							for ( int j = 0; j<6 ; j++ ) forces[i,ist+j] += (float)gMoments.Data[j] ;

						}
					} //for i

				}  // foreach generic member

				foreach (DrPileElem pile in DbPileElem.List.GetValueList() ) 
				{
					// Only piles whose NodeJPile is this node contribute.
					if ( pile.NodeJPile != null && nodeName.Equals(pile.NodeJPile))
					{

						if ( !connectedMembers.Contains(pile) )  connectedMembers.Add(pile) ;


						// get from seapostfile
		
						ArrayList pileForcesList = SeaPostUtil.GetAllComponents(pile.Name, startls, endls ) ;

						// A pile without exactly one record per step is skipped, so the node's
						// total misses its share; the user may choose to stop further such
						// messages.
						if ( pileForcesList == null || pileForcesList.Count != nls ) 
						{
							if ( bFirst ) 
							{
								DialogResult bCon1 = MessageUtil.Confirmation("Internal forces of PSAS "+ pile.Name+
									" cannot be retrieved. The Boundary forces for Node "+nodeName+
									" cannot not be accurately calculated. Do you want to continously display similar messages?\r\n",
									"Boundary Forces Error");
								if ( !bCon1.Equals(DialogResult.Yes)) bFirst = false ;
							}

						}
						else 
						{
							// The soil spring direction is given in degrees and converted to
							// radians for the pile rotation.
							RotationMatrix dbRMPA = pile.GetRotationMatrix(editMacro.SoilSpringDirInDeg*Math.PI/180.0) ;

							for ( int i = 0; i<nls; i++) 
							{
								SeaPostDataUnit oRecord = (SeaPostDataUnit)pileForcesList[i] ;

								// Only the first three record values are used, as forces; the
								// moment components are zero.
								Double6D localForces = new Double6D(oRecord.DWORK[0], oRecord.DWORK[1], oRecord.DWORK[2], 
									0.0, 0.0, 0.0) ;

								Double6D globalForces =  dbRMPA.GetForcesInGCS(localForces) ;

								// add together
								if ( debug )  
								{
									string key = pile.Name + "-LS"+ (startls+i).ToString();
									if ( !membersForcesLC.Contains(key)) membersForcesLC.Add(key, new Double6D(localForces)) ;
									if ( !membersForcesGC.Contains(key)) membersForcesGC.Add(key, new Double6D(globalForces)) ;
								}

								// Pile forces are subtracted, the opposite sign from generic
								// members.
								for ( int j = 0; j<6 ; j++ ) forces[i,ist+j] -= (float)globalForces.Data[j] ;
							}
						}


					}
				}

				// get cable forces
				if (SeaPostFiles.VersionNumber > 0 ) 
				{ 
					double [] mkTen = new double[3] ;


					foreach (DrCableElem cable in DbCableElem.List.GetValueList())
					{
						bool bIParent = true ;
						// The cable side decides the sign: NodeIConnect is checked first, so a
						// cable with both ends at this node counts as connected at NodeIConnect.
						if ( nodeName.Equals(cable.NodeIConnect))
						{
							bIParent = false ;  
						}
						else if ( nodeName.Equals(cable.NodeJAnchor)) 
						{
							bIParent = true ;
						}
						else 
						{
							continue ;
						}
			
						// found connection						
						if ( !connectedMembers.Contains(cable) )  connectedMembers.Add(cable) ;

						// get from seapostfile
		
						ArrayList cableForcesList = SeaPostUtil.GetAllComponents(cable.Name, startls, endls ) ;

						if ( cableForcesList == null || cableForcesList.Count != nls ) 
						{
							if ( !MessageUtil.Confirmation("Internal forces of cable "+ cable.Name+
								" cannot be retrieved properly. The Boundary forces for Node "+nodeName+
								" cannot not be accurately calculated. Do you want to continously display similar messages?\r\n",
								"Boundary Forces Error").Equals(DialogResult.Yes)) bFirst = false ;
						}
						else 
						{
								RotationMatrix dbRM = cable.GetLocalAxes() ;

								for ( int i = 0; i<nls; i++) 
								{
									SeaPostDataConversion oConvert = new SeaPostDataConversion((SeaPostDataUnit)cableForcesList[i], 
										MaxSelectable, SeaPostFiles.VersionNumber, 0.0) ;

									if ( oConvert.MemForces != null )
									{
										// Two tension components with a zero third are rotated to
										// global axes; cables change only the three force columns,
										// never the moments.
										mkTen[0] = oConvert.MemForces.Data[0];
										mkTen[1] = oConvert.MemForces.Data[1] ;
										mkTen[2] = 0.0 ;

										Double3D localForces =   dbRM.GetForcesInGCS(mkTen) ;
							

										if ( debug ) 
										{
											string memberKey = cable.Name + "-LS"+ (startls+i).ToString();
											double tx = oConvert.MemForces.Data[6] ;
											double ty = oConvert.MemForces.Data[7] ;
											if ( !membersForcesLC.Contains(memberKey)) membersForcesLC.Add(memberKey, new Double6D(tx, ty, 0, 0.0,0.0,0.0)) ;
											if ( !membersForcesGC.Contains(memberKey)) 
												membersForcesGC.Add(memberKey, new Double6D(localForces, new Double3D())) ;
										}


										// At the anchor end the tension is subtracted, at the
										// connecting end it is added.
										if ( bIParent ) 
										{
											forces[i,ist] -= (float)localForces.X;
											forces[i,ist+1] -= (float)localForces.Y;
											forces[i,ist+2] -= (float)localForces.Z;
										}
										else 
										{
											forces[i,ist] += (float)localForces.X;
											forces[i,ist+1] += (float)localForces.Y;
											forces[i,ist+2] += (float)localForces.Z;
										}
									}

								} // for i

						} // if ( cableForcesList == null || cableForcesList.Count != nls ) 

					} // foreach cable

				} // if ( SeaPostFiles.VersionNumber > 0 ) 

				// Move to the next node's six-column block, keeping columns in the order of
				// selectedNodeNames.
				ist = ist + 6 ;
			} // foreach node	

			return forces ;

		}
		#region Drawing Font & Color

		public static Font GetDefaultTextFont() 
		{
			// DisplayTextSize 1 gives Font10, 2 gives Font12, and any other value gives Font8.
			if ( DisplayTextSize == 1 ) return Font10 ;
			if ( DisplayTextSize == 2 ) return Font12 ;
			return Font8 ;
		}

		public static Font GetLargerTextFont() 
		{
			// One size step above GetDefaultTextFont for each DisplayTextSize setting.
			if ( DisplayTextSize == 1 ) return Font12 ;
			if ( DisplayTextSize == 2 ) return Font14 ;
			return Font10 ;
		}

		public static System.Drawing.Color GetColor(int idx)
		{
			// Indices wrap around the palette, e.g. with 10 colors index 13 gives color 3.
			int n = idx % Colors.Length ;
			return Colors[n] ;

		}

		public static void ResetColor(IList iList)
		{
			int n = Colors.Length ;
			int i = 0 ;
			// Colors are assigned in list order, repeating once the palette runs out.
			foreach ( HasNameColor hasColor in iList )
			{
				hasColor.ColorRep = GetColor(i) ;
				i++ ;
			}

		}
		#endregion

		#region Select Member

		public static void SelectMemberFromAxialForceType(int ls, int forceType ) 
		{
			SortedList fLoads = DbGenericMember.GetMemberAxialLoads(ls);
			if ( fLoads == null ) return ;
			foreach ( string name in fLoads.GetKeyList()) 
			{
				DrGenericMember gMember = DbGenericMember.GetGenericMember(name) as DrGenericMember ;
				if ( gMember != null ) 
				{
					float load = (float)fLoads[name] ;

					// forceType 0 selects members with negative axial load and 1 those with
					// positive; a zero load or any other forceType deselects, and members absent
					// from fLoads keep their state.
					gMember.QuerySelected = (( forceType == 0 && load < 0 ) || (forceType == 1 && load > 0 )) ;
				}
			}
			// Redraw so the new selection is shown.
			NewDraw() ;
		}


		public static void SelectGreaterThan1()
		{
			GenericMember.ClearSelectedList() ;
			// Reads the failed-member file from the current load case folder after clearing the
			// previous selection.
			ReadAsciiFlexibleFormat reader = new ReadAsciiFlexibleFormat(LoadCaseUtil.GetLoadCaseFullName()+"\\ASCE10CodeCheckMemIrFailed.txt") ;
			if ( reader.OpenFile() ) 
			{
				string [] strs = reader.GetNextLineDataInArray() ;
				// An empty first line returns at once, skipping the plot mode reset and redraw
				// below.
				if ( strs == null || strs.Length == 0 ) 
				{
					reader.CloseFile() ;
					return ; 
				}
				while (strs != null ) 
				{
					// A line selects the member named in its first field when its fourth field is
					// at least 1; lines with four or fewer fields are ignored.
					if ( strs.Length > 3 && Double.Parse(strs[3]) >= 1 ) 
					{
						GenericMember.UpdateQuery(strs[0], true) ;
					}
					strs = reader.GetNextLineDataInArray() ;
				}
				reader.CloseFile() ;
			}
			// Runs even when the file could not be opened, so the view is reset and redrawn with
			// the selection cleared.
			PlotMode = PLOT_MODE_DEFAULT ;
			NewDraw() ;
		}


		#endregion
	}
}
