/*
 * Selects nodes by their joint override records and writes edited override values back to those
 * records. SelectAction reads the form into a target record. For each node it looks up the node's
 * override records, building one when a node with more than two braces has none, and lets select
 * decide per node from whether a qualified record matches the target. ResetListToChange gathers
 * the override records of nodes needing change, and Change then copies the form values into each
 * of them and registers them in the joint override store by name. The typed virtual methods at the
 * end are the hooks subclasses override; the HasName versions only cast to xJointOverride and
 * forward.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Summary description for SelectJointOverride.
	/// </summary>
	public class SelectJointOverride : SelectNode
	{
		protected static xJointOverride xJO = new xJointOverride ();

		protected override ArrayList GetTargets ()
		{
			return GetTargets (new xJointOverride ());
		}

		public override int SelectAction(int type)
		{
			return SelectAction(type, new xJointOverride ());
		}

		public override int SelectAction(int type, HasName target)
		{
			// If the form values cannot be read into the target, nothing is selected; with the
			// default SetParametersIn this method always returns 0.
			if (!SetParametersIn (target))
				return 0;

			int count = 0;
			IList AllNodes = GetList ();
			foreach (Entity e in AllNodes)
			{
				// Type 0 or 1 considers every node; a higher type only considers nodes that are
				// already query-selected.
				if (type <= 1 || e.QuerySelected)
				{
					ArrayList xJOList = DbScreen.DxJointOv.GetxJointOverrides (e.Name);
					if (xJOList.Count == 0) 
					{
						//Try to create one
						CodeCheckJoint joint = JointCodeCheckUtil.GetJoint ((DrNode)e);
						// This only applies to a joint with at least 3 braces. (2 Braces is acting as a Fixed joint)
						if (joint.Braces.Count > 2) 
						{
							// The new record carries only the name taken from the joint; its other
							// values are whatever the xJointOverride constructor sets.
							xJOList.Add (new xJointOverride(joint.GetNameOfJointOverride())); 
						}
					}

					foreach (xJointOverride xJO in xJOList) 
					{
						// attempt to change per this record
						if (xJO != null)
						{
							if (IsQualified (xJO))
							{
								bool pre = CompareParametersIn (target, xJO);
								if (select (e, pre, type))
								{
									count++;
									// The break counts each node at most once, on the first record
									// for which select returns true.
									break;
								}
							}
						}
					}
				}
			}
			return count;
		}

		public override void ResetListToChange(bool chkExcludeChecked)
		{
			ListToChange = new ArrayList ();
			foreach (Entity e in GetList ())
			{
				ArrayList XJOList = DbScreen.DxJointOv.GetxJointOverrides (e.Name);
				// Override records are looked up for every node, but only those of nodes passing
				// IsChangeNeeded are queued.
				if (IsChangeNeeded (e, chkExcludeChecked))
				{
					foreach (xJointOverride xJO in XJOList)
					{
						ListToChange.Add (xJO);
					}
				}
			}
		}

		public override bool Change (bool radAbsolute)
		{
			xJointOverride xJOScreen = new xJointOverride ();

			if (!SetParametersIn(xJOScreen))
				return false;

			FrmStatusReport showProgress = null;
			if (CapPropList.DirectUpdateDB)
				showProgress = new FrmStatusReport ("Replacing data... ", ListToChange.Count); 

			bool result = false;
			foreach (HasName dra in ListToChange)
			{
				if (showProgress != null)
					showProgress.Next ();
				if (IsQualified (dra))
				{
					int updateThisRecord = UpdateThisRecord (dra.Name);
					// NO_UPDATE_ALL ends the whole loop; the progress window is still closed after
					// it.
					if (updateThisRecord == NO_UPDATE_ALL)
					{
						break;
					} 
					if (updateThisRecord != NO_UPDATE_THIS)
					{
						if (!SetParameters (xJOScreen, dra, radAbsolute))
							continue;
						// A record not yet keyed in the store's list is added under its name; a
						// record already present is not added again.
						if (!((Dx) DbScreen.DxJointOv).List.Contains (dra.Name))
							((Dx) DbScreen.DxJointOv).List.Add (dra.Name, dra);
						// result becomes true once at least one record is updated, even if later
						// records are skipped.
						result = true;
					}
				}
			}
			if (showProgress != null)
				showProgress.Exit ();

			return result;
		}

		public override bool SetParametersIn (HasName target)
		{
			return this.SetParametersIn((xJointOverride) target);
		}

		public override bool CompareParametersIn (HasName target, HasName elem)
		{
			return this.CompareParametersIn ((xJointOverride) target, (xJointOverride) elem);
		}

		public override bool SetParameters (HasName from, HasName to, bool radAbsolute)
		{
			return this.SetParameters ((xJointOverride) from, (xJointOverride) to, radAbsolute);
		}

		public override bool IsQualified (HasName elem)
		{
			return this.IsQualified ((xJointOverride) elem);
		}
		public virtual bool SetParametersIn(xJointOverride target)
		{
			// The default shows a placeholder message and fails, so SelectAction returns 0 and
			// Change returns false until a subclass overrides it.
			MessageBox.Show ("To be implemented");
			return false;
		}
		public virtual bool CompareParametersIn(xJointOverride target, xJointOverride elem)
		{
			return false;
		}
		public virtual bool SetParameters(xJointOverride from, xJointOverride to, bool radAbsolute)
		{
			return false;
		}
		public virtual bool IsQualified (xJointOverride elem)
		{
			return true;
		}
	}
}
