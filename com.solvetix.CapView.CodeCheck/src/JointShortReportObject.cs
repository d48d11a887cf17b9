/*
 * Builds a short joint report. GetJointIRMaxList groups raw result rows by their first column and
 * keeps, for each group, the single largest ratio across all rows and all ratio columns. It also
 * keeps the chord, step, brace, case and equation label where that maximum occurred. Each group is
 * then flattened into the output list in the SortedList's key order.
 */
using System.Collections;
using System.Windows.Forms;

using com.solvetix.UtilG;

namespace com.solvetix.CapView.CodeCheck
{
	public class JointShortReportObject
	{
		/// <summary>
		/// Starts just below zero, so the first ratio of zero or more replaces it.
		/// </summary>
		public double IrMax = -0.001;
		public string CaseName = "";
		public string EqMax = "";
		public int Step = -1;
		public string ChordName = "";
		public string BraceName = "";

		public JointShortReportObject()
		{
		}
		public JointShortReportObject(object irmax, object eqmax, object step, object caseName, 
			object chordName, object braceName)
		{
			// Numbers are parsed from their ToString text, so boxed numbers and strings both work.
			// The other arguments must be strings or null, or the casts throw.
			IrMax = double.Parse(irmax.ToString());
			EqMax = (string)eqmax;
			Step = int.Parse(step.ToString());
			CaseName = (string)caseName;
			ChordName = (string)chordName;
			BraceName = (string)braceName;
		}
		public bool CompareToSetMax(object ir0, string eq, int step, string cName, 
			string chordName, string braceName)
		{
			double ir = double.Parse(ir0.ToString());
			// The strict comparison keeps the first occurrence on ties. The return value tells
			// whether this call replaced the stored maximum.
			if(IrMax < ir)
			{
				IrMax = ir;
				EqMax = eq;
				Step = step;
				CaseName =cName;
				ChordName = chordName;
				BraceName = braceName;
				return true;
			}
			return false;
		}
		public string[] ToArray()
		{
			// Returns six entries: the ratio with one to three decimals (1.23456 becomes "1.235"),
			// then chord, step, brace, equation and case.
			return new string[]{IrMax.ToString("##0.0##"),
			                       ChordName, Step.ToString(), BraceName, EqMax, CaseName};	
		}

		public static ArrayList GetJointIRMaxList(ArrayList dataList, int code)
		{
			string[] labels = CodeCheckUtil.JointIrLabels(code);
			SortedList sl = new SortedList();
			int n4 = dataList.Count;
			for(int i=0; i < n4; i++)
			{
				// Rows are read by position: 0 is the group name, 1 the chord, 2 the step, 3 the
				// brace and 4 the case name. One ratio per label follows from column 5, so each
				// row needs labels.Length + 5 entries.
				ArrayList ii = (ArrayList)dataList[i];
				string cname = ii[0].ToString();
				// SortedList's indexer returns null for a missing key, which creates the group the
				// first time its name appears.
				JointShortReportObject jsr = (JointShortReportObject)sl[cname];
				if(jsr == null)
				{
					jsr = new JointShortReportObject();
					sl.Add(cname, jsr);
				}
				string bname = ii[3].ToString();
				int st = int.Parse(ii[2].ToString());
				string chordName = ii[1].ToString();
				string cs = ii[4].ToString();
				for(int j=0; j < labels.Length; j++)
				{
					jsr.CompareToSetMax(ii[j+5],labels[j], st, cs, chordName, bname);
				}
			}
			ArrayList result = new ArrayList();
			// Each group adds seven entries: its name followed by the six from ToArray.
			for(int i=0; i < sl.Count; i++)
			{
				string cname = (string)sl.GetKey(i);
				result.Add(cname);
				JointShortReportObject jj = (JointShortReportObject)sl[cname];
				result.AddRange(jj.ToArray());
			}
			return result;
		}

	}
}
