/*
 * Moves one integration-order value between a numeric control and a DbGroupSolid3D record held in
 * DB. ConvertFromDB rebuilds the shared screenGroupSolid3D from the record and shows it.
 * ConvertToDB and IsDataChanged first refresh that same object from the control, then either store
 * it into the record with Set or compare it with EqualD.
 */
using System;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Forms
{
	/// <summary>
	/// Database form for solid 3D group parameters.
	/// </summary>
	public partial class FrmDbGroupSolid3D : FrmDb
	{

        public FrmDbGroupSolid3D()
        {
            Initialization(null);
        }

		public FrmDbGroupSolid3D(string qtName)
		{
            Initialization(qtName);
		}

        void Initialization(string qtName)
        {
            InitializeComponent();
            EntityName = qtName;

            DB = new DbGroupSolid3D(qtName);
            FindDB(qtName);
        }

        DrGroupSolid3D screenGroupSolid3D = new DrGroupSolid3D();
        DbGroupSolid3D dbGroupSolid3D = new DbGroupSolid3D();

        public DbGroupSolid3D GroupSolid3DDB
        {
            get { return (DbGroupSolid3D)DB; }
        }

        //--------
       

        public override bool ConvertToDB()
        {
            var db = (DbGroupSolid3D)DB;
            if (db == null)
            {
                return false;
            }

            // convert to db
            db.Name = EntityName;

            bool isOk = SetFromScreen(screenGroupSolid3D);

            // This runs whatever SetFromScreen returned, so the record takes the screen value even
            // when isOk is false.
            db.GroupSolid3D.Set(screenGroupSolid3D);

            return isOk;
        }

        protected override bool SetFromScreen(object obj)
        {
            var e = (GroupSolid3D)obj;

            // The designer limits the control to 0 through 1, so only 0 or 1 reaches
            // IntegrationOrder; the form's label reads 0 as 1 GP and 1 as 8 GPs.
            e.IntegrationOrder = (int)nudRInteg.Value;
            
            return true;
        }

        //-------------

        public override void ConvertFromDB()
        {
            var db = (DbGroupSolid3D)DB;
            if (db == null)
            {
                return;
            }

            EntityName = db.Name;
            var group = db.GroupSolid3D;

            screenGroupSolid3D = new DrGroupSolid3D(group);

            SetToScreen(screenGroupSolid3D);

        }

        protected override void SetToScreen(object obj)
        {
            var grp = (GroupSolid3D)obj;

            // A stored order outside 0 to 1 makes NumericUpDown throw ArgumentOutOfRangeException
            // here.
            nudRInteg.Value = grp.IntegrationOrder;
        }

        //-------------

        public override bool IsDataChanged(bool showDifference)
        {
            var db = (DbGroupSolid3D)DB;
            if (db == null)
            {
                return false;
            }

            // The result is ignored, but the call leaves screenGroupSolid3D holding the control's
            // current value for the comparison and any later ConvertToDB.
            SetFromScreen(screenGroupSolid3D);

            return !screenGroupSolid3D.EqualD(db.GroupSolid3D);
        }

        //-------------

        private void FrmDbGroupSolid3D_Load(object sender, EventArgs e)
        {
            
        }
    }
}
