/*
 * Edits a vessel's table of RAO rows, one per frequency, in a list view inherited from
 * FrmEditList. The form shows the SortedList passed in and lets the user add, replace and select
 * rows through thirteen text boxes. On Done or a confirmed Cancel it writes the rows back into
 * that same SortedList. Rotational amplitudes are scaled by the length-unit factor from UnitSystem
 * when shown and unscaled when read back. A command box applies bulk transforms to every displayed
 * row, and each command first pushes a snapshot of the rows onto an undo stack that the Undo
 * button pops. Commands and undo change only the display until the table is saved.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmEditRaoData.
	/// </summary>
	public class FrmEditRaoData : FrmEditList
	{
		/// <summary>
		/// Supplies the length-unit name for the labels and, through FromDbLength(1), the factor sf
		/// that converts rotational amplitudes between database and display units.
		/// </summary>
		protected UnitSystem Unit;
		/// <summary>
		/// Keyed by frequency in cps as a double. The form keeps the caller's reference, so
		/// UpdateData adds and removes entries in the caller's own list.
		/// </summary>
		private SortedList RaoList;			// SortedList of RAO
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolTip tipSCFMem;
		private System.Windows.Forms.Label lblRollUnit;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtYawPha;
		private System.Windows.Forms.TextBox txtYawRao;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtPitchPha;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPitchRao;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtRollPha;
		private System.Windows.Forms.TextBox txtRollRao;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtHeavePha;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtHeaveRao;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtSwayPha;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtSwayRao;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtSurgePha;
		private System.Windows.Forms.TextBox txtFreq;
		private System.Windows.Forms.TextBox txtSurgeRao;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label lblYawUnit;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lblPitchUnit;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.TextBox txtParam;
		private System.Windows.Forms.ComboBox cmbCommand;
		private System.Windows.Forms.Button btnCommand;
		private System.Windows.Forms.Button btnUndo;
		/// <summary>
		/// Undo stack. Each entry is an ArrayList of RAO objects in database units, pushed by
		/// btnCommand_Click and popped by btnUndo_Click.
		/// </summary>
		private ArrayList RaoLists = new ArrayList();
		#region Windows Form Designer generated code
		/// <summary>
		/// Leaves RaoList and Unit null, and FrmEditRaoData_Load reads both, so a form that is
		/// shown needs the two-argument constructor.
		/// </summary>
		public FrmEditRaoData()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Stores the list and the unit system by reference. Neither is read until Load.
		/// </summary>
		public FrmEditRaoData(SortedList roaList,UnitSystem unit)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			RaoList = roaList;
			Unit = unit;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Places the frequency box and the six amplitude and phase pairs on the inherited pnlAdd,
		/// and wires Load and the two command buttons. The position of each cmbCommand item is the
		/// index that btnCommand_Click switches on, so reordering or inserting items changes which
		/// transform runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tipSCFMem = new System.Windows.Forms.ToolTip(this.components);
			this.lblRollUnit = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.lblPitchUnit = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.lblYawUnit = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.txtYawPha = new System.Windows.Forms.TextBox();
			this.txtYawRao = new System.Windows.Forms.TextBox();
			this.txtPitchPha = new System.Windows.Forms.TextBox();
			this.txtPitchRao = new System.Windows.Forms.TextBox();
			this.txtRollPha = new System.Windows.Forms.TextBox();
			this.txtRollRao = new System.Windows.Forms.TextBox();
			this.txtHeavePha = new System.Windows.Forms.TextBox();
			this.txtHeaveRao = new System.Windows.Forms.TextBox();
			this.txtSwayPha = new System.Windows.Forms.TextBox();
			this.txtSwayRao = new System.Windows.Forms.TextBox();
			this.txtSurgePha = new System.Windows.Forms.TextBox();
			this.txtFreq = new System.Windows.Forms.TextBox();
			this.txtSurgeRao = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbCommand = new System.Windows.Forms.ComboBox();
			this.txtParam = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.btnCommand = new System.Windows.Forms.Button();
			this.btnUndo = new System.Windows.Forms.Button();
			this.pnlAdd.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlAdd
			// 
			this.pnlAdd.Controls.Add(this.btnUndo);
			this.pnlAdd.Controls.Add(this.btnCommand);
			this.pnlAdd.Controls.Add(this.label17);
			this.pnlAdd.Controls.Add(this.txtParam);
			this.pnlAdd.Controls.Add(this.cmbCommand);
			this.pnlAdd.Controls.Add(this.lblYawUnit);
			this.pnlAdd.Controls.Add(this.label18);
			this.pnlAdd.Controls.Add(this.lblPitchUnit);
			this.pnlAdd.Controls.Add(this.label16);
			this.pnlAdd.Controls.Add(this.label14);
			this.pnlAdd.Controls.Add(this.label11);
			this.pnlAdd.Controls.Add(this.lblRollUnit);
			this.pnlAdd.Controls.Add(this.label13);
			this.pnlAdd.Controls.Add(this.txtYawPha);
			this.pnlAdd.Controls.Add(this.txtYawRao);
			this.pnlAdd.Controls.Add(this.label7);
			this.pnlAdd.Controls.Add(this.txtPitchPha);
			this.pnlAdd.Controls.Add(this.label1);
			this.pnlAdd.Controls.Add(this.txtPitchRao);
			this.pnlAdd.Controls.Add(this.label12);
			this.pnlAdd.Controls.Add(this.txtRollPha);
			this.pnlAdd.Controls.Add(this.txtRollRao);
			this.pnlAdd.Controls.Add(this.label10);
			this.pnlAdd.Controls.Add(this.txtHeavePha);
			this.pnlAdd.Controls.Add(this.label9);
			this.pnlAdd.Controls.Add(this.txtHeaveRao);
			this.pnlAdd.Controls.Add(this.label8);
			this.pnlAdd.Controls.Add(this.txtSwayPha);
			this.pnlAdd.Controls.Add(this.label6);
			this.pnlAdd.Controls.Add(this.txtSwayRao);
			this.pnlAdd.Controls.Add(this.label4);
			this.pnlAdd.Controls.Add(this.txtSurgePha);
			this.pnlAdd.Controls.Add(this.txtFreq);
			this.pnlAdd.Controls.Add(this.txtSurgeRao);
			this.pnlAdd.Controls.Add(this.label5);
			this.pnlAdd.Controls.Add(this.label3);
			this.pnlAdd.Controls.Add(this.label2);
			this.pnlAdd.Size = new System.Drawing.Size(1207, 148);
			this.pnlAdd.Controls.SetChildIndex(this.btnAdd, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnRemove, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnReplace, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label2, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label3, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label5, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSurgeRao, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtFreq, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSurgePha, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label4, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSwayRao, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label6, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtSwayPha, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label8, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtHeaveRao, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label9, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtHeavePha, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label10, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtRollRao, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtRollPha, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label12, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtPitchRao, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label1, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtPitchPha, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label7, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtYawRao, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtYawPha, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label13, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblRollUnit, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label11, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label14, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label16, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblPitchUnit, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label18, 0);
			this.pnlAdd.Controls.SetChildIndex(this.lblYawUnit, 0);
			this.pnlAdd.Controls.SetChildIndex(this.cmbCommand, 0);
			this.pnlAdd.Controls.SetChildIndex(this.txtParam, 0);
			this.pnlAdd.Controls.SetChildIndex(this.label17, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnCommand, 0);
			this.pnlAdd.Controls.SetChildIndex(this.btnUndo, 0);
			// 
			// lvwData
			// 
			this.lvwData.Size = new System.Drawing.Size(1207, 112);
			// 
			// lblRollUnit
			// 
			this.lblRollUnit.Location = new System.Drawing.Point(644, 43);
			this.lblRollUnit.Name = "lblRollUnit";
			this.lblRollUnit.Size = new System.Drawing.Size(66, 19);
			this.lblRollUnit.TabIndex = 91;
			this.lblRollUnit.Text = "(deg/ft)";
			this.lblRollUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(731, 43);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(60, 19);
			this.label13.TabIndex = 90;
			this.label13.Text = "(deg)";
			this.label13.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(1005, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(134, 19);
			this.label7.TabIndex = 87;
			this.label7.Text = "------ Yaw ------";
			this.label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(108, 43);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(75, 19);
			this.label1.TabIndex = 85;
			this.label1.Text = "Amplitude";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(826, 20);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(134, 19);
			this.label12.TabIndex = 83;
			this.label12.Text = "------ Pitch ------";
			this.label12.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(657, 20);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(130, 19);
			this.label10.TabIndex = 80;
			this.label10.Text = "------ Roll ------";
			this.label10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(472, 43);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 19);
			this.label9.TabIndex = 78;
			this.label9.Text = "(no unit)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(483, 20);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(127, 19);
			this.label8.TabIndex = 76;
			this.label8.Text = "------ Heave ------";
			this.label8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(557, 43);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 19);
			this.label6.TabIndex = 74;
			this.label6.Text = "(deg)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(305, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(135, 19);
			this.label4.TabIndex = 72;
			this.label4.Text = "------ Sway ------";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(203, 43);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 19);
			this.label3.TabIndex = 67;
			this.label3.Text = "Phase";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(297, 43);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 19);
			this.label11.TabIndex = 92;
			this.label11.Text = "(no unit)";
			this.label11.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(383, 43);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(60, 19);
			this.label14.TabIndex = 93;
			this.label14.Text = "(deg)";
			this.label14.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblPitchUnit
			// 
			this.lblPitchUnit.Location = new System.Drawing.Point(817, 43);
			this.lblPitchUnit.Name = "lblPitchUnit";
			this.lblPitchUnit.Size = new System.Drawing.Size(66, 19);
			this.lblPitchUnit.TabIndex = 95;
			this.lblPitchUnit.Text = "(deg/ft)";
			this.lblPitchUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label16
			// 
			this.label16.Location = new System.Drawing.Point(909, 43);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(60, 19);
			this.label16.TabIndex = 94;
			this.label16.Text = "(deg)";
			this.label16.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lblYawUnit
			// 
			this.lblYawUnit.Location = new System.Drawing.Point(997, 45);
			this.lblYawUnit.Name = "lblYawUnit";
			this.lblYawUnit.Size = new System.Drawing.Size(66, 19);
			this.lblYawUnit.TabIndex = 97;
			this.lblYawUnit.Text = "(deg/ft)";
			this.lblYawUnit.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(1088, 45);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(60, 19);
			this.label18.TabIndex = 96;
			this.label18.Text = "(deg)";
			this.label18.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// txtYawPha
			// 
			this.txtYawPha.Location = new System.Drawing.Point(1079, 75);
			this.txtYawPha.Name = "txtYawPha";
			this.txtYawPha.Size = new System.Drawing.Size(80, 22);
			this.txtYawPha.TabIndex = 89;
			this.txtYawPha.Text = "12";
			this.txtYawPha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtYawRao
			// 
			this.txtYawRao.Location = new System.Drawing.Point(990, 75);
			this.txtYawRao.Name = "txtYawRao";
			this.txtYawRao.Size = new System.Drawing.Size(80, 22);
			this.txtYawRao.TabIndex = 88;
			this.txtYawRao.Text = "11";
			this.txtYawRao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPitchPha
			// 
			this.txtPitchPha.Location = new System.Drawing.Point(898, 75);
			this.txtPitchPha.Name = "txtPitchPha";
			this.txtPitchPha.Size = new System.Drawing.Size(80, 22);
			this.txtPitchPha.TabIndex = 86;
			this.txtPitchPha.Text = "10";
			this.txtPitchPha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtPitchRao
			// 
			this.txtPitchRao.Location = new System.Drawing.Point(809, 75);
			this.txtPitchRao.Name = "txtPitchRao";
			this.txtPitchRao.Size = new System.Drawing.Size(80, 22);
			this.txtPitchRao.TabIndex = 84;
			this.txtPitchRao.Text = "9";
			this.txtPitchRao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRollPha
			// 
			this.txtRollPha.Location = new System.Drawing.Point(722, 75);
			this.txtRollPha.Name = "txtRollPha";
			this.txtRollPha.Size = new System.Drawing.Size(80, 22);
			this.txtRollPha.TabIndex = 82;
			this.txtRollPha.Text = "8";
			this.txtRollPha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtRollRao
			// 
			this.txtRollRao.Location = new System.Drawing.Point(635, 75);
			this.txtRollRao.Name = "txtRollRao";
			this.txtRollRao.Size = new System.Drawing.Size(80, 22);
			this.txtRollRao.TabIndex = 81;
			this.txtRollRao.Text = "7";
			this.txtRollRao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtHeavePha
			// 
			this.txtHeavePha.Location = new System.Drawing.Point(548, 75);
			this.txtHeavePha.Name = "txtHeavePha";
			this.txtHeavePha.Size = new System.Drawing.Size(80, 22);
			this.txtHeavePha.TabIndex = 79;
			this.txtHeavePha.Text = "6";
			this.txtHeavePha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtHeaveRao
			// 
			this.txtHeaveRao.Location = new System.Drawing.Point(461, 75);
			this.txtHeaveRao.Name = "txtHeaveRao";
			this.txtHeaveRao.Size = new System.Drawing.Size(80, 22);
			this.txtHeaveRao.TabIndex = 77;
			this.txtHeaveRao.Text = "5";
			this.txtHeaveRao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSwayPha
			// 
			this.txtSwayPha.Location = new System.Drawing.Point(373, 75);
			this.txtSwayPha.Name = "txtSwayPha";
			this.txtSwayPha.Size = new System.Drawing.Size(80, 22);
			this.txtSwayPha.TabIndex = 75;
			this.txtSwayPha.Text = "4";
			this.txtSwayPha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSwayRao
			// 
			this.txtSwayRao.Location = new System.Drawing.Point(283, 75);
			this.txtSwayRao.Name = "txtSwayRao";
			this.txtSwayRao.Size = new System.Drawing.Size(80, 22);
			this.txtSwayRao.TabIndex = 73;
			this.txtSwayRao.Text = "3";
			this.txtSwayRao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSurgePha
			// 
			this.txtSurgePha.Location = new System.Drawing.Point(195, 75);
			this.txtSurgePha.Name = "txtSurgePha";
			this.txtSurgePha.Size = new System.Drawing.Size(80, 22);
			this.txtSurgePha.TabIndex = 71;
			this.txtSurgePha.Text = "2";
			this.txtSurgePha.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtFreq
			// 
			this.txtFreq.Location = new System.Drawing.Point(13, 75);
			this.txtFreq.Name = "txtFreq";
			this.txtFreq.Size = new System.Drawing.Size(80, 22);
			this.txtFreq.TabIndex = 70;
			this.txtFreq.Text = "0.01";
			this.txtFreq.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtSurgeRao
			// 
			this.txtSurgeRao.Location = new System.Drawing.Point(105, 75);
			this.txtSurgeRao.Name = "txtSurgeRao";
			this.txtSurgeRao.Size = new System.Drawing.Size(80, 22);
			this.txtSurgeRao.TabIndex = 69;
			this.txtSurgeRao.Text = "1";
			this.txtSurgeRao.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(13, 20);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 42);
			this.label5.TabIndex = 68;
			this.label5.Text = "Frequency (cps)";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(127, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 19);
			this.label2.TabIndex = 66;
			this.label2.Text = "------ Surge ------";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// cmbCommand
			// 
			this.cmbCommand.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCommand.FormattingEnabled = true;
			this.cmbCommand.Items.AddRange(new object[] {
				"Multiple Frequencies in the first column by Parameter",
				"Multiple 6 Phase angles by Parameter",
				"Multiple 3 traslational Amplitudes by Parameter",
				"Multiple 3 rotational Amplitudes  by Parameter",
				"Invert Frequencies in the first column",
				"Divide 3 rotational Amp. by their wave lengthes (deep water)",
				"Divide 3 rotation Amp. by wave lengthes (WDepth=Parameter)"});
			this.cmbCommand.Location = new System.Drawing.Point(461, 109);
			this.cmbCommand.Name = "cmbCommand";
			this.cmbCommand.Size = new System.Drawing.Size(430, 24);
			this.cmbCommand.TabIndex = 98;
			// 
			// txtParam
			// 
			this.txtParam.Location = new System.Drawing.Point(990, 109);
			this.txtParam.Name = "txtParam";
			this.txtParam.Size = new System.Drawing.Size(80, 22);
			this.txtParam.TabIndex = 100;
			this.txtParam.Text = "1.0";
			this.txtParam.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(901, 112);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(74, 17);
			this.label17.TabIndex = 101;
			this.label17.Text = "Parameter";
			// 
			// btnCommand
			// 
			this.btnCommand.Location = new System.Drawing.Point(318, 110);
			this.btnCommand.Name = "btnCommand";
			this.btnCommand.Size = new System.Drawing.Size(135, 25);
			this.btnCommand.TabIndex = 102;
			this.btnCommand.Text = "Press here to ";
			this.btnCommand.UseVisualStyleBackColor = true;
			this.btnCommand.Click += new System.EventHandler(this.btnCommand_Click);
			// 
			// btnUndo
			// 
			this.btnUndo.Location = new System.Drawing.Point(1079, 108);
			this.btnUndo.Name = "btnUndo";
			this.btnUndo.Size = new System.Drawing.Size(80, 25);
			this.btnUndo.TabIndex = 103;
			this.btnUndo.Text = "Undo";
			this.btnUndo.UseVisualStyleBackColor = true;
			this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
			// 
			// FrmEditRaoData
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1207, 306);
			this.Name = "FrmEditRaoData";
			this.Text = "Vessel RAO Data";
			this.Load += new System.EventHandler(this.FrmEditRaoData_Load);
			this.pnlAdd.ResumeLayout(false);
			this.pnlAdd.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// Runs when the form loads and fills the list view from RaoList, so both constructor
		/// arguments must be set by then.
		/// </summary>
		private void FrmEditRaoData_Load(object sender, System.EventArgs e)
		{
			// These thirteen headers fix the column order that Populate, GetFromScreen,
			// SetToScreenFrom and SetFromListViewItemTo all use by position: frequency first, then
			// an amplitude and phase pair for each motion.
			SetHeaders(new string[]{"Freq(cps)","SurgeRAO","Phase(deg)","SwayRAO","SwayPhase", "HeaveRAO", "HeavePhase", "RollRAO", "RollPhase",
									   "PitchRAO","PitchPhase","YawRAO","YawPhase"});
			RepopulateData(RaoList);
			// The unit labels for the rotational amplitudes follow the current length unit, for
			// example "(deg/ft)".
			string lengthUnit = Unit.GetLengthUnit();
			lblPitchUnit.Text = "(deg/"+lengthUnit+")";
			lblRollUnit.Text =  lblPitchUnit.Text;
			lblYawUnit.Text =   lblPitchUnit.Text;

			// This gives the command box a selection, so btnCommand never sees index -1.
			cmbCommand.SelectedIndex = 0;
		}
		/// <summary>
		/// Formats every number read from RAO objects through ObjectUtil. Rows typed in by the user
		/// keep their own text.
		/// </summary>
		private string toDisplayString(double data)
		{
			return ObjectUtil.ToDisplayString(data);
		}

		/// <summary>
		/// A SortedList enumerates its keys in ascending order, so rows loaded this way are shown
		/// from the lowest to the highest frequency.
		/// </summary>
		private void RepopulateData(SortedList raoList)
		{
			lvwData.Items.Clear();
			// Rotational amplitudes are stored per database length and shown per display length.
			// They are multiplied by sf here and divided by sf when read back.
			double sf = Unit.FromDbLength(1);	// conversion factor to external unit

			SortedList raoResp = raoList;
			foreach (double freq in raoResp.GetKeyList())
			{	// freq in cps
				// The lookup uses the RaoList field, not the raoList argument. That is fine only
				// while the two are the same list.
				Populate((RAO)RaoList[freq],sf);
			}
		
		}
		/// <summary>
		/// Shows the rows in list order without sorting. btnCommand_Click and btnUndo_Click use
		/// this overload, so inverting an ascending list of frequencies shows the result in
		/// descending order.
		/// </summary>
		private void RepopulateData(ArrayList raoList)
		{
			lvwData.Items.Clear();
			double sf = Unit.FromDbLength(1);	// conversion factor to external unit

			foreach (RAO rao in raoList)
			{	// freq in cps
				Populate(rao,sf);
			}
		
		}		
		/// <summary>
		/// Adds one row in header order. Only the three rotational amplitudes are multiplied by sf.
		/// Frequencies, translational amplitudes and all phases are shown as stored.
		/// </summary>
		private void Populate(RAO rao, double sf)
		{
			ListViewItem lvi = new ListViewItem(toDisplayString(rao.Freq));	// in cps
			lvi.SubItems.Add(toDisplayString(rao.SurgeRao));
			lvi.SubItems.Add(toDisplayString(rao.SurgePAng));
			lvi.SubItems.Add((toDisplayString(rao.SwayRao)));
			lvi.SubItems.Add((toDisplayString(rao.SwayPAng)));
			lvi.SubItems.Add((toDisplayString(rao.HeaveRao)));
			lvi.SubItems.Add((toDisplayString(rao.HeavePAng)));
			lvi.SubItems.Add((toDisplayString(rao.RollRao*sf)));
			lvi.SubItems.Add((toDisplayString(rao.RollPAng)));
			lvi.SubItems.Add((toDisplayString(rao.PitchRao*sf)));
			lvi.SubItems.Add((toDisplayString(rao.PitchPAng)));
			lvi.SubItems.Add((toDisplayString(rao.YawRao*sf)));
			lvi.SubItems.Add((toDisplayString(rao.YawPAng)));
			lvwData.Items.Add(lvi);
		}
		/// <summary>
		/// Shows a message and returns false on a value that fails to parse or on a negative
		/// frequency. Otherwise it returns true and changes nothing.
		/// </summary>
		private bool isDataGood()
		{
			string freqStr = txtFreq.Text;
			string surgeRaoStr = txtSurgeRao.Text;
			string surgePhaStr = txtSurgePha.Text;
			string swayRaoStr = txtSwayRao.Text;
			string swayPhaStr = txtSwayPha.Text;
			string heaveRaoStr = txtHeaveRao.Text;
			string heavePhaStr = txtHeavePha.Text;
			string rollRaoStr = txtRollRao.Text;
			string rollPhaStr = txtRollPha.Text;
			string pitchRaoStr = txtPitchRao.Text;
			string pitchPhaStr = txtPitchPha.Text;
			string yawRaoStr = txtYawRao.Text;
			string yawPhaStr = txtYawPha.Text;
		
			try {
				// Every field is parsed so that any unparsable text is rejected before
				// GetFromScreen copies the raw text into the list.
				double frq = double.Parse(freqStr);
				double surgeRao = double.Parse(surgeRaoStr);
				double surgePha = double.Parse(surgePhaStr);
				double swayRao = double.Parse(swayRaoStr);
				double swayPha = double.Parse(swayPhaStr);
				double heaveRao = double.Parse(heaveRaoStr);
				double heavePha = double.Parse(heavePhaStr);
				double rollRao = double.Parse(rollRaoStr);
				double rollPha = double.Parse(rollPhaStr);
				double pitchRao = double.Parse(pitchRaoStr);
				double pitchPha = double.Parse(pitchPhaStr);
				double yawRao = double.Parse(yawRaoStr);
				double yawPha = double.Parse(yawPhaStr);
			
				// Zero passes this check, but import rejects zero (freq <= 0).
				if (frq < 0)	{
					MessageBox.Show("The input value of frequency must be greater than zero.");
					return false;
				}
				else
					return true;

			}	catch (Exception ex)	{
				MessageBox.Show("Bad data are found: " + ex.Message);
				return false;
			}
		}
		/// <summary>
		/// Replaces the row at index with the contents of the text boxes, putting the new row back
		/// at the same position.
		/// </summary>
		protected override void Replace(int index)
		{
			if (!isDataGood())
				return;
			// The old row is removed first. If GetFromScreen fails, the row is lost rather than
			// restored.
			lvwData.Items.RemoveAt(index);		// remove the old one
			ListViewItem lvi = GetFromScreen();	// get from screen
			if (lvi != null)
				lvwData.Items.Insert(index,lvi);		// insert the new one
		}	

		/// <summary>
		/// Builds a row in header order. Rotational amplitudes are taken to be in display units,
		/// matching what Populate shows.
		/// </summary>
		private ListViewItem GetFromScreen()
		{
			ListViewItem lvi=null;
			try {
				// Only raw text is copied here, so nothing in this block can fail to parse.
				// isDataGood is the check that rejects bad numbers.
				lvi = new ListViewItem(txtFreq.Text);				// freq in cps
				lvi.SubItems.Add(txtSurgeRao.Text);				// sugerao
				lvi.SubItems.Add(txtSurgePha.Text);					// surgephase
				
				lvi.SubItems.Add(txtSwayRao.Text);					// swayrao
				lvi.SubItems.Add(txtSwayPha.Text);					// swayphase

				lvi.SubItems.Add(txtHeaveRao.Text);					// heaverao
				lvi.SubItems.Add(txtHeavePha.Text);					// heavephase

				lvi.SubItems.Add(txtRollRao.Text);					// rollrao
				lvi.SubItems.Add(txtRollPha.Text);					// rollphase
				
				lvi.SubItems.Add(txtPitchRao.Text);					// pitchrao
				lvi.SubItems.Add(txtPitchPha.Text);					// pitchphase
				
				lvi.SubItems.Add(txtYawRao.Text);					// yawrao
				lvi.SubItems.Add(txtYawPha.Text);					// yawphase
			} 	catch (System.Exception ex)		{
				MessageBox.Show("Bad data are found: " + ex.Message);
				lvi = null;
			}
			return lvi;
		}
		/// <summary>
		/// Copies the chosen row back into the text boxes so that it can be edited and then
		/// replaced.
		/// </summary>
		protected override void Select(int index)
		{
			ListViewItem lvi = lvwData.Items[index];
			SetToScreenFrom(lvi);
		}

		/// <summary>
		/// Reverses GetFromScreen: subitem i goes back to the box that GetFromScreen reads into
		/// column i.
		/// </summary>
		private void SetToScreenFrom(ListViewItem lvi)
		{
			txtFreq.Text = lvi.SubItems[0].Text;	// in cps
			txtSurgeRao.Text = lvi.SubItems[1].Text;
			txtSurgePha.Text = lvi.SubItems[2].Text;
				
			txtSwayRao.Text = lvi.SubItems[3].Text;
			txtSwayPha.Text = lvi.SubItems[4].Text;

			txtHeaveRao.Text = lvi.SubItems[5].Text;
			txtHeavePha.Text = lvi.SubItems[6].Text;

			txtRollRao.Text = lvi.SubItems[7].Text;
			txtRollPha.Text = lvi.SubItems[8].Text;
				
			txtPitchRao.Text = lvi.SubItems[9].Text;
			txtPitchPha.Text = lvi.SubItems[10].Text;
				
			txtYawRao.Text = lvi.SubItems[11].Text;
			txtYawPha.Text = lvi.SubItems[12].Text;
		}

		/// <summary>
		/// Appends the row at the end, so the list is out of frequency order until it is rebuilt. A
		/// repeated frequency is not checked here.
		/// </summary>
		protected override void Add()
		{
			if (!isDataGood())
				return;
			ListViewItem lvi = GetFromScreen();
			lvwData.Items.Add(lvi);
		}

		/// <summary>
		/// Parses one row into rao and divides the three rotational amplitudes by sf to get
		/// database units. On a bad value it shows a message and returns false.
		/// </summary>
		private bool SetFromListViewItemTo(RAO rao, ListViewItem lvi,double sf)
		{
			try {
				rao.Freq = double.Parse(lvi.SubItems[0].Text);
				rao.SurgeRao = double.Parse(lvi.SubItems[1].Text);
				rao.SurgePAng = double.Parse(lvi.SubItems[2].Text);

				rao.SwayRao = double.Parse(lvi.SubItems[3].Text);
				rao.SwayPAng = double.Parse(lvi.SubItems[4].Text);

				rao.HeaveRao = double.Parse(lvi.SubItems[5].Text);
				rao.HeavePAng = double.Parse(lvi.SubItems[6].Text);

				// This inverts the multiplication by sf in Populate. sf must not be zero.
				rao.RollRao = double.Parse(lvi.SubItems[7].Text)/sf;
				rao.RollPAng = double.Parse(lvi.SubItems[8].Text);

				rao.PitchRao = double.Parse(lvi.SubItems[9].Text)/sf;
				rao.PitchPAng = double.Parse(lvi.SubItems[10].Text);

				rao.YawRao = double.Parse(lvi.SubItems[11].Text)/sf;
				rao.YawPAng = double.Parse(lvi.SubItems[12].Text);
			} 	catch (Exception ex)	{
				MessageBox.Show("Bad data are found: " + ex.Message);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Turns every displayed row into a new RAO in database units, in display order. The result
		/// serves both as the undo snapshot and as the input to the commands.
		/// </summary>
		private ArrayList GetRaoListFromScreen()
		{
			double sf = Unit.FromDbLength(1);	// conversion factor to external unit
			ArrayList ary = new ArrayList();
			foreach (ListViewItem lvi in lvwData.Items)
			{
				// This throws on a bad frequency, which stops the command before anything is
				// pushed for undo.
				double.Parse(lvi.SubItems[0].Text);			// freq in cps
				RAO rao = new RAO();
				this.SetFromListViewItemTo(rao,lvi,sf);
				ary.Add(rao);
			}
			return ary;
		}

		/// <summary>
		/// Writes the displayed rows into RaoList and reports whether any entry was added or
		/// removed. For example, with keys 0.1, 0.2 and 0.3 and rows for 0.1 and 0.25, entry 0.1 is
		/// updated in place and 0.25 is added. Keys 0.2 and 0.3 stay in keyAry and are removed, so
		/// the result is true.
		/// </summary>
		private bool UpdateData()
		{
			ArrayList keyAry = new ArrayList();

			// The keys are copied first so that the later loops can add to and remove from RaoList
			// without enumerating it at the same time.
			foreach (double freq in RaoList.GetKeyList())
			{
				keyAry.Add(freq);
			}
			double sf = Unit.FromDbLength(1);	// conversion factor to external unit
			
			bool changed = false;
			foreach (ListViewItem lvi in lvwData.Items)
			{
				// The frequency text is the key. It must parse to exactly the double already in
				// RaoList, or the row is treated as new and the old entry is removed.
				double key = double.Parse(lvi.SubItems[0].Text);			// freq in cps
				// The non-generic SortedList indexer returns null for a missing key, and that null
				// is what marks a row as new.
				RAO rao = (RAO)RaoList[key];
				if (rao == null)	
				{	// this is new one
					rao = new RAO();
					// SortedList.Add throws if two rows share a frequency.
					RaoList.Add(key,rao);
					changed = true;
				}
				else
					keyAry.Remove(key);	// remove the processed key

				// The return value is ignored. A row that fails to parse keeps whatever values
				// were set before the failure.
				this.SetFromListViewItemTo(rao,lvi,sf);
			}

			// remove the rest
			foreach (double freq in keyAry)
			{
				RaoList.Remove(freq);
				changed = true;
			}

			// Edits made only to existing rows do not set changed. Only additions and removals do.
			return changed;
		}

		/// <summary>
		/// Returns true when the rows differ from RaoList in count, in a frequency or in any value
		/// compared by EqualD. It reads RaoList but does not change it.
		/// </summary>
		private bool IsDataChanged()
		{
			// A difference in row count alone counts as a change. This also catches deleted rows.
			if (RaoList.Count != lvwData.Items.Count)
				return true;

			double sf = Unit.FromDbLength(1);	// conversion factor to external unit

			foreach (ListViewItem lvi in lvwData.Items)
			{
				RAO rao = new RAO();
				this.SetFromListViewItemTo(rao,lvi,sf);
				// The row is matched by its parsed frequency. A new or renamed frequency gives
				// null.
				RAO rao1 = (RAO)RaoList[rao.Freq];

				if(rao1 == null)
					return true;
				if(!rao.EqualD(rao1))
					return true;
			}
			return false;
		}
		protected override void Cancel()
		{
			if (IsDataChanged())
			{
				// Yes saves and then closes, and No closes without saving. Any other answer keeps
				// the dialog open.
				DialogResult dlgRes = MessageUtil.ConfirmationCancel("Do you want to save the changes?");
				if (DialogResult.Yes.Equals(dlgRes))
					UpdateData();
				else if (!DialogResult.No.Equals(dlgRes))
					return;
			}
			Close();
		}

		protected override void Done()
		{
			// Saving happens before the base class closes the dialog.
			if (IsDataChanged())
				UpdateData();
			base.Done();
		}
		/// <summary>
		/// Each entry of dataList is the string array for one row. Every row needs at least
		/// NoOfColumns cells, a positive first cell and numeric cells after it. The first failure
		/// shows a message and rejects the whole import.
		/// </summary>
		protected override bool IsImportDataGood(ArrayList dataList) 
		{
			// d and freq only receive the parsed values, which are not kept.
			double d=0, freq=0;
			foreach (string[] sAry in dataList)
			{
				// Short rows abort the whole import instead of being skipped.
				if (sAry == null || sAry.Length < NoOfColumns)
				{
					System.Windows.Forms.MessageBox.Show("Data is not valid. Data import is aborted.");
					return false;
				}
				if (!double.TryParse(sAry[0],out freq))
				{
					System.Windows.Forms.MessageBox.Show(sAry[0] + " is not positive number. Data import is aborted.");
					return false;
				}
				if (freq <= 0)	
				{
					System.Windows.Forms.MessageBox.Show(sAry[0] + " is not positive number. Data import is aborted.");
					return false;
				}
				// Column 0 was checked above, so only the remaining columns need a plain numeric
				// check.
				for (int i=1; i<NoOfColumns; i++)
				{
					if (!double.TryParse(sAry[i], out d))
					{
						System.Windows.Forms.MessageBox.Show(sAry[i] + " is not a valid data type of double. Data import is aborted.");
						return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// After confirmation, applies the selected transform to every displayed row. The rows are
		/// read in database units, copied, transformed and shown again, and RaoList itself is not
		/// touched.
		/// </summary>
		private void btnCommand_Click(object sender, System.EventArgs e)
		{
			int index = cmbCommand.SelectedIndex;

			// param stays 1 for the two commands that skip parsing.
			double param=1;
			// Only index 4 (invert) and index 5 (deep-water divide) ignore the parameter. Index 6
			// reads it as water depth, so it must still parse.
			if (index != 4 && index != 5) 
			{				// yes, process parameter
				if (!double.TryParse(txtParam.Text,out param))
				{
					MessageBox.Show("Fail to process Parameter into a number.");
					return;
				}
			}
			// strDepth only echoes the parameter text in the confirmation message, even for
			// commands that ignore it.
			string strDepth = txtParam.Text;
			if (!(DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to " + cmbCommand.Text + " " + strDepth + "?"))))
				return;

			// The list is rebuilt from the displayed rows, not from RaoList, so undo restores any
			// unsaved manual edits as well. Rotational amplitudes come back in database units
			// (divided by sf).
			ArrayList lastAry = GetRaoListFromScreen();
			// One snapshot is pushed per command. Undo pops them in reverse order, and the stack
			// has no size limit.
			RaoLists.Add(lastAry);

			ArrayList curAry = new ArrayList();
			foreach(RAO lastOne in lastAry)
			{
			    // Each command works on a copy, so the snapshot just pushed stays unchanged for
			    // undo.
			    RAO cpObj = new RAO(lastOne);
				switch (index)
				{
					case 0:		// frequency			
						// For example, with param 2 a row at 0.05 cps becomes 0.1 cps.
						cpObj.Freq *= param;
						break;
					case 1:		// phase angle			
						cpObj.SurgePAng *= param;
						cpObj.SwayPAng *= param;
						cpObj.HeavePAng *= param;
						cpObj.RollPAng *= param;
						cpObj.PitchPAng *= param;
						cpObj.YawPAng *= param;
						break;
					case 2:		// translation amplitude			
						cpObj.SurgeRao *= param;
						cpObj.SwayRao *= param;
						cpObj.HeaveRao *= param;
						break;
					case 3:
						// These values are in database units here. Populate multiplies by sf
						// afterwards, and because scaling commutes, the displayed result is the
						// same.
						cpObj.RollRao *= param;
						cpObj.PitchRao *= param;
						cpObj.YawRao *= param;
						break;
					case 4:
						// Applying this twice gives back the original frequencies. A zero
						// frequency gives infinity.
						cpObj.Freq = 1/cpObj.Freq;
						break;
					case 5:
						// Deep-water case: the depth argument is 0. The period passed is 1/Freq,
						// so this expects Freq in cps. A zero frequency gives an infinite period
						// here.
						double waveLength = WaveUtil.GetWaveLength(32.2,1/cpObj.Freq,2*Math.PI,0);
						cpObj.RollRao /= waveLength;
						cpObj.PitchRao /= waveLength;
						cpObj.YawRao /= waveLength;
						break;
					case 6:
						// The water depth comes from the Parameter box, read through the same
						// parse as the scale factor. It is converted from the display length
						// unit to the database length unit.
						double waveLength2 = WaveUtil.GetWaveLength(32.2,1/cpObj.Freq,2*Math.PI,param/Unit.FromDbLength(1));
						cpObj.RollRao /= waveLength2;
						cpObj.PitchRao /= waveLength2;
						cpObj.YawRao /= waveLength2;
						break;
				}
				// Rows keep their order, and none are dropped or merged, even when two frequencies
				// become equal.
				curAry.Add(cpObj);
			}
			
			// Repopulate applies sf again to the rotational amplitudes, so display units
			// round-trip. For example, with sf = 3.28, a displayed 3.28 is stored as 1 and shown
			// again as 3.28.
			RepopulateData(curAry);
		}

		/// <summary>
		/// After confirmation, shows and pops the most recent snapshot. Any answer other than Yes
		/// leaves the display and the stack as they were.
		/// </summary>
		private void btnUndo_Click(object sender, System.EventArgs e)
		{
			// There is nothing to undo until a command has run.
			if (RaoLists.Count == 0)
			{
				MessageBox.Show("No more data for undo.");
				return;
			}
			if (DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you really want to undo the previous command?")))
			{
				// The display is refreshed before the entry is removed, so the list still holds
				// the snapshot while it is being shown.
				ArrayList lastAry = (ArrayList)RaoLists[RaoLists.Count-1];
                // Only the display is restored. RaoList changes only when Done or Cancel saves.
                RepopulateData(lastAry);
                RaoLists.RemoveAt(RaoLists.Count-1);
			}
		}
	}
}
