/*
 * Base form for code-check screens that collects water, wave and load-step context for use in
 * checks. InitializeData prepares joint forces, reads water data and builds hydro parameters,
 * either with the storm surge and wave data when a wave load is applied or from water data alone,
 * then records the load case name, the maximum load step and a time vector. InitializeData must
 * run before HydroParam or LoadStepTime are read. Derived forms can override btnApply_Click and
 * GetHydroParametersFromScreen.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	/// <summary>
	/// FrmIndividualCodeCheck 에 대한 요약 설명입니다.
	/// </summary>
	public class FrmIndividualCodeCheck : FrmCapBase
	{
		/// <summary>
		/// Filled by InitializeData; the MaxLoadStep setter can overwrite it, but there is no
		/// getter.
		/// </summary>
		protected int maxLoadStep;
		public int MaxLoadStep
		{
			set { maxLoadStep = value; }
		}
		protected string loadCasePath;

		protected UnitSystem Unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

		protected DbWaveData dbWaveData;

		protected DfEditMacro editMacro;

		protected DfWaterData WD = new DfWaterData();

		protected HydroParameters HydroParam = new HydroParameters();

		/// <summary>
		/// ProcessJointForces.
		/// </summary>
		protected ProcessJointForces PJF = new ProcessJointForces();

		protected double[] LoadStepTime = null;
		protected System.Collections.SortedList sData = new SortedList();

		/// <summary>
		/// FrmIndividualCodeCheck의 기본 생성자입니다.
		/// </summary>
		public FrmIndividualCodeCheck()
		{
		}

		public FrmIndividualCodeCheck(DfEditMacro eMacro)
		{
			editMacro = eMacro;
		}

		public FrmIndividualCodeCheck(Form parent, DfEditMacro eMacro) : base(parent)
		{
			editMacro = eMacro;
		}

		#region Initialize Data
		protected void InitializeData()
		{
			PJF.InitializeData();

			WD.Read();
			// With a wave load, the storm surge is written into WD before WD and the wave data go
			// to Set1; otherwise Set gets WD as it was read.
			if (DbScreen.LoadCaseEditMacro.IsWaveLoadApplied())
			{
				WD.StormSurgeDepth = DbScreen.LoadCaseEditMacro.StormSurge;
				DrWaveData wave = DbScreen.LoadCaseWaveData;
				HydroParam.Set1(WD, wave);
			}
			else
				HydroParam.Set(WD);

			loadCasePath = LoadCaseUtil.GetLoadCaseFullName();

			maxLoadStep = LoadCaseUtil.GetMaxLoadStep();

			// Depends on maxLoadStep from the line above, so this order must stay.
			LoadStepTime = ToSeaStar.GetTimeVector(0, maxLoadStep);
		}
		#endregion

		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);

			this.ClientSize = new System.Drawing.Size(292, 266);

			this.Name = "FrmIndividualCodeCheck";

			this.Load += new System.EventHandler(this.FrmIndividualCodeCheck_Load);
		}

		protected Form frmCapView
		{
			get
			{
				return FrmParent;
			}
		}

		/// <summary>
		/// 클라이언트 코드에서 OK를 클릭한 경우(Dialog Style)
		/// 또는 닫기를 클릭한 경우(Non-Modal Style), 창을 닫습니다.
		/// </summary>
		protected virtual void btnApply_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Compares position by position with object.Equals, so boxed equal ints match but order
		/// counts: [1,2] and [2,1] give false.
		/// </summary>
		private bool EqualOfIntegersBetween(ArrayList imems1, ArrayList imems2)
		{
			int n = imems1.Count;
			if (n != imems2.Count)
				return false;
			for (int i = 0; i < n; i++)
			{
				if (!object.Equals(imems1[i], imems2[i]))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Keeps order; with sData keys {3,5} and imems [3,4,5], the result is [4].
		/// </summary>
		private ArrayList NotInsdie(SortedList sData, ArrayList imems)
		{
			ArrayList sList = new ArrayList();
			foreach(int imem in imems)
			{
				if (!sData.Contains(imem))
					sList.Add(imem);
			}
			return sList;
		}
		/// <summary>
		/// Doubles go through Format; every other value goes through ToString.
		/// </summary>
		public static string ToDisplayLong(object data)
		{
			if (data is double)
				return ObjectUtil.Format((double)data);
			return ObjectUtil.ToString(data);
		}
		public static string ToDisplayString(object data)
		{
			return ObjectUtil.ToDisplayStringShort(data);
		}
		#region Event Handler
		private void FrmIndividualCodeCheck_Load(object sender, EventArgs e)
		{

		}

		#endregion

        protected virtual HydroParameters GetHydroParametersFromScreen()
        {
            return HydroParam;
        }
    }
}
