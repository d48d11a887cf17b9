/*
 * This is the form for all the tables whose records can be sorted.
 * This class contains CRUD functions, and most sorted list tables
 * can use this form as is, or extend the implementation and override
 * a few protected members, including:
 *
 * Get();
 * Set(String recordName);
 * Replace();
 * GetRecordFromScreen();
 * SetToScreen(IXmlRecord obj);
 */

using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Forms
{
/// <summary>
/// Summary description for FrmDxSortedList.
/// </summary>
public class FrmDxSortedList : FrmDxNoList
{
	/// <summary>
	/// Data source for the form. It is cast to IDxNoList for file operations (write, show all, file
	/// name, name list) and to IDbHasList for the record list, which is keyed by record name and
	/// read by key or by position.
	/// </summary>
	protected IDx dx;

	public FrmDxSortedList()
	{
	}

	public FrmDxSortedList(Dx dx0, String name)
	{
		dx = dx0;
	}

	/// <summary>
	/// Is overriden to get the recordname from the coresponding database form.
	/// </summary>
	public virtual String EntityName
	{
		// Returns null here, so derived forms must override this getter to supply the name of the
		// record on screen; navigation, Delete, Add and the button state all look up the list by
		// this name.
		get { return null; }
		set {} // surpress the setter
	}

	protected override Boolean SaveGlobalData()
	{
		((IDxNoList) dx).WriteData();
		return true;
	}

	public override void NameQuery_Click(Object sender, EventArgs e)
	{
		((IDxNoList) dx).ShowAllRecords();
	}

	protected override void btnSave2File_Click(Object sender, EventArgs e)
	{
		((IDxNoList) dx).WriteData();
	}

	protected override void btnEditFile_Click(Object sender, EventArgs e)
	{
		ProjectUtil.EditFile(ProjectUtil.GetFullName(((IDxNoList) dx).GetDataFileName()));
	}

	protected void SetButtonsAttributes()
	{
		// IndexOfKey gives the position of the current record in the list, or -1 when the name is
		// not in it; both values feed the shared button enable logic.
		Int32 size = ((IDbHasList) dx).GetList().Count, index = ((IDbHasList) dx).GetList().IndexOfKey(EntityName);
		SetButtonsAttributes(index, size);
	}

	private void FrmDxSortedList_Load(Object sender, EventArgs e)
	{
	}

	public void SetAndShow(IXmlRecord xr)
	{
		SetToScreen(xr);
		ShowStatus(xr);
	}

	public void ShowStatus(IXmlRecord xr)
	{
		SetButtonsAttributes();
		String name = null;
		if (xr != null)
		{
			name = xr.GetName();
		}
		this.ShowStatus(name);
	}

	public virtual void ShowStatus(String name)
	{
		// A name that is null or not found leaves recordNo at -1, so the status bar reads "Record#
		// 0 of N".
		Int32 recordNo = -1;
		if (name != null)
		{
			recordNo = ((IDbHasList) dx).GetList().IndexOfKey(name);
		}

		// The shown number is one-based, e.g. a record at index 2 in a list of 5 shows "Record# 3
		// of 5".
		this.WriteStbPanel("Record# " + (recordNo + 1) + " of " + ((IDbHasList) dx).GetList().Count);
	}

	public IXmlRecord Get(String recordName)
	{
		return (IXmlRecord) ((IDbHasList) dx).GetList()[recordName];
	}

	/// <summary>
	/// Clamps the position instead of failing. With 5 records, idx 7 returns index 4, idx -1
	/// returns index 0, and an empty list returns null.
	/// </summary>
	public IXmlRecord Get(Int32 idx)
	{
		Int32 size = ((IDbHasList) dx).GetList().Count;
		if (size == 0)
		{
			return null;
		}
		if (size <= idx)
		{
			return (IXmlRecord) ((IDbHasList) dx).GetList().GetByIndex(size - 1);
		}
		else if (idx < 0)
		{
			return (IXmlRecord) ((IDbHasList) dx).GetList().GetByIndex(0);
		}
		else
		{
			return (IXmlRecord) ((IDbHasList) dx).GetList().GetByIndex(idx);
		}
	}

	protected override void Get()
	{
		// Pending edits are handled first; only when SaveChanges allows it is the record named on
		// screen reloaded from the list.
		if (SaveChanges())
		{
			Set(EntityName);
		}
	}

	protected override void btnReplace_Click(Object sender, EventArgs e)
	{
		DialogResult dialResult = MessageBox.Show("Do you want to replace this record?",
				"Record " + EntityName, MessageBoxButtons.YesNo);
		if (dialResult.Equals(DialogResult.No))
		{
			return;
		}

		Replace();
	}

	protected override void Set(String recordName)
	{
		var tempXR = Get(recordName);
		if (tempXR != null)
		{
			SetAndShow(tempXR);
		}
		else
		{
			MessageBox.Show("Record Not Found", EntityName);
		}
	}

	protected override void btnFirst_Click(Object sender, EventArgs e)
	{
		if (SaveChanges())
		{
			Int32 index = 0;
			SetAndShow(Get(index));
		}
	}

	protected override void btnNext_Click(Object sender, EventArgs e)
	{
		if (SaveChanges())
		{
			// If the current name is not in the list, IndexOfKey gives -1 and the increment lands
			// on 0, the first record; at the last record the index passes the end and Get clamps
			// it back to the last.
			Int32 index = ((IDbHasList) dx).GetList().IndexOfKey(EntityName);
			index++;
			SetAndShow(Get(index));
		}
	}

	protected override void btnPrev_Click(Object sender, EventArgs e)
	{
		if (SaveChanges())
		{
			// At the first record the index becomes -1, which Get clamps to 0, so Prev stays on
			// the first record.
			Int32 index = ((IDbHasList) dx).GetList().IndexOfKey(EntityName);
			index--;
			SetAndShow(Get(index));
		}
	}

	protected override void btnLast_Click(Object sender, EventArgs e)
	{
		if (SaveChanges())
		{
			Int32 index = ((IDbHasList) dx).GetList().Count - 1;
			SetAndShow(Get(index));
		}
	}

	public override void ExportData() // This is not very language neuter!!
	{
		MessageBox.Show("Record Names: " + ((IDxNoList) dx).GetNameListString(", "));
	}

	protected override Boolean Replace()
	{
		try
		{
			IXmlRecord tempXR = GetRecordFromScreen();
			// The lookup uses the name read from the screen, not EntityName.
			IXmlRecord tempXR2 = (IXmlRecord) ((IDbHasList) dx).GetList()[tempXR.GetName()];
			if (tempXR2 == null)
			{
				if (!(DialogResult.Yes.Equals(MessageUtil.Confirmation("This record does not exist. Do you want to add it?"))))
				{
					return false;
				}

				((IDbHasList) dx).GetList().Add(tempXR.GetName(), tempXR);
			}
			else
			{
				// Copies the screen values into the stored object, so the list keeps its existing
				// instance under the same key.
				tempXR2.Set(tempXR);
			}

			ShowStatus(tempXR);
		}
		catch (Exception e)
		{
			MessageBox.Show(e.Message + e.StackTrace.ToString(), "DB Access Error");
			// Both a declined add and any exception return false, so the caller treats the record
			// as not saved.
			return false;
		}

		return true;
	}

	protected override void Delete()
	{
		Int32 index = ((IDbHasList) dx).GetList().IndexOfKey(EntityName);
		if (index < 0)
		{
			MessageBox.Show("This record does not exists", EntityName);
			return;
		}

		DialogResult dialResult = MessageUtil.Confirmation(
				"Do you really want to delete this record?", "Record " + EntityName);
		if (!dialResult.Equals(DialogResult.Yes))
		{
			return;
		}

		((IDbHasList) dx).GetList().Remove(EntityName);
		// After removal the old index points at the following record; past the end Get clamps to
		// the new last record, and on an empty list null is shown.
		SetAndShow(this.Get(index));
	}

	protected override Boolean Add()
	{
		String ename = EntityName;
		// Add checks three rules in order: the name is non-blank, is not already a key, and
		// contains no space.
		if (ename == null || ename.Trim().Length == 0)
		{
			MessageBox.Show("Data error! Reccord name is not provided.");
			return false;
		}

		if (((IDbHasList) dx).GetList().IndexOfKey(EntityName) > -1)
		{
			MessageBox.Show("This record exists. Use Replace to update the record.", "Record " + ename);
			return false;
		}

		if (EntityName.Contains(" "))
		{
			MessageBox.Show("No space can be used in name. Use a different name.", "Record " + ename);
			return false;
		}

		try
		{
			IXmlRecord tempXR = GetRecordFromScreen();
			((IDbHasList) dx).GetList().Add(tempXR.GetName(), tempXR);
			ShowStatus(tempXR);
			return true;
		}
		catch (Exception e)
		{
			MessageBox.Show(e.Message + e.StackTrace.ToString(), "DB Access Error");
		}

		return false;
	}

	public override void RefreshData()
	{
		if (IsUnitChanged())
		{
			// Screen values are read under the old unit system before Unit changes, then written
			// back, so they are shown again under the new unit labels.
			var ob = GetRecordFromScreen();
			Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
			RenewUnitLabels();
			SetToScreen(ob);
		}
	}

	protected virtual void SetToScreen(IXmlRecord obj)
	{
	}

	protected virtual IXmlRecord GetRecordFromScreen()
	{
		// Derived forms override this method; the base version shows a message and returns null.
		MessageBox.Show("Incomplete implementation - 10.");
		return null;
	}

	public override void ImportData()
	{
		OpenFileDialog fd = new OpenFileDialog();
		if (fd.ShowDialog(this) != DialogResult.OK)
		{
			return;
		}

		Int32 noOfColumns = 11;
		// Rows are read from the chosen file with a fixed column count of 11; each row reaches
		// ImportRecord as a string array.
		ArrayList lstData = FileUtil.Read(fd.FileName, noOfColumns);
		if (lstData == null || lstData.Count == 0)
		{
			MessageBox.Show("No valid data are found.");
			return;
		}

		DialogResult res = MessageUtil.Confirmation("Wipe out the existing ones? Click 'No' to add or replace if exist.");
		// Yes empties the list before importing; No keeps existing records, and ImportRecord
		// handles each row against them.
		if (DialogResult.Yes.Equals(res))
		{
			((IDbHasList) dx).GetList().Clear();
		}

		try
		{
			// One exception ends the loop, so rows imported before the failing row stay in the
			// list and later rows are skipped.
			foreach (String[] rec in lstData)
			{
				ImportRecord(rec);
			}
		}
		catch (Exception e)
		{
			MessageUtil.BadData(e.StackTrace);
		}
	}
}
}
