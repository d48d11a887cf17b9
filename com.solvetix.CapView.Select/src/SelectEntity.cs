/*
 * Base logic for entity selection forms. It walks the list supplied by GetList and decides for
 * each entity whether it matches a criterion: a name pattern, an object number or visibility. It
 * then applies a selection mode through select, which updates each entity's query selection via
 * DbEntity.UpdateQuery. The selectXxx methods return how many entities end up selected, or for
 * mode 3 how many were removed. HighlightAction draws whatever GetTargets returns, and Init must
 * run first because it turns highlighting on.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
	public class SelectEntity : SelectBase
	{
		/// <summary>
		/// Node table taken from DbScreen at construction; its names fill nodeNames for subclass
		/// combo boxes.
		/// </summary>
		protected DbNode dbNode = DbScreen.Node;
		protected object[] nodeNames;

		/// <summary>
		/// Stays false, the bool default, until Init runs, so HighlightAction draws nothing before
		/// then.
		/// </summary>
		protected bool ToHighlight;

		/// <summary>
		/// Selection type 2: only entities already selected are considered.
		/// </summary>
		public const int INCLUDE = 2;

		private System.ComponentModel.Container components = null;

		public SelectEntity()
		{
			nodeNames = dbNode.GetNameArray();

			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(320, 158);
			this.Name = "SelectEntity";
			this.Text = "FrmSelectEntity";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public override void Init()
		{
			ToHighlight = true;
		}

		public int selectCapId(int type, string nameToMatch)
		{
			// GetSearchType may rewrite nameToMatch through ref; a negative result means no usable
			// criterion, so no entity is touched and 0 is returned.
			int matched = GetSearchType(ref nameToMatch);
			if (matched < 0)
				return 0;

			return selectCapId(type, nameToMatch, matched);
		}

		public int selectSeaStarId(int type, int seaStarId)
		{
			int selectCountLocal = 0;

			foreach (Entity entity in GetList())
			{
				bool matched = false;

				if (seaStarId == entity.ObjectNumber)
					matched = true;

				// select is called on every entity, matched or not, so in mode 2 any entity
				// without this number is deselected.
				Boolean selectTopology = select(entity, matched, type);

				if (selectTopology)
					selectCountLocal++;
			}

			return selectCountLocal;

		}

		/// <summary>
		/// Returns at most one entity: the scan stops at the first whose ObjectNumber equals the
		/// id.
		/// </summary>
		protected virtual ArrayList GetTargets(int seaStarId)
		{
			ArrayList list = new ArrayList();

			foreach (Entity entity in GetList())
			{
				if (seaStarId == entity.ObjectNumber)
				{
					list.Add(entity);
					break;
				}
			}

			return list;

		}

		public int selectCapId(int type, string nameToMatch, int matched)
		{
			int selectCountLocal = 0;

			foreach (Entity entity in GetList())
			{
				bool visible = false;

				if (IsMatched(entity.Name, nameToMatch, matched))
					visible = true;

				Boolean selectTopology = select(entity, visible, type);

				if (selectTopology)
					selectCountLocal++;
			}

			return selectCountLocal;
		}

		public int selectVisibility(int type, bool radShownChecked)
		{

			int selectCountLocal = 0;

			foreach (Entity entity in GetList())
			{

				bool matched = false;

				if (entity.Visible == radShownChecked)
					matched = true;

				Boolean selectTopology = select(entity, matched, type);

				if (selectTopology)
					selectCountLocal++;
			}

			return selectCountLocal;
		}

		public void Deselect(Entity entity)
		{
			DbEntity.UpdateQuery(entity, false);
		}

		public override bool select(HasName entity, bool matched, int type)
		{
			return select((Entity)entity, matched, type);
		}

		/// <summary>
		/// Modes: 1 adds matched entities and never removes any; 2 leaves a matched entity as it is
		/// and deselects every unmatched one; 3 deselects entities that are both selected and
		/// matched and returns true only for those. Any other value adds matched entities not yet
		/// selected and deselects unmatched ones. Example in mode 2: a selected, matched entity
		/// stays selected and returns true; an unselected, matched one stays unselected and returns
		/// false.
		/// </summary>
		public bool select(Entity entity, bool matched, int type)
		{
			bool union = false;
			bool intersection = false;

			if (type == 1)
				union = true;
			else if (type == 2)
				intersection = true;

			if (type == 3)
			{
				//less
				if (entity.QuerySelected == true)
					if (matched == true)
					{
						Deselect(entity);
						return true;
					}

				return false;
			}

			if (union)
			{
				if (matched == true)
					DbEntity.UpdateQuery(entity, true);
			}
			else
			{
				//intersection
				if (matched == true)
				{
					if (!intersection && (!entity.QuerySelected))
						DbEntity.UpdateQuery(entity, true);
				}
				else
				{
					DbEntity.UpdateQuery(entity, false);
				}
			}

			return entity.QuerySelected;
		}

		public bool IsToHighLightEntity(Entity entity, int type, bool matched)
		{
			// In mode 2 only entities already selected can be highlighted.
			if ((type == 2) && (!entity.QuerySelected))
				return false;

			return IsToHighLight(entity, matched, type);

		}

		/// <summary>
		/// Follows the same mode decisions as select without changing any entity, except that in
		/// the non-union branch an unmatched entity returns true.
		/// </summary>
		public bool IsToHighLight(Entity entity, bool matched, int type)
		{
			bool union = false;
			bool intersection = false;

			if (type == 1)
				union = true;
			else if (type == 2)
				intersection = true;

			if (type == 3)
			{
				//less
				if (entity.QuerySelected == true)
					if (matched == true)
					{
						return true;
					}

				return false;
			}

			if (union)
			{
				if (matched == true)
				{
					return true;
				}
			}
			else
			{
				//intersection
				if (matched == true)
				{
					if (!intersection && (!entity.QuerySelected))
						return true;
				}
				else
				{
					return true;
				}
			}

			return entity.QuerySelected;
		}

		protected string GetGroupNameWithDash(string name0)
		{
			string name = name0;
			// Cuts at the first '*' only when it is not the first character: "AB*" becomes "AB",
			// while "*AB" is passed on unchanged.
			int index = name.IndexOf("*");
			if (index > 0)
				name = name.Substring(0, index);

			return GroupBase.GetGroupNameWithDash(name);
		}

		protected virtual ArrayList GetTargets()
		{
			return new ArrayList();
		}

		public virtual int HighlightAction()
		{
			if (!ToHighlight)
				return 0;

			DbScreen.NewDraw();
			ArrayList entities = GetTargets();
			DbScreen.DrawHighLighted(entities, DbScreen.DxDraw1);

			return entities.Count;
		}

		protected ArrayList GetTargetsFromNameToMatch(String nameToMatch)
		{
			int matched = GetSearchType(ref nameToMatch);
			ArrayList entities = new ArrayList();
			if (matched < 0)
				return entities;

			foreach (Entity entity in GetList())
			{
				if (IsMatched(entity.Name, nameToMatch, matched))
					entities.Add(entity);
			}

			return entities;
		}

		public override void PreviewAction()
		{
			HighlightAction();
		}
	}
}
