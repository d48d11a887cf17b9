/*
 * Moves one group's interaction surface settings between the form's controls and a DbGroupDPBC
 * record. ConvertFromDB loads the record into screenGroupDPBC and shows it, ConvertToDB reads the
 * controls back into screenGroupDPBC and copies it into the record, and IsDataChanged compares the
 * two. The chosen surface type in nudISP decides which of the four A parameter boxes can be
 * edited.
 */
using System;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public partial class FrmDbGroupDPBC : FrmDb
	{
		public FrmDbGroupDPBC()
		{
			this.Initialization( null );
		}

		public FrmDbGroupDPBC( string gpName )
		{
			this.Initialization( gpName );
		}

		private void Initialization( string gpName )
		{
			// The controls must exist before anything below touches them.
			InitializeComponent();

			this.EntityName = gpName;

			// DB has to be assigned before FindDB, which runs last with the same group name.
			this.DB = new DbGroupDPBC( gpName );

			FindDB( gpName );
		}


		public DbGroupDPBC GroupDPBCDB
		{
			get
			{
				return (DbGroupDPBC)this.DB;
			}
		}

		public override bool ConvertToDB()
		{
			DbGroupDPBC DB = (DbGroupDPBC)this.DB;

			if( DB == null )
			{
				return false;
			}

			DB.Name = this.EntityName;

			// The controls are written into screenGroupDPBC first, and that object is then copied
			// into the record.
			bool success = this.SetFromScreen( screenGroupDPBC );

			DB.GroupDPBC.Set( screenGroupDPBC );

			return success;
		}
		#region 通过画面设定DrGroupDPBC的内容
		protected override bool SetFromScreen( object obj )
		{
			GroupDPBC ss = (GroupDPBC)obj;

			// nudISP only allows 1 to 5, so the cast to int never loses a fraction.
			ss.KTYP = (int)nudISP.Value;

			ss.A1 = ObjectUtil.ToDouble( txtA1.Text );
			ss.A2 = ObjectUtil.ToDouble( txtA2.Text );
			ss.A3 = ObjectUtil.ToDouble( txtA3.Text );
			ss.A4 = ObjectUtil.ToDouble( txtA4.Text );

			return true;
		}
		#endregion

		#region 通过DrGroupDPBC的内容，设置画面
		public override void ConvertFromDB()
		{
			DbGroupDPBC db = (DbGroupDPBC)this.DB;

			if( db == null )
			{
				return;
			}

			this.EntityName = db.Name;
			DrGroupDPBC dr  = db.GroupDPBC;

			// A new DrGroupDPBC is built from the record and kept as screenGroupDPBC, and later
			// reads from the controls are written into it.
			screenGroupDPBC = new DrGroupDPBC( dr );

			this.SetToScreen( screenGroupDPBC );

		}

		protected override void SetToScreen( object obj )
		{
			GroupDPBC ss = (GroupDPBC)obj;

			// A stored type of zero or below is shown as 2, the same default that btnSetDef uses.
			nudISP.Value = ss.KTYP <= 0 ? 2 : ss.KTYP;

			txtA1.Text = ss.A1.ToString();
			txtA2.Text = ss.A2.ToString();
			txtA3.Text = ss.A3.ToString();
			txtA4.Text = ss.A4.ToString();
		}

		#endregion

		public override bool IsDataChanged( bool showDifference )
		{
			DbGroupDPBC DB = (DbGroupDPBC)this.DB;

			if( DB == null )
			{
				return false;
			}

			// This refreshes screenGroupDPBC from the controls, so reading it never changes the
			// record.
			SetFromScreen( screenGroupDPBC );

			return !screenGroupDPBC.EqualD( DB.GroupDPBC );
		}

		private void FrmDbGroupDPBC_Load( object sender, EventArgs e )
		{
			// The enabled state is set once here to match the starting value in nudISP.
			SetISPAttributes();
		}

		private void btnSetDef_Click( object sender, EventArgs e )
		{
			if( DialogResult.Yes.Equals( MessageUtil.Confirmation( "Do you really want to reset all the scaling factors to their default values?" ) ) )
			{
				this.nudISP.Value = 2;

				this.txtA1.Text = "2";
				this.txtA2.Text = "2";
				this.txtA3.Text = "2";
				this.txtA4.Text = "2";
			}
		}

		private void nudISP_ValueChanged( object sender, EventArgs e )
		{
			SetISPAttributes();
		}

		/// <summary>
		/// All four boxes are disabled first, and then those the chosen type uses are enabled. For
		/// example, type 4 enables A1 and A2, while types 1 and 2 leave all four disabled.
		/// </summary>
		private void SetISPAttributes()
		{
			txtA1.Enabled = false;
			txtA2.Enabled = false;
			txtA3.Enabled = false;
			txtA4.Enabled = false;

			decimal ktyp = this.nudISP.Value;

			if( ktyp == 3 )
			{
				txtA1.Enabled = true;
			}
			else if( ktyp == 4 )
			{
				txtA1.Enabled = true;
				txtA2.Enabled = true;
			}
			else if( ktyp == 5 )
			{
				txtA1.Enabled = true;
				txtA2.Enabled = true;
				txtA3.Enabled = true;
				txtA4.Enabled = true;
			}
		}
	}
}
