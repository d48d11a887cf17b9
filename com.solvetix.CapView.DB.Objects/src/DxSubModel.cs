/*
 * Keeps named sub-models of the model and stores them as XML under capDB. Each sub-model holds
 * lists of additional nodes, member names, nodal force, displacement and temperature force names,
 * plus a map of nodes with changed fixity. ReadData0 builds one xSubModel per SubModel element. It
 * passes the member and load name lists through GetExistingOnes before storing them and hands the
 * fixity block to ReadNodesWithModifiedFixity. Edits reach the list through UpdateOrAdd with undo
 * steps, or through the naming dialog behind AddNewNTowerIdName. WriteDataOnlyNeeded compares the
 * list with a freshly read instance and rewrites the file only when something differs.
 */
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace com.solvetix.CapView.DB.Objects
{
    public class DxSubModel : Dx
    {
        public const string DataFileName1 = "capDB\\SubModel.xml";
        /// <summary>
        /// Label for the whole model, which GetNameArrayForComboBox puts first, ahead of the stored
        /// sub-model names.
        /// </summary>
        public const string FullModelName = "Full Model (All)";

        /// <summary>
        /// Sub-model being filled while reading. It is set at each SubModel start element, added to
        /// List at the matching end element, and also used by ReadNodesWithModifiedFixity.
        /// </summary>
        private xSubModel XSubModel;

        public override string GetDataFileName() { return DxSubModel.DataFileName1; }

        public DxSubModel() { ReadData(); }

        public override object NewXmlRecord(IXmlRecord record) { return new xSubModel((xSubModel)record); }

        /// <summary>
        /// Returns the stored sub-model, or creates one under that name and adds it to List so
        /// later calls return the same object.
        /// </summary>
        public xSubModel GetOrNew(string memName) {
            xSubModel asce = (xSubModel)base.Get(memName);
            if (asce == null) {
                asce = new xSubModel(memName);
                List.Add(memName, asce);
            }
            return asce;
        }

        /// <summary>
        /// A missing name gives a new sub-model that is not added to List.
        /// </summary>
        public xSubModel GetxSubModel(string name) {
            xSubModel asce = (xSubModel)base.Get(name);
            if (asce != null) return asce;
            else return new xSubModel(name);
        }

        /// <summary>
        /// Index 0 is FullModelName, so a combo box index i above 0 maps to name i - 1 of
        /// GetNameList.
        /// </summary>
        public string[] GetNameArrayForComboBox() {
            ArrayList names = new ArrayList();
            names.Add(FullModelName);
            names.AddRange(GetNameList());
            return StringUtil.ToStringArrayInList(names);
        }

        /// <summary>
        /// Returns 1 when added and 0 when an existing sub-model is overwritten in place. For an
        /// update, the copy handed to UndoProj.Replace must be made before xt.Set changes the
        /// stored object.
        /// </summary>
        public int UpdateOrAdd(xSubModel asce) {

            xSubModel xt = (xSubModel)List[asce.Name];
            if (xt == null) {
                if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Delete(asce);
                List.Add(asce.Name, asce);
                return 1;
            }
            if (DbScreen.UndoProj.CurrentListActive) DbScreen.UndoProj.Replace(new xSubModel(xt));
            xt.Set(asce);
            return 0;
        }

        /// <summary>
        /// Returns the difference count; 0 means nothing was written.
        /// </summary>
        public int WriteDataOnlyNeeded(bool warning) {
            DxSubModel ak = new DxSubModel();
            ak.ReadData();
            int no = NoOfDifferences(ak);
            if (no != 0) WriteData(warning);
            return no;
        }

        /// <summary>
        /// Unequal counts return the absolute difference at once, e.g. 6 against 4 gives 2. With
        /// equal counts, each key missing from the other list, or not EqualUnderDisplay, adds 1.
        /// </summary>
        public int NoOfDifferences(DxSubModel dxSubModel) {

            int sum = Math.Abs(List.Count - dxSubModel.List.Count);
            if (sum != 0) return sum;

            foreach (string key in List.GetKeyList()) {
                xSubModel asce2 = (xSubModel)dxSubModel.List[key];
                if (asce2 == null) sum++;
                else if (!((xSubModel)List[key]).EqualUnderDisplay(asce2)) sum++;
            }
            return sum;
        }

        /// <summary>
        /// Known elements fill the current sub-model, and unknown ones are ignored. The
        /// NodesWithModifiedFixity element is consumed by a nested loop, so its NodeFixity children
        /// never reach this switch.
        /// </summary>
        public override void ReadData0(XmlTextReader reader) {

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        switch (reader.Name) {
                            case "SubModel":
                                XSubModel = new xSubModel(GetAttribute(reader, "Name"));
                                break;
                            // Node names are stored exactly as split, while the name lists below
                            // go through GetExistingOnes first.
                            case "AdditionalNodes":
                                string g = GetElementText(reader);
                                XSubModel.AdditionalNodes = StringUtil.SplitToArray(g, ',');
                                break;
                            case "MemberNames":
                                ArrayList g1 = StringUtil.SplitToArray(GetElementText(reader), ',');
                                XSubModel.MemberNames = DbScreen.GenericMember.GetExistingOnes(g1);
                                break;
                            case "NodalForceNames":
                                ArrayList g2 = StringUtil.SplitToArray(GetElementText(reader), ',');
                                XSubModel.NodalForceNames = DbScreen.NodalForce.GetExistingOnes(g2);
                                break;
                            case "NodalDispNames":
                                ArrayList g3 = StringUtil.SplitToArray(GetElementText(reader), ',');
                                XSubModel.NodalDispNames = DbScreen.NodalForce.GetExistingOnes(g3);
                                break;
                            case "TemperatureForceNames":
                                ArrayList g4 = StringUtil.SplitToArray(GetElementText(reader), ',');
                                XSubModel.TemperatureForceNames = DbScreen.NodalForce.GetExistingOnes(g4);
                                break;
                            case "NodesWithModifiedFixity":
                                ReadNodesWithModifiedFixity(reader);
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
                        if (reader.Name.Equals("SubModel")) List.Add(XSubModel.Name, XSubModel);
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Reads until the closing NodesWithModifiedFixity element, so ReadData0 resumes after the
        /// whole block. Each NodeFixity text is "node,fixity"; the part after the comma is parsed
        /// by Bool6D, matching the b.ToString() written by WriteData.
        /// </summary>
        private void ReadNodesWithModifiedFixity(XmlTextReader reader) {

            while (reader.Read()) {
                switch (reader.NodeType) {
                    case XmlNodeType.Element:
                        if (reader.Name == ("NodeFixity")) {
                            string[] g = StringUtil.Split(GetElementText(reader), ',');
                            // Text that does not split into exactly two parts is skipped.
                            if (g != null && g.Length == 2) {
                                XSubModel.NodesWithModifiedFixity.Add(g[0], new Bool6D(g[1]));
                            }
                        }
                        break;
                    case XmlNodeType.EndElement:
                        if (reader.Name.Equals("NodesWithModifiedFixity")) return;
                        break;
                    default:
                        break;
                }
            }
        }

        public override int WriteData() { return WriteData(true); }

        /// <summary>
        /// Returns -1 when the overwrite is declined or the file cannot be opened. Otherwise it
        /// returns List.Count, which also counts unnamed sub-models that were skipped.
        /// </summary>
        public int WriteData(bool warning) {

            string fileName = GetDataFileName(DataFileName1);

            if (warning && File.Exists(fileName)) {
                DialogResult r1 = DialogResult.Yes;
                if (!r1.Equals(MessageUtil.Confirmation("Do you want to override the existing data file, \"" + fileName + "\"?"))) return -1;
            }
            WriteToTextFile wfile = new WriteToTextFile(fileName);
            StreamWriter sw = wfile.OpenFileToWriteAlways();
            if (sw == null) {
                MessageBox.Show("Fail to write data into file " + fileName);
                return -1;
            }
            wfile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            wfile.WriteLine("<SeaStarAnalysis>");

            foreach (xSubModel asce in List.GetValueList()) {

                if (asce.Name == null || asce.Name.Length == 0) continue;
                wfile.WriteLine("  <SubModel Name=\"" + asce.Name + "\">");

                // Empty lists are left out, so on reading those fields keep what the xSubModel
                // constructor gives them.
                if (asce.AdditionalNodes.Count > 0) {
                    wfile.WriteLine("    <AdditionalNodes>" + StringUtil.ToStringNoReturn(asce.AdditionalNodes, ',') + "</AdditionalNodes>");
                }
                if (asce.MemberNames.Count > 0) {
                    wfile.WriteLine("    <MemberNames>" + StringUtil.ToStringNoReturn(asce.MemberNames, ',') + "</MemberNames>");
                }
                if (asce.NodalForceNames.Count > 0) {
                    wfile.WriteLine("    <NodalForceNames>" + StringUtil.ToStringNoReturn(asce.NodalForceNames, ',') + "</NodalForceNames>");
                }
                if (asce.NodalDispNames.Count > 0) {
                    wfile.WriteLine("    <NodalDispNames>" + StringUtil.ToStringNoReturn(asce.NodalDispNames, ',') + "</NodalDispNames>");
                }
                if (asce.TemperatureForceNames.Count > 0) {
                    wfile.WriteLine("    <TemperatureForceNames>" + StringUtil.ToStringNoReturn(asce.TemperatureForceNames, ',') + "</TemperatureForceNames>");
                }
                // One NodeFixity line per node, as the key and Bool6D text joined by a comma,
                // which is the two-part form ReadNodesWithModifiedFixity expects.
                if (asce.NodesWithModifiedFixity.Count > 0) {
                    wfile.WriteLine("<NodesWithModifiedFixity>");
                    foreach (string key in asce.NodesWithModifiedFixity.GetKeyList()) {
                        Bool6D b = (Bool6D)asce.NodesWithModifiedFixity[key];
                        wfile.WriteLine(" <NodeFixity>" + key + "," + b.ToString() + "</NodeFixity>");
                    }
                    wfile.WriteLine("</NodesWithModifiedFixity>");
                }
                wfile.WriteLine("  </SubModel>");
            }
            wfile.WriteLine("</SeaStarAnalysis>");
            wfile.CloseFileToWrite();
            SetIsDataChanged(false);
            return List.Count;
        }

        /// <summary>
        /// Returns true only when the dialog yields a name not yet present and a sub-model with it
        /// is added through Replace. A cancel or an existing name gives false.
        /// </summary>
        public bool AddNewNTowerIdName() {

            string name = GetNewTowerIDdName();
            if (name == null) return false;

            xSubModel asce = (xSubModel)Get(name);
            if (asce == null) {
                asce = new xSubModel();
                asce.Name = name;
                Replace(asce);
                return true;
            }
            return false;
        }

        public string GetNewTowerIDdName() {

            FrmGetString fgs = new FrmGetString("Provide a Sub-Model ID Name");

            // Blank input reopens the dialog, and cancelling returns null. Non-empty input goes
            // through GroupBase.GetGroupName; an empty result or a name already present returns
            // null without asking again.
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
