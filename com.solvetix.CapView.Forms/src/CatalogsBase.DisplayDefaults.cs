/*
 * Builds the "View/Display Parameters" tree from one table. GetDisplayDefaultRows returns one row
 * per node: parent text, label, tag, menu items and current index.
 * Populate_DisplayDefaultMenuLabels turns each row into a labelled node with its menu choice
 * checked, and hangs it under a top-level parent that is created the first time its text appears.
 * UpdateTreeNodeLabel_Display_Defaults walks the same table to relabel a single node. Both methods
 * rebuild the table on every call, so labels always reflect the DbScreen values at that moment.
 */
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// The "View/Display Parameters" tree: Unit System, the Object, ID and Legend/Label settings
	/// that FrmCapView.RunDisplayDefaults changes, then the view nodes of Populate_View_Labels.
	/// Each node reads "Label (current choice)" and its menu lists the choices.
	/// </summary>
	public partial class CatalogsBase
	{
		/// <summary>
		/// One row a node: parent text (null at the top), label, tag, menu items, current index.
		/// </summary>
		private object[][] GetDisplayDefaultRows()
		{
			// Read before the array is built because the "Boundary Reactions" row stores it as its
			// current index. When the menu is checked, that row uses the separate index list
			// instead.
			int reaction = GetBoundaryReactionIndex();
			return new object[][] {
				new object[] { null, "Unit System", 0, DisplayUnits, DbScreen.Unit.Current },
				new object[] { "Object", "Nodes", CatalogIds.OBJECT_NODE, DisplayNodes, DbScreen.ShowNode },
				new object[] { "Object", "Members", CatalogIds.OBJECT_MEMBER, DbGenericMember.DisplayMembers, DbScreen.ShowMember },
				new object[] { "Object", "Nodal Loads", CatalogIds.OBJECT_LOAD, DisplayLoads, DbScreen.ShowLoad },
				new object[] { "Object", "Water Surface", CatalogIds.OBJECT_WATER_SUEFACE, DisplayWaterSurfaces, DbScreen.ShowWaterSurface },
				new object[] { "Object", "Mudline", CatalogIds.OBJECT_MUDLINE, DisplayMudlin, DbScreen.ShowMudline },
				new object[] { "Object", "Boundary Conditions", CatalogIds.OBJECT_BOUNDARY_CONDITION, DisplayBC, DbScreen.ShowBoundaryCondition },
				new object[] { "Object", "Boundary Reactions", CatalogIds.OBJECT_BOUNDARY_REACTION, DisplayBoundaryReactions, reaction },
				new object[] { "ID", "Applicable to", CatalogIds.ID_OBJECT_SELECTED, DisplayApplicable, DbScreen.ShowOnlySelectedObjectId },
				new object[] { "ID", "Node ID", CatalogIds.ID_NODE, DisplayIdNode, DbScreen.ShowNodeId },
				new object[] { "ID", "Member ID", CatalogIds.ID_MEMBER, DbGenericMember.DisplayIdMember, DbScreen.ShowMemberId },
				new object[] { "ID", "Nodal Load ID", CatalogIds.ID_NODAL_LOAD, DisplayIdLoad, DbScreen.ShowNodalLoadId },
				new object[] { "ID", "Text Size", CatalogIds.OBJECT_ID_TEXT_SIZE, DisplayTextSize, DbScreen.DisplayTextSize },
				new object[] { "Legend/Label", "Current Direction", CatalogIds.OBJECT_DISPLAY_LEGEND_AND_LABELS_DIRECTION_TEXT_SIZE, DisplayWindLegends,
					DisplayCurrentDirectionIndex(DbScreen.DisplayCurrentDirectionSize) },
				new object[] { "Legend/Label", "Maximum UR Labels", CatalogIds.OBJECT_DISPLAY_LEGEND_AND_LABELS_VALUE_LABEL_MAX_IR, DisplayMaxURLegends, DbScreen.LabelMaxIR ? 1 : 0 },
				new object[] { "Legend/Label", "Inelastic Event Labels", CatalogIds.OBJECT_DISPLAY_LEGEND_AND_LABELS_VALUE_LABEL_INELASTIC, DisplayInelasticEventLegends,
					DbScreen.LabelInelastic ? 1 : 0 },
			};
		}

		/// <summary>
		/// An index outside the item range falls back to the first item. For example, with three
		/// items, idx -1 or idx 3 both yield items[0], so a stale or unset setting still produces a
		/// readable label.
		/// </summary>
		private static string GetChoice(string[] items, int idx)
		{
			return idx >= 0 && idx < items.Length ? items[idx] : items[0];
		}

		protected void Populate_DisplayDefaultMenuLabels(bool forOffshore)
		{
			tvType.Nodes.Clear();
			foreach (object[] row in GetDisplayDefaultRows())
			{
				// The casts depend on the column order of the table. Unboxing row[4] needs an
				// exact int, which is why the table turns its bool settings into 1 or 0 rather
				// than storing the bools.
				string[] items = (string[])row[3];
				int idx = (int)row[4];
				TreeNode tn = GetNewTreeNode(GetLabel((string)row[1], GetChoice(items, idx)), (int)row[2], items);
				// Boundary reactions can have several menu entries checked at once, so this row
				// passes an index list. Every other row checks its single current index.
				if ((int)row[2] == CatalogIds.OBJECT_BOUNDARY_REACTION)
					CheckContextMenu(tn.ContextMenu, GetBoundaryReactionIndeces());
				else
					CheckContextMenu(tn.ContextMenu, idx);

				TreeNodeCollection tnc = tvType.Nodes;
				if (row[0] != null)
				{
					// Parent nodes are found by key. Adding with the same string as key and text
					// lets later rows that share a parent find it, so "Object", "ID" and
					// "Legend/Label" are each created once, in order of first use.
					TreeNode parent = tvType.Nodes[(string)row[0]];
					if (parent == null)
					{
						parent = tvType.Nodes.Add((string)row[0], (string)row[0]);
					}
					tnc = parent.Nodes;
				}
				tnc.Add(tn);
			}
			// The view nodes are appended after all display rows. ExpandAll runs last so that
			// every node added so far is opened.
			Populate_View_Labels(forOffshore);
			tvType.ExpandAll();
		}

		/// <summary>
		/// Rewrites the label of a display node to its current choice; false when tn is none of
		/// them.
		/// </summary>
		protected bool UpdateTreeNodeLabel_Display_Defaults(TreeNode tn)
		{
			// Rows are tried in table order and the first node that UpdateTreeNodeLabel accepts
			// ends the search.
			foreach (object[] row in GetDisplayDefaultRows())
			{
				if (UpdateTreeNodeLabel(tn, (string)row[1], GetChoice((string[])row[3], (int)row[4])))
				{
					return true;
				}
			}
			return false;
		}
	}
}
