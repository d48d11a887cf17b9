/*
 * Part of DbScreen: it writes the current screen settings to the project properties, keeps the
 * per-type entity stores in step when an entity object is replaced, and builds the list of
 * entities the screen can pick from. Mouse picking goes through SetProximityEntries, which fills
 * ProximityEntered with the drawable, visible entities near the pointer; ResetHighLighted then
 * makes the nearest one Highlighted, and SelectNextProximityEntry cycles through the others. The
 * selection, hide and unhide commands walk ScreenList, gather each changed entity in an undo list,
 * and record that list as one undo step. The static Highlighted, ProximityEntered, LatestSelected
 * and DxDraw1 are shared by all of these methods.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Rendering3D;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    //  10/16/2015:  Copied from DrScreen.cs.
    //              Mod 12/31/2017: moved from Objects.Entity to DB.Objects.DbStatic.
    /// <summary>
    /// DbScreen is used to store each screen entity's attribute into project data base. 
    /// </summary>
    public sealed partial class DbScreen : DbHasName
    {
        // Mod 12/31/2017: all moved from Objects.Entity to DB.Objects.DbStatic.
        /// <summary>
        /// Save attributes of screen entity (DrScreenEntity). A screen entity is named
        /// "***", default is ScreenEntity_1. If the screen entity with this name, temporary
        /// name "(***)"  is used. The user still is able to save the temporary name screen
        /// entity to project under different name (the label "Save" or images are blue color) or
        /// locks the temporary screen entity attribute, because it is the active screen entity.
        /// So In any case, the program will save the attributes by different query. </summary>

        public static void SaveScreenProperties()
        {
            // The settings come from the screen entity of the main view's current view parameters.
            ScreenEntity screenE = DxDraw1.VP.SE as ScreenEntity;
            
            Microsoft.DirectX.Direct3D.Device device = DxDraw1.d3dDevice;

            // Without a Direct3D device nothing is stored at all: neither the screen entity nor
            // any of the project properties below.
            if ( device == null )
               return;

            //=========================== begin querying data ============================
            if( screenE.Name != null && !screenE.Name.Equals( SCREEN_TEMP_NAME ) && 
               DbScrnEntnty1.Get( SCREEN_TEMP_NAME ) 
               )    // temporary
            {
                // The active entity has a name of its own and a temporary entry was found: the
                // entity loaded for that entry takes the current view's settings and the temporary
                // name, and becomes the entity whose name is recorded below.
                DbScrnEntnty1.ScrnEntity.SetScreenEntity(DxDraw1.VP.SE);

                DbScrnEntnty1.ScrnEntity.Name = SCREEN_TEMP_NAME;
                screenE = DbScrnEntnty1.ScrnEntity;
            }
            else
            {
                // Otherwise a copy of the view's entity, renamed to the temporary name, replaces
                // the stored temporary entry when one exists or is added as a new one, so only one
                // entry carries that name.
                screenE = new DrScreenEntity( DxDraw1.VP.SE );
                screenE.Name = SCREEN_TEMP_NAME;

                if ( DbScrnEntnty1.Get( screenE.Name ) )
                {
                    DbScrnEntnty1.Replace( screenE );
                }
                else
                {
                    DbScrnEntnty1.Add(screenE);
                }
            }

            // On both paths the name has just been set to SCREEN_TEMP_NAME; SCREEN_DEFAULT_NAME is
            // written only if that name is null.
            string name = screenE.Name;

            if (name == null)
                GS.ProjProp.Put(CapPropList.SCREEN_NAME, SCREEN_DEFAULT_NAME);
            else
                GS.ProjProp.Put(CapPropList.SCREEN_NAME, name);

            // Each static display flag and size is copied into the project properties under its
            // own CapPropList key.
            GS.ProjProp.Put(CapPropList.DISPLAY_TEXT_SIZE,	DisplayTextSize );
            GS.ProjProp.Put(CapPropList.SHOW_ONLY_SELECTED_OBJECT_ID,	ShowOnlySelectedObjectId );
            GS.ProjProp.Put(CapPropList.SHOW_MEMBER_ID,	ShowMemberId );
            GS.ProjProp.Put(CapPropList.SHOW_NODE_ID,	ShowNodeId );
            GS.ProjProp.Put(CapPropList.SHOW_NODAL_LOAD_ID,	ShowNodalLoadId );
            GS.ProjProp.Put(CapPropList.SHOW_WATER_SURFACE,	ShowWaterSurface );
			GS.ProjProp.Put(CapPropList.SHOW_MEMBER, ShowMember); // added 9/15/2016.
			GS.ProjProp.Put(CapPropList.SHOW_MEMBER_ECCENTRICITIES, ShowMemberEccentricities); // added 9/13/2016.
			GS.ProjProp.Put(CapPropList.SHOW_NODE, ShowNode); // added 9/15/2016.
			GS.ProjProp.Put(CapPropList.SHOW_LOAD, ShowLoad); // added 9/15/2016.
			//--------------------------------------------------------------------------------
			GS.ProjProp.Put(CapPropList.SHOW_MAX_IR_LABEL,	LabelMaxIR ); // moved here from DrawMudLineUtil.cs 9/28/2016.
			GS.ProjProp.Put(CapPropList.SHOW_INELASTIC_LABEL,	LabelInelastic ); // moved here from DrawMudLineUtil.cs 9/28/2016.
			GS.ProjProp.Put(CapPropList.SHOW_FATIGUE_LABEL,	LabelFatigue ); // moved here from DrawMudLineUtil.cs 9/28/2016.
			GS.ProjProp.Put(CapPropList.SHOW_MUDLINE,	ShowMudline );         // added 9/29/2016.
			GS.ProjProp.Put(CapPropList.SHOW_BOUNDARY_CONDITION,	ShowBoundaryCondition );         // added 4/19/2018.
            
			GS.ProjProp.Put(CapPropList.DISPLAY_STATIC_LABEL,	DisplayStaticLabel );
            GS.ProjProp.Put(CapPropList.DISPLAY_LOAD_STEP_LABEL,	DisplayDynamicLsLabel );
            GS.ProjProp.Put(CapPropList.DISPLAY_TIME_LABEL,	DisplayDynamicTimeLabel );
            GS.ProjProp.Put(CapPropList.DISPLAY_CURRENT_DIRECTION,	DisplayCurrentDirectionSize );
            GS.ProjProp.Put(CapPropList.MEMBER_END_RELEASE_DRAW_CODE,	EndReleaseDrawCode );
            GS.ProjProp.Put(CapPropList.MEMBER_END_RELEASE_DRAW_SIZE,	EndReleaseDrawSize );
            GS.ProjProp.Put(CapPropList.END_CONNECTION_DRAW_CODE,	EndConnectionDrawCode );
            // Colours are stored as their ARGB integer, e.g. opaque white as -1.
            GS.ProjProp.Put(CapPropList.HIGHLIGHTED_OBJECT_COLOR,	HighlightedColor.ToArgb() );
            GS.ProjProp.Put(CapPropList.SELECTED_OBJECTS_COLOR,	QuerySelectColor.ToArgb() );
            GS.ProjProp.Put(CapPropList.BACKGROUND_COLOR,	BackgroundColor.ToArgb() );
			GS.ProjProp.Put(CapPropList.DEFAULT_OBJECTS_COLOR,	DefaultColor.ToArgb() );

			// Each list of amplification factors is stored as a single string built by
			// VectorUtil.ToString.
			GS.ProjProp.Put(CapPropList.GM_DISPLAY_MAGNIFICATION_FACTORS,	com.solvetix.UtilG.VectorUtil.ToString( GetGmAmplificationFactors().ToArray() ) );
			GS.ProjProp.Put(CapPropList.DEFLECTED_SHAPE_MAGNIFICATION_FACTORS,	com.solvetix.UtilG.VectorUtil.ToString( DeformedAmplificationFactor.Data ) );

			// No reaction codes, or codes that are all false, are stored as "000000"; any other
			// set is stored in its own string form.
			if ( DisplayBoundaryReactions == null || DisplayBoundaryReactions.IsAllFalse() )
			{
				GS.ProjProp.Put( CapPropList.BOUNDARY_REACTIONS_DISPLAY_CODES, "000000");
			}
			else
			{
				GS.ProjProp.Put( CapPropList.BOUNDARY_REACTIONS_DISPLAY_CODES, DisplayBoundaryReactions.ToString() );
			}

			GS.ProjProp.Put(CapPropList.NODE_DISPLAY_SIZE,	NodeDisplaySize );
			GS.ProjProp.Put(CapPropList.NODAL_LOAD_POINTER_SIZE,	DrNodalForce.LOADDIM );

			// The pick sensitivities used for members and for nodes are stored as well.
			GS.ProjProp.Put(CapPropList.MEMBER_SELECT_SENSITIVITY, DbScreen.memberAperture);
			GS.ProjProp.Put(CapPropList.NODE_SELECT_SENSITIVITY, DbScreen.jointAperture);

			GS.ProjProp.Put( CapPropList.COLORS_GRADIENT, DbScreen.ColorsGraident );
			
			return ;
        }

		//*****************************************************************
		//            static: Sereialize objects
		//*****************************************************************
		// Mod 09/26/2016.
		private static void Replace(Entity e)
		{
			// Dispatches on the runtime type to the store that owns it; the first matching test
			// wins, so a listed type deriving from another listed type must be tested before it.
			// An entity of any other type is ignored.
			if ( e is DrNode )
			{
				Node.ReplaceOnlyNeeded((DrNode)e);
				return ;
			}
			else if ( e is DrGenericMember )
			{
				GenericMember.ReplaceOnlyNeeded((DrGenericMember)e);
				return ;
			}
			else if ( e is DrPileElem )
			{
				PileElem.ReplaceOnlyNeeded((DrPileElem)e);
				return ;
			}
			else if ( e is DrQuadElem )
			{
				QuadElem.ReplaceOnlyNeeded((DrQuadElem)e);
				return ;
			}
			else if ( e is DrSolid3DElem )
			{
				Solid3DElem.ReplaceOnlyNeeded((DrSolid3DElem)e);
				return ;
			}
			else if ( e is DrWaveInDeck )
			{
				WaveInDeckE.ReplaceOnlyNeeded((DrWaveInDeck)e);
				return ;
			}
			else if ( e is DrWindLoadElem )
			{
				WindLoadE.ReplaceOnlyNeeded((DrWindLoadElem)e);
				return ;
			}
			else if ( e is DrLumpedNode )
			{
				LumpedNodeE.ReplaceOnlyNeeded((DrLumpedNode)e);
				return ;
			}
			else if ( e is DrFroudeKrylovWave )
			{
				FroudeKrylovWaveE.ReplaceOnlyNeeded((DrFroudeKrylovWave)e);
				return ;
			}
			else if ( e is DrDiffractionBasedWave )
			{
				DiffractionBasedWaveE.ReplaceOnlyNeeded((DrDiffractionBasedWave)e);
				return ;
			}
			else if ( e is DrCableElem )
			{
				CableElem.ReplaceOnlyNeeded((DrCableElem)e);
				return ;
			}
			else if ( e is DrNodalForce )
			{
				NodalForce.ReplaceOnlyNeeded((DrNodalForce)e);
				return ;
			}
			else if ( e is DrMemberLoad )
			{
				MemLoad.ReplaceOnlyNeeded((DrMemberLoad)e);
				return ;
			}
			else if ( e is DrNodalDisp )
			{
				NodalDisp.ReplaceOnlyNeeded((DrNodalDisp)e);
				return ;
			}
			else if ( e is DrNodalTemperature )
			{
				NodalDisp.ReplaceOnlyNeeded((DrNodalTemperature)e);
				return ;
			}
			else if ( e is DrWaveLoad )
			{
				WaveLoad.ReplaceOnlyNeeded((DrWaveLoad)e);
				return ;
			}
			else if ( e is DrWaveData )
			{
				WaveData.ReplaceOnlyNeeded((DrWaveData)e);
				return ;
			}
			else if ( e is DrWaveNonlinear )
			{
				WaveNonlinDb.ReplaceOnlyNeeded((DrWaveNonlinear)e);
				return ;
			}
			else if ( e is DrCatenary )
			{
				Catenary.ReplaceOnlyNeeded((DrCatenary)e);
				return ;
			}
			else if ( e is DrGapElement ) // added 2/17/2013.
			{
				GapElem.ReplaceOnlyNeeded((DrGapElement)e);
				return ;
			}
			else if ( e is DrSlipSlideElem ) // added 6/28/2020.
			{
				SlipSlideE.ReplaceOnlyNeeded((DrSlipSlideElem)e);
				return ;
			}
		}

		// Mod 11/15/2018: added DrSlipSlideElem.
		/// <summary>
		/// Entities that have visible flag and apply to screen selection. </summary>
		public static ArrayList ScreenElementsList()
		{
			// Concatenates the value lists of the element stores in a fixed order; nodes, loads
			// and waves are not included here.
			ArrayList list = new ArrayList();
			list.AddRange(DbGenericMember.List.GetValueList());  
			list.AddRange(DbGapElement.List.GetValueList());  
			list.AddRange(DbPileElem.List.GetValueList());  
			list.AddRange(DbQuadElem.List.GetValueList());  
			list.AddRange(DbSolid3DElem.List.GetValueList());  
			list.AddRange(DbWaveInDeck.List.GetValueList());  
			list.AddRange(DbWindLoadElem.List.GetValueList());  
			list.AddRange(DbCableElem.List.GetValueList());
			list.AddRange(DbLumpedNode.List.GetValueList());
			list.AddRange(DbFroudeKrylovWave.List.GetValueList());  
			list.AddRange(DbDiffractionBasedWave.List.GetValueList());  
			list.AddRange(DbSlipSlideElem.List.GetValueList());  
			return list;
		}

		/// <summary>
		/// Entities that have visible flag and apply to screen selection. </summary>
		public static ArrayList ScreenLoadsList()
		{
			// Only the nodal force, nodal displacement, member load and nodal temperature stores
			// are included.
			ArrayList list = new ArrayList();
			list.AddRange(DbNodalForce.List.GetValueList());  
			list.AddRange(DbNodalDisp.List.GetValueList());  
			list.AddRange(DbMemberLoad.List.GetValueList());  
			list.AddRange(DbNodalTemperature.List.GetValueList());  
			return list;
		}

		// Mod 11/08/2018.
		/// <summary>
		/// Get all entities in the screen list including nodes, elements, motion, and loads.
		/// This is primarily for selection operations. </summary>
		public static ArrayList ScreenList()
		{
			// The order is nodes, elements, loads, soil profile entities, then at most one wave
			// entity; callers that pick by walking this list see entities in that order.
			ArrayList list = new ArrayList();
			list.AddRange(DbNode.List.GetValueList());  
			list.AddRange(ScreenElementsList());
			list.AddRange(ScreenLoadsList());
			list.AddRange(SoilProfiles.GetEntityList());
			// When the water surface is shown, exactly one wave entity is added: the irregular sea
			// when one could be resolved, else LoadCaseWaveData.
			if ( ShowWaterSurface != 0 )
			{
				bool visibleIrrSea=false;

				// Mod 12/10/2016.
				if ( LoadCaseEditMacro.WaveSelection == 1 ) // wave setting: irregularWave
				{
					// Wave setting 1: the irregular sea named by the load case macro.
					if ( LoadCaseEditMacro.IrregularWaveName != null )
					{
						// The sea is loaded again only when the macro's name differs from the
						// cached IrregularWaveName, and the cache is updated only when that load
						// produced a sea.
						if ( ! IrregularWaveName.Equals( LoadCaseEditMacro.IrregularWaveName ) )
						{
							// Mod 10/04/2016.
							IrregSea1.Get( LoadCaseEditMacro.IrregularWaveName );
							if ( IrregSea1.IrrSea != null )
							{
								IrregularWaveName = LoadCaseEditMacro.IrregularWaveName;
							}
						}
						// Mod 10/04/2016.
						if ( IrregSea1.IrrSea != null && IrregSea1.IrrSea.Name != null )
						{
							// The macro's scale factor is written into the shared sea object each
							// time the list is built, so later drawing uses the current factor.
							IrregSea1.IrrSea.WaveHeightScaleFactor = LoadCaseEditMacro.IrregWaveScaleFactor;
							list.Add( IrregSea1.IrrSea );
							visibleIrrSea = true;
						}
					}
				}
				else if ( LoadCaseEditMacro.WaveSelection == 2 ) // wave setting: Nonlinear Wave
				{
					if ( LoadCaseEditMacro.NonlinearWaveName != null )
					{
						// Wave setting 2: the irregular sea named by the nonlinear wave is loaded
						// and given that wave's regular wave data before it is listed.
						WaveNonlinDb.Get( LoadCaseEditMacro.NonlinearWaveName );
						if ( WaveNonlinDb.WaveNonlin != null )
						{
							// This section is modified 04/22/2008.
							if ( IrregSea1.Get( WaveNonlinDb.WaveNonlin.IrregularWaveName ) )
							{
								// Mod 06/17/2014: the names of regular wave need to be set.
								IrregSea1.IrrSea.SetRegWave( WaveNonlinDb.WaveNonlin );
								list.Add( IrregSea1.IrrSea );
								visibleIrrSea = true;
							}
						}
					}
				}

				// Any other wave setting, or a sea that could not be resolved, falls back to the
				// load case wave data.
				if ( ! visibleIrrSea )
				{
					list.Add( LoadCaseWaveData );
				}
			}
			return list;
		}

		/// <summary>
		/// Remove the named entity from the proximity entries and the highlighted handle,
		/// then redraw. </summary>
		public static void DeleteEntity( string entityName )
		{
			// Only the first proximity key with that name is removed; the break is needed because
			// removing from a Hashtable while enumerating its keys makes the enumerator throw.
			foreach ( Entity e in ProximityEntered.Keys )
			{
				if ( entityName.Equals( e.Name ) )
				{
					ProximityEntered.Remove( e );
					break;
				}
			}

			// A named highlighted entity is always taken out of LatestSelected, but Highlighted is
			// cleared only when its name matches; a highlighted entity without a name is simply
			// cleared.
			if ( Highlighted != null )
			{
				if ( ((IDrHasName)Highlighted).GetName() != null )
				{
					LatestSelected.Remove( Highlighted );
					if ( ((IDrHasName)Highlighted).GetName().Equals( entityName ) )
						Highlighted = null;
				}
				else
				{
					Highlighted = null;
				}
			}
			// The picture is redrawn in every case.
			NewDraw();
		}

		/// <summary>
		/// Put the entity into its list in place of the one with the same name, and redraw
		/// when it is a drawable entity. </summary>
		public static void UpdateEntity( object entity )
		{
			// The entity must implement IHasName, or this cast throws; its name is the key used in
			// its store.
			string name = ((com.solvetix.Objects.IHasName)entity).GetName();
			object drawEntity = null;
			bool updated = true;

			// Each branch removes the entry under the name before adding the new object, so the
			// stored entry is replaced rather than added a second time.
			if ( entity is DrNode )
			{
				DbNode.List.Remove( name );
				DbNode.List.Add( name, entity );
			}
			else if ( entity is DrGenericMember )
			{
				DbGenericMember.List.Remove( name );
				DbGenericMember.List.Add( name, entity );
			}
			else if ( entity is DrPileElem )
			{
				DbPileElem.List.Remove( name );
				DbPileElem.List.Add( name, entity );
			}
			else if ( entity is DrQuadElem )
			{
				DbQuadElem.List.Remove( name );
				DbQuadElem.List.Add( name, entity );
			}
			else if ( entity is DrSolid3DElem )
			{
				DbSolid3DElem.List.Remove( name );
				DbSolid3DElem.List.Add( name, entity );
			}
			else if ( entity is DrWaveInDeck )
			{
				DbWaveInDeck.List.Remove( name );
				DbWaveInDeck.List.Add( name, entity );
			}
			else if ( entity is DrWindLoadElem )
			{
				DbWindLoadElem.List.Remove( name );
				DbWindLoadElem.List.Add( name, entity );
			}
			else if ( entity is DrLumpedNode )
			{
				DbLumpedNode.List.Remove( name );
				DbLumpedNode.List.Add( name, entity );
			}
			else if ( entity is DrFroudeKrylovWave )
			{
				DbFroudeKrylovWave.List.Remove( name );
				DbFroudeKrylovWave.List.Add( name, entity );
			}
			else if ( entity is DrDiffractionBasedWave )
			{
				DbDiffractionBasedWave.List.Remove( name );
				DbDiffractionBasedWave.List.Add( name, entity );
			}
			else if ( entity is DrCableElem )
			{
				DbCableElem.List.Remove( name );
				DbCableElem.List.Add( name, entity );
			}
			else if ( entity is DrNodalForce )
			{
				DbNodalForce.List.Remove( name );
				DbNodalForce.List.Add( name, entity );
			}
			else if ( entity is DrMemberLoad )
			{
				DbMemberLoad.List.Remove( name );
				DbMemberLoad.List.Add( name, entity );
			}
			else if ( entity is DrNodalDisp )
			{
				DbNodalDisp.List.Remove( name );
				DbNodalDisp.List.Add( name, entity );
			}
			else if ( entity is DrNodalTemperature )
			{
				DbNodalTemperature.List.Remove( name );
				DbNodalTemperature.List.Add( name, entity );
			}
			else if ( entity is DrWaveLoad )
			{
				DbWaveLoad.List.Remove( name );
				DbWaveLoad.List.Add( name, entity );
			}
			else if ( entity is DrWaveData )
			{
				// Wave data and nonlinear waves with a null name are left out of their stores,
				// though the entity still counts as updated.
				if ( name != null )
				{
					DbWaveData.List.Remove( name );
					DbWaveData.List.Add( name, entity );
				}
			}
			else if ( entity is DrWaveNonlinear )
			{
				if ( name != null )
				{
					DbWaveNonlinear.List.Remove( name );
					DbWaveNonlinear.List.Add( name, entity );
				}
			}
			else if ( entity is DrCatenary )
			{
				DbCatenary.List.Remove( name );
				DbCatenary.List.Add( name, entity );
			}
			else if ( entity is DrGapElement )
			{
				DbGapElement.List.Remove( name );
				DbGapElement.List.Add( name, entity );
			}
			else if ( entity is DrSlipSlideElem )
			{
				DbSlipSlideElem.List.Remove( name );
				DbSlipSlideElem.List.Add( name, entity );
			}
			else
			{
				// A type with no store here changes nothing and causes no redraw.
				updated = false;
			}

			// Only drawable entities trigger a redraw; Highlighted is re-pointed to the new object
			// when the names match, so it does not keep referring to the replaced instance.
			if ( updated && entity is IDraw )
			{
				drawEntity = entity;
				if ( Highlighted != null && name != null && name.Equals( ((IDrHasName)Highlighted).GetName() ) )
				{
					Highlighted = (Entity)drawEntity;
				}
				if ( drawEntity != null )
				{
					NewDraw();
				}
			}
		}

		/// <summary>
		/// Fill the table with the visible drawable entities near the mouse location and
		/// their distances. </summary>
		public static void SetProximityEntries( Hashtable proximityEntries, System.Drawing.Point mouseLocation )
		{
			// The table is emptied first, so it holds only the current hits; the bounds passed to
			// the test are the full size of the main picture's image.
			proximityEntries.Clear();
			ArrayList list = ScreenList();
			int width = MainPic.Image.Width;
			int height = MainPic.Image.Height;

			foreach ( object o in list )
			{
				if ( o is IDraw )
				{
					Entity e = (Entity)o;
					// Because of the short-circuit, the distance is read from e.distance only
					// after IsInsideProximity has run for this mouse location; invisible entities
					// are never tested.
					if ( e.Visible && ((IDraw)e).IsInsideProximity( DxDraw1.VP.SE, mouseLocation, 0, width, 0, height ) )
					{
						proximityEntries.Add( o, e.distance );
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds ProximityEntered for the mouse location, then re-picks the highlight; true
		/// means the highlighted entity changed and the caller has something to redraw.
		/// </summary>
		public static bool IsChanged( System.Drawing.Point mouseLocation )
		{
			SetProximityEntries( ProximityEntered, mouseLocation );
			return ResetHighLighted();
		}

		/// <summary>
		/// Highlight the nearest proximity entry. Returns true if the highlighted one changed. </summary>
		public static bool ResetHighLighted()
		{
			// The first entry is always taken, because nearest is still null, so the starting 1000
			// never excludes a far entity; on a tie the entry met first in Hashtable order stays,
			// e.g. distances 5, 3, 3 keep the first 3.
			int minDistance = 1000;
			Entity nearest = null;

			foreach ( Entity e in ProximityEntered.Keys )
			{
				if ( nearest == null || minDistance > e.distance )
				{
					nearest = e;
					minDistance = e.distance;
				}
			}

			// With no entries nearest is null, so an existing highlight is cleared and true is
			// returned.
			if ( Highlighted != nearest )
			{
				Highlighted = nearest;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Highlight the proximity entry that follows the highlighted one, wrapping around
		/// to the first. </summary>
		public static void SelectNextProximityEntry( DXDraw dx )
		{
			if ( ProximityEntered.Count > 0 )
			{
				Entity next = null;
				bool found = false;

				// Traced with keys A, B, C in enumeration order: with B highlighted, next is A
				// until B sets found, then C is taken and the loop breaks; with C highlighted the
				// loop ends with next still A, which wraps around; a highlight that is not in the
				// table also gives A.
				foreach ( Entity e in ProximityEntered.Keys )
				{
					if ( next == null || found )
						next = e;
					if ( found )
						break;
					if ( (object)e == Highlighted )
						found = true;
				}

				// With a single entry next equals Highlighted, so nothing is redrawn.
				if ( next != Highlighted )
				{
					Highlighted = next;
					DrawWithHighlightedOne( dx );
				}
			}
		}

		// Mod 11/24/2012.
		//	Demension Line was removed 10/24/2012.
		/// <summary>
		/// Print the line on either Graphics or Bitmap. </summary>
		public static void DrawLine(System.Drawing.Graphics g,  Pen pen,  System.Drawing.Point p0, System.Drawing.Point p1 )
		{
			// Units in pixel
			if ( p0.X > 100000 || p0.X < ( - 100000 ) )
				return ;
			if ( p0.Y > 100000 || p0.Y < ( - 100000 ) )
				return ;
			if ( p1.X > 100000 || p1.X < ( - 100000 ) )
				return ;
			if ( p1.Y > 100000 || p1.Y < ( - 100000 ) )
				return ;
			// Reached only when both ends lie within ±100000 pixels on both axes; a single end
			// farther out, e.g. X = 150000, drops the whole line instead of clipping it.
			g.DrawLine( pen, p0, p1 );
		}

		/// <summary>
		/// Update panel 
		/// </summary>
		public static void DrawWithHighlightedOne( DXDraw dx )
		{
			// Full draw first, then the dynamic overlay; the picture box is refreshed here only
			// when the 3-D view is not shown.
			DbScreen.Draw( dx, false );
			DbScreen.DrawDynamicOnly( dx );
			if ( !dx.Visible )
				DbScreen.DrawRefresh();
		}
		//=========================================================
		#region Selection

		public static void AddHighlightedToSelected()
		{
			// Non-drawable highlights are ignored; the entity is added to LatestSelected and
			// marked as query-selected without an undo record, then put back into its store by
			// UpdateEntity.
			if ( Highlighted != null && Highlighted is IDraw )
			{
                LatestSelected.Add(Highlighted);
				DbEntity.UpdateQuery( (Entity)Highlighted,  true, null );
				UpdateEntity( Highlighted );

                // Mod 12/31/2015.
                if ( DxDraw1.Visible  )
                {
                    // In the 3-D view a full redraw shows the new selection; otherwise only this
                    // entity is drawn over the picture in the selection colour.
                    DbScreen.NewDraw();
                    return;
                }
				
                Graphics DrawObject = Graphics.FromImage( DbScreen.MainPic.Image );
				( (IDraw)Highlighted ).Draw( DxDraw1.VP.SE, DbScreen.MainPic.Image, DrawObject, DbScreen.QuerySelectColor );
			}
		}

		// Mod 09/28/2016.
		/// <summary>
		/// Lost selected one(from Selected List) to be removed from Selected List. This
		/// operation uses HighLighted handle variable. </summary>
		public static void RemoveHighlightedFromSelected()
		{
			// Reverses AddHighlightedToSelected: it removes the entity from LatestSelected, clears
			// its query flag without an undo record and puts it back into its store, with no
			// separate overlay drawing.
			if ( Highlighted != null )
			{
				LatestSelected.Remove( Highlighted );
				
				// Mod 06/29/2015.
                DbEntity.UpdateQuery((Entity)Highlighted, false, null);
                UpdateEntity(Highlighted);
			}
		}

		// Mod 09/28/2016.
		/// <summary>
		/// This is for undo only. The query selection status is same as one that
		/// AddHighlightedToSelected(). But this is only for control flag. Main selection
		/// status such as red color is not one. </summary>
		public static void AddHighlightedToSelectedCtrl()
		{
			if ( Highlighted != null && Highlighted is IDraw )
			{
				// Only LatestSelectedCtrl changes; the entity's query flag and colour stay as they
				// are.
				LatestSelectedCtrl.Add( Highlighted );
			}
		}

		// Mod 09/28/2016.
		/// <summary>
		/// Remove everything related to selection. Property modifications will have
		/// no effect. </summary>
		public static void ClearSelectedList()
		{
            // Clears every selection and redraws; ClearSelectedAll does the same without the
            // redraw.
            ClearSelectedAll();
            NewDraw();
		}

		// Mod 09/28/2016.
		public static void ClearSelectedAll()
		{
            Node.ClearSelectedList();
            ClearSelectedAllExceptNode();
		}

		// Mod 09/28/2016.
		public static void ClearSelectedAllExceptNode()
		{
            // Clears each element, load and wave store's selection; the load case wave data has no
            // store here, so its flag is reset directly.
            GenericMember.ClearSelectedList();
            GapElem.ClearSelectedList();
            PileElem.ClearSelectedList();
            QuadElem.ClearSelectedList();
            Solid3DElem.ClearSelectedList();
            WaveInDeckE.ClearSelectedList();
            WindLoadE.ClearSelectedList();
            LumpedNodeE.ClearSelectedList();
            FroudeKrylovWaveE.ClearSelectedList();
            DiffractionBasedWaveE.ClearSelectedList();
            CableElem.ClearSelectedList();
            NodalForce.ClearSelectedList();
            MemLoad.ClearSelectedList();
            NodalDisp.ClearSelectedList();
            NodalTemperat.ClearSelectedList();
            IrregSea1.ClearSelectedList();
            WaveData.ClearSelectedList();
            WaveNonlinDb.ClearSelectedList();
			SlipSlideE.ClearSelectedList(); // added 11/12/2018.
            LoadCaseWaveData.QuerySelected = false;
		}
        #endregion
		//=========================================================
		#region Renumbering
		//3:58 PM 6/16/2010: for v1.1.6.10
		//Now Node numbers have a max limit integer.
		public static void RenumberingAll()
		{
            // Catenaries and nodes are renumbered first, then groups, and generic members last.
            Catenary.Renumbering();
            Node.Renumbering();
            
			// Do this before DbGroup.List.Renumbering(...)
			DbStatic.Group.RemoveEmptyGroups(); // added 06/17/2015.
			
			// Mod 02/14/2016.
            DbStatic.Group.Renumbering(DbGroup.List.GetValueList());
            
            GenericMember.Renumbering();
		}
		#endregion Renumbering

        #region Select
        //=========================================================
        public static void SelectAllShown( bool partially, bool clearEarlier )
        {
            // The whole picture is used as the selection area.
            SelectAllShown( partially, clearEarlier, 0, MainPic.Image.Width, 0, MainPic.Height );
        }

        public static void ClearUndoLists( bool queryOnly )
        {
            // A query-only clear calls Clear(3) on the undo project; any other call calls
            // ClearAll(1).
            if ( queryOnly )
            {
                UndoProj.Clear( 3 );
                return;
            }
            UndoProj.ClearAll( 1 );
        }

        public static void AddToPreviousEntityList( Entity e )
        {
            // Records one entity as a single undo step labelled as a query selection change.
            UndoProj.InitializeCurrentList( "Query Select Changes" );
            UndoProj.ReplaceEntityOnly( e );
            UndoProj.AddToUndoList();
        }

        public static void AddToPreviousEntityListForUndo( ArrayList undoList )
        {
            // An empty list adds no undo step, so a command that changed nothing leaves the undo
            // history as it was.
            if ( undoList.Count > 0 )
            {
                UndoProj.InitializeCurrentList( "Query Select Changes" );
                foreach ( Entity e in undoList )
                    UndoProj.ReplaceEntityOnly( e );
                UndoProj.AddToUndoList( false, false );
            }
        }

        /// <summary>
        /// Select the drawable entities shown (partially or fully) inside the given
        /// screen area; optionally unselect those outside. </summary>
        public static void SelectAllShown( bool partially, bool clearEarlier, int x0, int x1, int y0, int y1 )
        {
            // Only entities whose flag changes are gathered, and all of them form one undo step;
            // this method does not redraw.
            ArrayList undoList = new ArrayList();

            foreach ( Entity e in ScreenList() )
            {
                // An entity that is not drawable counts as not shown, so with clearEarlier a
                // selected one of them is unselected too.
                bool shown = e is IDraw;
                if ( shown )
                {
                    if ( partially )
                        shown = ((IDraw)e).IsShownOnScreen( DxDraw1.VP.SE, x0, x1, y0, y1 );
                    else
                        shown = ((IDraw)e).IsFullyShownOnScreen( DxDraw1.VP.SE, x0, x1, y0, y1 );
                }

                if ( shown )
                {
                    if ( !e.QuerySelected )
                        DbEntity.UpdateQuery( e, true, undoList );
                }
                else if ( clearEarlier && e.QuerySelected )
                {
                    DbEntity.UpdateQuery( e, false, undoList );
                }
            }
            AddToPreviousEntityListForUndo( undoList );
        }

        public static void HideAllSelected()
        {
            HideAllEntitiesWithQuerySelected( true );
        }

        public static void HideAllUnselected()
        {
            HideAllEntitiesWithQuerySelected( false );
        }

        public static void HideAllEntitiesWithQuerySelected( bool selected )
        {
            ArrayList undoList = new ArrayList();

            // With selected true the selected drawables are hidden, with false the unselected
            // ones; hidden entities keep their selection state.
            foreach ( Entity e in ScreenList() )
            {
                if ( e is IDraw )
                {
                    if ( selected )
                    {
                        if ( e.QuerySelected )
                            DbEntity.UpdateVisible( e, false, undoList );
                    }
                    else if ( !e.QuerySelected )
                    {
                        DbEntity.UpdateVisible( e, false, undoList );
                    }
                }
            }
            AddToPreviousEntityListForUndo( undoList );
            NewDraw();
        }

        public static void UnhideAllSelected()
        {
            ArrayList undoList = new ArrayList();

            // Every selected drawable is made visible, whether it was hidden or not; UpdateVisible
            // gets the undo list for each one.
            foreach ( Entity e in ScreenList() )
            {
                if ( e is IDraw && e.QuerySelected )
                    DbEntity.UpdateVisible( e, true, undoList );
            }
            AddToPreviousEntityListForUndo( undoList );
            NewDraw();
        }

        /// <summary>
        /// Returns false for a null name or a node not in the store; otherwise returns
        /// UpdateQuery's result for selecting the node.
        /// </summary>
        private static bool SetNodeToSelected( string nodeName, ArrayList undoList )
        {
            if ( nodeName == null )
                return false;

            DrNode node = DbNode.GetNode( nodeName );
            if ( node == null )
                return false;

            return DbEntity.UpdateQuery( node, true, undoList );
        }

        public static void SelectLoadsLinkedToSelected()
        {
            // Get Selected Nodes.
            SortedList NodeList = new SortedList();
            // Collects the selected nodes by name; each nodal force, displacement and temperature
            // is then passed to UpdateQuery with that set and its own node name, all changes
            // gathered in one undo list.
            foreach (DrNode node in DbNode.List.GetValueList())
            {
                if (node.QuerySelected)
                    NodeList.Add(node.Name, node);
            }

            // Query Linked Load
            ArrayList undoList = new ArrayList();

            foreach (DrNodalForce nlf in DbNodalForce.List.GetValueList())
                UpdateQuery(nlf, NodeList, nlf.Node, undoList);

            foreach (DrNodalDisp nd in DbNodalDisp.List.GetValueList())
                UpdateQuery(nd, NodeList, nd.Node, undoList);

            foreach (DrNodalTemperature nt in DbNodalTemperature.List.GetValueList())
                UpdateQuery(nt, NodeList, nt.Node, undoList);

            // Get Selected Generic Members.
            SortedList MemberList = new SortedList();
            // Member loads are handled the same way against the selected generic members, matched
            // by MemberName.
            foreach (DrGenericMember member in DbGenericMember.List.GetValueList())
            {
                if (member.QuerySelected)
                    MemberList.Add(member.Name, member);
            }

            foreach (DrMemberLoad mLoad in DbMemberLoad.List.GetValueList())
                UpdateQuery(mLoad, MemberList, mLoad.MemberName, undoList);

            AddToPreviousEntityListForUndo(undoList);
            DbScreen.NewDraw();
        }

        public static void SelectGenericMembersLinkedToSelectedNodes()
        {
            // Get Selected Nodes.
            SortedList selectedNodeList = new SortedList();
            // Unlike SelectLoadsLinkedToSelected, this records the undo step but does not redraw.
            foreach (DrNode node in DbNode.List.GetValueList())
            {
                if (node.QuerySelected)
                {
                    selectedNodeList.Add(node.Name, node);
                }
            }

            ArrayList undoList = new ArrayList();

            DbGenericMember.SelectMembersLinkedToSelectedNodes(selectedNodeList, undoList);
            AddToPreviousEntityListForUndo(undoList);
        }
        #endregion Select
        //=========================================================
        #region Stiffness Properties
        /// <summary>
        /// Get members, elements and lumped node entity linked to Node. 
        /// </summary>
        public static ArrayList GetStiffnessObjectsLinkedToNode(string nodeName )
        {
            // Collects, in this order, the generic members, quad elements and 3-D solids whose
            // ContainThisNode is true for the name, then the lumped nodes attached to it; an empty
            // list means nothing is linked.
            ArrayList members = new ArrayList();

            DbGenericMember.GetMembersLinkedToNode(nodeName);

            foreach (DrGenericMember member in DbGenericMember.List.GetValueList())
            {
                if (member.ContainThisNode(nodeName))
                    members.Add(member);
            }


            foreach (DrQuadElem member in DbQuadElem.List.GetValueList())
            {
                if (member.ContainThisNode(nodeName))
                {
                    members.Add(member);
                }
            }

            foreach (DrSolid3DElem member in DbSolid3DElem.List.GetValueList())
            {
                if (member.ContainThisNode(nodeName))
                {
                    members.Add(member);
                }
            }

            foreach (DrLumpedNode lnode in DbLumpedNode.List.GetValueList())
            {
                if (lnode.NodeN.Equals(nodeName))
                {
                    members.Add(lnode);
                }
            }
            return members;
        }
        #endregion
    }
}
