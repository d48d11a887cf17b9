/*
 * Base for tabular reports that subclasses fill through four abstract steps. ProcessAll runs them
 * in the order title, headers, selection, data, so later steps can rely on earlier ones. The
 * resulting Data and Headers are shown in a viewer form, written to a file, or flattened into
 * tab-separated text for a text box. Export first sets the global unit, so every later conversion
 * uses the unit chosen by the caller.
 */
using System;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{

	public abstract class Rpt : RptBase
	{
		public String Title = "CAP Report";	
		public String Title2 = "";	
		public String TableNameFormat = "T_[ID].txt";
		/// <summary>
		/// Rows by columns; GetExportData assumes every row has the same number of cells.
		/// </summary>
		public String[,] Data;
		public String[] Headers;
		/// <summary>
		/// The Export type that shows the table instead of filling the text box.
		/// </summary>
		public const int SHOW = 1;
		/// <summary>
		/// SeaStar names of the elements whose results are read, by row; null when the results
		/// are found by element number alone.
		/// </summary>
		protected String[] storyRange;

		public Rpt()
		{
		}

		/// <summary>
		/// The default ignores the object, so only subclasses that override this can narrow the
		/// selection.
		/// </summary>
		public virtual void GetSelected(Object objOfInterest)
		{
			GetSelected();
		}

		public abstract void GetSelected();
		public abstract void SetData();
		public abstract void SetTitle();
		public abstract void SetHeaders();

		public void ShowAt(Form frmParent)
		{
			ShowAt(frmParent,false);
		}

		public void ShowAt(Form frmParent,bool modal)
		{
			ProcessAll();

			FrmViewTable form1 = new FrmViewTable(Data,Headers, Title,TableNameFormat);
			form1.Title2 = Title2;
			if (modal)
				form1.ShowDialog(frmParent);
			else
				form1.ShowTable(frmParent);
		}
		public virtual void ProcessAll()
		{
			SetTitle();
			SetHeaders();
			GetSelected();
			SetData();
		}
		 public void SaveTo(string fileName,bool append)
		 {
			 SaveTo(fileName, append, false);
		 }
		/// <summary>
		/// With notNull true, nothing is written when Data holds no cells; Headers must be set in
		/// either case, because its length is passed on.
		/// </summary>
		public void SaveTo(string fileName,bool append, bool notNull)
		{
			ProcessAll();

			if (!notNull || Data.Length > 0)
				new WriteData(fileName,append).WriteNow(Headers,Data, Headers.Length,Title,Title2,
					Util.CapPropList.IEF_END);
		}

		public String GetCurrentTime()
		{
			return UtilG.FileUtil.GetCurrentTime();
		}

		public virtual String GetUnits()
		{
			return "Units:"+Unit.GetCurrentUnits();
		}

		public String GetTitleAppended()
		{
			// Combines units, project title and current time in parentheses, for appending to a
			// title.
			return "(" + GetUnits() + ", "+ Util.ProjectUtil.GetProjectTitle() + ", " + GetCurrentTime() + ")";
		}

		public String GetTitleLoadCaseAppended()
		{
			return "(" + GetUnits() + ", Load Case:"+ Util.LoadCaseUtil.GetProjectDisplayName(2) + ", " + GetCurrentTime() + ")";
		}

		/// <summary>
		/// Type 1, the SHOW value, runs the full process and opens the table. Any other type skips
		/// SetTitle and fills the text box with the tab-separated rows.
		/// </summary>
		public virtual void Export(TextBox txtBox, int type, Form frmParent, int unitID,Object objOfInterest)
		{
			Unit.Current	= unitID;

			if (type == 1)
				ShowAt(frmParent);
			else
			{
				SetHeaders();
				GetSelected(objOfInterest);
				txtBox.Text = GetExportData();
			}
		}
		
		/// <summary>
		/// Each row's cells are joined by tabs, with CRLF after the last cell. For a 3 by 4 Data,
		/// Length is 12 and dim0 is 3, so dim1 is 12/3-1 = 3: cells 0 to 2 get a trailing tab and
		/// cell 3 ends the line. Headers are not included.
		/// </summary>
		public virtual String GetExportData()
		{
			SetData();
			if (Data == null || Data.Length == 0)
				return "No data are available for report.";
			int tLen = Data.Length;
			int dim0 = Data.GetLength(0);

			int dim1 = tLen/dim0 -1;
			String s="";
			for (int i=0;i<dim0;i++)
			{
				for (int j=0;j<dim1;j++)
				{
					s= s+Data[i,j] + "\t";
				}
				s = s+Data[i,dim1] + "\r\n";
			}
			return s;
		}

		/// <summary>
		/// A non-null object must implement IHasName, or the cast throws.
		/// </summary>
		public bool HasName(Object objOfInterest)
		{
			return objOfInterest != null && ((IHasName)objOfInterest).GetName() != null;
		}


	//end of Rpt
	}
}
