/*
 * Holds the largest interaction ratio found for one key, along with the check label, step and case
 * name where it occurred. GetMemberIRMaxList walks a flat table row by row and groups rows by a
 * key built from their first and third columns. CompareToSetMax keeps the largest of nine ratio
 * columns per group, and the result is flattened into each key followed by the four strings from
 * ToArray.
 */
using System.Collections;
namespace com.solvetix.CapView.CodeCheck
{
    /// <summary>
    /// MemberShortReportObject
    /// </summary>
    public class MemberShortReportObject
    {
        /// <summary>
        /// Starts just below 0, so any ratio of 0 or more replaces it on the first comparison; Step
        /// −1 and the empty strings mean nothing is recorded yet.
        /// </summary>
        public double IrMax = -0.001;
        public string CaseName = "";
        public string EqMax = "";
        public int Step = -1;
        public MemberShortReportObject()
        {
        }

        public MemberShortReportObject(object irmax, object eqmax, object step, object caseName)
        {
            // Values are parsed from their ToString text, so a non-numeric ratio or step throws
            // here.
            this.IrMax = double.Parse(irmax.ToString());
            this.EqMax = (string)eqmax;
            this.Step = int.Parse(step.ToString());
            this.CaseName = (string)caseName;
        }

        public bool CompareToSetMax(object ir0, string eq, int step,
            string cName)
        {
            double irv = double.Parse(ir0.ToString());
            // The comparison is strict, so a tie keeps the earlier label, step and case.
            if (this.IrMax < irv)
            {
                this.IrMax = irv;
                this.EqMax = eq;
                this.Step = step;
                this.CaseName = cName;
                return true;
            }
            return false;
        }

        public string[] ToArray()
        {
            // The format keeps one to three decimals: 0.85 gives 0.85, 2 gives 2.0 and 1.23456
            // gives 1.235.
            return new string[]{this.IrMax.ToString("##0.0##"),
                this.Step.ToString(),
                this.EqMax,
                this.CaseName};
        }

        public static System.Collections.ArrayList GetMemberIRMaxList(object[] data,
            int noOfColumns)
        {
            System.Collections.SortedList imemMaxList =
                new System.Collections.SortedList();
            //get max for each imem
            for (int i = 0; i < data.Length; i += noOfColumns)
            {
                // data must hold whole rows of noOfColumns entries, with at least 13 columns.
                // Columns 0 and 2 form the key (for example 12 and 1 give 12-1), column 1 is the
                // step, column 3 the case name, and columns 4 to 12 the ratios.
                string key = data[i].ToString() + "-" + data[i + 2].ToString();
                MemberShortReportObject dataEnv =
                    (MemberShortReportObject)imemMaxList[key];
                if (dataEnv == null)
                {
                    dataEnv = new MemberShortReportObject();
                    imemMaxList.Add(key, dataEnv);
                }
                int stepIdx = int.Parse(data[i + 1].ToString());
                string caseName = data[i + 3].ToString();
                // The order of these calls matters only for ties: the first of equal ratios keeps
                // its label.
                dataEnv.CompareToSetMax(data[i + 4], "UR1(3.3.1-4)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 5], "UR2(3.3.1-5)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 6], "UR3(Shear)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 7], "UR4(Torsion)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 8], "URH1(3.2.5-1)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 9], "URH2(3.3.3-1)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 10], "URH3(3.3.4-1)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 11], "URH3(3.3.4-2)", stepIdx, caseName);
                dataEnv.CompareToSetMax(data[i + 12], "URH3(3.3.4-3)", stepIdx, caseName);

            }
            ArrayList list = new System.Collections.ArrayList();
            // The SortedList orders its string keys by string comparison, so 10-1 comes before 2-1
            // in the output.
            for (int i = 0; i < imemMaxList.Count; i++)
            {
                string key = (string)imemMaxList.GetKey(i);
                list.Add(key);
                MemberShortReportObject dataObj = (MemberShortReportObject)imemMaxList[key];
                list.AddRange(dataObj.ToArray());
            }
            return list;
        }
    }
}
