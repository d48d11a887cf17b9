/*
 * Keeps tower records in memory, keyed by name, and stores them in an XML file under capDB. The
 * constructor loads the stored data through ReadData. ReadData0 builds one xNESCTower per Tower
 * element and adds it to the list when that element closes. Edits reach the list through
 * UpdateOrAdd, which records undo steps, or through the naming dialog behind AddNewNTowerIdName.
 * WriteDataOnlyNeeded compares the list with a freshly read copy and writes only when
 * NoOfDifferences finds a change.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace com.solvetix.CapView.DB.Objects
{
    public class DxNESCTower : Dx
    {
        public const string DataFileName1 = "capDB\\NESC250Tower.xml";

        /// <summary>
        /// Record being filled while ReadData0 walks the XML. It is replaced at each Tower start
        /// element and added to List at the matching end element, so it carries the current record
        /// from one Read call to the next.
        /// </summary>
        private xNESCTower NescTower;

        public override string GetDataFileName() { return DxNESCTower.DataFileName1; }

        public DxNESCTower() { ReadData(); }

        public override object NewXmlRecord(IXmlRecord record) { return new xNESCTower((xNESCTower)record); }

        /// <summary>
        /// Returns the stored record, or creates one and adds it to List, so later calls with the
        /// same name return that same object.
        /// </summary>
        public xNESCTower GetOrNew(string memName) {
            xNESCTower xt = (xNESCTower)base.Get(memName);
            if (xt == null) {
                xt = new xNESCTower(memName);
                List.Add(memName, xt);
            }
            return xt;
        }

        /// <summary>
        /// Unlike GetOrNew, a missing name yields a record that is not stored, so changes to it
        /// stay outside the list unless it is passed to UpdateOrAdd.
        /// </summary>
        public xNESCTower GetxNESCTower(string name) {
            xNESCTower xt = (xNESCTower)base.Get(name);
            if (xt != null) return xt;
            else return new xNESCTower(name);
        }

        /// <summary>
        /// Index 0 of the result is the full-model entry, so a combo box index i above 0 maps to
        /// name i - 1 of GetNameList.
        /// </summary>
        public string[] GetNameArrayForComboBox() {
            ArrayList names = new ArrayList();
            names.Add("Full Model (All)");
            names.AddRange(GetNameList());
            return StringUtil.ToStringArrayInList(names);
        }

        /// <summary>
        /// Returns 1 when the record is added and 0 when an existing record of that name is
        /// overwritten in place. The undo step is recorded before the list changes: a Delete of the
        /// new record for an add, or a Replace holding a copy of the old values, which must be
        /// taken before xt.Set overwrites them.
        /// </summary>
        public int UpdateOrAdd(xNESCTower asce) {

            xNESCTower xt = (xNESCTower)List[asce.Name];
            if (xt == null) {
                if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Delete(asce);
                List.Add(asce.Name, asce);
                return 1;
            }
            if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Replace(new xNESCTower(xt));
            xt.Set(asce);
            return 0;
        }

        public int WriteDataOnlyNeeded(bool warning) {
            DxNESCTower ak = new DxNESCTower();
            ak.ReadData();
            int no = NoOfDifferences(ak);
            if (no != 0) WriteData(warning);
            return no;
        }

        /// <summary>
        /// A differing record count is returned at once as the absolute difference, so 5 records
        /// against 3 gives 2 without looking at names. With equal counts, each key that is missing
        /// from the other list, or whose record is not EqualUnderDisplay, adds 1.
        /// </summary>
        public int NoOfDifferences(DxNESCTower dxNescTower) {

            int sum = Math.Abs(List.Count - dxNescTower.List.Count);
            if (sum != 0) return sum;

            foreach (string key in List.GetKeyList()) {
                xNESCTower asce2 = (xNESCTower)dxNescTower.List[key];
                if (asce2 == null) sum++;
                else if (!((xNESCTower)List[key]).EqualUnderDisplay(asce2)) sum++;
            }
            return sum;
        }

        /// <summary>
        /// A Tower start element begins a record named by its Name attribute, and known child
        /// elements set its fields. Unknown elements are ignored.
        /// </summary>
        public override void ReadData0(XmlTextReader reader) {

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        switch (reader.Name) {
                            case "Tower":
                                NescTower = new xNESCTower(GetAttribute(reader, "Name"));
                                break;
                            case "GroundElevation":
                                NescTower.GroundElevation = GetElementDouble(reader);
                                break;
                            case "AtCrossings":
                                NescTower.AtCrossings = GetElementInt(reader);
                                break;
                            case "AtDeadends":
                                NescTower.AtDeadends = GetElementInt(reader);
                                break;
                            case "StructureConstGrade":
                                NescTower.StructureConstGrade = GetElementInt(reader);
                                break;
                            case "GuyWireNames":
                                string g = GetElementText(reader);
                                NescTower.GuyWireNames = StringUtil.SplitToArray(g, ',');
                                break;
                            case "SpanNames":
                                string div = GetElementText(reader);
                                NescTower.SpanNames = StringUtil.SplitToArray(div, ',');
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
                        if (reader.Name.Equals("Tower")) List.Add(NescTower.Name, NescTower);
                        break;
                    default:
                        break;
                }
            }
        }

        public override int WriteData() { return WriteData(true); }

        /// <summary>
        /// Returns -1 when the user declines the overwrite or the file cannot be opened. Otherwise
        /// it returns List.Count, which also counts records skipped for having no name.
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
            wfile.WriteLine("<NESC250>");
            // Used only for comparison: a scalar field equal to this record's value is not
            // written, so on reading it keeps what the constructor sets.
            xNESCTower asce0 = new xNESCTower();

            foreach (xNESCTower asce in List.GetValueList()) {

                if (asce.Name == null || asce.Name.Length == 0) continue;
                wfile.WriteLine("  <Tower Name=\"" + asce.Name + "\">");

                if (asce.GroundElevation != asce0.GroundElevation)
                    wfile.WriteLine("    <GroundElevation>" + asce.GroundElevation + "</GroundElevation>");
                if (asce.AtCrossings != asce0.AtCrossings)
                    wfile.WriteLine("    <AtCrossings>" + asce.AtCrossings + "</AtCrossings>");
                if (asce.AtDeadends != asce0.AtDeadends)
                    wfile.WriteLine("    <AtDeadends>" + asce.AtDeadends + "</AtDeadends>");

                if (asce.StructureConstGrade != asce0.StructureConstGrade)
                    wfile.WriteLine("    <StructureConstGrade>" + asce.StructureConstGrade + "</StructureConstGrade>");

                // Empty name lists are left out, and the names of the listed items are joined with
                // commas, matching the split in ReadData0.
                if (asce.GuyWireNames.Count > 0) {
                    wfile.WriteLine("    <GuyWireNames>" + StringUtil.ToStringNoReturn(HasName.GetNameList(asce.GuyWireNames), ',') + "</GuyWireNames>");
                }
                if (asce.SpanNames.Count > 0) {
                    wfile.WriteLine("    <SpanNames>" + StringUtil.ToStringNoReturn(HasName.GetNameList(asce.SpanNames), ',') + "</SpanNames>");
                }

                wfile.WriteLine("  </Tower>");
            }
            wfile.WriteLine("</NESC250>");
            wfile.CloseFileToWrite();
            SetIsDataChanged(false);
            return List.Count;
        }

        /// <summary>
        /// Returns true only when the dialog yields a new name and a record with it is added
        /// through Replace. A cancelled dialog or an existing name gives false.
        /// </summary>
        public bool AddNewNTowerIdName() {

            string name = GetNewTowerIDdName();
            if (name == null) return false;

            xNESCTower asce = (xNESCTower)Get(name);
            if (asce == null) {
                asce = new xNESCTower();
                asce.Name = name;
                Replace(asce);
                return true;
            }
            return false;
        }

        public string GetNewTowerIDdName() {

            FrmGetString fgs = new FrmGetString("Provide a Tower ID Name");

            // Blank input reopens the dialog, and cancelling returns null. Non-empty input goes
            // through GroupBase.GetGroupName; an empty result or a name already in the list
            // returns null without asking again.
            while (fgs.ShowDialog() == DialogResult.OK) {
                string s1 = fgs.TextBox.Text.Trim();
                if (s1.Length == 0) {
                    MessageBox.Show(s1 + " is not a valid name. Do not use a space or other special character.");
                } else {
                    string name = GroupBase.GetGroupName(s1);
                    if (name.Length == 0) return null;

                    if (Contains(name)) {
                        MessageBox.Show(s1 + "already exists.");
                        return null;
                    }

                    return name;
                }
            }
            return null;
        }
    }
}
