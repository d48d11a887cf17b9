/*
 * Edits the nine beam-column strength ratios of one material through paired check boxes and text
 * boxes, where each check box turns one ratio on. On Load, Set copies Mat.Bc into the controls.
 * Apply can instead copy the ratios of the material of the first selected member. Nothing reaches
 * Mat until Done, which parses the checked values, turns the unchecked ratios off and stores the
 * result in Mat.Bc. Check All and Uncheck All only toggle the boxes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;


namespace com.solvetix.CapView.Select
{
	/// <summary>
	/// Beam column material strength selection form
	/// </summary>
	public class FrmMaterialStrengthSelection : Form {
		/// <summary>
		/// The material whose Bc ratios are shown at load and written back by Done. When it is
		/// null, Done only closes the form.
		/// </summary>
		DrGenericMaterial Mat;
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnActionApply;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbManufacture;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnCheckAll;
		private System.Windows.Forms.Button btnUncheckAll;
		/// <summary>
		/// Each text box holds one ratio and pairs with the check box of the same leading suffix,
		/// so txtF21 goes with chkF2 and txtF4F1 with chkF4.
		/// </summary>
		private System.Windows.Forms.TextBox txtMz31;
		private System.Windows.Forms.TextBox txtMz21;
		private System.Windows.Forms.TextBox txtMy31;
		private System.Windows.Forms.TextBox txtMy21;
		private System.Windows.Forms.TextBox txtT3T1;
		private System.Windows.Forms.TextBox txtT2T1;
		private System.Windows.Forms.TextBox txtF4F1;
		private System.Windows.Forms.TextBox txtF31;
		private System.Windows.Forms.TextBox txtF21;
		private System.Windows.Forms.CheckBox chkF2;
		private System.Windows.Forms.CheckBox chkT2;
		private System.Windows.Forms.CheckBox chkMy2;
		private System.Windows.Forms.CheckBox chkMz2;
		private System.Windows.Forms.CheckBox chkF4;
		private System.Windows.Forms.CheckBox chkMz3;
		private System.Windows.Forms.CheckBox chkMy3;
		private System.Windows.Forms.CheckBox chkT3;
		private System.Windows.Forms.CheckBox chkF3;
		com.solvetix.UtilG.UnitSystem Unit = new com.solvetix.UtilG.UnitSystem(com.solvetix.UtilG.GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));
		public FrmMaterialStrengthSelection() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Mat stays null with the parameterless constructor, so Load skips Set and the designer
		/// defaults show.
		/// </summary>
		public FrmMaterialStrengthSelection(DrGenericMaterial mat)
		{
			Mat = mat;
			InitializeComponent();
		}

		/// <summary>
		/// Also runs when Escape is pressed, because btnDone is the form's CancelButton, so closing
		/// with Escape still writes the ratios back.
		/// </summary>
		private void btnDone_Click(object sender, System.EventArgs e)
		{
			// Reset every ratio to -1 first so that each unchecked box leaves its ratio negative,
			// which Set reads back as off. Only checked boxes are parsed, and their text must be a
			// number in the current culture.
			if (Mat == null) { Close(); return; }
			// Unchecked ratios keep these zeros, but they are never stored, because their ratio
			// stays -1 after the reset below.
			double f2 = 0, f3 = 0, f4 = 0, t2 = 0, t3 = 0, my2 = 0, my3 = 0, mz2 = 0, mz3 = 0;
			// Every checked text is parsed before Mat is touched, so one bad entry returns with
			// all of Mat's ratios unchanged. The || chain stops at the first failing parse.
			if ((chkF2.Checked && !Double.TryParse(txtF21.Text, out f2))
				|| (chkF3.Checked && !Double.TryParse(txtF31.Text, out f3))
				|| (chkF4.Checked && !Double.TryParse(txtF4F1.Text, out f4))
				|| (chkT2.Checked && !Double.TryParse(txtT2T1.Text, out t2))
				|| (chkT3.Checked && !Double.TryParse(txtT3T1.Text, out t3))
				|| (chkMy2.Checked && !Double.TryParse(txtMy21.Text, out my2))
				|| (chkMy3.Checked && !Double.TryParse(txtMy31.Text, out my3))
				|| (chkMz2.Checked && !Double.TryParse(txtMz21.Text, out mz2))
				|| (chkMz3.Checked && !Double.TryParse(txtMz31.Text, out mz3))) return;
			Mat.Bc.SetAllStrengthRatiosTo(-1);
			// F2, F3 and F4 map to ARatio First, Second and Third; T2 and T3, My2 and My3, and Mz2
			// and Mz3 map to First and Second of TRatio, MyRatio and MzRatio. Set reads the same
			// mapping, so the two must change together.
			if (chkF2.Checked)  Mat.Bc.ARatio.First = f2;
			if (chkF3.Checked)  Mat.Bc.ARatio.Second = f3;
			if (chkF4.Checked)  Mat.Bc.ARatio.Third = f4;
			if (chkT2.Checked)  Mat.Bc.TRatio.First = t2;
			if (chkT3.Checked)  Mat.Bc.TRatio.Second = t3;
			if (chkMy2.Checked)  Mat.Bc.MyRatio.First = my2;
			if (chkMy3.Checked)  Mat.Bc.MyRatio.Second = my3;
			if (chkMz2.Checked)  Mat.Bc.MzRatio.First = mz2;
			if (chkMz3.Checked)  Mat.Bc.MzRatio.Second = mz3;
        
			Close();
		}

		private void btnCheckAll_Click(object sender, System.EventArgs e)
		{
			Check(true);
		}

		private void btnUncheckAll_Click(object sender, System.EventArgs e)
		{
			Check(false);
		}
		
		/// <summary>
		/// This changes only the check boxes. The ratio texts are kept, so checking again restores
		/// the typed values.
		/// </summary>
		private void Check(bool flag)
		{
			chkF2.Checked = flag;
			chkF3.Checked = flag;
			chkF4.Checked = flag;
			chkMy2.Checked = flag;
			chkMy3.Checked = flag;
			chkMz2.Checked = flag;
			chkMz3.Checked = flag;
			chkT2.Checked = flag;
			chkT3.Checked = flag;
		}

		private void btnActionApply_Click(object sender, System.EventArgs e)
		{
			// Index 0 is the only entry. With no entry chosen SelectedIndex is -1 and Apply does
			// nothing.
			if (cmbManufacture.SelectedIndex == 0)
			{
				SetFirstSelectedData();
			}
			
		}

		/// <summary>
		/// This only fills the controls. Mat is not changed until Done is pressed.
		/// </summary>
		private void SetFirstSelectedData()
		{
			DrGenericMember mem;
			// Only the first entry of the member selection list is used.
			System.Collections.ArrayList list = DbScreen.GenericMember.GetSelectedList();
			// With nothing selected the form is left as it is.
			if (list.Count == 0) return;
			mem = (DrGenericMember)list[0];
			// if it fails to get data from the database, do nothing
			if (!DbScreen.GenMat.Get(mem.MaterialName)) return;
			// Set overwrites all nine boxes and texts, including anything typed before Apply.
			Set(DbScreen.GenMat.GenericMaterial.Bc);
		}
	
		/// <summary>
		/// A negative ratio means off: the box is unchecked and the text shows "0.0". Zero or more
		/// checks the box and shows the value, so ARatio.First = -1 gives chkF2 unchecked with
		/// "0.0", and ARatio.First = 1.45 gives chkF2 checked with "1.45".
		/// </summary>
		private void Set(MatBeamColRatio matBcR)
		{
			if (matBcR.ARatio.First >= 0)
			{
				txtF21.Text = ObjectUtil.ToDisplayString(matBcR.ARatio.First);
				chkF2.Checked = true;
			}
			else
			{
				txtF21.Text = "0.0";
				chkF2.Checked = false;
			}
            
			if (matBcR.ARatio.Second >= 0)
			{
				txtF31.Text = ObjectUtil.ToDisplayString(matBcR.ARatio.Second);
				chkF3.Checked = true;
			}
			else
			{
				txtF31.Text = "0.0";
				chkF3.Checked = false;
			}
            
			if (matBcR.ARatio.Third >= 0)
			{
				txtF4F1.Text = ObjectUtil.ToDisplayString(matBcR.ARatio.Third);
				chkF4.Checked = true;
			}
			else
			{
				txtF4F1.Text = "0.0";
				chkF4.Checked = false;
			}
            
			if (matBcR.MyRatio.First >= 0)
			{
				txtMy21.Text = ObjectUtil.ToDisplayString(matBcR.MyRatio.First);
				chkMy2.Checked = true;
			}
			else
			{
				txtMy21.Text = "0.0";
				chkMy2.Checked = false;
			}
            
			if (matBcR.MyRatio.Second >= 0)
			{
				txtMy31.Text = ObjectUtil.ToDisplayString(matBcR.MyRatio.Second);
				chkMy3.Checked = true;
			}
			else
			{
				txtMy31.Text = "0.0";
				chkMy3.Checked = false;
			}
            
			if (matBcR.MzRatio.First >= 0)
			{
				txtMz21.Text = ObjectUtil.ToDisplayString(matBcR.MzRatio.First);
				chkMz2.Checked = true;
			}
			else
			{
				txtMz21.Text = "0.0";
				chkMz2.Checked = false;
			}
            
			if (matBcR.MzRatio.Second >= 0)
			{
				txtMz31.Text = ObjectUtil.ToDisplayString(matBcR.MzRatio.Second);
				chkMz3.Checked = true;
			}
			else
			{
				txtMz31.Text = "0.0";
				chkMz3.Checked = false;
			}
            
			if (matBcR.TRatio.First >= 0)
			{
				txtT2T1.Text = ObjectUtil.ToDisplayString(matBcR.TRatio.First);
				chkT2.Checked = true;
			}
			else
			{
				txtT2T1.Text = "0.0";
				chkT2.Checked = false;
			}
            
			if (matBcR.TRatio.Second >= 0)
			{
				txtT3T1.Text = ObjectUtil.ToDisplayString(matBcR.TRatio.Second);
				chkT3.Checked = true;
			}
			else
			{
				txtT3T1.Text = "0.0";
				chkT3.Checked = false;
			}
            
		}
		/// <summary>
		/// Runs once before the form is first shown, after InitializeComponent, so Set replaces the
		/// designer's default texts and unchecked boxes with Mat's stored ratios.
		/// </summary>
		private void FrmMaterialStrengthSelection_Load(object sender, System.EventArgs e)
		{
			if (Mat == null) return;
			Set(Mat.Bc);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			this.btnDone = new System.Windows.Forms.Button();
			this.btnActionApply = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbManufacture = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btnCheckAll = new System.Windows.Forms.Button();
			this.btnUncheckAll = new System.Windows.Forms.Button();
			this.txtMz31 = new System.Windows.Forms.TextBox();
			this.txtMz21 = new System.Windows.Forms.TextBox();
			this.txtMy31 = new System.Windows.Forms.TextBox();
			this.txtMy21 = new System.Windows.Forms.TextBox();
			this.txtT3T1 = new System.Windows.Forms.TextBox();
			this.txtT2T1 = new System.Windows.Forms.TextBox();
			this.txtF4F1 = new System.Windows.Forms.TextBox();
			this.txtF31 = new System.Windows.Forms.TextBox();
			this.txtF21 = new System.Windows.Forms.TextBox();
			this.chkF2 = new System.Windows.Forms.CheckBox();
			this.chkT2 = new System.Windows.Forms.CheckBox();
			this.chkMy2 = new System.Windows.Forms.CheckBox();
			this.chkMz2 = new System.Windows.Forms.CheckBox();
			this.chkF4 = new System.Windows.Forms.CheckBox();
			this.chkMz3 = new System.Windows.Forms.CheckBox();
			this.chkMy3 = new System.Windows.Forms.CheckBox();
			this.chkT3 = new System.Windows.Forms.CheckBox();
			this.chkF3 = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnDone
			// 
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(154, 192);
			this.btnDone.Margin = new System.Windows.Forms.Padding(2);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(165, 20);
			this.btnDone.TabIndex = 60;
			this.btnDone.Text = "Done";
			this.btnDone.UseVisualStyleBackColor = true;
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// btnActionApply
			// 
			this.btnActionApply.Location = new System.Drawing.Point(409, 11);
			this.btnActionApply.Margin = new System.Windows.Forms.Padding(2);
			this.btnActionApply.Name = "btnActionApply";
			this.btnActionApply.Size = new System.Drawing.Size(56, 20);
			this.btnActionApply.TabIndex = 61;
			this.btnActionApply.Text = "Apply";
			this.btnActionApply.UseVisualStyleBackColor = true;
			this.btnActionApply.Click += new System.EventHandler(this.btnActionApply_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 11);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(93, 13);
			this.label1.TabIndex = 62;
			this.label1.Text = "Data Manufacture";
			// 
			// cmbManufacture
			// 
			this.cmbManufacture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbManufacture.FormattingEnabled = true;
			this.cmbManufacture.Items.AddRange(new object[] {
            "Set Data from the first Selected Member\'s Material"});
			this.cmbManufacture.Location = new System.Drawing.Point(121, 11);
			this.cmbManufacture.Margin = new System.Windows.Forms.Padding(2);
			this.cmbManufacture.Name = "cmbManufacture";
			this.cmbManufacture.Size = new System.Drawing.Size(278, 21);
			this.cmbManufacture.TabIndex = 63;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(21, 44);
			this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(201, 13);
			this.label2.TabIndex = 64;
			this.label2.Text = "Check each check boxes for applicability";
			// 
			// btnCheckAll
			// 
			this.btnCheckAll.Location = new System.Drawing.Point(250, 41);
			this.btnCheckAll.Margin = new System.Windows.Forms.Padding(2);
			this.btnCheckAll.Name = "btnCheckAll";
			this.btnCheckAll.Size = new System.Drawing.Size(70, 20);
			this.btnCheckAll.TabIndex = 65;
			this.btnCheckAll.Text = "Check All";
			this.btnCheckAll.UseVisualStyleBackColor = true;
			this.btnCheckAll.Click += new System.EventHandler(this.btnCheckAll_Click);
			// 
			// btnUncheckAll
			// 
			this.btnUncheckAll.Location = new System.Drawing.Point(329, 41);
			this.btnUncheckAll.Margin = new System.Windows.Forms.Padding(2);
			this.btnUncheckAll.Name = "btnUncheckAll";
			this.btnUncheckAll.Size = new System.Drawing.Size(70, 20);
			this.btnUncheckAll.TabIndex = 66;
			this.btnUncheckAll.Text = "Uncheck All";
			this.btnUncheckAll.UseVisualStyleBackColor = true;
			this.btnUncheckAll.Click += new System.EventHandler(this.btnUncheckAll_Click);
			// 
			// txtMz31
			// 
			this.txtMz31.Location = new System.Drawing.Point(250, 162);
			this.txtMz31.Margin = new System.Windows.Forms.Padding(2);
			this.txtMz31.Name = "txtMz31";
			this.txtMz31.Size = new System.Drawing.Size(65, 20);
			this.txtMz31.TabIndex = 84;
			this.txtMz31.Text = "1.273";
			this.txtMz31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMz21
			// 
			this.txtMz21.Location = new System.Drawing.Point(89, 162);
			this.txtMz21.Margin = new System.Windows.Forms.Padding(2);
			this.txtMz21.Name = "txtMz21";
			this.txtMz21.Size = new System.Drawing.Size(67, 20);
			this.txtMz21.TabIndex = 82;
			this.txtMz21.Text = "1.20";
			this.txtMz21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMy31
			// 
			this.txtMy31.Location = new System.Drawing.Point(250, 132);
			this.txtMy31.Margin = new System.Windows.Forms.Padding(2);
			this.txtMy31.Name = "txtMy31";
			this.txtMy31.Size = new System.Drawing.Size(65, 20);
			this.txtMy31.TabIndex = 80;
			this.txtMy31.Text = "1.273";
			this.txtMy31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtMy21
			// 
			this.txtMy21.Location = new System.Drawing.Point(89, 132);
			this.txtMy21.Margin = new System.Windows.Forms.Padding(2);
			this.txtMy21.Name = "txtMy21";
			this.txtMy21.Size = new System.Drawing.Size(67, 20);
			this.txtMy21.TabIndex = 78;
			this.txtMy21.Text = "1.20";
			this.txtMy21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtT3T1
			// 
			this.txtT3T1.Location = new System.Drawing.Point(250, 102);
			this.txtT3T1.Margin = new System.Windows.Forms.Padding(2);
			this.txtT3T1.Name = "txtT3T1";
			this.txtT3T1.Size = new System.Drawing.Size(65, 20);
			this.txtT3T1.TabIndex = 76;
			this.txtT3T1.Text = "1.50";
			this.txtT3T1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtT2T1
			// 
			this.txtT2T1.Location = new System.Drawing.Point(89, 102);
			this.txtT2T1.Margin = new System.Windows.Forms.Padding(2);
			this.txtT2T1.Name = "txtT2T1";
			this.txtT2T1.Size = new System.Drawing.Size(67, 20);
			this.txtT2T1.TabIndex = 74;
			this.txtT2T1.Text = "1.45";
			this.txtT2T1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtF4F1
			// 
			this.txtF4F1.Location = new System.Drawing.Point(392, 70);
			this.txtF4F1.Margin = new System.Windows.Forms.Padding(2);
			this.txtF4F1.Name = "txtF4F1";
			this.txtF4F1.Size = new System.Drawing.Size(72, 20);
			this.txtF4F1.TabIndex = 72;
			this.txtF4F1.Text = "1.00";
			this.txtF4F1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtF31
			// 
			this.txtF31.Location = new System.Drawing.Point(250, 72);
			this.txtF31.Margin = new System.Windows.Forms.Padding(2);
			this.txtF31.Name = "txtF31";
			this.txtF31.Size = new System.Drawing.Size(65, 20);
			this.txtF31.TabIndex = 70;
			this.txtF31.Text = "1.50";
			this.txtF31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtF21
			// 
			this.txtF21.Location = new System.Drawing.Point(89, 72);
			this.txtF21.Margin = new System.Windows.Forms.Padding(2);
			this.txtF21.Name = "txtF21";
			this.txtF21.Size = new System.Drawing.Size(67, 20);
			this.txtF21.TabIndex = 68;
			this.txtF21.Text = "1.45";
			this.txtF21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// chkF2
			// 
			this.chkF2.AutoSize = true;
			this.chkF2.Location = new System.Drawing.Point(21, 72);
			this.chkF2.Margin = new System.Windows.Forms.Padding(2);
			this.chkF2.Name = "chkF2";
			this.chkF2.Size = new System.Drawing.Size(55, 17);
			this.chkF2.TabIndex = 85;
			this.chkF2.Text = "F2/F1";
			this.chkF2.UseVisualStyleBackColor = true;
			// 
			// chkT2
			// 
			this.chkT2.AutoSize = true;
			this.chkT2.Location = new System.Drawing.Point(20, 102);
			this.chkT2.Margin = new System.Windows.Forms.Padding(2);
			this.chkT2.Name = "chkT2";
			this.chkT2.Size = new System.Drawing.Size(57, 17);
			this.chkT2.TabIndex = 86;
			this.chkT2.Text = "T2/T1";
			this.chkT2.UseVisualStyleBackColor = true;
			// 
			// chkMy2
			// 
			this.chkMy2.AutoSize = true;
			this.chkMy2.Location = new System.Drawing.Point(20, 132);
			this.chkMy2.Margin = new System.Windows.Forms.Padding(2);
			this.chkMy2.Name = "chkMy2";
			this.chkMy2.Size = new System.Drawing.Size(71, 17);
			this.chkMy2.TabIndex = 87;
			this.chkMy2.Text = "My2/My1";
			this.chkMy2.UseVisualStyleBackColor = true;
			// 
			// chkMz2
			// 
			this.chkMz2.AutoSize = true;
			this.chkMz2.Location = new System.Drawing.Point(20, 162);
			this.chkMz2.Margin = new System.Windows.Forms.Padding(2);
			this.chkMz2.Name = "chkMz2";
			this.chkMz2.Size = new System.Drawing.Size(71, 17);
			this.chkMz2.TabIndex = 88;
			this.chkMz2.Text = "Mz2/Mz1";
			this.chkMz2.UseVisualStyleBackColor = true;
			// 
			// chkF4
			// 
			this.chkF4.AutoSize = true;
			this.chkF4.Location = new System.Drawing.Point(330, 72);
			this.chkF4.Margin = new System.Windows.Forms.Padding(2);
			this.chkF4.Name = "chkF4";
			this.chkF4.Size = new System.Drawing.Size(55, 17);
			this.chkF4.TabIndex = 89;
			this.chkF4.Text = "F4/F1";
			this.chkF4.UseVisualStyleBackColor = true;
			// 
			// chkMz3
			// 
			this.chkMz3.AutoSize = true;
			this.chkMz3.Location = new System.Drawing.Point(173, 162);
			this.chkMz3.Margin = new System.Windows.Forms.Padding(2);
			this.chkMz3.Name = "chkMz3";
			this.chkMz3.Size = new System.Drawing.Size(71, 17);
			this.chkMz3.TabIndex = 93;
			this.chkMz3.Text = "Mz3/Mz1";
			this.chkMz3.UseVisualStyleBackColor = true;
			// 
			// chkMy3
			// 
			this.chkMy3.AutoSize = true;
			this.chkMy3.Location = new System.Drawing.Point(173, 132);
			this.chkMy3.Margin = new System.Windows.Forms.Padding(2);
			this.chkMy3.Name = "chkMy3";
			this.chkMy3.Size = new System.Drawing.Size(71, 17);
			this.chkMy3.TabIndex = 92;
			this.chkMy3.Text = "My3/My1";
			this.chkMy3.UseVisualStyleBackColor = true;
			// 
			// chkT3
			// 
			this.chkT3.AutoSize = true;
			this.chkT3.Location = new System.Drawing.Point(173, 102);
			this.chkT3.Margin = new System.Windows.Forms.Padding(2);
			this.chkT3.Name = "chkT3";
			this.chkT3.Size = new System.Drawing.Size(57, 17);
			this.chkT3.TabIndex = 91;
			this.chkT3.Text = "T3/T1";
			this.chkT3.UseVisualStyleBackColor = true;
			// 
			// chkF3
			// 
			this.chkF3.AutoSize = true;
			this.chkF3.Location = new System.Drawing.Point(175, 72);
			this.chkF3.Margin = new System.Windows.Forms.Padding(2);
			this.chkF3.Name = "chkF3";
			this.chkF3.Size = new System.Drawing.Size(55, 17);
			this.chkF3.TabIndex = 90;
			this.chkF3.Text = "F3/F1";
			this.chkF3.UseVisualStyleBackColor = true;
			// 
			// FrmMaterialStrengthSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(472, 217);
			this.Controls.Add(this.chkMz3);
			this.Controls.Add(this.chkMy3);
			this.Controls.Add(this.chkT3);
			this.Controls.Add(this.chkF3);
			this.Controls.Add(this.chkF4);
			this.Controls.Add(this.chkMz2);
			this.Controls.Add(this.chkMy2);
			this.Controls.Add(this.chkT2);
			this.Controls.Add(this.chkF2);
			this.Controls.Add(this.txtMz31);
			this.Controls.Add(this.txtMz21);
			this.Controls.Add(this.txtMy31);
			this.Controls.Add(this.txtMy21);
			this.Controls.Add(this.txtT3T1);
			this.Controls.Add(this.txtT2T1);
			this.Controls.Add(this.txtF4F1);
			this.Controls.Add(this.txtF31);
			this.Controls.Add(this.txtF21);
			this.Controls.Add(this.btnUncheckAll);
			this.Controls.Add(this.btnCheckAll);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbManufacture);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnActionApply);
			this.Controls.Add(this.btnDone);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "FrmMaterialStrengthSelection";
			this.Text = "Beam Column Material Strength Selection";
			this.Load += new System.EventHandler(this.FrmMaterialStrengthSelection_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
