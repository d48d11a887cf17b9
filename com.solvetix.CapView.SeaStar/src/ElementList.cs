/*
 * Base for SeaStar element groups: it collects element records in ElemList plus shared material,
 * section, eccentricity and initial-force tables, then writes one group block. Subclasses fill the
 * first three tables through IndexOfList, which reuses an equal entry or appends a new one.
 * GetInitialForceNo keeps the force table and returns one-based numbers, with 0 meaning no force.
 * Write emits the control lines, then the numbered tables (skipped for element type 26), then each
 * element record. Overridable GetElementType and ElementTypeName supply the type code and label
 * for the control line.
 */
using com.solvetix.CapView.CapStar;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace com.solvetix.CapView.SeaStar
{

    public class ElementList : ElemBase
    {
        /// <summary>
        /// Entries must implement IWrite for WriteElem, and WriteGroupControl1 casts the first
        /// entry to SsTruss.
        /// </summary>
        public ArrayList ElemList = new ArrayList();   //SsElem
        public ArrayList MatList = new ArrayList();
        public ArrayList MatNameList = new ArrayList();
        public ArrayList SecList = new ArrayList();
        public ArrayList EccList = new ArrayList();
        public ArrayList ForceList = new ArrayList();
        /// <summary>
        /// Set only by the constructor that takes it; GetMaterial calls it directly, so that
        /// constructor is needed before GetMaterial is used.
        /// </summary>
        protected DbGenericMaterial dbMaterial = null;

        public ElementList()
        {
        }

        public ElementList(DbGenericMaterial dbMaterial)
        {
            this.dbMaterial = dbMaterial;
        }

        /// <summary>
        /// Empties the element list and the four shared tables, so a subclass can rebuild the group
        /// from scratch.
        /// </summary>
        public virtual void Clear()
        {
            ElemList.Clear();
            MatList.Clear();
            SecList.Clear();
            EccList.Clear();
            ForceList.Clear();
        }

        protected int IndexOfMatList(IEqual mat)
        {
            return IndexOfList(mat, MatList);
        }

        protected int IndexOfSecList(IEqual sec)
        {
            return IndexOfList(sec, SecList);
        }


        protected int IndexOfEccList(IEqual ecc)
        {
            return IndexOfList(ecc, EccList);
        }


        protected int IndexOfFoceList(IEqual force)
        {
            return IndexOfList(force, ForceList);
        }


        /// <summary>
        /// Linear search with IEqual.Equal that returns the first match's zero-based index, or
        /// appends l and returns its new index. With [A, B], a value equal to B returns 1; a new C
        /// returns 2 and the list becomes [A, B, C]. The table writers number entries from i + 1.
        /// </summary>
        protected int IndexOfList(IEqual l, ArrayList list)
        {
            int i = -1;
            for (int j = 0; j < list.Count; ++j)
            {
                if (l.Equal(list[j]))
                {
                    i = j;
                    break;
                }
            }

            if (i == -1)
            {
                i = list.Count;
                list.Add(l);
            }

            return i;

        }
        /// <summary>
        /// Base code -1; each element subclass overrides it with its own SeaStar type code.
        /// </summary>
        protected virtual int GetElementType()
        {
            return -1;
        }

        /// <summary>
        /// When the material is not found it shows a dialog but still returns null, so callers
        /// receive null.
        /// </summary>
        public DrGenericMaterial GetMaterial(DrGenericMember member)
        {
            dbMaterial.Get(member.MaterialName);
            DrGenericMaterial mat = dbMaterial.GenericMaterial;
            if (mat == null)
                MessageBox.Show("Could not find material " + member.MaterialName + " of Generic Element " + member.Name, "Model Error");
            return mat;

        }


        protected virtual void WriteGroupControl1(StreamWriter outFile, DrGroup group)
        {
            outFile.Write("{0, 5:G}", GetElementType());
            outFile.Write("{0, 5:G}", ElemList.Count);
            int no = -1;
            if (ElemList.Count > 0)
            {
                // The SsTruss cast requires the first element to be that type;
                // E29HexahedralElemList avoids it by overriding WriteControl.
                no = ((SsTruss)ElemList[0]).ObjectNumber;
            }
            outFile.Write("{0, 5:G}", no);
            outFile.Write(group.Dk0.To10Chars());
            outFile.Write(group.Dkt.To10Chars());
            outFile.Write("     " + (0 != group.SaveResults ? "POST" : "    "));
            outFile.Write(" (GROUP {0}) ", group.SequenceNumber);
            outFile.WriteLine(group.Name + " " + ElementTypeName());
        }
        protected virtual string ElementTypeName()
        {
            return "Beam";
        }

        /// <summary>
        /// Second control line: table counts, Gauss points, wave moment code, eccentricity count,
        /// and an axis label. The label is "SACS " unless the global MEMBER_LOCAL_AXES_OPTION is
        /// nonzero, in which case it is "STRUD"; the option defaults to 0.
        /// </summary>
        protected virtual void WriteGroupControl2(StreamWriter outFile, DrGroup group)
        {
            outFile.Write("{0, 5:G}", MatList.Count);
            outFile.Write("{0, 5:G}", SecList.Count);
            outFile.Write("{0, 5:G}", group.NumOfGaussPoints);
            outFile.Write("{0, 5:G}", group.WaveMomentCode);
            outFile.Write("{0, 5:G}", EccList.Count);
            string stype = "SACS ";
            if (0 != GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0))
            {
                stype = "STRUD";
            }
            outFile.WriteLine("{0}", stype);

        }

        protected virtual void WriteControl(StreamWriter outFile, DrGroup group)
        {
            WriteGroupControl1(outFile, group);
            WriteGroupControl2(outFile, group);
        }

        protected virtual void WriteMat(StreamWriter outFile, DrGroup group)
        {
            for (int i = 0; i < MatList.Count; ++i)
            {
                outFile.Write("{0, 5:G}", i + 1);
                ((IWrite)MatList[i]).Write(outFile, group.ElementType);
            }
        }
        protected virtual void WriteSec(StreamWriter outFile, DrGroup group)
        {
            for (int i = 0; i < SecList.Count; ++i)
            {
                outFile.Write("{0, 5:G}", i + 1);
                ((IWrite)SecList[i]).Write(outFile, group.ElementType);
            }
        }

        protected virtual void WriteEcc(StreamWriter outFile, DrGroup group)
        {
            for (int i = 0; i < EccList.Count; ++i)
            {
                outFile.Write("{0, 5:G}", i + 1);
                // Element types 1 and 2 pass 0 to EndEccentricity.Write; every other type passes
                // 1.
                if (group.ElementType == 2 || group.ElementType == 1)
                    ((EndEccentricity)EccList[i]).Write(outFile, 0);
                else
                    ((EndEccentricity)EccList[i]).Write(outFile, 1);
            }

        }

        /// <summary>
        /// This static variant writes only Data[4] of each entry, with the other five fields
        /// written as zero, for a force list supplied by the caller.
        /// </summary>
        static public void WriteForce(StreamWriter outFile, DrGroup group, ArrayList forceList)
        {
            for (int i = 0; i < forceList.Count; ++i)
            {
                outFile.Write("{0, 5:G}", i + 1);
                outFile.Write("     ");
                Double6D force = (Double6D)forceList[i];
                outFile.Write(SsBase.To10Chars(0.0));
                outFile.Write(SsBase.To10Chars(0.0));
                outFile.Write(SsBase.To10Chars(0.0));
                outFile.Write(SsBase.To10Chars(0.0));
                outFile.Write(SsBase.To10Chars(force.Data[4]));
                outFile.WriteLine(SsBase.To10Chars(0.0));
            }
        }

        protected virtual void WriteForce(StreamWriter outFile, DrGroup group)
        {
            for (int i = 0; i < ForceList.Count; ++i)
            {
                outFile.Write("{0, 5:G}", i + 1);
                outFile.Write("     ");
                Double6D force = (Double6D)ForceList[i];
                outFile.Write(SsBase.To10Chars(force.Data[0]));
                outFile.Write(SsBase.To10Chars(force.Data[1]));
                outFile.Write(SsBase.To10Chars(force.Data[2]));
                outFile.Write(SsBase.To10Chars(force.Data[3]));
                outFile.Write(SsBase.To10Chars(force.Data[4]));
                outFile.WriteLine(SsBase.To10Chars(force.Data[5]));
            }
        }

        /// <summary>
        /// Returns 0 when initialForce is zero and moments are null or all zero; otherwise it
        /// returns the one-based number of a matching or newly added force. f falls back to
        /// moments.Data[7] when initialForce is zero. For example, with an empty list, initialForce
        /// 5 and null moments add (0,0,0,0,5,0) and return 1, and a repeat call also returns 1.
        /// </summary>
        protected int GetInitialForceNo(double initialForce, Double12D moments)
        {
            if (initialForce != 0 || (moments != null && !moments.EqualZero()))
            {
                double f = initialForce;
                if (f == 0 && moments != null)
                    f = moments.Data[7];

                int found = 0;
                for (int i = 0; i < ForceList.Count; ++i)
                {
                    Double6D force = (Double6D)ForceList[i];

                    bool a = (f == force.Data[4]);
                    // With moments, a stored force matches only under a fixed mapping: force 0 =
                    // moment 0, force 1 = moment 2, force 2 = moment 1, force 3 = moment 3, force
                    // 5 = moment 5. Without moments, a match needs every field except Data[4] to
                    // be zero. The new entry below uses the same mapping, so later lookups find
                    // it.
                    if (a && moments != null)
                        a = (moments.Data[0] == force.Data[0]) &&
                            (moments.Data[2] == force.Data[1]) &&
                            (moments.Data[1] == force.Data[2]) &&
                            (moments.Data[3] == force.Data[3]) &&
                            (f == force.Data[4]) &&
                            (moments.Data[5] == force.Data[5]);
                    else if (a)
                        a = (force.Data[0] == 0.0) && (force.Data[1] == 0.0) && (force.Data[2] == 0.0) &&
                            (force.Data[3] == 0.0) && (force.Data[5] == 0.0);
                    if (a)
                        return i + 1;
                }

                if (found == 0)
                {
                    Double6D newForce = null;
                    if (moments == null)
                        newForce = new Double6D(0.0, 0.0, 0.0, 0.0, f, 0.0);
                    else
                        newForce = new Double6D(moments.Data[0], moments.Data[2], moments.Data[1], moments.Data[3],
                                                f, moments.Data[5]);
                    ForceList.Add(newForce);
                    return (ForceList.Count);
                }
            }
            return 0; // no initial force since this element will not have an initial force array.
        }

        protected virtual void WriteElem(StreamWriter outFile, DrGroup group)
        {
            foreach (object obj in ElemList)
                ((IWrite)obj).Write(outFile, group.ElementType);
        }


        /// <summary>
        /// The counts in the control lines describe the tables written after them, so the tables
        /// must already be filled (by a subclass's conversion) before Write is called.
        /// </summary>
        public virtual void Write(StreamWriter outFile, DrGroup group)
        {
            WriteControl(outFile, group);
            // Element type 26 groups get only the control lines and element records, with no
            // material, section, eccentricity or force tables.
            if (group.ElementType != 26)
            {
                WriteMat(outFile, group);
                WriteSec(outFile, group);
                WriteEcc(outFile, group);
                WriteForce(outFile, group);
            }
            WriteElem(outFile, group);
        }

        /// <summary>
        /// prop.WeightPerLength is passed by ref, so the base method writes the updated weight
        /// straight into the riser property. The error-message flag is forwarded by ref as well.
        /// </summary>
        protected void UpdateMaterialDensity(DrGenericMember member, SsRiserMatProp prop, SecTube tube, ref bool showErrMessageReset2FalseAfterShown)
        {
            base.UpdateMaterialDensity(member, tube, ref prop.WeightPerLength, ref showErrMessageReset2FalseAfterShown);
        }



    }

}
