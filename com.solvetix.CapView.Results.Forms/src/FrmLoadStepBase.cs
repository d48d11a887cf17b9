using System;
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Results.Forms
{
	/// <summary>
	/// Base of the result dialogs that plot or tabulate values over a range of load steps. The x
	/// axis is chosen by xType: 0 load step, 1 time, 2 displacement of a deck node in direction
	/// 1, 2 or 3 (X, Y, Z).
	/// </summary>
	public class FrmLoadStepBase : FrmResultsBase
	{
		/// <summary>
		/// One ArrayList of boxed int load steps per data set read.
		/// </summary>
		private ArrayList LoadStepArrays = new ArrayList();

		private static readonly string[] DirectionNames = { "X", "Y", "Z" };

		public FrmLoadStepBase()
		{
		}

		public FrmLoadStepBase(Form parent) : base(parent)
		{
		}

		/// <summary>
		/// The names in a list of names separated by commas or blanks; null for no text.
		/// </summary>
		protected string[] GetList(string text)
		{
			if (text == null)
				return null;
			return StringUtil.SplitBlankAndComma(text);
		}

		protected bool AreLoadStepsGood(int startsn, int endsn)
		{
			if (startsn < 0 || endsn > MaxLoadStep || startsn > endsn)
			{
				MessageBox.Show("Load steps must be from 0 to " + MaxLoadStep + " and the first may not be larger than the last.", "Data Error");
				return false;
			}
			return true;
		}

		/// <summary>
		/// x values for load steps startsn to endsn. A deck node that is not in the model throws.
		/// </summary>
		protected float[] GetXData(int xType, int startsn, int endsn, string deckNode, int deckDof)
		{
			int n = endsn - startsn + 1;
			float[] x = new float[n];
			if (xType == 1)
			{
				double[] time = ToFeProgram.GetTimeVector(startsn, endsn);
				for (int i = 0; time != null && i < n; i++)
					x[i] = (float)time[i];
			}
			else if (xType == 2)
			{
				int nodeNumber = DbScreen.Node.GetNodeNumber(deckNode);
				if (nodeNumber < 0)
					throw new Exception("Deck node " + deckNode + " is not a valid node.");
				float[] times = new float[n];
				ToSeaStar.GetNodeDisp(times, x, nodeNumber, deckDof, startsn, endsn);
				float m = (float)Unit.GetLengthMultiplier();
				for (int i = 0; i < n; i++)
					x[i] *= m;
			}
			else
			{
				x = LoadCaseUtil.GenerateLoadStepArray(startsn, endsn);
			}
			return x;
		}

		protected string GetXLabel(int xType, string deckNode, int deckDof)
		{
			if (xType == 1)
				return "Time";
			if (xType == 2)
				return "Node " + deckNode + " " + DirectionNames[deckDof - 1] + " Displacement";
			return "Load Step";
		}

		protected string GetXUnit(int xType)
		{
			if (xType == 1)
				return "sec";
			if (xType == 2)
				return Unit.GetLengthUnit();
			return "";
		}

		/// <summary>
		/// Column heading of the x values in a table.
		/// </summary>
		protected string GetXHeader(int xType, string deckNode)
		{
			if (xType == 1)
				return "Time(sec)";
			if (xType == 2)
				return "Node_" + deckNode + "_Displacement(" + Unit.GetLengthUnit() + ")";
			return "Load_Step";
		}

		/// <summary>
		/// Force unit for dof 1 to 3, moment unit for 4 to 6.
		/// </summary>
		protected string GetForceUnit(int dof)
		{
			return dof <= 3 ? Unit.GetForceUnit() : Unit.GetMomentUnit();
		}

		protected double GetForceMultiplier(int dof)
		{
			return dof <= 3 ? Unit.GetForceMultiplier() : Unit.GetMomentMultiplier();
		}

		protected void ClearAddLoadStepArray2List(int startsn, int endsn)
		{
			LoadStepArrays.Clear();
			ArrayList steps = new ArrayList();
			for (int i = startsn; i <= endsn; i++)
				steps.Add(i);
			LoadStepArrays.Add(steps);
		}

		protected ArrayList GetLoadStepArray(int index)
		{
			return (ArrayList)LoadStepArrays[index];
		}
	}
}
