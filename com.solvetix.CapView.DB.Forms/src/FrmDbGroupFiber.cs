/*
 * Moves one group's fiber element settings between three controls and a DbGroupFiber record: the
 * number of fibers, the end connection hinge code and the number of segments. ConvertFromDB builds
 * screenGroupFiber from the record and shows it. ConvertToDB writes the controls into
 * screenGroupFiber and copies it into the record. IsDataChanged refreshes screenGroupFiber and
 * compares it with the record.
 */
using System;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	public partial class FrmDbGroupFiber : FrmDb
	{
		public FrmDbGroupFiber()
		{
			this.Initialization( null );
		}

		public FrmDbGroupFiber( string gpName )
		{
			this.Initialization( gpName );
		}

		private void Initialization( string gpName )
		{
			InitializeComponent();
			// SetDefaults runs right after the controls are created, because cmbConnHinges has no
			// selection until then.
			SetDefaults();

			this.EntityName = gpName;
			// DB is assigned before FindDB, which runs last with the same name.
			this.DB = new DbGroupFiber( gpName );
			FindDB( gpName );
		}


		public DbGroupFiber GroupFiberDB
		{
			get
			{
				return (DbGroupFiber)this.DB;
			}
		}

		public override bool ConvertToDB()
		{
			DbGroupFiber DB = (DbGroupFiber)this.DB;

			if( DB == null )
			{
				return false;
			}

			DB.Name = this.EntityName;

			bool success = this.SetFromScreen( screenGroupFiber );

			DB.GroupFiber.Set( screenGroupFiber );

			return success;
		}
		#region 通过画面设定DrGroupFiber的内容
		protected override bool SetFromScreen( object obj )
		{
			GroupFiber18 gp = (GroupFiber18)obj;

			gp.NoOfFibers = (int)nudNoOfFibers.Value;
			// The hinge code is the list index: 0 None, 1 I End Only, 2 J End Only, 3 Both Ends.
			gp.ConnHingeCode = cmbConnHinges.SelectedIndex;
			gp.NumberOfSegments = (int)nudSegments.Value;
			return true;
		}
		#endregion

		#region 通过DrGroupFiber的内容，设置画面
		public override void ConvertFromDB()
		{
			DbGroupFiber db = (DbGroupFiber)this.DB;

			if( db == null )
			{
				return;
			}

			this.EntityName = db.Name;
			DrGroupFiber dr  = db.GroupFiber;

			screenGroupFiber = new DrGroupFiber( dr );

			this.SetToScreen( screenGroupFiber );

		}

		protected override void SetToScreen( object obj )
		{
			// The object is cast to GroupFiber18 and passed to the typed overload below.
			SetToScreen( (GroupFiber18)obj );
		}
		private void SetToScreen( GroupFiber18 gp )
		{
			// Negative counts are shown as 0, which the labels describe as the default.
			nudNoOfFibers.Value = gp.NoOfFibers < 0 ? 0 : gp.NoOfFibers;
			cmbConnHinges.SelectedIndex = gp.ConnHingeCode;
			nudSegments.Value = gp.NumberOfSegments < 0 ? 0 : gp.NumberOfSegments;
		}

		#endregion

		public override bool IsDataChanged( bool showDifference )
		{
			DbGroupFiber DB = (DbGroupFiber)this.DB;

			if( DB == null )
			{
				return false;
			}

			// The controls are written into screenGroupFiber and then compared with the record, so
			// the record itself is left unchanged.
			SetFromScreen( screenGroupFiber );

			return !screenGroupFiber.EqualD( DB.GroupFiber );
		}

		private void FrmDbGroupFiber_Load( object sender, EventArgs e )
		{
		}

		private void btnSetDef_Click( object sender, EventArgs e )
		{
			if( DialogResult.Yes.Equals( MessageUtil.Confirmation( "Do you really want to reset all the scaling factors to their default values?" ) ) )
			{
				SetDefaults();
			}
		}

		/// <summary>
		/// Zero counts and hinge index 0 (None) are the defaults.
		/// </summary>
		private void SetDefaults()
		{
			this.nudNoOfFibers.Value = 0;
			this.cmbConnHinges.SelectedIndex = 0;
			this.nudSegments.Value = 0;
		}
	}
}
