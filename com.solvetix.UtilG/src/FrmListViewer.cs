using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Shows a table of text in a list view. Table hands it to the table viewer program (ToTable),
	/// Save writes it to a file. Every constructor turns its data into Headers and Data.
	/// </summary>
	public class FrmListViewer : FrmCapBase
	{
		/// <summary>
		/// Folder the Save dialogue opens in; it follows the last file saved.
		/// </summary>
		public static string InitialDirectory = null;

		public string[] Headers;
		public string[,] Data;
		public string Title;
		/// <summary>
		/// Second comment line written above the table.
		/// </summary>
		public string Title2 = "";
		/// <summary>
		/// File name the Save dialogue offers.
		/// </summary>
		public string GeneratedFeatureLabel = "";
		/// <summary>
		/// File the data were read from; ToTable opens it, when it exists, instead of a copy.
		/// </summary>
		public string DataFileFullName;

		private ListView lvwData;
		private Panel pnlButtons;
		private Button btnTable;
		private Button btnSave;
		private Button btnClose;

		public FrmListViewer(string[,] data, string[] headers, string title)
		{
			Set(data, headers, title);
		}

		/// <summary>
		/// Each element of dList is one row, a string[].
		/// </summary>
		public FrmListViewer(ArrayList dList, string[] headers, string title)
		{
			int nc = headers.Length;
			string[,] data = new string[dList.Count, nc];
			for (int i = 0; i < dList.Count; i++)
			{
				string[] row = (string[])dList[i];
				for (int j = 0; j < nc && j < row.Length; j++) data[i, j] = row[j];
			}
			Set(data, headers, title);
		}

		/// <summary>
		/// First column xData, then one column per column of yData headed by yHeaders.
		/// </summary>
		public FrmListViewer(string[] xData, string[,] yData, string xHeader, string[] yHeaders, string title)
		{
			int nr = xData.Length, nc = yData.GetLength(1);
			string[,] data = new string[nr, nc + 1];
			for (int i = 0; i < nr; i++)
			{
				data[i, 0] = xData[i];
				for (int j = 0; j < nc; j++) data[i, j + 1] = yData[i, j];
			}
			Set(data, Join(xHeader, yHeaders, nc), title);
		}

		public FrmListViewer(double[] xData, double[,] yData, string xHeader, string[] yHeaders, string title)
			: this(ToColumn(xData), ToGrid(yData), xHeader, yHeaders, title)
		{
		}

		public FrmListViewer(float[] xData, float[,] yData, string xHeader, string[] yHeaders, string title)
			: this(ToColumn(xData), ToGrid(yData), xHeader, yHeaders, title)
		{
		}

		/// <summary>
		/// Curves given as lists of double[] (or float[]): with one x array a shared x column and a
		/// column per curve; with an x array per curve an x and a y column per curve.
		/// </summary>
		public FrmListViewer(ArrayList xDataArray, ArrayList yDataArray, string xHeader, string[] yHeaders, string title)
		{
			int nCurves = yDataArray.Count;
			bool sharedX = xDataArray.Count == 1;
			int nc = sharedX ? nCurves + 1 : 2 * nCurves;
			string[] headers = new string[nc];
			int nr = 0;
			for (int c = 0; c < nCurves; c++)
			{
				nr = Math.Max(nr, Length(yDataArray[c]));
				if (!sharedX || c == 0) nr = Math.Max(nr, Length(xDataArray[sharedX ? 0 : c]));
			}
			string[,] data = new string[nr, nc];
			if (sharedX)
			{
				headers[0] = xHeader;
				Fill(data, 0, xDataArray[0]);
			}
			for (int c = 0; c < nCurves; c++)
			{
				string name = yHeaders != null && c < yHeaders.Length ? yHeaders[c] : null;
				int col = sharedX ? c + 1 : 2 * c + 1;
				if (!sharedX)
				{
					headers[col - 1] = xHeader;
					Fill(data, col - 1, xDataArray[c]);
				}
				headers[col] = name;
				Fill(data, col, yDataArray[c]);
			}
			Set(data, headers, title);
		}

		private static int Length(object values)
		{
			return ((Array)values).Length;
		}

		private static void Fill(string[,] data, int col, object values)
		{
			Array a = (Array)values;
			for (int i = 0; i < a.Length; i++) data[i, col] = ObjectUtil.ToDisplayString(a.GetValue(i));
		}

		private static string[] Join(string xHeader, string[] yHeaders, int nc)
		{
			string[] headers = new string[nc + 1];
			headers[0] = xHeader;
			for (int j = 0; j < nc && yHeaders != null && j < yHeaders.Length; j++) headers[j + 1] = yHeaders[j];
			return headers;
		}

		private static string[] ToColumn(Array x)
		{
			string[] s = new string[x.Length];
			for (int i = 0; i < s.Length; i++) s[i] = ObjectUtil.ToDisplayString(x.GetValue(i));
			return s;
		}

		private static string[,] ToGrid(Array y)
		{
			string[,] s = new string[y.GetLength(0), y.GetLength(1)];
			for (int i = 0; i < y.GetLength(0); i++)
				for (int j = 0; j < y.GetLength(1); j++) s[i, j] = ObjectUtil.ToDisplayString(y.GetValue(i, j));
			return s;
		}

		private void Set(string[,] data, string[] headers, string title)
		{
			InitializeComponent();
			// a report that found nothing to list (and said so) shows an empty table
			data = data ?? new string[0, headers.Length];
			Data = data;
			Headers = headers;
			Title = title;
			Text = title;
			foreach (string header in headers)
			{
				lvwData.Columns.Add(header, 100, HorizontalAlignment.Left);
			}
			lvwData.BeginUpdate();
			for (int i = 0; i < data.GetLength(0); i++)
			{
				string[] row = new string[data.GetLength(1)];
				for (int j = 0; j < row.Length; j++) row[j] = data[i, j];
				lvwData.Items.Add(new ListViewItem(row));
			}
			lvwData.EndUpdate();
		}

		private void InitializeComponent()
		{
			this.lvwData = new System.Windows.Forms.ListView();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnTable = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvwData
			// 
			this.lvwData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwData.FullRowSelect = true;
			this.lvwData.GridLines = true;
			this.lvwData.Name = "lvwData";
			this.lvwData.View = System.Windows.Forms.View.Details;
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.btnTable);
			this.pnlButtons.Controls.Add(this.btnSave);
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(480, 36);
			// 
			// btnTable
			// 
			this.btnTable.Location = new System.Drawing.Point(8, 6);
			this.btnTable.Name = "btnTable";
			this.btnTable.Size = new System.Drawing.Size(75, 23);
			this.btnTable.Text = "&Table";
			this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(89, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(397, 6);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// FrmListViewer
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(480, 360);
			this.Controls.Add(this.lvwData);
			this.Controls.Add(this.pnlButtons);
			this.Name = "FrmListViewer";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Opens the table viewer program on the data: on DataFileFullName when that file exists,
		/// otherwise on a temporary file written here.
		/// </summary>
		public void ToTable()
		{
			string fileName = DataFileFullName;
			if (fileName == null || !FileUtil.DoesFileExist(fileName))
			{
				fileName = TempFile.GetNextTempFileName();
				WriteTo(fileName);
			}
			FileUtil.ViewTableFile(fileName);
		}

		/// <summary>
		/// Title and Title2 (when not empty) go above the headers as comment lines starting with "//".
		/// </summary>
		private void WriteTo(string fileName)
		{
			string title = Title;
			if (title != null && !title.StartsWith("//")) title = "//" + title;
			string title2 = Title2 == null || Title2.Length == 0 ? null : Title2;
			if (title2 != null && !title2.StartsWith("//")) title2 = "//" + title2;
			new WriteData(fileName, false).WriteNow(Headers, Data, Headers.Length, title, title2, null);
		}

		private void btnTable_Click(object sender, EventArgs e)
		{
			try
			{
				ToTable();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Unable to process the result");
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = InitialDirectory;
			dialog.FileName = GeneratedFeatureLabel;
			if (dialog.ShowDialog(this) != DialogResult.OK) return;
			try
			{
				WriteTo(dialog.FileName);
				InitialDirectory = FileUtil.GetParentDirectory(dialog.FileName);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Unable to save the table");
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
