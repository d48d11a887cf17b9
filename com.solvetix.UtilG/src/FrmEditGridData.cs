/*
 * Shows a grid of numbers as text boxes under row and column titles, and lets the user edit the
 * grid in place or through a text export/import dialog. The constructors fill the titles, Data and
 * a same-shaped DataNew. The load handler then builds the labels and boxes from them.
 * SetDataFromScreen parses the boxes into DataNew, IsDataModified compares DataNew with Data, and
 * Save copies DataNew into the public Data, where callers read the result.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.Objects;

namespace com.solvetix.UtilG
{
	/// <summary>
	/// Summary description for FrmEditGridData.
	/// </summary>
	public class FrmEditGridData : FrmApplyCancel
	{
		private System.Windows.Forms.GroupBox grpData;

		private System.ComponentModel.Container components;

		public string Title = "";
		public string VHTitle = "";
		private string[] HTitles;
		private string[] VTitles;
		public double[,] Data;

		private int hCount = 1;
		private int vCount;
		private System.Windows.Forms.Button btnEI;
		private System.Windows.Forms.Panel panel1;
		private Label[] vLabels;
		private Label[] hLabels;
		private TextBox[,] dataFields;
		private double[,] DataNew;

		private int XStart = 15;
		private int YStart = 16;
		private int DxLabel = 80;
		private int DxData = 80;
		private int DyPos = 25;

		/// <summary>
		/// Builds a one-column grid whose rows are numbered from 1. HTitles[0] can only be set
		/// after Set, because Set creates HTitles with a length of one.
		/// </summary>
		public FrmEditGridData(string title,double[] data,string hTitle)
		{
			InitializeComponent();
			Set(title,data);
			HTitles[0] = hTitle;
		}
		private void Set(string title,double[] data)
		{
			Title = title;
			vCount = (data==null)?0:data.Length;
			hCount = 1;
			VTitles = new string[vCount];
			HTitles = new string[hCount];
			Data = new double[vCount,hCount];
			DataNew = new double[vCount,hCount];
			for(int i=0;i<vCount;i++)
			{
				VTitles[i] = (i+1).ToString();
				// Data keeps the value as parsed back from ObjectUtil.Format's text, not the raw
				// input.
				Data[i,0] = Double.Parse(ObjectUtil.Format(data[i]));
			}
		}
		/// <summary>
		/// The grid's shape comes from the title arrays: vCount rows and hCount columns. The data
		/// array must be at least vCount by hCount, or the indexing throws.
		/// </summary>
		public FrmEditGridData(string title,double[,] data,double[] hTitles,double[] vTitles,
			string vhTitle) : base()
		{
			InitializeComponent();
			Title = title;
			VHTitle = vhTitle;
			vCount = (vTitles==null)?0:vTitles.Length;
			hCount = (hTitles==null)?0:hTitles.Length;
			VTitles = new string[vCount];
			HTitles = new string[hCount];
			Data = new double[vCount,hCount];
			DataNew = new double[vCount,hCount];
			for (int i=0;i<vCount;i++)
			{
				VTitles[i] = ObjectUtil.ToDisplayString(vTitles[i]);
				for (int j=0;j<hCount;j++)
				{
					Data[i,j] = Double.Parse(ObjectUtil.Format(data[i,j]));
				}
			}
			for (int i=0;i<hCount;i++)
			{
				HTitles[i] =ObjectUtil.ToDisplayString(hTitles[i]);
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.grpData = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnEI = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCancel.Location = new System.Drawing.Point(86, 301);
			this.btnCancel.Size = new System.Drawing.Size(62, 23);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(10, 301);
			this.btnApply.Size = new System.Drawing.Size(68, 23);
			// 
			// grpData
			// 
			this.grpData.Location = new System.Drawing.Point(0, 0);
			this.grpData.Name = "grpData";
			this.grpData.Size = new System.Drawing.Size(316, 292);
			this.grpData.TabIndex = 13;
			this.grpData.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.AutoScroll = true;
			this.panel1.AutoScrollMinSize = new System.Drawing.Size(280, 280);
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Controls.Add(this.grpData);
			this.panel1.Location = new System.Drawing.Point(8, 8);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(280, 281);
			this.panel1.TabIndex = 14;
			// 
			// btnEI
			// 
			this.btnEI.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnEI.Location = new System.Drawing.Point(252, 301);
			this.btnEI.Name = "btnEI";
			this.btnEI.Size = new System.Drawing.Size(32, 23);
			this.btnEI.TabIndex = 31;
			this.btnEI.Text = "E/I";
			this.btnEI.Click += new System.EventHandler(this.btnEI_Click);
			// 
			// FrmEditGridData
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(296, 334);
			this.Controls.Add(this.btnEI);
			this.Controls.Add(this.panel1);
			this.Name = "FrmEditGridData";
			this.Text = "FrmEditGridData";
			this.Load += new System.EventHandler(this.FrmEditGridData_Load);
			this.Controls.SetChildIndex(this.btnApply, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.panel1, 0);
			this.Controls.SetChildIndex(this.btnEI, 0);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region Some screen control

		/// <summary>
		/// The controls are built here, after a constructor has set Title, the title arrays and
		/// Data.
		/// </summary>
		private void FrmEditGridData_Load(object sender, System.EventArgs e)
		{
			Text = Title;
			createDataFields();		
		}

		private void btnEI_Click(object sender, System.EventArgs e)
		{
			string txtTitle= "Data Export/Import";
			string txtHint = "Array Data";
			// Exports the boxes' current text rather than Data, so edits not yet saved are
			// included.
			ArrayList outputList =  getDataFromScreen();
			string txtData = StringUtil.ToString(outputList);

			FrmGetTextDataWithTitle frmgt = new FrmGetTextDataWithTitle(txtTitle,txtHint,txtData);
			if (frmgt.ShowDialog(this).Equals(DialogResult.OK))
			{
				outputList = StringUtil.ToTextDataList(frmgt.txtTextData.Text);
				setDataToScreen(outputList);
			}
		}

		private ArrayList getDataFromScreen()
		{
			ArrayList outputList = new ArrayList();
			for (int i=0;i<vCount;i++)
			{
				string[] outputL = new string[hCount];
				for(int j=0;j<hCount;j++)
				{
					outputL[j] = dataFields[i,j].Text;
				}
				outputList.Add(outputL);
			}
			return outputList;
		}

		/// <summary>
		/// Null or empty rows are skipped without using up a grid row. Short rows fill only their
		/// first columns, and extra columns and rows past vCount are ignored. Example with 3 rows
		/// by 2 columns: the rows ["1"], [], ["2","3","4"] set cell (0,0) to 1 and row 1 to 2 and
		/// 3, and leave row 2 unchanged.
		/// </summary>
		private void setDataToScreen(ArrayList dataList)
		{
			int i=0;
			foreach(string[] dt in dataList)
			{
				if (dt==null || dt.Length==0) continue;
				int max = hCount;
				if (dt.Length<hCount) max = dt.Length;
				for (int j=0;j<max;j++)
				{
					dataFields[i,j].Text = dt[j];
				}
				i=i+1;
				if (i>=vCount) break;
			}
		}

		private void createDataFields()
		{
			int screenH = grpData.Height;
			// vC is the total cell count, so a grid with zero rows or zero columns gets only the
			// corner label.
			int vC = (Data==null)?0:Data.Length;
			grpData.Controls.Clear();
			int nV = (VTitles==null)?0:VTitles.Length;
			int nH = (HTitles==null)?0:HTitles.Length;

			Size sizeL = new Size(DxLabel,16);
			Label labelTH = new Label();
			labelTH.Text = VHTitle;
			labelTH.Anchor = AnchorStyles.Top | AnchorStyles.Left; 
			labelTH.Location = new Point(XStart,YStart);
			labelTH.Size = sizeL;
			grpData.Controls.Add(labelTH);

			if (vC <= 0)
			{
				dataFields = new TextBox[0,0];
				vLabels = new Label[0];
				hLabels = new Label[0];
			}
			else 
			{
				dataFields = new TextBox[vCount,hCount];
				// output texts.
				vLabels = new Label[vCount];
				hLabels = new Label[hCount];
			
				Size sizeD = new Size(DxData,16);
				int labelYPos = YStart;
				int labelHXPos = XStart;
				// Row labels run down the left side, the first one DyPos below the corner label.
				// With YStart 16 and DyPos 25, they sit at y = 41, 66 and so on.
				for (int i=0;i<nV;i++)
				{
					labelYPos = labelYPos + DyPos;
					vLabels[i] = new Label();
					vLabels[i].Anchor = AnchorStyles.Top | AnchorStyles.Left; 
					vLabels[i].Location = new Point(labelHXPos,labelYPos);
					vLabels[i].Size = sizeL;
					vLabels[i].Text = VTitles[i];
					grpData.Controls.Add(vLabels[i]);
				}
				labelHXPos = XStart + DxLabel;
				labelYPos = YStart;

				// Column headers run right from XStart+DxLabel at the corner label's height. With
				// two columns, labelHXPos ends at 15+80+160 = 255, so dW is 265.
				for (int i=0;i<nH;i++)
				{
					hLabels[i] = new Label();
					hLabels[i].Anchor = AnchorStyles.Top | AnchorStyles.Left; ;
					hLabels[i].Location = new Point(labelHXPos,labelYPos);
					hLabels[i].Size = sizeD;
					hLabels[i].Text = HTitles[i];
					hLabels[i].TextAlign = ContentAlignment.MiddleCenter;
					grpData.Controls.Add(hLabels[i]);
					labelHXPos = labelHXPos + DxData;
				}	
				int dW = labelHXPos + 10;

				labelHXPos = XStart + DxLabel;
				labelYPos = YStart + DyPos;
				int dH = labelHXPos;
				for (int i=0;i<vCount;i++)
				{
					dH = labelHXPos;
					for (int j=0;j<hCount;j++)
					{
						dataFields[i,j] = new TextBox();
						dataFields[i,j].Anchor = AnchorStyles.Top | AnchorStyles.Left; 
						dataFields[i,j].Location = new Point(dH,labelYPos);
						dataFields[i,j].Size = sizeD;
						dataFields[i,j].Text = ObjectUtil.ToDisplayString(Data[i,j]);
						dataFields[i,j].TextAlign = HorizontalAlignment.Center;
						// Each box's TabIndex is its row index, so every box in a row shares the
						// same value.
						dataFields[i,j].TabIndex = i;
						grpData.Controls.Add(dataFields[i,j]);
						dH = dH + DxData;
					}
					labelYPos = labelYPos + DyPos;
				}
				// The group box only grows. Each side becomes the larger of its current size and
				// the size needed, and the auto-scrolling panel around it shows any overflow.
				labelYPos = labelYPos + 10;
				if (grpData.Size.Height<labelYPos || grpData.Size.Width<dW)
				{
					if (grpData.Size.Height>labelYPos) labelYPos = grpData.Size.Height;
					if (grpData.Size.Width>dW) dW= grpData.Size.Width;
					grpData.Size = new Size(dW,labelYPos);
				}
			}
		}
		#endregion

		protected override void Save()
		{
			for (int i=0;i<vCount;i++)
			{
				for (int j=0;j<hCount;j++)
				{
					Data[i,j] = DataNew[i,j];
				}
			}
		}
		protected override bool IsDataModified()
		{
			for (int i=0;i<vCount;i++)
			{
				for (int j=0;j<hCount;j++)
				{
					// Returns true at the first cell where EqualD does not match the Data and
					// DataNew values.
					if (!EqualD(Data[i,j],DataNew[i,j])) return true;
				}
			}
			return false;
		}

		protected override bool SetDataFromScreen()
		{
			for (int i=0;i<vCount;i++)
			{
				for (int j=0;j<hCount;j++)
				{
					// Double.Parse throws on text that is not a number, leaving the cells before
					// it already written to DataNew.
					DataNew[i,j] = Double.Parse(dataFields[i,j].Text);
				}
			}
			return true;
		}
	}
}
