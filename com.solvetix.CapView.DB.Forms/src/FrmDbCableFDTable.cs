/*
 * Edits one named cable force-displacement table: its horizontal and vertical projection arrays
 * and its horizontal and vertical force grids, each changed through a grid dialog. The working
 * copy is held in cableFDTable0, which ConvertFromDB replaces from the DB object and ConvertToDB
 * writes back. Force grids use the projection arrays as headers, so both projections must be
 * entered before either force grid. Values are shown in display units, converted back to DB units
 * when a dialog is closed with OK, and the unit labels in the dialog titles are rebuilt when
 * RefreshData sees a unit change.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Summary description for FrmDbCableFDTable.
	/// </summary>
	public class FrmDbCableFDTable : FrmDb
	{
		private System.Windows.Forms.Button btnHP;
		private System.Windows.Forms.Button btnVP;
		private System.Windows.Forms.Button btnVF;
		private System.Windows.Forms.Button btnHF;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Working table changed by the edit buttons; IsDataChanged compares it with DB.ODr.
		/// </summary>
		private DrCableFDTable cableFDTable0;
        /// <summary>
        /// Unit text in parentheses, appended to dialog titles; set on Load and again after a unit
        /// change.
        /// </summary>
        private string ForcePerLengthUnit;
        private string LengthUnit;

		public FrmDbCableFDTable()
		{
			Initialization(null);
		}
		public FrmDbCableFDTable(string name)
		{
			Initialization(name);
		}
		/// <summary>
		/// Both constructors come here; matName is null for the parameterless one and is still
		/// handed to the new DbCableFDTable.
		/// </summary>
		private void Initialization(string matName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.EntityName=matName;
			this.DB=new DbCableFDTable(DbScreen.CableDoubleList,matName);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null) 
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnHP = new System.Windows.Forms.Button();
            this.btnVP = new System.Windows.Forms.Button();
            this.btnVF = new System.Windows.Forms.Button();
            this.btnHF = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // pnlDbButtons
            // 
            this.pnlDbButtons.Location = new System.Drawing.Point(4, 175);
            this.pnlDbButtons.Size = new System.Drawing.Size(455, 64);
            // 
            // cmbNames
            // 
            this.cmbNames.Location = new System.Drawing.Point(52, 13);
            this.cmbNames.Size = new System.Drawing.Size(143, 21);
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(7, 12);
            this.lblName.Size = new System.Drawing.Size(40, 21);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(208, 13);
            this.btnQuery.Size = new System.Drawing.Size(24, 23);
            this.btnQuery.TabIndex = 30;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnHP
            // 
            this.btnHP.Location = new System.Drawing.Point(24, 64);
            this.btnHP.Name = "btnHP";
            this.btnHP.Size = new System.Drawing.Size(168, 23);
            this.btnHP.TabIndex = 32;
            this.btnHP.Text = "Edit Horizontal Projection Data";
            this.btnHP.Click += new System.EventHandler(this.btnHP_Click);
            // 
            // btnVP
            // 
            this.btnVP.Location = new System.Drawing.Point(208, 64);
            this.btnVP.Name = "btnVP";
            this.btnVP.Size = new System.Drawing.Size(160, 23);
            this.btnVP.TabIndex = 33;
            this.btnVP.Text = "Edit Vertical Projection Data";
            this.btnVP.Click += new System.EventHandler(this.btnVP_Click);
            // 
            // btnVF
            // 
            this.btnVF.Location = new System.Drawing.Point(208, 104);
            this.btnVF.Name = "btnVF";
            this.btnVF.Size = new System.Drawing.Size(160, 23);
            this.btnVF.TabIndex = 39;
            this.btnVF.Text = "Edit Vertical Force Data";
            this.btnVF.Click += new System.EventHandler(this.btnVF_Click);
            // 
            // btnHF
            // 
            this.btnHF.Location = new System.Drawing.Point(24, 104);
            this.btnHF.Name = "btnHF";
            this.btnHF.Size = new System.Drawing.Size(168, 23);
            this.btnHF.TabIndex = 38;
            this.btnHF.Text = "Edit Horizontal Force Data";
            this.btnHF.Click += new System.EventHandler(this.btnHF_Click);
            // 
            // FrmDbCableFDTable
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(460, 243);
            this.Controls.Add(this.btnVF);
            this.Controls.Add(this.btnHF);
            this.Controls.Add(this.btnVP);
            this.Controls.Add(this.btnHP);
            this.Name = "FrmDbCableFDTable";
            this.Text = "Cable Force-Displacement Table Information";
            this.Load += new System.EventHandler(this.FrmDbCableFDTable_Load);
            this.Controls.SetChildIndex(this.cmbNames, 0);
            this.Controls.SetChildIndex(this.lblName, 0);
            this.Controls.SetChildIndex(this.pnlDbButtons, 0);
            this.Controls.SetChildIndex(this.btnQuery, 0);
            this.Controls.SetChildIndex(this.btnHP, 0);
            this.Controls.SetChildIndex(this.btnVP, 0);
            this.Controls.SetChildIndex(this.btnHF, 0);
            this.Controls.SetChildIndex(this.btnVF, 0);
            this.ResumeLayout(false);

        }
		#endregion

		private void FrmDbCableFDTable_Load(object sender, System.EventArgs e)
		{
			// Keeps a table that is already set and creates an empty one only when none exists, so
			// the button handlers never read a null table.
			if(this.cableFDTable0==null)this.cableFDTable0=new DrCableFDTable();
            ForcePerLengthUnit = "(" + Unit.GetForcePerLengthUnit() + ")";
            LengthUnit = "(" + Unit.GetLengthUnit() + ")";
            RefreshData();
		}

		public override void RefreshData()
		{
			// Labels were just set on Load, so they are rebuilt here only when the units have
			// changed.
			if (IsUnitChanged())
			{
				RenewUnit();
                ForcePerLengthUnit = "(" + Unit.GetForcePerLengthUnit() + ")";
                LengthUnit = "(" + Unit.GetLengthUnit() + ")";
            }
        }

		public DbCableFDTable CableFDTableDB
		{
			get{return (DbCableFDTable) this.DB;}
		}

		public override bool ConvertToDB()
		{
			DbCableFDTable db=(DbCableFDTable) this.DB;
			if(db==null)return false;
			db.Name=this.EntityName;
			db.CableFDTable.Set(this.cableFDTable0);
			return true;
		}
		private bool SetFromScreen()
		{
			try
			{
				// Only the name comes from the screen, because the edit dialogs already store the
				// arrays on the table; on failure a message is shown and false is returned.
				this.cableFDTable0.Name=this.cmbNames.Text;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Skip bad input data: "+ex,"Bad Data");
				return false;
			}
			return true;
		}

		public override void ConvertFromDB()
		{
			DbCableFDTable db=(DbCableFDTable) this.DB;
			if(db==null)return;
			this.EntityName=db.Name;
			// Wraps the DB's table in a new DrCableFDTable, which then becomes the working table
			// for the edit buttons.
			this.cableFDTable0=new DrCableFDTable(db.CableFDTable);
		
		}

		public override bool IsDataChanged(bool showDifference)
		{
			// The result of SetFromScreen is ignored, so the comparison still runs after bad
			// input; true means the working table differs from DB.ODr by EqualD.
			this.SetFromScreen();
			CableFDTable cableFDTable01=(CableFDTable) this.cableFDTable0;
			CableFDTable cableFDTable02=(CableFDTable) ((DrCableFDTable) this.DB.ODr);
			return (!cableFDTable01.EqualD(cableFDTable02));
		}

		protected override void btnAdd_Click(object sender, System.EventArgs e)
		{
			if(this.IsDataChanged(true))
			{
				// A changed table whose name is already in the list is refused, so Add never
				// creates duplicate names.
				if (this.CableFDTableDB.GetList().Contains(this.cableFDTable0.Name))
				{
					System.Windows.Forms.MessageBox.Show("Cannot add a record that already exists.","Error!");
					return;
				}
				this.Add();
			}

		}

		protected override void btnReplace_Click(object sender, System.EventArgs e)
		{
			if(this.IsDataChanged(true))
			{
				// Replace is the reverse check: it runs only when the name is already in the list.
				if (this.CableFDTableDB.GetList().Contains(this.cableFDTable0.Name))this.Replace();
				else System.Windows.Forms.MessageBox.Show("Cannot replace a record that doesn't exist.","Error!");
			}
		}

		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			this.NameQuery_Click(sender,e);
		}

		private void btnHP_Click(object sender, System.EventArgs e)
		{
			DrCableFDTable data = this.cableFDTable0;
            // The stored array is converted to display units for editing, and its length is passed
            // back to ToDbLength along with the edited data.
            double[] hp = Unit.FromDbLength(data.GetHorizontalProjection(30));
            FrmEditGridData frmEditData = new FrmEditGridData("Horizontal Projection Data" + LengthUnit, hp, "H. Projection");
			frmEditData.ShowDialogAt();
			if(System.Windows.Forms.DialogResult.OK.Equals(frmEditData.DialogResult))
			{
                data.SetHorizontalProjection(Unit.ToDbLength(frmEditData.Data, hp.Length));
				// The new data is stored before this check, so a table with fewer than two points
				// is kept and only a warning is shown.
				if (data.HorizontalProjection.Length<2)System.Windows.Forms.MessageBox.Show("Horizontal projection data require at least two data points.","Input Error!");
			}
		}

		private void btnVP_Click(object sender, System.EventArgs e)
		{
			DrCableFDTable data = this.cableFDTable0;
            // Same flow as the horizontal projection, on the vertical array.
            double[] vp = Unit.FromDbLength(data.GetVerticalProjection(15));
            FrmEditGridData frmEditData = new FrmEditGridData("Vertical Projection Data" + LengthUnit, vp, "V. Projection");
			frmEditData.ShowDialogAt();
			if(System.Windows.Forms.DialogResult.OK.Equals(frmEditData.DialogResult))
			{
                data.SetVerticalProjection(Unit.ToDbLength(frmEditData.Data, vp.Length));
				if (data.VerticalProjection.Length<2)System.Windows.Forms.MessageBox.Show("Vertical projection data require at least two data points.","Input Error!");
			}
		}

		private void btnHF_Click(object sender, System.EventArgs e)
		{
			DrCableFDTable data = this.cableFDTable0;
			// nv counts vertical projections and ny horizontal ones; if either is missing or
			// empty, the force grid cannot be built.
			int nv=data.VerticalProjection==null?0:data.VerticalProjection.Length;
			int ny=data.HorizontalProjection==null?0:data.HorizontalProjection.Length;
			if(nv==0 || ny==0)
			{
				System.Windows.Forms.MessageBox.Show("Please input the horizontal and vertical projection data first.");
				return;
			}
            // The force values are converted using nv, and the grid is headed by both projection
            // arrays in display length units.
            FrmEditGridData frmEditData = new FrmEditGridData("Horizontal Forces Data" + ForcePerLengthUnit, Unit.FromDbForcePerLength(data.HorizontalForces, nv),
                Unit.FromDbLength(data.HorizontalProjection),
                Unit.FromDbLength(data.VerticalProjection),"Vert. | Horiz."); 
			frmEditData.ShowDialogAt();
			// On OK the grid is converted back with the same nv; on any other result the forces
			// are left as they were.
			if(System.Windows.Forms.DialogResult.OK.Equals(frmEditData.DialogResult))data.HorizontalForces=Unit.ToDbForcePerLength(frmEditData.Data,nv);
		}

		private void btnVF_Click(object sender, System.EventArgs e)
		{
			DrCableFDTable data = this.cableFDTable0;
			int nv=data.VerticalProjection==null?0:data.VerticalProjection.Length;
			int ny=data.HorizontalProjection==null?0:data.HorizontalProjection.Length;
			if(nv==0 || ny==0)
			{
				System.Windows.Forms.MessageBox.Show("Please input the horizontal and vertical projection data first.");
				return;
			}
            // Same as the horizontal forces editor, but reads and writes VerticalForces.
            FrmEditGridData frmEditData = new FrmEditGridData("Vertical Forces Data" + ForcePerLengthUnit, Unit.FromDbForcePerLength(data.VerticalForces, nv),
                Unit.FromDbLength(data.HorizontalProjection),
                Unit.FromDbLength(data.VerticalProjection), "Vert. | Horiz.");
			frmEditData.ShowDialogAt();
			if(System.Windows.Forms.DialogResult.OK.Equals(frmEditData.DialogResult))data.VerticalForces=Unit.ToDbForcePerLength(frmEditData.Data,nv);
		}
	}
}
