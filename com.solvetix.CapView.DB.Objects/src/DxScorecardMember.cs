/*
 * Keeps per-member scorecard display settings, keyed by member name, together with SD, a shared
 * ScorecardDefault holding the default and available line colors, line weights and end colors. The
 * constructor fills SD with default values before the stored data is read. ReadData0 then passes a
 * ScorecardDefault element to SD while building one record per Member element. WriteData writes SD
 * first, then for each member only the settings that are in range and not default.
 * WriteDataOnlyNeeded writes only when NoOfDifferences finds a change against a freshly read
 * instance. DrawLineColorLegend paints SD's line colors as a legend.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace com.solvetix.CapView.DB.Objects
{
    public class DxScorecardMember : Dx
    {
        public const string DataFileName1 = "capDB\\ScorecardMember.xml";

        /// <summary>
        /// Member record being filled by ReadData0; it is replaced at each Member start element and
        /// added to List at the matching end element.
        /// </summary>
        xScorecardMember xSCM;

        public override string GetDataFileName() { return DxScorecardMember.DataFileName1; }

        public ScorecardDefault SD = new ScorecardDefault();

        /// <summary>
        /// SD gets its default values before ReadData runs, so reading works against a populated SD
        /// and WriteData's range checks have lists to compare with.
        /// </summary>
        public DxScorecardMember() {
            SD.CreateDefaultValues();
            ReadData();
        }


        public override object NewXmlRecord(IXmlRecord record) { return new xScorecardMember((ScorecardMember)(xScorecardMember)record); }

        /// <summary>
        /// Returns the stored record, or creates one under that name and adds it to List so later
        /// calls return the same object.
        /// </summary>
        public xScorecardMember GetOrNew(string memName) {
            xScorecardMember asce = (xScorecardMember)base.Get(memName);
            if (asce == null) {
                asce = new xScorecardMember(memName);
                List.Add(memName, asce);
            }
            return asce;
        }

        /// <summary>
        /// A missing name gives a new record that is not added to List.
        /// </summary>
        public xScorecardMember GetxScorecardMember(string name) {
            xScorecardMember sm = (xScorecardMember)base.Get(name);
            if (sm != null) return sm;
            else return new xScorecardMember(name);
        }

        /// <summary>
        /// Returns 1 for an add and 0 for an in-place update. The undo step is recorded before the
        /// change: Delete for the new record, or Replace with a copy of the old values, which must
        /// be made before xscm.Set.
        /// </summary>
        public int UpdateOrAdd(xScorecardMember asce) {
            xScorecardMember xscm = (xScorecardMember)List[asce.Name];
            if (xscm == null) {
                if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Delete(asce);
                List.Add(asce.Name, asce);
                return 1;
            }
            if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Replace(new xScorecardMember((ScorecardMember)xscm));
            xscm.Set(asce);
            return 0;
        }

        /// <summary>
        /// A difference in SD counts 1. Members whose settings are all default are left out on both
        /// sides, so a member present on only one side with default settings counts as no
        /// difference. The count gap is added, and any nonzero sum returns early: with SD differing
        /// and 4 non-default members on each side, the result is 1 and no members are compared.
        /// Otherwise, each member missing from the other side or not EqualUnderDisplay adds 1.
        /// </summary>
        public int NoOfDifferences(DxScorecardMember dxSM) {

            int sum = 0;
            if (!SD.EqualD(dxSM.SD)) sum++;

            ArrayList list1 = new ArrayList();
            foreach (xScorecardMember asce in List.GetValueList()) {
                if (!asce.IsAllDefault()) list1.Add(asce);
            }
            // Keyed by name so each member of list1 can be looked up directly.
            SortedList list2 = new SortedList();
            foreach (xScorecardMember asce2 in dxSM.List.GetValueList()) {
                if (!asce2.IsAllDefault()) list2.Add(asce2.Name, asce2);
            }

            sum += Math.Abs(list1.Count - list2.Count);
            if (sum != 0) return sum;

            foreach (xScorecardMember asce in list1) {
                xScorecardMember asce2 = (xScorecardMember)list2[asce.Name];
                if (asce2 == null) sum++;
                else if (!asce.EqualUnderDisplay(asce2)) sum++;
            }
            return sum;
        }

        public int WriteDataOnlyNeeded(bool warning) {
            DxScorecardMember ak = new DxScorecardMember();
            ak.ReadData();
            int no = NoOfDifferences(ak);
            if (no != 0) WriteData(warning);
            return no;
        }

        public override int WriteData() { return WriteData(true); }

        /// <summary>
        /// Returns -1 when the overwrite is declined or the file cannot be opened. Otherwise it
        /// returns List.Count, which includes unnamed members that were skipped.
        /// </summary>
        public int WriteData(bool warning) {

            string fileName = GetDataFileName(DataFileName1);

            if (warning && File.Exists(fileName)) {
                if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to override the existing data file, \"" + fileName + "\"?"))) return -1;
            }
            WriteToTextFile wfile = new WriteToTextFile(fileName);
            StreamWriter sw = wfile.OpenFileToWriteAlways();
            if (sw == null) {
                MessageBox.Show("Fail to write data into file " + fileName);
                return -1;
            }
            wfile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            wfile.WriteLine("<ScorecardMember>");

            // The defaults are written inside the root element, ahead of all members.
            SD.WriteData(wfile);

            foreach (xScorecardMember asce in List.GetValueList()) {

                if (asce.Name == null || asce.Name.Length == 0) continue;

                // SecurityElement.Escape replaces XML special characters with entities so the name
                // attribute stays well formed; Notation is treated the same way.
                wfile.WriteLine("  <Member Name=\"" + System.Security.SecurityElement.Escape(asce.Name) + "\">");

                // An index is written only if it lies in 0 to Count - 1 of its available list and
                // is not the default index. For example, with 5 colors and default 2, the values
                // 2, -1 and 7 are all omitted, and on reading the field keeps the constructor's
                // value.
                if (asce.LineColorIndex > -1 && asce.LineColorIndex != SD.DefaultLineColorIndex
                    && asce.LineColorIndex < SD.AvailableLineColors.Count)
                    wfile.WriteLine("    <LineColorIndex>" + asce.LineColorIndex + "</LineColorIndex>");

                if (asce.LineWeightIndex > -1 && asce.LineWeightIndex != SD.DefaultLineWeightIndex
                    && asce.LineWeightIndex < SD.AvailableLineWeights.Count)
                    wfile.WriteLine("    <LineWeightIndex>" + asce.LineWeightIndex + "</LineWeightIndex>");

                if (asce.EndIDotDisplayCode != 0)
                    wfile.WriteLine("    <EndIDotDisplayCode>" + asce.EndIDotDisplayCode + "</EndIDotDisplayCode>");
                if (asce.EndJDotDisplayCode != 0)
                    wfile.WriteLine("    <EndJDotDisplayCode>" + asce.EndJDotDisplayCode + "</EndJDotDisplayCode>");

                // End dot indexes are compared with no default index, so any in-range value is
                // written.
                if (asce.EndIDotIndex > -1 && asce.EndIDotIndex < SD.AvailableEndColors.Count)
                    wfile.WriteLine("    <EndIDotIndex>" + asce.EndIDotIndex + "</EndIDotIndex>");

                if (asce.EndJDotIndex > -1 && asce.EndJDotIndex < SD.AvailableEndColors.Count)
                    wfile.WriteLine("    <EndJDotIndex>" + asce.EndJDotIndex + "</EndJDotIndex>");

                if (asce.Notation != null && asce.Notation.Length > 0)
                    wfile.WriteLine("    <Notation>" + System.Security.SecurityElement.Escape(asce.Notation) + "</Notation>");

                wfile.WriteLine("  </Member>");
            }
            wfile.WriteLine("</ScorecardMember>");
            wfile.CloseFileToWrite();
            SetIsDataChanged(false);
            return List.Count;
        }

        /// <summary>
        /// A Member start element begins a record from its Name attribute, and child elements set
        /// its fields. The member is added to List at the Member end element.
        /// </summary>
        public override void ReadData0(XmlTextReader reader) {

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        switch (reader.Name) {
                            case "Member":
                                xSCM = new xScorecardMember(GetAttribute(reader, "Name"));
                                break;
                            case "LineColorIndex":
                                xSCM.LineColorIndex = GetElementInt(reader);
                                break;
                            case "LineWeightIndex":
                                xSCM.LineWeightIndex = GetElementInt(reader);
                                break;
                            case "EndIDotDisplayCode":
                                xSCM.EndIDotDisplayCode = GetElementInt(reader);
                                break;
                            case "EndJDotDisplayCode":
                                xSCM.EndJDotDisplayCode = GetElementInt(reader);
                                break;
                            case "EndIDotIndex":
                                xSCM.EndIDotIndex = GetElementInt(reader);
                                break;
                            case "EndJDotIndex":
                                xSCM.EndJDotIndex = GetElementInt(reader);
                                break;
                            case "Notation":
                                xSCM.Notation = GetElementText(reader);
                                break;
                            // The defaults element is read by SD itself and does not touch the
                            // current member record.
                            case "ScorecardDefault":
                                SD.ReadScorecardDefault(reader);
                                break;
                            default:
                                break;
                        }
                        break;
                    case XmlNodeType.Text:
                        if (reader.Name != null && reader.Name.Length > 0)
                            MessageBox.Show("Bad data" + reader.Name);
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name.Equals("Member")) List.Add(xSCM.Name, xSCM);
                        break;
                    default:
                        break;
                }
            }
        }

        public void DrawLineColorLegend(System.Drawing.Image image) {
            Graphics g = System.Drawing.Graphics.FromImage(image);
            DrawLineColorLegend(g);
        }
        /// <summary>
        /// Draws nothing unless DisplayLineLegend is 1 and at least one line color exists. The
        /// title sits 5 pixels in, at 1 plus one font height from the top, and each color follows
        /// one font height lower. With a font height of 12, the title is at y 13 and the first two
        /// colors are at 25 and 37. The default color's label gets a "(Default)" suffix.
        /// </summary>
        public void DrawLineColorLegend(Graphics g) {

            if (SD.DisplayLineLegend != 1 || SD.AvailableLineColors.Count == 0) return;

            Font f = DbScreen.GetDefaultTextFont();
            int dy = f.Height;
            int dx = 5;
            int sy = 1 + dy;
            SolidBrush stringBrush = new SolidBrush(DbScreen.DefaultColor);
            g.DrawString("Scorecard Colors", f, stringBrush, dx, sy);
            sy += dy;

            for (int i = 0; i < SD.AvailableLineColors.Count; i++) {
                ScorecardDefault.LineColor lc = (ScorecardDefault.LineColor)SD.AvailableLineColors[i];
                string name = lc.GetNameTitle();
                if (i == SD.DefaultLineColorIndex) name += "(Default)";
                System.Drawing.Color c = lc.LColor;
                DrawUtil.DrawLegend(g, name, f, stringBrush, dx, sy, c, dy);
                sy += dy;
            }
        }

    }
}
