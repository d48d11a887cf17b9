/*
 * Edits a 6x6 matrix of doubles plus a scale factor that belong to a named DbDoubleList record,
 * using 36 text boxes and one scale-factor box. ConvertFromDB copies the stored list onto the
 * screen through SetDbToScreenFromDB0. ConvertToDB and IsDataChanged read it back through
 * SetFromScreen0, which uses the same row-major order: index = row * 6 + column, and the scale
 * factor last at index 36. The Apply button runs the bulk edit chosen in cmbReset on the screen
 * text only, and nothing is stored until ConvertToDB runs. Import, export and table buttons also
 * go through SetFromScreen0 and SetDbToScreenFromDB0. The file dialogs share the static
 * InitLocation folder.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;



using com.solvetix.CapView.Objects;

using com.solvetix.UtilG;
namespace com.solvetix.CapView.DB.Forms
{
/// <summary>
/// The text boxes form a grid. Columns sit at x = 96, 212, 332, 448, 567 and 682, and rows at y =
/// 85, 114, 145, 180, 213 and 244. Box txtDk sits at row k / 6 and column k % 6. For example,
/// txtD20 is row 3, column 2, at (332, 180), and the diagonal boxes are those whose index is a
/// multiple of 7.
/// </summary>
public class FrmDbDoubleList : FrmDb
{
	/// <summary>
	/// Each form instance has one export dialog, reused on every export, so its last file name
	/// stays in place for the next one.
	/// </summary>
	public SaveFileDialog SaveFileDialog = new SaveFileDialog();
	/// <summary>
	/// The same open dialog serves both file reads: the Import 6x6 button and reset option 0.
	/// </summary>
	private OpenFileDialog Openfd = new OpenFileDialog();
	/// <summary>
	/// Because this field is static, every instance of the form shares it. It stays null until an
	/// export succeeds, and until then both dialogs open in their default folder.
	/// </summary>
	private static string InitLocation;
	protected System.Windows.Forms.Label label1;
	protected System.Windows.Forms.Label lblC1;
	protected System.Windows.Forms.Label lblC4;
	protected System.Windows.Forms.Label label6;
	protected System.Windows.Forms.Label lblC5;
	protected System.Windows.Forms.Label lblC6;
	protected System.Windows.Forms.Label label15;
	protected System.Windows.Forms.Label label18;
	protected System.Windows.Forms.Label label21;
	protected System.Windows.Forms.Label label24;
	protected System.Windows.Forms.TextBox txtD0;
	protected System.Windows.Forms.TextBox txtD10;
	protected System.Windows.Forms.TextBox txtD20;
	protected System.Windows.Forms.TextBox txtD21;
	protected System.Windows.Forms.TextBox txtD11;
	protected System.Windows.Forms.TextBox txtD1;
	protected System.Windows.Forms.TextBox txtD29;
	protected System.Windows.Forms.TextBox txtD19;
	protected System.Windows.Forms.TextBox txtD9;
	protected System.Windows.Forms.TextBox txtD28;
	protected System.Windows.Forms.TextBox txtD18;
	protected System.Windows.Forms.TextBox txtD8;
	protected System.Windows.Forms.TextBox txtD22;
	protected System.Windows.Forms.TextBox txtD12;
	protected System.Windows.Forms.TextBox txtD2;
	protected System.Windows.Forms.TextBox txtD23;
	protected System.Windows.Forms.TextBox txtD13;
	protected System.Windows.Forms.TextBox txtD3;
	protected System.Windows.Forms.TextBox txtD24;
	protected System.Windows.Forms.TextBox txtD14;
	protected System.Windows.Forms.TextBox txtD4;
	protected System.Windows.Forms.TextBox txtD25;
	protected System.Windows.Forms.TextBox txtD15;
	protected System.Windows.Forms.TextBox txtD5;
	protected System.Windows.Forms.TextBox txtD26;
	protected System.Windows.Forms.TextBox txtD16;
	protected System.Windows.Forms.TextBox txtD6;
	protected System.Windows.Forms.TextBox txtD27;
	protected System.Windows.Forms.TextBox txtD17;
	protected System.Windows.Forms.TextBox txtD7;
	protected System.Windows.Forms.Label lblC2;
	protected System.Windows.Forms.Label lblC3;
	protected System.Windows.Forms.TextBox txtD33;
	protected System.Windows.Forms.TextBox txtD32;
	protected System.Windows.Forms.TextBox txtD31;
	protected System.Windows.Forms.TextBox txtD30;
	protected System.Windows.Forms.TextBox txtD34;
	protected System.Windows.Forms.TextBox txtD35;
	/// <summary>
	/// The items are matched by position in btnReset_Click. The final empty item sits at index 8,
	/// and no branch handles it, so Apply does nothing when it is selected.
	/// </summary>
	protected System.Windows.Forms.ComboBox cmbReset;
	protected System.Windows.Forms.Button btnReset;
	protected System.Windows.Forms.Label lblDescption;
	protected System.Windows.Forms.Label lblNote;
	protected System.Windows.Forms.Button btnExport;
	protected System.Windows.Forms.Button btnImport;
	protected System.Windows.Forms.Button btnTable;
	/// <summary>
	/// This box holds the scale factor, which is stored as the 37th list entry and not as a matrix
	/// cell.
	/// </summary>
	protected System.Windows.Forms.TextBox txtSF;
	protected System.Windows.Forms.Label label2;
	/// <summary>
    /// Required designer variable.
    /// </summary>
	private System.ComponentModel.Container components = null;

	    public FrmDbDoubleList()
	{
		Initialization(null);
	}

	public FrmDbDoubleList(string name)
	{
		
		Initialization(name);
	}

	/// <summary>
	/// The dlName argument is not used here; both constructors only build the controls.
	/// </summary>
	private void Initialization(string dlName)
	{
		InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		// Only an explicit Dispose (disposing = true) releases the designer components, and the
		// base class is always called.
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
		this.label1 = new System.Windows.Forms.Label();
		this.txtD0 = new System.Windows.Forms.TextBox();
		this.txtD10 = new System.Windows.Forms.TextBox();
		this.lblC1 = new System.Windows.Forms.Label();
		this.txtD20 = new System.Windows.Forms.TextBox();
		this.txtD21 = new System.Windows.Forms.TextBox();
		this.txtD11 = new System.Windows.Forms.TextBox();
		this.lblC4 = new System.Windows.Forms.Label();
		this.txtD1 = new System.Windows.Forms.TextBox();
		this.label6 = new System.Windows.Forms.Label();
		this.txtD29 = new System.Windows.Forms.TextBox();
		this.txtD19 = new System.Windows.Forms.TextBox();
		this.lblC5 = new System.Windows.Forms.Label();
		this.txtD9 = new System.Windows.Forms.TextBox();
		this.txtD28 = new System.Windows.Forms.TextBox();
		this.txtD18 = new System.Windows.Forms.TextBox();
		this.lblC6 = new System.Windows.Forms.Label();
		this.txtD8 = new System.Windows.Forms.TextBox();
		this.txtD22 = new System.Windows.Forms.TextBox();
		this.txtD12 = new System.Windows.Forms.TextBox();
		this.txtD2 = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.txtD23 = new System.Windows.Forms.TextBox();
		this.txtD13 = new System.Windows.Forms.TextBox();
		this.txtD3 = new System.Windows.Forms.TextBox();
		this.label18 = new System.Windows.Forms.Label();
		this.txtD24 = new System.Windows.Forms.TextBox();
		this.txtD14 = new System.Windows.Forms.TextBox();
		this.txtD4 = new System.Windows.Forms.TextBox();
		this.label21 = new System.Windows.Forms.Label();
		this.txtD25 = new System.Windows.Forms.TextBox();
		this.txtD15 = new System.Windows.Forms.TextBox();
		this.txtD5 = new System.Windows.Forms.TextBox();
		this.label24 = new System.Windows.Forms.Label();
		this.txtD26 = new System.Windows.Forms.TextBox();
		this.txtD16 = new System.Windows.Forms.TextBox();
		this.txtD6 = new System.Windows.Forms.TextBox();
		this.txtD27 = new System.Windows.Forms.TextBox();
		this.txtD17 = new System.Windows.Forms.TextBox();
		this.txtD7 = new System.Windows.Forms.TextBox();
		this.lblC2 = new System.Windows.Forms.Label();
		this.lblC3 = new System.Windows.Forms.Label();
		this.txtD33 = new System.Windows.Forms.TextBox();
		this.txtD32 = new System.Windows.Forms.TextBox();
		this.txtD31 = new System.Windows.Forms.TextBox();
		this.txtD30 = new System.Windows.Forms.TextBox();
		this.txtD34 = new System.Windows.Forms.TextBox();
		this.txtD35 = new System.Windows.Forms.TextBox();
		this.cmbReset = new System.Windows.Forms.ComboBox();
		this.btnReset = new System.Windows.Forms.Button();
		this.lblDescption = new System.Windows.Forms.Label();
		this.lblNote = new System.Windows.Forms.Label();
		this.btnExport = new System.Windows.Forms.Button();
		this.btnImport = new System.Windows.Forms.Button();
		this.btnTable = new System.Windows.Forms.Button();
		this.txtSF = new System.Windows.Forms.TextBox();
		this.label2 = new System.Windows.Forms.Label();
		this.SuspendLayout();
		// 
		// pnlDbButtons
		// 
		this.pnlDbButtons.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
		this.pnlDbButtons.Location = new System.Drawing.Point(10, 340);
		this.pnlDbButtons.Size = new System.Drawing.Size(777, 64);
		// 
		// cmbNames
		// 
		this.cmbNames.Location = new System.Drawing.Point(69, 17);
		// 
		// lblName
		// 
		this.lblName.Location = new System.Drawing.Point(17, 16);
		this.lblName.Size = new System.Drawing.Size(47, 23);
		this.lblName.TabIndex = 28;
		this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// btnQuery
		// 
		this.btnQuery.Location = new System.Drawing.Point(221, 17);
		this.btnQuery.Size = new System.Drawing.Size(38, 24);
		this.btnQuery.TabIndex = 1;
		this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click_1);
		// 
		// label1
		// 
		this.label1.Location = new System.Drawing.Point(16, 81);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(75, 23);
		this.label1.TabIndex = 31;
		this.label1.Text = "R1_x";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtD0
		// 
		this.txtD0.Location = new System.Drawing.Point(96, 85);
		this.txtD0.Name = "txtD0";
		this.txtD0.Size = new System.Drawing.Size(100, 20);
		this.txtD0.TabIndex = 2;
		this.txtD0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD10
		// 
		this.txtD10.Location = new System.Drawing.Point(567, 114);
		this.txtD10.Name = "txtD10";
		this.txtD10.Size = new System.Drawing.Size(100, 20);
		this.txtD10.TabIndex = 12;
		this.txtD10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// lblC1
		// 
		this.lblC1.Location = new System.Drawing.Point(96, 55);
		this.lblC1.Name = "lblC1";
		this.lblC1.Size = new System.Drawing.Size(100, 26);
		this.lblC1.TabIndex = 33;
		this.lblC1.Text = "C1_x";
		this.lblC1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtD20
		// 
		this.txtD20.Location = new System.Drawing.Point(332, 180);
		this.txtD20.Name = "txtD20";
		this.txtD20.Size = new System.Drawing.Size(100, 20);
		this.txtD20.TabIndex = 22;
		this.txtD20.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD21
		// 
		this.txtD21.Location = new System.Drawing.Point(448, 180);
		this.txtD21.Name = "txtD21";
		this.txtD21.Size = new System.Drawing.Size(100, 20);
		this.txtD21.TabIndex = 23;
		this.txtD21.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD11
		// 
		this.txtD11.Location = new System.Drawing.Point(682, 114);
		this.txtD11.Name = "txtD11";
		this.txtD11.Size = new System.Drawing.Size(100, 20);
		this.txtD11.TabIndex = 13;
		this.txtD11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// lblC4
		// 
		this.lblC4.Location = new System.Drawing.Point(448, 55);
		this.lblC4.Name = "lblC4";
		this.lblC4.Size = new System.Drawing.Size(100, 26);
		this.lblC4.TabIndex = 39;
		this.lblC4.Text = "C4_rx";
		this.lblC4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtD1
		// 
		this.txtD1.Location = new System.Drawing.Point(212, 85);
		this.txtD1.Name = "txtD1";
		this.txtD1.Size = new System.Drawing.Size(100, 20);
		this.txtD1.TabIndex = 3;
		this.txtD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label6
		// 
		this.label6.Location = new System.Drawing.Point(16, 113);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(75, 23);
		this.label6.TabIndex = 37;
		this.label6.Text = "R2_y";
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtD29
		// 
		this.txtD29.Location = new System.Drawing.Point(682, 213);
		this.txtD29.Name = "txtD29";
		this.txtD29.Size = new System.Drawing.Size(100, 20);
		this.txtD29.TabIndex = 31;
		this.txtD29.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD19
		// 
		this.txtD19.Location = new System.Drawing.Point(212, 180);
		this.txtD19.Name = "txtD19";
		this.txtD19.Size = new System.Drawing.Size(100, 20);
		this.txtD19.TabIndex = 21;
		this.txtD19.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// lblC5
		// 
		this.lblC5.Location = new System.Drawing.Point(567, 55);
		this.lblC5.Name = "lblC5";
		this.lblC5.Size = new System.Drawing.Size(100, 26);
		this.lblC5.TabIndex = 45;
		this.lblC5.Text = "C5_ry";
		this.lblC5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtD9
		// 
		this.txtD9.Location = new System.Drawing.Point(448, 114);
		this.txtD9.Name = "txtD9";
		this.txtD9.Size = new System.Drawing.Size(100, 20);
		this.txtD9.TabIndex = 11;
		this.txtD9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD28
		// 
		this.txtD28.Location = new System.Drawing.Point(567, 213);
		this.txtD28.Name = "txtD28";
		this.txtD28.Size = new System.Drawing.Size(100, 20);
		this.txtD28.TabIndex = 30;
		this.txtD28.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD18
		// 
		this.txtD18.Location = new System.Drawing.Point(96, 180);
		this.txtD18.Name = "txtD18";
		this.txtD18.Size = new System.Drawing.Size(100, 20);
		this.txtD18.TabIndex = 20;
		this.txtD18.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// lblC6
		// 
		this.lblC6.Location = new System.Drawing.Point(682, 55);
		this.lblC6.Name = "lblC6";
		this.lblC6.Size = new System.Drawing.Size(100, 26);
		this.lblC6.TabIndex = 51;
		this.lblC6.Text = "C6_rz";
		this.lblC6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtD8
		// 
		this.txtD8.Location = new System.Drawing.Point(332, 114);
		this.txtD8.Name = "txtD8";
		this.txtD8.Size = new System.Drawing.Size(100, 20);
		this.txtD8.TabIndex = 10;
		this.txtD8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD22
		// 
		this.txtD22.Location = new System.Drawing.Point(567, 180);
		this.txtD22.Name = "txtD22";
		this.txtD22.Size = new System.Drawing.Size(100, 20);
		this.txtD22.TabIndex = 24;
		this.txtD22.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD12
		// 
		this.txtD12.Location = new System.Drawing.Point(96, 145);
		this.txtD12.Name = "txtD12";
		this.txtD12.Size = new System.Drawing.Size(100, 20);
		this.txtD12.TabIndex = 14;
		this.txtD12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD2
		// 
		this.txtD2.Location = new System.Drawing.Point(332, 85);
		this.txtD2.Name = "txtD2";
		this.txtD2.Size = new System.Drawing.Size(100, 20);
		this.txtD2.TabIndex = 4;
		this.txtD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label15
		// 
		this.label15.Location = new System.Drawing.Point(16, 145);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(75, 23);
		this.label15.TabIndex = 55;
		this.label15.Text = "R3_z";
		this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtD23
		// 
		this.txtD23.Location = new System.Drawing.Point(682, 180);
		this.txtD23.Name = "txtD23";
		this.txtD23.Size = new System.Drawing.Size(100, 20);
		this.txtD23.TabIndex = 25;
		this.txtD23.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD13
		// 
		this.txtD13.Location = new System.Drawing.Point(212, 145);
		this.txtD13.Name = "txtD13";
		this.txtD13.Size = new System.Drawing.Size(100, 20);
		this.txtD13.TabIndex = 15;
		this.txtD13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD3
		// 
		this.txtD3.Location = new System.Drawing.Point(448, 85);
		this.txtD3.Name = "txtD3";
		this.txtD3.Size = new System.Drawing.Size(100, 20);
		this.txtD3.TabIndex = 5;
		this.txtD3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label18
		// 
		this.label18.Location = new System.Drawing.Point(16, 177);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(75, 23);
		this.label18.TabIndex = 61;
		this.label18.Text = "R4_rx";
		this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtD24
		// 
		this.txtD24.Location = new System.Drawing.Point(96, 213);
		this.txtD24.Name = "txtD24";
		this.txtD24.Size = new System.Drawing.Size(100, 20);
		this.txtD24.TabIndex = 26;
		this.txtD24.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD14
		// 
		this.txtD14.Location = new System.Drawing.Point(332, 145);
		this.txtD14.Name = "txtD14";
		this.txtD14.Size = new System.Drawing.Size(100, 20);
		this.txtD14.TabIndex = 16;
		this.txtD14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD4
		// 
		this.txtD4.Location = new System.Drawing.Point(567, 85);
		this.txtD4.Name = "txtD4";
		this.txtD4.Size = new System.Drawing.Size(100, 20);
		this.txtD4.TabIndex = 6;
		this.txtD4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label21
		// 
		this.label21.Location = new System.Drawing.Point(16, 209);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(75, 23);
		this.label21.TabIndex = 67;
		this.label21.Text = "R5_ry";
		this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtD25
		// 
		this.txtD25.Location = new System.Drawing.Point(212, 213);
		this.txtD25.Name = "txtD25";
		this.txtD25.Size = new System.Drawing.Size(100, 20);
		this.txtD25.TabIndex = 27;
		this.txtD25.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD15
		// 
		this.txtD15.Location = new System.Drawing.Point(448, 145);
		this.txtD15.Name = "txtD15";
		this.txtD15.Size = new System.Drawing.Size(100, 20);
		this.txtD15.TabIndex = 17;
		this.txtD15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD5
		// 
		this.txtD5.Location = new System.Drawing.Point(682, 85);
		this.txtD5.Name = "txtD5";
		this.txtD5.Size = new System.Drawing.Size(100, 20);
		this.txtD5.TabIndex = 7;
		this.txtD5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label24
		// 
		this.label24.Location = new System.Drawing.Point(16, 240);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(75, 23);
		this.label24.TabIndex = 73;
		this.label24.Text = "R6_rz";
		this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// txtD26
		// 
		this.txtD26.Location = new System.Drawing.Point(332, 213);
		this.txtD26.Name = "txtD26";
		this.txtD26.Size = new System.Drawing.Size(100, 20);
		this.txtD26.TabIndex = 28;
		this.txtD26.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD16
		// 
		this.txtD16.Location = new System.Drawing.Point(567, 145);
		this.txtD16.Name = "txtD16";
		this.txtD16.Size = new System.Drawing.Size(100, 20);
		this.txtD16.TabIndex = 18;
		this.txtD16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD6
		// 
		this.txtD6.Location = new System.Drawing.Point(96, 114);
		this.txtD6.Name = "txtD6";
		this.txtD6.Size = new System.Drawing.Size(100, 20);
		this.txtD6.TabIndex = 8;
		this.txtD6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD27
		// 
		this.txtD27.Location = new System.Drawing.Point(448, 213);
		this.txtD27.Name = "txtD27";
		this.txtD27.Size = new System.Drawing.Size(100, 20);
		this.txtD27.TabIndex = 29;
		this.txtD27.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD17
		// 
		this.txtD17.Location = new System.Drawing.Point(682, 145);
		this.txtD17.Name = "txtD17";
		this.txtD17.Size = new System.Drawing.Size(100, 20);
		this.txtD17.TabIndex = 19;
		this.txtD17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD7
		// 
		this.txtD7.Location = new System.Drawing.Point(212, 114);
		this.txtD7.Name = "txtD7";
		this.txtD7.Size = new System.Drawing.Size(100, 20);
		this.txtD7.TabIndex = 9;
		this.txtD7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// lblC2
		// 
		this.lblC2.Location = new System.Drawing.Point(210, 55);
		this.lblC2.Name = "lblC2";
		this.lblC2.Size = new System.Drawing.Size(100, 26);
		this.lblC2.TabIndex = 94;
		this.lblC2.Text = "C2_y";
		this.lblC2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// lblC3
		// 
		this.lblC3.Location = new System.Drawing.Point(329, 55);
		this.lblC3.Name = "lblC3";
		this.lblC3.Size = new System.Drawing.Size(100, 26);
		this.lblC3.TabIndex = 95;
		this.lblC3.Text = "C3_z";
		this.lblC3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// txtD33
		// 
		this.txtD33.Location = new System.Drawing.Point(448, 244);
		this.txtD33.Name = "txtD33";
		this.txtD33.Size = new System.Drawing.Size(100, 20);
		this.txtD33.TabIndex = 99;
		this.txtD33.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD32
		// 
		this.txtD32.Location = new System.Drawing.Point(332, 244);
		this.txtD32.Name = "txtD32";
		this.txtD32.Size = new System.Drawing.Size(100, 20);
		this.txtD32.TabIndex = 98;
		this.txtD32.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD31
		// 
		this.txtD31.Location = new System.Drawing.Point(212, 244);
		this.txtD31.Name = "txtD31";
		this.txtD31.Size = new System.Drawing.Size(100, 20);
		this.txtD31.TabIndex = 97;
		this.txtD31.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD30
		// 
		this.txtD30.Location = new System.Drawing.Point(96, 244);
		this.txtD30.Name = "txtD30";
		this.txtD30.Size = new System.Drawing.Size(100, 20);
		this.txtD30.TabIndex = 96;
		this.txtD30.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD34
		// 
		this.txtD34.Location = new System.Drawing.Point(567, 244);
		this.txtD34.Name = "txtD34";
		this.txtD34.Size = new System.Drawing.Size(100, 20);
		this.txtD34.TabIndex = 100;
		this.txtD34.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// txtD35
		// 
		this.txtD35.Location = new System.Drawing.Point(682, 244);
		this.txtD35.Name = "txtD35";
		this.txtD35.Size = new System.Drawing.Size(100, 20);
		this.txtD35.TabIndex = 101;
		this.txtD35.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// cmbReset
		// 
		this.cmbReset.FormattingEnabled = true;
		this.cmbReset.Items.AddRange(new object[] {
            "Import 6 diagonal entries from a data text file and reset off-" +
                "diagonal entries to 0.0",
            "Multiple all entries by a scaling factor to be specified",
            "Reset all entries to their original values",
            "Rest all entries to the entry at (R1, C1)",
            "Reset 6 diagonal entries to the entry at (R1, C1)",
            "Reset 30 off-diagonal enteries to the entry at (R2, C1)",
            "Reset 15 lower off-diagonal entries to their upper off-diagonal counte" +
                "rparts",
            "Reset 15 upper off-diagonals to their lower off-diagonal conterparts",
            ""});
		this.cmbReset.Location = new System.Drawing.Point(131, 308);
		this.cmbReset.Name = "cmbReset";
		this.cmbReset.Size = new System.Drawing.Size(649, 21);
		this.cmbReset.TabIndex = 103;
		// 
		// btnReset
		// 
		this.btnReset.Location = new System.Drawing.Point(10, 308);
		this.btnReset.Name = "btnReset";
		this.btnReset.Size = new System.Drawing.Size(100, 20);
		this.btnReset.TabIndex = 104;
		this.btnReset.Text = "Apply";
		this.btnReset.UseVisualStyleBackColor = true;
		this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
		// 
		// lblDescption
		// 
		this.lblDescption.Location = new System.Drawing.Point(567, 16);
		this.lblDescption.Name = "lblDescption";
		this.lblDescption.Size = new System.Drawing.Size(213, 38);
		this.lblDescption.TabIndex = 105;
		this.lblDescption.Text = "1st, 2nd, && 3rd DOFs for translation &&  4th, 5th, & 6th for rotation";
		// 
		// lblNote
		// 
		this.lblNote.AutoSize = true;
		this.lblNote.Location = new System.Drawing.Point(17, 279);
		this.lblNote.Name = "lblNote";
		this.lblNote.Size = new System.Drawing.Size(24, 13);
		this.lblNote.TabIndex = 106;
		this.lblNote.Text = "unit";
		// 
		// btnExport
		// 
		this.btnExport.Location = new System.Drawing.Point(625, 279);
		this.btnExport.Name = "btnExport";
		this.btnExport.Size = new System.Drawing.Size(75, 23);
		this.btnExport.TabIndex = 107;
		this.btnExport.Text = "&Export 6x6";
		this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
		// 
		// btnImport
		// 
		this.btnImport.Location = new System.Drawing.Point(705, 279);
		this.btnImport.Name = "btnImport";
		this.btnImport.Size = new System.Drawing.Size(79, 23);
		this.btnImport.TabIndex = 108;
		this.btnImport.Text = "&Import 6x6";
		this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
		// 
		// btnTable
		// 
		this.btnTable.Location = new System.Drawing.Point(543, 279);
		this.btnTable.Name = "btnTable";
		this.btnTable.Size = new System.Drawing.Size(77, 23);
		this.btnTable.TabIndex = 109;
		this.btnTable.Text = "&Table";
		this.btnTable.Click += new System.EventHandler(this.btnTable_Click);
		// 
		// txtSF
		// 
		this.txtSF.Location = new System.Drawing.Point(407, 20);
		this.txtSF.Name = "txtSF";
		this.txtSF.Size = new System.Drawing.Size(100, 20);
		this.txtSF.TabIndex = 110;
		this.txtSF.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
		// 
		// label2
		// 
		this.label2.Location = new System.Drawing.Point(288, 19);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(100, 23);
		this.label2.TabIndex = 111;
		this.label2.Text = "Scale Factor";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// FrmDbDoubleList
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(791, 408);
		this.Controls.Add(this.label2);
		this.Controls.Add(this.txtSF);
		this.Controls.Add(this.btnTable);
		this.Controls.Add(this.btnImport);
		this.Controls.Add(this.btnExport);
		this.Controls.Add(this.lblNote);
		this.Controls.Add(this.lblDescption);
		this.Controls.Add(this.btnReset);
		this.Controls.Add(this.cmbReset);
		this.Controls.Add(this.txtD33);
		this.Controls.Add(this.txtD32);
		this.Controls.Add(this.txtD31);
		this.Controls.Add(this.txtD30);
		this.Controls.Add(this.txtD34);
		this.Controls.Add(this.txtD35);
		this.Controls.Add(this.lblC3);
		this.Controls.Add(this.lblC2);
		this.Controls.Add(this.txtD27);
		this.Controls.Add(this.txtD17);
		this.Controls.Add(this.txtD7);
		this.Controls.Add(this.txtD26);
		this.Controls.Add(this.txtD16);
		this.Controls.Add(this.txtD6);
		this.Controls.Add(this.txtD25);
		this.Controls.Add(this.txtD15);
		this.Controls.Add(this.txtD5);
		this.Controls.Add(this.label24);
		this.Controls.Add(this.txtD24);
		this.Controls.Add(this.txtD14);
		this.Controls.Add(this.txtD4);
		this.Controls.Add(this.label21);
		this.Controls.Add(this.txtD23);
		this.Controls.Add(this.txtD13);
		this.Controls.Add(this.txtD3);
		this.Controls.Add(this.label18);
		this.Controls.Add(this.txtD22);
		this.Controls.Add(this.txtD12);
		this.Controls.Add(this.txtD2);
		this.Controls.Add(this.label15);
		this.Controls.Add(this.txtD28);
		this.Controls.Add(this.txtD18);
		this.Controls.Add(this.lblC6);
		this.Controls.Add(this.txtD8);
		this.Controls.Add(this.txtD29);
		this.Controls.Add(this.txtD19);
		this.Controls.Add(this.lblC5);
		this.Controls.Add(this.txtD9);
		this.Controls.Add(this.txtD21);
		this.Controls.Add(this.txtD11);
		this.Controls.Add(this.lblC4);
		this.Controls.Add(this.txtD1);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.txtD20);
		this.Controls.Add(this.txtD10);
		this.Controls.Add(this.lblC1);
		this.Controls.Add(this.txtD0);
		this.Controls.Add(this.label1);
		this.Name = "FrmDbDoubleList";
		this.Text = "FrmDbDoubleList";
		this.Load += new System.EventHandler(this.FrmDbDoubleList_Load);
		this.Controls.SetChildIndex(this.cmbNames, 0);
		this.Controls.SetChildIndex(this.lblName, 0);
		this.Controls.SetChildIndex(this.btnQuery, 0);
		this.Controls.SetChildIndex(this.pnlDbButtons, 0);
		this.Controls.SetChildIndex(this.label1, 0);
		this.Controls.SetChildIndex(this.txtD0, 0);
		this.Controls.SetChildIndex(this.lblC1, 0);
		this.Controls.SetChildIndex(this.txtD10, 0);
		this.Controls.SetChildIndex(this.txtD20, 0);
		this.Controls.SetChildIndex(this.label6, 0);
		this.Controls.SetChildIndex(this.txtD1, 0);
		this.Controls.SetChildIndex(this.lblC4, 0);
		this.Controls.SetChildIndex(this.txtD11, 0);
		this.Controls.SetChildIndex(this.txtD21, 0);
		this.Controls.SetChildIndex(this.txtD9, 0);
		this.Controls.SetChildIndex(this.lblC5, 0);
		this.Controls.SetChildIndex(this.txtD19, 0);
		this.Controls.SetChildIndex(this.txtD29, 0);
		this.Controls.SetChildIndex(this.txtD8, 0);
		this.Controls.SetChildIndex(this.lblC6, 0);
		this.Controls.SetChildIndex(this.txtD18, 0);
		this.Controls.SetChildIndex(this.txtD28, 0);
		this.Controls.SetChildIndex(this.label15, 0);
		this.Controls.SetChildIndex(this.txtD2, 0);
		this.Controls.SetChildIndex(this.txtD12, 0);
		this.Controls.SetChildIndex(this.txtD22, 0);
		this.Controls.SetChildIndex(this.label18, 0);
		this.Controls.SetChildIndex(this.txtD3, 0);
		this.Controls.SetChildIndex(this.txtD13, 0);
		this.Controls.SetChildIndex(this.txtD23, 0);
		this.Controls.SetChildIndex(this.label21, 0);
		this.Controls.SetChildIndex(this.txtD4, 0);
		this.Controls.SetChildIndex(this.txtD14, 0);
		this.Controls.SetChildIndex(this.txtD24, 0);
		this.Controls.SetChildIndex(this.label24, 0);
		this.Controls.SetChildIndex(this.txtD5, 0);
		this.Controls.SetChildIndex(this.txtD15, 0);
		this.Controls.SetChildIndex(this.txtD25, 0);
		this.Controls.SetChildIndex(this.txtD6, 0);
		this.Controls.SetChildIndex(this.txtD16, 0);
		this.Controls.SetChildIndex(this.txtD26, 0);
		this.Controls.SetChildIndex(this.txtD7, 0);
		this.Controls.SetChildIndex(this.txtD17, 0);
		this.Controls.SetChildIndex(this.txtD27, 0);
		this.Controls.SetChildIndex(this.lblC2, 0);
		this.Controls.SetChildIndex(this.lblC3, 0);
		this.Controls.SetChildIndex(this.txtD35, 0);
		this.Controls.SetChildIndex(this.txtD34, 0);
		this.Controls.SetChildIndex(this.txtD30, 0);
		this.Controls.SetChildIndex(this.txtD31, 0);
		this.Controls.SetChildIndex(this.txtD32, 0);
		this.Controls.SetChildIndex(this.txtD33, 0);
		this.Controls.SetChildIndex(this.cmbReset, 0);
		this.Controls.SetChildIndex(this.btnReset, 0);
		this.Controls.SetChildIndex(this.lblDescption, 0);
		this.Controls.SetChildIndex(this.lblNote, 0);
		this.Controls.SetChildIndex(this.btnExport, 0);
		this.Controls.SetChildIndex(this.btnImport, 0);
		this.Controls.SetChildIndex(this.btnTable, 0);
		this.Controls.SetChildIndex(this.txtSF, 0);
		this.Controls.SetChildIndex(this.label2, 0);
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion

	/// <summary>
	/// InitializeComponent wires this handler to Load, so the controls already exist when it runs.
	/// </summary>
	private void FrmDbDoubleList_Load(object sender, System.EventArgs e)
	{
		// Item 0 is the diagonal import, so that is the action preselected when the form opens.
		cmbReset.SelectedIndex = 0;

		// The units label is set only here, when the form loads.
		lblNote.Text = "Units: " + Unit.GetCurrentUnits ();
	}

	/// <summary>
	/// The property casts the base DB object. A DB of another type throws InvalidCastException, and
	/// a null DB gives null.
	/// </summary>
	public virtual DbDoubleList DoubleListDB 
	{ 
		get 
		{ 
			
			return (DbDoubleList)DB; 
		} 
	} 

	/// <summary>
	/// Returns false when no DB object is attached or when the screen fails to parse. The name is
	/// assigned before parsing, so it is updated even if the values are rejected.
	/// </summary>
	public override bool ConvertToDB()
	{
		// An explicit cast of null yields null, so the check below catches a missing record. A
		// record of another type throws here instead.
		DbDoubleList dl = (DbDoubleList)DB;
		if (dl == null)
			return false;
		
		dl.Name = EntityName;
		// The result of this method is exactly the parse result of the screen.
		return SetFromScreen(dl.DoubleList);
	}
	
	/// <summary>
	/// This virtual hook lets subclasses change how the screen is read. IsDataChanged uses this
	/// hook, while the reset and table paths call SetFromScreen0 directly.
	/// </summary>
	protected override bool SetFromScreen (object o)
	{
		return SetFromScreen0 (o);
	}

	/// <summary>
	/// Reads the form into the list in row-major order, index = row * 6 + column, giving 36 matrix
	/// values followed by the scale factor at index 36, for 37 entries in total. The list is
	/// cleared first. If any field fails Double.Parse, the list is left partly filled and the
	/// method returns false after showing the error.
	/// </summary>
	protected bool SetFromScreen0 (object o)
	{
		
		try
		{
			// If o is not a DoubleListHasName, the cast throws before Clear. The catch below then
			// reports the error and returns false, and the list is left as it was.
			DoubleListHasName doubleList = (DoubleListHasName)o;
			doubleList.Doubles.Clear();
			
			// The boxes txtD0 to txtD5 form row 1 (R1_x), txtD6 to txtD11 form row 2, and so on
			// down to txtD30 to txtD35 for row 6.
			doubleList.Doubles.Add(Double.Parse(this.txtD0.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD1.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD2.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD3.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD4.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD5.Text));		
			doubleList.Doubles.Add(Double.Parse(this.txtD6.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD7.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD8.Text));			
			
			doubleList.Doubles.Add(Double.Parse(this.txtD9.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD10.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD11.Text));		
			doubleList.Doubles.Add(Double.Parse(this.txtD12.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD13.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD14.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD15.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD16.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD17.Text));
			
			doubleList.Doubles.Add(Double.Parse(this.txtD18.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD19.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD20.Text));		
			doubleList.Doubles.Add(Double.Parse(this.txtD21.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD22.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD23.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD24.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD25.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD26.Text));
			
			doubleList.Doubles.Add(Double.Parse(this.txtD27.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD28.Text));	
			doubleList.Doubles.Add(Double.Parse(this.txtD29.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD30.Text));		
			doubleList.Doubles.Add(Double.Parse(this.txtD31.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD32.Text));		
			doubleList.Doubles.Add(Double.Parse(this.txtD33.Text));			
			doubleList.Doubles.Add(Double.Parse(this.txtD34.Text));
			doubleList.Doubles.Add(Double.Parse(this.txtD35.Text));
			
			// Because the scale factor is parsed last, a bad scale factor still leaves all 36
			// matrix values in the list.
			doubleList.Doubles.Add(Double.Parse(this.txtSF.Text));
			
		}
		catch(Exception ex)
		{
			// The message shows the full exception text, including its type and stack trace, not
			// just the offending field.
			System.Windows.Forms.MessageBox.Show("Skip bad input data: " + ex.ToString(), "Bad Data");
			return false;
		}
		return true;
	}

	/// <summary>
	/// If no record is attached, the screen is left as it is, including the name.
	/// </summary>
	public override void ConvertFromDB()
	{
		DbDoubleList dl = (DbDoubleList)DB;
		if (dl == null)
			return;
		EntityName = dl.Name;
		// Assumes that DoubleList is a DoubleListHasName; if it is not, the as-cast yields null
		// and reading Doubles throws.
		SetDbToScreenFromDB((dl.DoubleList as DoubleListHasName).Doubles);
	}

	/// <summary>
	/// This virtual hook is used by ConvertFromDB and by the scaling reset, so an override changes
	/// both. The file import calls SetDbToScreenFromDB0 directly and bypasses it.
	/// </summary>
	protected virtual void  SetDbToScreenFromDB(ArrayList doubles)
	{
		SetDbToScreenFromDB0 (doubles);
	}

	/// <summary>
	/// Fills the form from a list in the same row-major order. Any position beyond the list's
	/// length shows "0.0", and a missing scale factor shows "1.0". Entries past index 36 are
	/// ignored. Each item is unboxed with a (double) cast, so the list must hold doubles and not
	/// strings.
	/// </summary>
	protected  void  SetDbToScreenFromDB0(ArrayList doubles)
	{
		// Each cell k is filled only when i > k, which means index k exists. For example, a list
		// of 6 values fills only row 1 (txtD0 to txtD5), not the diagonal. Every other cell then
		// shows 0.0, and the scale factor shows 1.0.
		int i = doubles.Count;
		if (i > 0)
			this.txtD0.Text = ToDisplayString((double)doubles[0]);
		else
			this.txtD0.Text = "0.0";
		
		if (i > 1)
			this.txtD1.Text = ToDisplayString((double)doubles[1]);
		else
			this.txtD1.Text = "0.0";

		if (i > 2)
			this.txtD2.Text = ToDisplayString((double)doubles[2]);
		else
			this.txtD2.Text = "0.0";

		if (i > 3)
			this.txtD3.Text = ToDisplayString((double)doubles[3]);
		else
			this.txtD3.Text = "0.0";

		if (i > 4)
			this.txtD4.Text = ToDisplayString((double)doubles[4]);
		else
			this.txtD4.Text = "0.0";

		if (i > 5)
			this.txtD5.Text = ToDisplayString((double)doubles[5]);
		else
			this.txtD5.Text = "0.0";

		if (i > 6)
			this.txtD6.Text = ToDisplayString((double)doubles[6]);
		else
			this.txtD6.Text = "0.0";

		if (i > 7)
			this.txtD7.Text = ToDisplayString((double)doubles[7]);
		else
			this.txtD7.Text = "0.0";

		if (i > 8)
			this.txtD8.Text = ToDisplayString((double)doubles[8]);
		else
			this.txtD8.Text = "0.0";

		if (i > 9)
			this.txtD9.Text = ToDisplayString((double)doubles[9]);
		else
			this.txtD9.Text = "0.0";
		
		if (i > 10)
			this.txtD10.Text = ToDisplayString((double)doubles[10]);
		else
			this.txtD10.Text = "0.0";

		if (i > 11)
			this.txtD11.Text = ToDisplayString((double)doubles[11]);
		else
			this.txtD11.Text = "0.0";

		if (i > 12)
			this.txtD12.Text = ToDisplayString((double)doubles[12]);
		else
			this.txtD12.Text = "0.0";

		if (i > 13)
			this.txtD13.Text = ToDisplayString((double)doubles[13]);
		else
			this.txtD13.Text = "0.0";

		if (i > 14)
			this.txtD14.Text = ToDisplayString((double)doubles[14]);
		else
			this.txtD14.Text = "0.0";

		if (i > 15)
			this.txtD15.Text = ToDisplayString((double)doubles[15]);
		else
			this.txtD15.Text = "0.0";

		if (i > 16)
			this.txtD16.Text = ToDisplayString((double)doubles[16]);
		else
			this.txtD16.Text = "0.0";

		if (i > 17)
			this.txtD17.Text = ToDisplayString((double)doubles[17]);
		else
			this.txtD17.Text = "0.0";
		
		if (i > 18)
			this.txtD18.Text = ToDisplayString((double)doubles[18]);
		else
			this.txtD18.Text = "0.0";

		if (i > 19)
			this.txtD19.Text = ToDisplayString((double)doubles[19]);
		else
			this.txtD19.Text = "0.0";

		if (i > 20)
			this.txtD20.Text = ToDisplayString((double)doubles[20]);
		else
			this.txtD20.Text = "0.0";

		if (i > 21)
			this.txtD21.Text = ToDisplayString((double)doubles[21]);
		else
			this.txtD21.Text = "0.0";

		if (i > 22)
			this.txtD22.Text = ToDisplayString((double)doubles[22]);
		else
			this.txtD22.Text = "0.0";

		if (i > 23)
			this.txtD23.Text = ToDisplayString((double)doubles[23]);
		else
			this.txtD23.Text = "0.0";

		if (i > 24)
			this.txtD24.Text = ToDisplayString((double)doubles[24]);
		else
			this.txtD24.Text = "0.0";
		
		if (i > 25)
			this.txtD25.Text = ToDisplayString((double)doubles[25]);
		else
			this.txtD25.Text = "0.0";

		if (i > 26)
			this.txtD26.Text = ToDisplayString((double)doubles[26]);
		else
			this.txtD26.Text = "0.0";

		if (i > 27)
			this.txtD27.Text = ToDisplayString((double)doubles[27]);
		else
			this.txtD27.Text = "0.0";

		if (i > 28)
			this.txtD28.Text = ToDisplayString((double)doubles[28]);
		else
			this.txtD28.Text = "0.0";

		if (i > 29)
			this.txtD29.Text = ToDisplayString((double)doubles[29]);
		else
			this.txtD29.Text = "0.0";

		if (i > 30)
			this.txtD30.Text = ToDisplayString((double)doubles[30]);
		else
			this.txtD30.Text = "0.0";

		if (i > 31)
			this.txtD31.Text = ToDisplayString((double)doubles[31]);
		else
			this.txtD31.Text = "0.0";
		
		if (i > 32)
			this.txtD32.Text = ToDisplayString((double)doubles[32]);
		else
			this.txtD32.Text = "0.0";

		if (i > 33)
			this.txtD33.Text = ToDisplayString((double)doubles[33]);
		else
			this.txtD33.Text = "0.0";

		if (i > 34)
			this.txtD34.Text = ToDisplayString((double)doubles[34]);
		else
			this.txtD34.Text = "0.0";

		if (i > 35)
			this.txtD35.Text = ToDisplayString((double)doubles[35]);
		else
			this.txtD35.Text = "0.0";

		// The scale factor defaults to 1.0 and not 0.0, so a list of exactly 36 values leaves the
		// scaling neutral.
		if (i > 36)
			this.txtSF.Text = ToDisplayString((double)doubles[36]);
		else
			this.txtSF.Text = "1.0";	
	}

	/// <summary>
	/// Builds a copy of the stored list, overwrites it from the screen and compares the two. If a
	/// field fails to parse, SetFromScreen shows a message, and the comparison then runs on
	/// whatever part of the list was filled.
	/// </summary>
	public override bool IsDataChanged(bool showDifference)
	{
		// With no record attached, the screen is reported as unchanged.
		DbDoubleList aDB = (DbDoubleList)DB;
		if (aDB == null)
			return false;

		DrDoubleList dlOriginal = aDB.DoubleList;
		DrDoubleList dlScreen = new DrDoubleList(dlOriginal);
		SetFromScreen(dlScreen);
		// The screen copy is compared with the stored list through EqualD. True means at least one
		// value differs, by whatever rule EqualD uses.
		return !((DoubleListHasName)dlScreen).EqualD(dlOriginal);
	}

	/// <summary>
	/// InitializeComponent wires this handler to btnQuery; it forwards the click to the base form's
	/// name query.
	/// </summary>
	private void btnQuery_Click_1(object sender, System.EventArgs e)
	{
		NameQuery_Click(sender, e);
	}

    /// <summary>
    /// The SelectedIndex values match the order of the cmbReset items added in InitializeComponent.
    /// Reordering or inserting items there changes which branch runs.
    /// </summary>
    public virtual void btnReset_Click(object sender, EventArgs e)
    {
        // Reloads the stored values through ConvertFromDB, so any unsaved edits on screen are
        // discarded.
        if (cmbReset.SelectedIndex == 2)
        {
            ConvertFromDB();
        }
        else if (cmbReset.SelectedIndex == 3)
        {
            // Every cell takes the text of (R1, C1) as it stands, without parsing. A non-numeric
            // value therefore spreads to all cells and is only caught later by SetFromScreen0.
            string str = txtD0.Text;
            txtD6.Text = str;
            // Together with txtD0 itself, the next two calls cover all 36 cells: 30 off-diagonal
            // cells and 5 more diagonal cells. The scale factor is left alone.
            SetOffDiagonals(str);
            SetDiagonals(str);
        }
        else if (cmbReset.SelectedIndex == 4)
        {
            // Cell txtD0 is itself the first diagonal, so SetDiagonals only needs to cover the
            // other five.
            SetDiagonals(txtD0.Text);
        }
        else if (cmbReset.SelectedIndex == 5)
        {
            // Cell txtD6 is (R2, C1), which is row 1, column 0 in the row-major order used here
            // (index = row * 6 + column).
            SetOffDiagonals(txtD6.Text);
        }
        else if (cmbReset.SelectedIndex == 6)
        {
            // Lower half off-diagonals equals the corresponding upper half off-diagonals
            txtD6.Text = txtD1.Text; 
            // Each line sets txtD[6r + c] from txtD[6c + r] with r > c, so 15 lines in all. They
            // are grouped by lower-half column. For example, txtD13 (row 3, column 2) takes txtD8
            // (row 2, column 3). The diagonal and the scale factor are not touched.
            txtD12.Text = txtD2.Text; 
            txtD18.Text = txtD3.Text; 
            txtD24.Text = txtD4.Text; 
            txtD30.Text = txtD5.Text;

            txtD13.Text = txtD8.Text; 
            txtD19.Text = txtD9.Text; 
            txtD25.Text = txtD10.Text; 
            txtD31.Text = txtD11.Text;

            txtD20.Text = txtD15.Text; 
            txtD26.Text = txtD16.Text; 
            txtD32.Text = txtD17.Text;

            txtD27.Text = txtD22.Text; 
            txtD33.Text = txtD23.Text;

            txtD34.Text = txtD29.Text;
        }
        else if (cmbReset.SelectedIndex == 7)
        {
            // Upper half off-diagonals equals the corresponding lower half off-diagonals
            txtD1.Text = txtD6.Text; 
            // This is the same 15 pairs as option 6 with the direction reversed, so here the lower
            // half wins. The text is copied unparsed.
            txtD2.Text = txtD12.Text; 
            txtD3.Text = txtD18.Text; 
            txtD4.Text = txtD24.Text; 
            txtD5.Text = txtD30.Text;

            txtD8.Text = txtD13.Text; 
            txtD9.Text = txtD19.Text; 
            txtD10.Text = txtD25.Text; 
            txtD11.Text = txtD31.Text;

            txtD15.Text = txtD20.Text; 
            txtD16.Text = txtD26.Text; 
            txtD17.Text = txtD32.Text;

            txtD22.Text = txtD27.Text; 
            txtD23.Text = txtD33.Text;

            txtD29.Text = txtD34.Text;
        }
        else if (cmbReset.SelectedIndex == 1)
        {
            // The dialog opens with 1.0 suggested. Cancelling it leaves the screen unchanged.
            FrmGetDouble fgd = new FrmGetDouble("Input a scale factor", 1.0);
            if (fgd.ShowDialog(this) == DialogResult.OK)
            {
                DoubleListHasName dl = new DoubleListHasName();
                // The screen is read into a temporary list first. If any cell fails to parse,
                // nothing on screen is changed.
                if (!SetFromScreen0(dl))  // get data from screen
                    return;
                // The 37th value (index 36) is the scale factor. It is saved here and written back
                // after the multiply, so it keeps its original value whatever MultipliedBy does to
                // it.
                double size = (double)(dl.Doubles[dl.Doubles.Count - 1]); // Saving scale factor
                // For example, with a factor of 2.5, a cell holding 4 is redrawn as 10.
                dl.MultipliedBy (fgd.Data); // except the last one (scale factor), others are multipled by factor
                dl.Doubles[dl.Doubles.Count - 1] = size; // put scale factor back
                // This writes the values back through the virtual SetDbToScreenFromDB, so a
                // subclass that overrides it also handles this redraw.
                SetDbToScreenFromDB(dl.Doubles); 
            }
        }
        else if (cmbReset.SelectedIndex == 0)
        {
            // Unlike the Import 6x6 button, this path copies the file's strings into the cells
            // with ToString and never parses them. Non-numeric text therefore only fails later,
            // when SetFromScreen0 reads the screen.
            ArrayList arrayList = ReadDataFromFile();
            if (arrayList != null)
            {
                // Only a file with exactly six values is accepted. These become the diagonal
                // cells, in order (0, 7, 14, 21, 28, 35), and every other cell is set to 0.0. The
                // scale factor is left unchanged.
                if (arrayList.Count == 6)
                {
                    if (!(DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to replace data with the data from the text file?"))))

                        return;
                    // The cells are zeroed only after the user confirms, so answering No leaves
                    // the screen untouched.
                    ResetAll("0.0");
                    txtD0.Text = arrayList[0].ToString();
                    txtD7.Text = arrayList[1].ToString();
                    txtD14.Text = arrayList[2].ToString();
                    txtD21.Text = arrayList[3].ToString();
                    txtD28.Text = arrayList[4].ToString();
                    txtD35.Text = arrayList[5].ToString();
                }
                else
                {
                    // A file with any other number of values is refused, and the screen is left
                    // unchanged.
                    MessageBox.Show(arrayList.Count + " entries of data are read but not imported. " + "The import requires exactly 6 entries of data.", "Data Error");
                }
            }
        }
    }

    /// <summary>
    /// This sets all 36 matrix cells to str: txtD0, then the other five diagonal cells, then the 30
    /// off-diagonal cells. txtSF is not included.
    /// </summary>
    private void ResetAll(string str)
	{
		txtD0.Text = str;
		SetDiagonals(str);		
		SetOffDiagonals(str);		
	}

	/// <summary>
	/// This sets the five diagonal cells after txtD0 (indices 7, 14, 21, 28 and 35). Callers set
	/// txtD0 themselves when they need it.
	/// </summary>
	private void SetDiagonals(string txt)
	{			
		this.txtD7.Text = txt;
		this.txtD14.Text = txt;
		this.txtD21.Text = txt;
		this.txtD28.Text = txt;		
		this.txtD35.Text = txt;		
	}

	/// <summary>
	/// This sets all 30 cells whose index is not a multiple of 7, which means every cell off the
	/// diagonal.
	/// </summary>
	private void SetOffDiagonals(string txt)
	{
		this.txtD1.Text = txt;
		this.txtD2.Text = txt;
		this.txtD3.Text = txt;
		this.txtD4.Text = txt;
		this.txtD5.Text = txt;
		this.txtD6.Text = txt;
		this.txtD8.Text = txt;
		this.txtD9.Text = txt;
		this.txtD10.Text = txt;
		this.txtD11.Text = txt;
		this.txtD12.Text = txt;
		this.txtD13.Text = txt;
		this.txtD15.Text = txt;
		this.txtD16.Text = txt;
		this.txtD17.Text = txt;
		this.txtD18.Text = txt;
		this.txtD19.Text = txt;
		this.txtD20.Text = txt;
		this.txtD22.Text = txt;
		this.txtD23.Text = txt;
		this.txtD24.Text = txt;
		this.txtD25.Text = txt;
		this.txtD26.Text = txt;
		this.txtD27.Text = txt;
		this.txtD29.Text = txt;
		this.txtD30.Text = txt;
		this.txtD31.Text = txt;
		this.txtD32.Text = txt;
		this.txtD33.Text = txt;
		this.txtD34.Text = txt;
	}

	/// <summary>
	/// This handler is virtual, so a subclass can replace the whole export action.
	/// </summary>
	protected virtual void btnExport_Click(object sender, System.EventArgs e)
	{
		ExportToFile ();
	}

	private void ExportToFile ()
	{
		// In this class, GetExportDataArray returns null, so export stops here before any dialog
		// is shown.
		ArrayList list = GetExportDataArray ();
		if (list == null)
			return;

		// The save dialog starts in the last export folder, if there has been one.
		if (InitLocation != null)
		SaveFileDialog.InitialDirectory = InitLocation;
		if (SaveFileDialog.ShowDialog(this) == DialogResult.OK)
		{
			// The list and the chosen file name are passed to FileUtil.WriteAndOpen. Only after
			// that call returns is the folder remembered.
			FileUtil.WriteAndOpen (SaveFileDialog.FileName, list);

			// Remembers the folder of the last export as the starting folder for later open and
			// save dialogs.
			InitLocation = FileUtil.GetValidFolder (SaveFileDialog.FileName);
		}
	}

	/// <summary>
	/// Returns null here, so ExportToFile does nothing unless a subclass overrides this method, for
	/// example with GetExport6x6Data.
	/// </summary>
	protected virtual ArrayList GetExportDataArray ()
	{		
		return null;
	}

	protected virtual void btnImport_Click(object sender, System.EventArgs e)
	{
		ImportFromFile ();
	}


	/// <summary>
	/// Unlike reset option 0, this path parses every value and accepts any count. The values fill
	/// cells in row-major order.
	/// </summary>
	protected virtual void ImportFromFile ()
	{
		ArrayList arrayList = ReadDataFromFile ();	
		if (arrayList != null)
			SetToScreen36 (arrayList);
	}

	/// <summary>
	/// Returns null if the dialog is cancelled or the file yields no values. InitLocation is
	/// static, so every instance of this form starts from the last folder used for an export.
	/// </summary>
	protected ArrayList ReadDataFromFile ()
	{			
		if (InitLocation != null)
		Openfd.InitialDirectory = InitLocation;
		if (Openfd.ShowDialog(this) != DialogResult.OK)
			return null;		

		// What counts as a value is decided by FileUtil.ReadStringsInOneArray. A null or empty
		// result is treated as no data.
		ArrayList arrayList = FileUtil.ReadStringsInOneArray (Openfd.FileName);

		if (arrayList == null || arrayList.Count == 0)
		{
			MessageBox.Show("No valid data are found.");
			return null;
		}

		return arrayList;
	}
	/// <summary>
	/// Every string must parse as a double, otherwise nothing is changed on screen. A file with 37
	/// values also sets the scale factor. A shorter file fills the remaining cells with 0.0 and the
	/// scale factor with 1.0.
	/// </summary>
	protected void SetToScreen36 (ArrayList dataList)
	{
		// The user confirms before any parsing happens. After a Yes, a later parse failure still
		// leaves the screen unchanged, because nothing is written until every value has parsed.
		if (!(DialogResult.Yes.Equals(MessageUtil.Confirmation("Replace all data?"))))
			return;
		
		ArrayList al = new ArrayList();
		// Each element is cast to string by the foreach, so a list holding other types throws
		// InvalidCastException here.
		foreach (string s in dataList)
		{
			double d = 0;
			// Double.TryParse without a format provider uses the current culture, as Double.Parse
			// does in SetFromScreen0. The file's decimal separator must therefore match the user's
			// settings.
			if (Double.TryParse (s, out d))
				al.Add (d);
			else
			{
				MessageBox.Show("Fail to import data " + s + " which is not a number.");
				return;
			}
		}
		// For example, a file of 12 values fills rows 1 and 2. The other 24 cells show 0.0 and the
		// scale factor shows 1.0, and any values past the 37th are dropped.
		SetDbToScreenFromDB0(al); 
	}

	protected virtual void btnTable_Click(object sender, System.EventArgs e)
	{
		ToTable ();		
	}

	/// <summary>
	/// The title takes the text currently in cmbNames, which may differ from the name of the stored
	/// record.
	/// </summary>
	protected virtual void ToTable ()
	{
		To6x6Table("Matrix Name: " + cmbNames.Text, "Units: " + Unit.GetCurrentUnits());
	}

	protected void To6x6Table(string title1, string title2)
	{
		// The table is built from what is on screen now, not from the stored record.
		DrMatrix6x6 ss = new DrMatrix6x6 ();
		// If a field fails to parse, the list stays short of 36 entries, and the check below then
		// skips showing the table.
		SetFromScreen0 (ss);
		
		if (ss.Doubles.Count >= 36)
		{
			string[] colheads = new string[] {"//C1_x", "C2_y", "C3_z", "C4_rx", "C5_ry", "C6_rz"};
			// Splits the 37 values into rows of six. How the trailing scale factor is placed
			// depends on StringUtil.ToStringMatrix.
			string[,] data = StringUtil.ToStringMatrix (ss.Doubles, 6);
			// The six column headings and the split rows are passed to WriteData.ToTable with the
			// two titles.
			WriteData.ToTable (colheads, data, 6, title1, title2,null, "");

		}
	}

	/// <summary>
	/// This has no caller in this class. It produces export rows of six strings from the screen,
	/// which a subclass can return from GetExportDataArray. Screen values that fail to parse yield
	/// null instead.
	/// </summary>
	protected ArrayList GetExport6x6Data ()
	{
		DrMatrix6x6 ss = new DrMatrix6x6 ();
		SetFromScreen0 (ss);	

		// Returns null when parsing failed before 36 values were read, and ExportToFile treats
		// null as having nothing to export.
		if (ss.Doubles.Count >= 36)
		{
			return StringUtil.ToStringArrayInList(ss.Doubles, 6);
		}
		else
			return null;
	}
}
}
