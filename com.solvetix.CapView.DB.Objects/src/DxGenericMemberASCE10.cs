/*
 * Keeps per-member ASCE 10 code-check records, keyed by member name, and loads and saves them as
 * an XML file of Beam elements. Reading builds one record per Beam element in the GenMemCC field
 * and adds it to List at the closing tag. Writing emits only non-default records and, within each,
 * only the fields that differ from a freshly constructed record. Edits from the user interface go
 * through the UpdateOrAdd overloads, which record undo snapshots through DbScreen.UndoProj and
 * flag the data as changed. Selection and hiding test members of DbScreen.GenericMember against
 * record values, and the X-brace methods pair node-sharing or crossing X braces by geometry.
 */
using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using util = com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    /// <summary>
    /// Data In XML for xGenericMemberASCE10
    /// </summary>
    public class DxGenericMemberASCE10 : Dx
    {
        /// <summary>
        /// File name that WriteData hands to DbHasName.GetDataFileName to build the full path, and
        /// that GetDataFileName returns.
        /// </summary>
        public const string DataFileName1 = "ASCE10MemberCodeCheck.xml";
        /// <summary>
        /// Record under construction while ReadData0 runs. A Beam start tag replaces it and every
        /// child element writes into it, so child elements must follow a Beam start tag. It is
        /// added to List only at the matching Beam end tag.
        /// </summary>
        private xGenericMemberASCE10 GenMemCC;

        override public string GetDataFileName()
        {
            return DataFileName1;
        }

        public DxGenericMemberASCE10()
        {
        }
        /// <summary>
        /// Copies the given record through the copy constructor; a record of any other type makes
        /// the cast throw InvalidCastException.
        /// </summary>
        override public Object NewXmlRecord(IXmlRecord record)
        {
            return new xGenericMemberASCE10((xGenericMemberASCE10)record);
        }
        /// <summary>
        /// Returns the stored record for memName, or creates and stores a new one when Get finds
        /// none. Query methods below call this, so they can add default records as a side effect;
        /// WriteData later skips records for which IsAllDefault is true.
        /// </summary>
        public xGenericMemberASCE10 GetOrNew(string memName)
        {
            xGenericMemberASCE10 asce =(xGenericMemberASCE10) Get(memName);
            if (asce == null)
            {
                asce = new xGenericMemberASCE10(memName);
                List.Add(memName, asce);
            }
            return asce;
        }
        /// <summary>
        /// Get number of differences between two lists.
        /// </summary>
        /// <param name="dxMemberCC"></param>
        /// <returns>0 for no differences. Not 0 for the number of differences</returns>
        public int NoOfDifferences(DxGenericMemberASCE10 dxMemberCC)
        {
            // Only non-default records take part on either side, so a default record present in
            // one list and absent from the other counts as no difference.
            ArrayList list0 = new ArrayList();
            foreach (xGenericMemberASCE10 asce0 in List.GetValueList())
            {
                if (!asce0.IsAllDefault())
                {
                    list0.Add(asce0);
                }
            }
            // The other side is keyed by name for lookup; SortedList.Add throws ArgumentException
            // if two of its non-default records share a name.
            System.Collections.SortedList list1 = new System.Collections.SortedList();
            foreach (xGenericMemberASCE10 asce1 in dxMemberCC.List.GetValueList())
            {
                if (!asce1.IsAllDefault())
                {
                    list1.Add(asce1.Name, asce1);
                }
            }
            // Different counts end the comparison early. With 5 non-default records here and 3 in
            // dxMemberCC the result is 2, and no content is compared.
            int cnt = Math.Abs(list0.Count - list1.Count);
            if (cnt != 0)
            {
                return cnt;
            }
            // With equal counts, each record here adds 1 when no record of that name exists on the
            // other side (the SortedList indexer gives null) or when EqualUnderDisplay reports a
            // difference. A result of 0 means both sides hold the same names with equal values.
            foreach (xGenericMemberASCE10 asce0 in list0)
            {
                xGenericMemberASCE10 asce1 = (xGenericMemberASCE10)list1[asce0.Name];
                if (asce1 == null)
                {
                    ++cnt;
                }
                else
                {
                    if (!asce0.EqualUnderDisplay(asce1))
                    {
                        ++cnt;
                    }
                }
            }
            return cnt;
        }
        
        /// <summary>
        /// Unlike GetOrNew, a missing name yields a new record that is not added to List, so
        /// changes to it are not kept unless it is stored later.
        /// </summary>
        public xGenericMemberASCE10 GetxGenericMemberASCE10(string name)
        {
            xGenericMemberASCE10 mem0 = (xGenericMemberASCE10)Get(name);
            if (mem0 != null)
            {
                return mem0;
            }
            return new xGenericMemberASCE10(name);
        }

        /// <summary>
        /// Streams the XML file node by node, and element names outside the cases below are
        /// ignored. Any field missing from a Beam keeps whatever value the name constructor gives
        /// it. WriteData leaves out fields equal to those of a parameterless-constructed record, so
        /// the defaults of both constructors decide what an omitted field reads back as.
        /// </summary>
        override public void ReadData0(XmlTextReader reader)
        {
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        switch (reader.Name)
                        {
                            case "Beam":
                                // A Beam start tag begins a new record named by its Name
                                // attribute. The previous record is not touched again, because it
                                // was already added to List at its end tag.
                                GenMemCC = new xGenericMemberASCE10(GetAttribute(reader, "Name"));
                                break;
                            case "Member_Type":
                                GenMemCC.MemberType = GetElementInt(reader);
                                break;
                            case "Concentric_Load_Code":
                                GenMemCC.ConcentricLoadCode = GetElementInt(reader);
                                break;
                            case "Restraint_Code":
                                GenMemCC.RestraintCode = GetElementInt(reader);
                                break;
                            case "Special_Check":
                                GenMemCC.SpecialCheckType = GetElementInt(reader);
                                break;
                            case "JMirrorToI":
                                GenMemCC.JMirrorToI = GetElementInt(reader);
                                break;
                            case "Fu2Fy":
                                GenMemCC.Fu2Fy = GetElementDouble(reader);
                                break;
                            case "AssociatedXBrace":
                                GenMemCC.AssociatedXBraceName = GetElementText(reader);
                                break;
                            // I_ and J_ elements fill the ConnectionI and ConnectionJ parts of the
                            // record with the same set of values, one set per end. Element names
                            // here must match those WriteData emits, including names that differ
                            // from the property spelling, such as I_fDistanceToEdge for
                            // fDistanceToToEdge.
                            case "I_Connection_Side":
                                GenMemCC.ConnectionI.ConnectionSide = GetElementInt(reader);
                                break;
                            case "I_Auto":
                                GenMemCC.ConnectionI.AutoComputeCode = GetElementInt(reader);
                                break;
                            case "I_An2Ag":
                                GenMemCC.ConnectionI.An2Ag = GetElementDouble(reader);
                                break;
                            case "I_Av":
                                GenMemCC.ConnectionI.Av = GetElementDouble(reader);
                                break;
                            case "I_At":
                                GenMemCC.ConnectionI.At = GetElementDouble(reader);
                                break;
                            case "I_Configuration":
                                GenMemCC.ConnectionI.ConfiguerationType = GetElementInt(reader);
                                break;
                            case "I_Bolt_Type":
                                GenMemCC.ConnectionI.BoltType = GetElementInt(reader);
                                break;
                            case "I_Bolt_Diam_Type":
                                GenMemCC.ConnectionI.BoltDiamType = GetElementInt(reader);
                                break;
                            case "I_Dh":
                                GenMemCC.ConnectionI.Dh = GetElementDouble(reader);
                                break;
                            case "I_De":
                                GenMemCC.ConnectionI.De = GetElementDouble(reader);
                                break;
                            case "I_No_Of_Rows":
                                GenMemCC.ConnectionI.NoOfRows = GetElementInt(reader);
                                break;
                            case "I_No_Of_Bolts":
                                GenMemCC.ConnectionI.NoOfBolts = GetElementInt(reader);
                                break;
                            case "I_Stagger":
                                GenMemCC.ConnectionI.Staggered = GetElementInt(reader);
                                break;
                            case "I_fDistanceToEdge":
                                GenMemCC.ConnectionI.fDistanceToToEdge = GetElementDouble(reader);
                                break;
                            case "I_eDistanceToEnd":
                                GenMemCC.ConnectionI.eDistanceToEnd = GetElementDouble(reader);
                                break;
                            case "I_gTransverse":
                                GenMemCC.ConnectionI.g1Transvere = GetElementDouble(reader);
                                break;
                            case "I_sLongitudinal":
                                GenMemCC.ConnectionI.s1Longitudinal = GetElementDouble(reader);
                                break;
                            case "J_Connection_Side":
                                GenMemCC.ConnectionJ.ConnectionSide = GetElementInt(reader);
                                break;
                            case "J_Auto":
                                GenMemCC.ConnectionJ.AutoComputeCode = GetElementInt(reader);
                                break;
                            case "J_An2Ag":
                                GenMemCC.ConnectionJ.An2Ag = GetElementDouble(reader);
                                break;
                            case "J_Av":
                                GenMemCC.ConnectionJ.Av = GetElementDouble(reader);
                                break;
                            case "J_At":
                                GenMemCC.ConnectionJ.At = GetElementDouble(reader);
                                break;
                            case "J_Configuration":
                                GenMemCC.ConnectionJ.ConfiguerationType = GetElementInt(reader);
                                break;
                            case "J_Bolt_Type":
                                GenMemCC.ConnectionJ.BoltType = GetElementInt(reader);
                                break;
                            case "J_Bolt_Diam_Type":
                                GenMemCC.ConnectionJ.BoltDiamType = GetElementInt(reader);
                                break;
                            case "J_Dh":
                                GenMemCC.ConnectionJ.Dh = GetElementDouble(reader);
                                break;
                            case "J_De":
                                GenMemCC.ConnectionJ.De = GetElementDouble(reader);
                                break;
                            case "J_No_Of_Rows":
                                GenMemCC.ConnectionJ.NoOfRows = GetElementInt(reader);
                                break;
                            case "J_No_Of_Bolts":
                                GenMemCC.ConnectionJ.NoOfBolts = GetElementInt(reader);
                                break;
                            case "J_Stagger":
                                GenMemCC.ConnectionJ.Staggered = GetElementInt(reader);
                                break;
                            case "J_fDistanceToEdge":
                                GenMemCC.ConnectionJ.fDistanceToToEdge = GetElementDouble(reader);
                                break;
                            case "J_eDistanceToEnd":
                                GenMemCC.ConnectionJ.eDistanceToEnd = GetElementDouble(reader);
                                break;
                            case "J_gTransverse":
                                GenMemCC.ConnectionJ.g1Transvere = GetElementDouble(reader);
                                break;
                            case "J_sLongitudinal":
                                GenMemCC.ConnectionJ.s1Longitudinal = GetElementDouble(reader);
                                break;
                        }//End of node Name switch
                        break;//End of XmlNodeType.Element case

                    // A text node with a non-empty node name is reported to the user in a message
                    // box, and reading then continues.
                    case XmlNodeType.Text:
                        if (reader.Name != null && reader.Name.Length > 0)
                        {
                            MessageBox.Show("Bad data" + reader.Name);
                        }
                        break;
                    // The record enters List only at its closing Beam tag, after all of its child
                    // elements have been applied, and it is keyed by the record's Name.
                    case XmlNodeType.EndElement:
                        if (reader.Name.Equals("Beam"))
                        {
                            List.Add(GenMemCC.Name, GenMemCC);
                        }
                        break;

                }//end of node type switch
            }//End of reader
        }

        /// <summary>
        /// Write data only if needed
        /// </summary>
        /// <param name="warning">true to display a message box to confirm the writing</param>
        /// <returns>number of differences</returns>
        public int WriteDataOnlyNeeded(bool warning)
        {
            // Loads the copy currently saved on disk into a separate instance through ReadData and
            // compares against it. The records of this instance are left untouched.
            DxGenericMemberASCE10 dxMemberCC0 = new DxGenericMemberASCE10();
            dxMemberCC0.ReadData();

            // The difference count is returned even when WriteData writes nothing because the user
            // declines the overwrite prompt. A result of 0 means no write was attempted.
            int cnt = NoOfDifferences(dxMemberCC0);
            if (cnt != 0)
            {
                WriteData(warning);
            }
            return cnt;
        }

        /// <summary>
        /// The parameterless override always asks before overwriting an existing file.
        /// </summary>
        public override int WriteData()
        {
            return WriteData(true);
        }
        public int WriteData(bool warning)
        {
            // Returns -1 without touching the file when warning is true, the file exists and the
            // user answers anything but Yes. With warning false, an existing file is overwritten
            // without asking.
            string path = DbHasName.GetDataFileName(DataFileName1);
            if (warning && File.Exists(path))
            {
                if (!DialogResult.Yes.Equals(util.MessageUtil.Confirmation("Do you want to override the existing data file, \"" + path + "\"?")))
                {
                    return -1;
                }
            }

            // The file is opened for writing unconditionally and rewritten from scratch, with the
            // XML declaration and the ASCE10MemberCodeCheck root element around the Beam entries.
            util.WriteToTextFile dxFile = new util.WriteToTextFile(path);
            dxFile.OpenFileToWriteAlways();

            dxFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            dxFile.WriteLine("<ASCE10MemberCodeCheck>");
            // RemoveEmptyRecords runs before the loop. Records that are all default or have a null
            // or empty name are still skipped below, so they never reach the file.
            RemoveEmptyRecords();
            // A freshly constructed record serves as the baseline: each field is written only when
            // it differs from this record's value. This keeps the file short and lets ReadData0
            // fill omitted fields from its own constructor.
            xGenericMemberASCE10 asce1 = new xGenericMemberASCE10();
            foreach (xGenericMemberASCE10 asce0 in List.GetValueList())
            {
                if (!asce0.IsAllDefault() && asce0.Name != null && asce0.Name.Length != 0)
                {
                    // Names are XML-escaped, so a name containing characters such as & or < reads
                    // back as written.
                    dxFile.WriteLine("  <Beam Name=\"" + System.Security.SecurityElement.Escape(asce0.Name) + "\">");
                    if (asce0.MemberType != asce1.MemberType)
                    {
                        dxFile.WriteLine("    <Member_Type>" + asce0.MemberType + "</Member_Type>");
                    }
                    if (asce0.ConcentricLoadCode != asce1.ConcentricLoadCode)
                    {
                        dxFile.WriteLine("    <Concentric_Load_Code>" + asce0.ConcentricLoadCode + "</Concentric_Load_Code>");
                    }
                    if (asce0.RestraintCode != asce1.RestraintCode)
                    {
                        dxFile.WriteLine("    <Restraint_Code>" + asce0.RestraintCode + "</Restraint_Code>");
                    }
                    if (asce0.SpecialCheckType != asce1.SpecialCheckType)
                    {
                        dxFile.WriteLine("    <Special_Check>" + asce0.SpecialCheckType + "</Special_Check>");
                    }
                    if (asce0.JMirrorToI != asce1.JMirrorToI)
                    {
                        dxFile.WriteLine("    <JMirrorToI>" + asce0.JMirrorToI + "</JMirrorToI>");
                    }
                    // Fu2Fy is compared with the literal 1.4 rather than with the baseline record,
                    // so a value of exactly 1.4 is never written. Numbers here become text through
                    // string concatenation, which uses the current culture's format.
                    if (asce0.Fu2Fy != 1.4)
                    {
                        dxFile.WriteLine("    <Fu2Fy>" + asce0.Fu2Fy + "</Fu2Fy>");
                    }
                    // The associated brace is written only when it has non-blank text, and it is
                    // escaped the same way as the Beam name.
                    if (asce0.AssociatedXBraceName != null && asce0.AssociatedXBraceName.Trim().Length > 0)
                    {
                        dxFile.WriteLine("    <AssociatedXBrace>" + System.Security.SecurityElement.Escape(asce0.AssociatedXBraceName) + "</AssociatedXBrace>");
                    }
                    if (asce0.ConnectionI.ConnectionSide != asce1.ConnectionI.ConnectionSide)
                    {
                        dxFile.WriteLine("    <I_Connection_Side>" + asce0.ConnectionI.ConnectionSide + "</I_Connection_Side>");
                    }
                    if (asce0.ConnectionI.AutoComputeCode != asce1.ConnectionI.AutoComputeCode)
                    {
                        dxFile.WriteLine("    <I_Auto>" + asce0.ConnectionI.AutoComputeCode + "</I_Auto>");
                    }
                    if (asce0.ConnectionI.An2Ag != asce1.ConnectionI.An2Ag)
                    {
                        dxFile.WriteLine("    <I_An2Ag>" + asce0.ConnectionI.An2Ag + "</I_An2Ag>");
                    }
                    if (asce0.ConnectionI.Av != asce1.ConnectionI.Av)
                    {
                        dxFile.WriteLine("    <I_Av>" + asce0.ConnectionI.Av + "</I_Av>");
                    }
                    if (asce0.ConnectionI.At != asce1.ConnectionI.At)
                    {
                        dxFile.WriteLine("    <I_At>" + asce0.ConnectionI.At + "</I_At>");
                    }
                    if (asce0.ConnectionI.ConfiguerationType != asce1.ConnectionI.ConfiguerationType)
                    {
                        dxFile.WriteLine("    <I_Configuration>" + asce0.ConnectionI.ConfiguerationType + "</I_Configuration>");
                    }
                    if (asce0.ConnectionI.BoltType != asce1.ConnectionI.BoltType)
                    {
                        dxFile.WriteLine("    <I_Bolt_Type>" + asce0.ConnectionI.BoltType + "</I_Bolt_Type>");
                    }
                    if (asce0.ConnectionI.BoltDiamType != asce1.ConnectionI.BoltDiamType)
                    {
                        dxFile.WriteLine("    <I_Bolt_Diam_Type>" + asce0.ConnectionI.BoltDiamType + "</I_Bolt_Diam_Type>");
                    }
                    if (asce0.ConnectionI.Dh != asce1.ConnectionI.Dh)
                    {
                        dxFile.WriteLine("    <I_Dh>" + asce0.ConnectionI.Dh + "</I_Dh>");
                    }
                    if (asce0.ConnectionI.De != asce1.ConnectionI.De)
                    {
                        dxFile.WriteLine("    <I_De>" + asce0.ConnectionI.De + "</I_De>");
                    }
                    if (asce0.ConnectionI.NoOfRows != asce1.ConnectionI.NoOfRows)
                    {
                        dxFile.WriteLine("    <I_No_Of_Rows>" + asce0.ConnectionI.NoOfRows + "</I_No_Of_Rows>");
                    }
                    if (asce0.ConnectionI.NoOfBolts != asce1.ConnectionI.NoOfBolts)
                    {
                        dxFile.WriteLine("    <I_No_Of_Bolts>" + asce0.ConnectionI.NoOfBolts + "</I_No_Of_Bolts>");
                    }
                    if (asce0.ConnectionI.Staggered != asce1.ConnectionI.Staggered)
                    {
                        dxFile.WriteLine("    <I_Stagger>" + asce0.ConnectionI.Staggered + "</I_Stagger>");
                    }
                    if (asce0.ConnectionI.fDistanceToToEdge != asce1.ConnectionI.fDistanceToToEdge)
                    {
                        dxFile.WriteLine("    <I_fDistanceToEdge>" + asce0.ConnectionI.fDistanceToToEdge + "</I_fDistanceToEdge>");
                    }
                    if (asce0.ConnectionI.eDistanceToEnd != asce1.ConnectionI.eDistanceToEnd)
                    {
                        dxFile.WriteLine("    <I_eDistanceToEnd>" + asce0.ConnectionI.eDistanceToEnd + "</I_eDistanceToEnd>");
                    }
                    if (asce0.ConnectionI.g1Transvere != asce1.ConnectionI.g1Transvere)
                    {
                        dxFile.WriteLine("    <I_gTransverse>" + asce0.ConnectionI.g1Transvere + "</I_gTransverse>");
                    }
                    if (asce0.ConnectionI.s1Longitudinal != asce1.ConnectionI.s1Longitudinal)
                    {
                        dxFile.WriteLine("    <I_sLongitudinal>" + asce0.ConnectionI.s1Longitudinal + "</I_sLongitudinal>");
                    }

                    if (asce0.ConnectionJ.ConnectionSide != asce1.ConnectionJ.ConnectionSide)
                    {
                        dxFile.WriteLine("    <J_Connection_Side>" + asce0.ConnectionJ.ConnectionSide + "</J_Connection_Side>");
                    }
                    if (asce0.ConnectionJ.AutoComputeCode != asce1.ConnectionJ.AutoComputeCode)
                    {
                        dxFile.WriteLine("    <J_Auto>" + asce0.ConnectionJ.AutoComputeCode + "</J_Auto>");
                    }
                    if (asce0.ConnectionJ.An2Ag != asce1.ConnectionJ.An2Ag)
                    {
                        dxFile.WriteLine("    <J_An2Ag>" + asce0.ConnectionJ.An2Ag + "</J_An2Ag>");
                    }
                    if (asce0.ConnectionJ.Av != asce1.ConnectionJ.Av)
                    {
                        dxFile.WriteLine("    <J_Av>" + asce0.ConnectionJ.Av + "</J_Av>");
                    }
                    if (asce0.ConnectionJ.At != asce1.ConnectionJ.At)
                    {
                        dxFile.WriteLine("    <J_At>" + asce0.ConnectionJ.At + "</J_At>");
                    }
                    if (asce0.ConnectionJ.ConfiguerationType != asce1.ConnectionJ.ConfiguerationType)
                    {
                        dxFile.WriteLine("    <J_Configuration>" + asce0.ConnectionJ.ConfiguerationType + "</J_Configuration>");
                    }
                    if (asce0.ConnectionJ.BoltType != asce1.ConnectionJ.BoltType)
                    {
                        dxFile.WriteLine("    <J_Bolt_Type>" + asce0.ConnectionJ.BoltType + "</J_Bolt_Type>");
                    }
                    if (asce0.ConnectionJ.BoltDiamType != asce1.ConnectionJ.BoltDiamType)
                    {
                        dxFile.WriteLine("    <J_Bolt_Diam_Type>" + asce0.ConnectionJ.BoltDiamType + "</J_Bolt_Diam_Type>");
                    }
                    if (asce0.ConnectionJ.Dh != asce1.ConnectionJ.Dh)
                    {
                        dxFile.WriteLine("    <J_Dh>" + asce0.ConnectionJ.Dh + "</J_Dh>");
                    }
                    if (asce0.ConnectionJ.De != asce1.ConnectionJ.De)
                    {
                        dxFile.WriteLine("    <J_De>" + asce0.ConnectionJ.De + "</J_De>");
                    }
                    if (asce0.ConnectionJ.NoOfRows != asce1.ConnectionJ.NoOfRows)
                    {
                        dxFile.WriteLine("    <J_No_Of_Rows>" + asce0.ConnectionJ.NoOfRows + "</J_No_Of_Rows>");
                    }
                    if (asce0.ConnectionJ.NoOfBolts != asce1.ConnectionJ.NoOfBolts)
                    {
                        dxFile.WriteLine("    <J_No_Of_Bolts>" + asce0.ConnectionJ.NoOfBolts + "</J_No_Of_Bolts>");
                    }
                    if (asce0.ConnectionJ.Staggered != asce1.ConnectionJ.Staggered)
                    {
                        dxFile.WriteLine("    <J_Stagger>" + asce0.ConnectionJ.Staggered + "</J_Stagger>");
                    }
                    if (asce0.ConnectionJ.fDistanceToToEdge != asce1.ConnectionJ.fDistanceToToEdge)
                    {
                        dxFile.WriteLine("    <J_fDistanceToEdge>" + asce0.ConnectionJ.fDistanceToToEdge + "</J_fDistanceToEdge>");
                    }
                    if (asce0.ConnectionJ.eDistanceToEnd != asce1.ConnectionJ.eDistanceToEnd)
                    {
                        dxFile.WriteLine("    <J_eDistanceToEnd>" + asce0.ConnectionJ.eDistanceToEnd + "</J_eDistanceToEnd>");
                    }
                    if (asce0.ConnectionJ.g1Transvere != asce1.ConnectionJ.g1Transvere)
                    {
                        dxFile.WriteLine("    <J_gTransverse>" + asce0.ConnectionJ.g1Transvere + "</J_gTransverse>");
                    }
                    if (asce0.ConnectionJ.s1Longitudinal != asce1.ConnectionJ.s1Longitudinal)
                    {
                        dxFile.WriteLine("    <J_sLongitudinal>" + asce0.ConnectionJ.s1Longitudinal + "</J_sLongitudinal>");
                    }

                    dxFile.WriteLine("  </Beam>");
                }
            }
            dxFile.WriteLine("</ASCE10MemberCodeCheck>");
            // After the file is closed the data is marked unchanged. The return value is the count
            // of all records in List, which can exceed the number of Beam elements written.
            dxFile.CloseFileToWrite();
            SetIsDataChanged(false);
            return List.Count;
        }
        /// <summary>
        /// Update existing or Add if non-existent
        /// </summary>
        public int UpdateOrAdd(string memName, int parameterType, int value1, Undo undo)
        {
            // changed is what this method returns. For the X connection choice it is the
            // AssignXBraces result (1 when a partner was linked, 0 otherwise); for any other
            // parameter it is whatever xx.Update returns.
            int changed = 0;
            xGenericMemberASCE10 xx = GetOrNew(memName);

            // Snapshot taken before any change, so the undo entry restores the record as it was.
            // It is handed to undo even when nothing changed.
            xGenericMemberASCE10 xxRecord = new xGenericMemberASCE10(xx);

            // Choosing X for the I-end connection side is routed to AssignXBraces, which looks for
            // a partner brace by geometry, instead of going through xx.Update.
            if ((int)GenericMemberASCE10.ParameterType.ConnectionI == parameterType &&
                (int)GenericMemberASCE10.ConnectionISideType.X == value1)
            {
                changed = AssignXBraces(xx);
            }
            else
            {
                changed = xx.Update(parameterType, value1);
            }
            
            if (undo != null)
            {
                undo.Replace(xxRecord);
            }
            // The data is flagged as changed on every call, whatever changed holds.
            SetIsDataChanged(true);
            return changed;
        }

        /// <summary>
        /// Update or Add
        /// </summary>
        /// <returns>0 for an update, 1 for an addition</returns>
        public int UpdateOrAdd(xGenericMemberASCE10 asce)
        {
            // A null lookup result is treated as an unknown name. The given object itself is then
            // stored and 1 is returned, with a Delete undo entry so that undoing removes it.
            xGenericMemberASCE10 asce1 = (xGenericMemberASCE10)List[asce.Name];
            if (asce1 == null)
            {
                if (DbScreen.UndoProj.CurrentListActive)
                {
                    DbScreen.UndoProj.Delete(asce);
                }
                List.Add(asce.Name, asce);
                return 1;
            }
            else
            {
                // For an existing name, the stored instance keeps its identity and takes the new
                // values through Set, after a copy of its old values is saved for undo. Undo is
                // recorded only while DbScreen.UndoProj has an active current list.
                if (DbScreen.UndoProj.CurrentListActive)
                {
                    DbScreen.UndoProj.Replace(new xGenericMemberASCE10(asce1));
                }
                asce1.Set(asce);
                return 0;
            }
        }
        public int Select(string parameterLabel, int value1, bool selectUnmatched, int cmbAction)
        {
            // GetLabelAndType maps the label to a parameter type in pair.Val. A negative type
            // makes every label-based method here return -2 before anything changes.
            com.solvetix.Objects.StringIntPair pair = GenericMemberASCE10.GetLabelAndType(parameterLabel, value1);
            if (pair.Val < 0) { return -2; }
            int cnt = 0;
            IList list = DbScreen.GenericMember.GetList().GetValueList();

            // cmbAction 2 or 3 adds to the current selection; any other value clears the selection
            // first.
            if (cmbAction != 2 && cmbAction != 3)
            {
                DbScreen.GenericMember.ClearCurrentSelect();
            }
            foreach (DrGenericMember mem in list)
            {
                // Only members not already selected are tested, so cnt counts newly selected
                // members. selectUnmatched flips the test so that members which do not match are
                // picked instead. GetOrNew adds a default record for any member without one.
                if (!mem.QuerySelected)
                {
                    if (GetOrNew(mem.Name).IsMatched(pair.Val, value1) != selectUnmatched)
                    {
                        mem.QuerySelected = true;
                        ++cnt;
                    }
                }
            }
            DbScreen.NewDraw_Default();
            return cnt;
        }
        public int SelectFromSelections(string parameterLabel, int value1, int cmbAction)
        {
            com.solvetix.Objects.StringIntPair pair = GenericMemberASCE10.GetLabelAndType(parameterLabel, value1);
            if (pair.Val < 0) { return -2; }
            int cnt = 0;
            
            foreach (DrGenericMember mem in DbScreen.GenericMember.GetSelectedList())
            {
                bool match = GetOrNew(mem.Name).IsMatched(pair.Val, value1);
                // Works only on the current selection. cmbAction 4 keeps just the matching members
                // selected, any other value keeps just the non-matching ones, and cnt counts the
                // members left selected. Example: with 5 selected and 2 matching, cmbAction 4
                // leaves 2 selected and returns 2; any other value leaves 3 and returns 3.
                if (cmbAction == 4)
                {//Reselect
                    mem.QuerySelected = match;
                    if (match) { ++cnt; }
                }
                else
                {//De-Select
                    mem.QuerySelected = !match;
                    if (!match) { ++cnt; }
                }
            }
            DbScreen.NewDraw_Default();
            return cnt;
        }

        public int Hide(string parameterLabel, int value1, bool visible)
        {
            com.solvetix.Objects.StringIntPair pair = GenericMemberASCE10.GetLabelAndType(parameterLabel, value1);
            if (pair.Val < 0) { return -2; }
            int cnt = 0;
            ArrayList list = DbScreen.GenericMember.GetSelectedList();
            // One undo group is opened for the whole call and closed by AddToUndoList, even when
            // no member matched.
            DbScreen.UndoProj.InitializeCurrentList("Hide");

            foreach (DrGenericMember mem in list)
            {
                if (GetOrNew(mem.Name).IsMatched(pair.Val, value1))
                {
                    // A copy of the member is stored for undo before its visibility changes. Only
                    // matching members in the current selection are touched, and the scene is
                    // redrawn only when at least one changed.
                    DbScreen.UndoProj.Replace(new DrGenericMember(mem));
                    mem.Visible = visible;
                    ++cnt;
                }
            }
            DbScreen.UndoProj.AddToUndoList();
            if (cnt > 0)
            {
                DbScreen.NewDraw();
            }
            return cnt;
        }
        public int UpdateOrAdd(ArrayList members, string parameterLabel, int value1)
        {
            // Returns 0 after telling the user when nothing is selected, -2 for an unknown label,
            // and -1 when IsGoodToReplace returns false.
            if (members.Count == 0)
            {
                MessageBox.Show("No members are selected for the update.");
                return 0;
            }
            com.solvetix.Objects.StringIntPair pair = GenericMemberASCE10.GetLabelAndType(parameterLabel, value1);
            if (pair.Val < 0) { return -2; }
            if (!Dx.IsGoodToReplace(parameterLabel, pair.Name, DbHasName.GetSelectedListName(members)))
            {
                return -1;
            }

            if (members.Count == 2 &&
                (int)GenericMemberASCE10.ParameterType.ConnectionI == pair.Val &&
                (int)GenericMemberASCE10.ConnectionISideType.X == value1)
            {//Auto assign two X brace at the same time.
                DrGenericMember mem0 = (DrGenericMember)members[0];
                DrGenericMember mem1 = (DrGenericMember)members[1];
                if (mem0.NodeI.Equals(mem1.NodeI) || mem0.NodeI.Equals(mem1.NodeJ) ||
                    mem0.NodeJ.Equals(mem1.NodeI) || mem0.NodeJ.Equals(mem1.NodeJ))
                {
                    xGenericMemberASCE10 asce0 = GetOrNew(mem0.Name);
                    xGenericMemberASCE10 asce1 = GetOrNew(mem1.Name);

                    if ((int)GenericMemberASCE10.MemberTypeType.XBrace == asce0.MemberType &&
                        (int)GenericMemberASCE10.MemberTypeType.XBrace == asce1.MemberType)
                    {
                        asce0.AssociatedXBraceName = mem1.Name;
                        asce1.AssociatedXBraceName = mem0.Name;
                        SetIsDataChanged(true);
                        return 2;
                    }
                }
            }

            // The bulk overload returns the members that changed. The end-release follow-up runs
            // only when some changed and the parameter is the restraint code.
            int cnt = UpdateOrAdd(members, pair.Val, value1).Count;
            if (cnt > 0 && (int)GenericMemberASCE10.ParameterType.RestraintCode == pair.Val)
            {
                // Leg and Other restraint codes ask to clear all six end-release flags at both
                // ends and then return right away. Redundant asks for flags (false, false, false,
                // false, true, true) at both ends. Any other restraint code leaves end releases
                // alone.
                if ((int)GenericMemberASCE10.RestraintCodeType.Leg == value1)
                {
                    UpdateMembersTo(members, new com.solvetix.Objects.Bool6D(false, false, false, false, false, false),
                        new com.solvetix.Objects.Bool6D(false, false, false, false, false, false),
                        "Leg Members", "the No End Release condition");
                    return cnt;
                }
                else if ((int)GenericMemberASCE10.RestraintCodeType.Other == value1)
                {
                    UpdateMembersTo(members, new com.solvetix.Objects.Bool6D(false, false, false, false, false, false),
                        new com.solvetix.Objects.Bool6D(false, false, false, false, false, false),
                        "Other Members", "the No End Release condition");
                    return cnt;
                }
                else if ((int)GenericMemberASCE10.RestraintCodeType.Redundant == value1)
                {
                    UpdateMembersTo(members, new com.solvetix.Objects.Bool6D(false, false, false, false, true, true),
                        new com.solvetix.Objects.Bool6D(false, false, false, false, true, true),
                        "Redundant Members", "the Moment End Release condition");
                }
            }

            return cnt;
        }
        /// <param name="memberMsg">"Leg Members"</param>
        /// <param name="message">"the No End Release condition"</param>
        private void UpdateMembersTo(ArrayList members, com.solvetix.Objects.Bool6D endi, com.solvetix.Objects.Bool6D endj, string memberMsg, string message)
        {
            ArrayList list = new ArrayList();
            foreach (DrGenericMember mem in members)
            {
                if (!mem.CanI.EndRelease.Equals(endi) || !mem.CanJ.EndRelease.Equals(endj))
                {
                    list.Add(mem);
                }
            }
            bool confirmed = false;
            if (list.Count > 0)
            {
                confirmed =
                DialogResult.Yes.Equals(
                    util.MessageUtil.Confirmation("Do you want update the fixity end conditions of the following " +
                        memberMsg + " to be '" + message + "': " + DbHasName.GetSelectedListName(members) + "?"));
            }
            if (confirmed)
            {
                DbScreen.UndoProj.InitializeCurrentList("Update Members");
                foreach (DrGenericMember mem0 in list)
                {
                    // The copy is taken before editing so that undo can restore the old end
                    // releases. After both ends are set, ConvertMemberCansToList is called before
                    // the member is handed to Replace.
                    DrGenericMember mem1 = new DrGenericMember(mem0);
                    mem0.CanI.EndRelease.Set(endi);
                    mem0.CanJ.EndRelease.Set(endj);
                    DbScreen.GenericMember.dbMemberCan.ConvertMemberCansToList(mem0);

                    // The undo entry is recorded only when Replace returns true.
                    if (DbScreen.GenericMember.Replace(mem0))
                    {
                        DbScreen.UndoProj.Replace(mem1);
                    }
                }
                DbScreen.UndoProj.AddToUndoList();
                DbScreen.NewDraw();
            }
        }
        public ArrayList UpdateOrAdd(ArrayList members, int parameterType, int value1)
        {
            ArrayList list = new ArrayList();
            ArrayList changeErrorList = new ArrayList();
            // One undo group covers all members. Each record is updated through
            // DbScreen.DxMemberASCE10 rather than through this instance, with DbScreen.UndoProj
            // collecting the snapshots.
            DbScreen.UndoProj.InitializeCurrentList ("Update or Add");
            foreach (DrGenericMember mem in members)
            {
                double changed = DbScreen.DxMemberASCE10.UpdateOrAdd(mem.Name, parameterType, value1, 
                    DbScreen.UndoProj);
                // A negative result puts the member on the error list, a positive one puts it on
                // the changed list, and zero puts it on neither. Both lists go to ShowMessage, and
                // only the changed list is returned.
                if (changed < 0.0)
                {
                    changeErrorList.Add(mem);
                }
                else if (changed > 0.0)
                {
                    list.Add(mem);
                }
            }
            DbScreen.UndoProj.AddToUndoList();
            DbHasName.ShowMessage(changeErrorList, list);
            if (list.Count > 0)
            {
                DbScreen.NewDraw();
            }
            return list;
        }
        /// <summary>
        /// Marks matching members as selected without clearing earlier selections and returns how
        /// many matched; already selected members that match are counted again. GetOrNew adds a
        /// record for each member without one, and the scene is redrawn whatever the count.
        /// </summary>
        public int Select(IList members, int parameterType, int value1)
        {
            xGenericMemberASCE10 asce = new xGenericMemberASCE10();
            int cnt = 0;
            foreach (DrGenericMember mem in members)
            {
                if (GetOrNew(mem.Name).IsMatched(parameterType, value1))
                {
                    mem.QuerySelected = true;
                    ++cnt;
                }
            }
            DbScreen.NewDraw();
            return cnt;
        }

        /// <summary>
        /// Compares one field of asce with value1, read through its getter where one exists, for
        /// the five handled parameter types; any other type gives false.
        /// </summary>
        public bool IsSelected(DrGenericMember gm, xGenericMemberASCE10 asce, int parameterType, int value1)
        {
            bool sel = false;
            switch (parameterType)
            {
                case (int)xGenericMemberASCE10.ParameterType.MemberType:
                    sel = (asce.MemberType == value1);
                    break;
                case (int)xGenericMemberASCE10.ParameterType.ConcentricLoad:
                    sel = (asce.GetConcentricLoadCode() == value1);
                    break;
                case (int)xGenericMemberASCE10.ParameterType.RestraintCode:
                    sel = (asce.GetRestraintCode() == value1);
                    break;
                case (int)xGenericMemberASCE10.ParameterType.ConnectionI:
                    sel = (asce.GetConnectionSideI() == value1);
                    break;
                case (int)xGenericMemberASCE10.ParameterType.ConnectionJ:
                    sel = (asce.GetConnectionSideJ() == value1);
                    break;
            }
            return sel;
        }

        /// <summary>
        /// Assign X Braces based on geometry for all selected X braces
        /// </summary>
        public void AssignXBraces(ArrayList members)
        {
            // All changes made through this call share one undo group.
            DbScreen.UndoProj.InitializeCurrentList("Assign X Braces");
            foreach (DrGenericMember mem0 in members)
            {
                xGenericMemberASCE10 asce0 = GetOrNew(mem0.Name);
                // When a partner is found for asce0, the partner gets a back link only if it has
                // none yet, and only then is a copy of the partner saved for undo. A partner
                // already linked elsewhere keeps its link.
                if (AssignXBraces(asce0) > 0)
                {
                    xGenericMemberASCE10 asce1 = GetOrNew(asce0.AssociatedXBraceName);
                    if (asce1.AssociatedXBraceName == null)
                    {
                        DbScreen.UndoProj.Replace(new xGenericMemberASCE10(asce1));
                        asce1.AssociatedXBraceName = asce0.Name;
                    }
                }
            }
            DbScreen.UndoProj.AddToUndoList();
        }

        /// <summary>
        /// Assing the associated X brace
        /// </summary>
        /// <returns>1 for changed, 0 for not changed</returns>
        public int AssignXBraces(xGenericMemberASCE10 asce0)
        {
            // Returns 0 at once for a record that is already linked, even to a blank name, and for
            // a record whose member type is not X brace. Only unlinked X braces are searched.
            if (asce0.AssociatedXBraceName != null)
            {
                return 0;
            }
            if ((int)GenericMemberASCE10.MemberTypeType.XBrace != asce0.MemberType)
            {
                return 0;
            }

            //The original generic member is too small to have meaningful length.
            //That is the reason to get generic memeber from the database directly.
            DrGenericMember mem0 = (DrGenericMember)DbGenericMember.List[asce0.Name];

            // Candidates are sorted into three lists: X braces meeting mem0 at end I, those
            // meeting it at end J, and those crossing mem0 between its ends.
            ArrayList listI = new ArrayList();
            ArrayList listJ = new ArrayList();
            ArrayList listIJ = new ArrayList();

            foreach (DrGenericMember mem1 in DbScreen.GenericMember.GetList().GetValueList())
            {
                if (mem0.Name.Equals(mem1.Name))
                {
                    continue;
                }
                // Each other member is checked through GetOrNew, which stores a default record for
                // any member that has none. Only X braces go further.
                if ((int)GenericMemberASCE10.MemberTypeType.XBrace != GetOrNew(mem1.Name).MemberType)
                {
                    continue;
                }

                if (mem0.NodeI.Equals(mem1.NodeI) || mem0.NodeI.Equals(mem1.NodeJ))
                {
                    listI.Add(mem1);
                    continue;
                }
                if (mem0.NodeJ.Equals(mem1.NodeI) || mem0.NodeJ.Equals(mem1.NodeJ))
                {
                    listJ.Add(mem1);
                    continue;
                }

                com.solvetix.Objects.Double2D dXY = util.MathUtil.GetFourPointsIntersectedRatios(
                    mem0.EndILocation(), mem0.EndJLocation(), mem1.EndILocation(), mem1.EndJLocation());
                if (dXY != null && dXY.Y > -0.01 && dXY.Y < 1.01)
                {
                    if (dXY.X > 0.01 && dXY.X < 0.99)
                    {
                        listIJ.Add(mem1);
                    }
                    else if (Math.Abs(dXY.X) < 0.01)
                    {
                        listI.Add(mem1);
                    }
                    else if (Math.Abs(dXY.X - 1.0) < 0.01)
                    {
                        listJ.Add(mem1);
                    }
                }
            }
            DrGenericMember memTo = null;
            if (listIJ.Count == 1)
            {//There is only middle connection for the X brace. So it is an obvious winner.
                memTo = (DrGenericMember)listIJ[0];
            }
            if (memTo == null)
            {
                memTo = FindBestXBrace(mem0, listI);
            }
            if (memTo == null)
            {
                memTo = FindBestXBrace(mem0, listJ);
            }
            if (memTo == null)
            {
                return 0;
            }

            // Only asce0 is linked here; setting the partner's back link is left to the caller, as
            // the member-list overload does.
            asce0.AssociatedXBraceName = memTo.Name;

            return 1;
        }
        private DrGenericMember FindBestXBrace(DrGenericMember mem0, ArrayList xBraces)
        {
            // An end qualifies only with exactly three X-brace candidates; any other count returns
            // null.
            if (xBraces.Count != 3)
            {
                return null;
            }
            com.solvetix.Objects.Double3D d3Dir0 = mem0.GetLocal1Dir();
            double area0 = mem0.GetAxialArea();

            DrGenericMember memTo = null;
            DrGenericMember memToOld = null;

            foreach (DrGenericMember mem1 in xBraces)
            {
                com.solvetix.Objects.Double3D d3Dir1 = mem1.GetLocal1Dir();
                // A candidate whose direction gives an absolute dot product within 0.01 of 1 is
                // skipped as lying along mem0. With 0.995 the candidate is skipped; with 0.7 it is
                // kept.
                if (Math.Abs(1.0 - Math.Abs(d3Dir0.DotProduct(d3Dir1))) < 0.01)
                {
                    continue;
                }
                // The first kept candidate becomes memTo and each later one overwrites memToOld,
                // so when three candidates are kept, memToOld ends up as the last.
                if (memTo == null)
                {
                    memTo = mem1;
                }
                else
                {
                    memToOld = mem1;
                }
            }
            // Fewer than two kept candidates gives null.
            if (memToOld == null)
            {
                return null;
            }
            com.solvetix.Objects.Double3D d3Dir1x = memTo.GetLocal1Dir();
            com.solvetix.Objects.Double3D d3Dir1y = memToOld.GetLocal1Dir();
            // The two kept candidates must themselves run nearly in line. A dot product of -0.97
            // gives 0.03 and passes, while 0.9 gives 0.1 and fails the 0.05 tolerance.
            if (Math.Abs(1.0 - Math.Abs(d3Dir1x.DotProduct(d3Dir1y))) > 0.05)
            {
                return null;
            }
            // memTo is preferred while it has no associated brace; otherwise memToOld is returned
            // without its link being checked.
            if (GetOrNew(memTo.Name).AssociatedXBraceName == null)
            {
                return memTo;
            }
            return memToOld;
        }
        public void AssignXBracesToEachOther(DrGenericMember mem0, DrGenericMember mem1)
        {
            //Double check if the selected memers are legit
            com.solvetix.Objects.Double2D dXY = util.MathUtil.GetFourPointsIntersectedRatios(
                mem0.EndILocation(), mem0.EndJLocation(), mem1.EndILocation(), mem1.EndJLocation());
            // The test uses only dXY.X. No intersection, or a crossing outside mem0 by more than
            // the 0.01 tolerance, brings up a warning-worded prompt; otherwise a plain one
            // appears. Answering anything but Yes to either prompt leaves both records unchanged.
            if (dXY == null || dXY.X < -0.01 || dXY.X > 1.01)
            {
                if (!DialogResult.Yes.Equals(
                    util.MessageUtil.Confirmation(mem0.Name + " and " + mem1.Name +
                        ", are not interseted. Do you really want to assign them as ASCE Associated X Braces?")))
                {
                    return;
                }
            }
            else
            {
                if (!DialogResult.Yes.Equals(
                    util.MessageUtil.Confirmation("Do you want to assign " + mem0.Name + " and " + mem1.Name + " to be ASCE Associated X Braces?")))
                {
                    return;
                }
            }
            // After confirmation, both records are created if missing and linked to each other,
            // replacing any earlier links they held.
            xGenericMemberASCE10 asce0 = GetOrNew(mem0.Name);
            xGenericMemberASCE10 asce1 = GetOrNew(mem1.Name);

            asce0.AssociatedXBraceName = mem1.Name;
            asce1.AssociatedXBraceName = mem0.Name;
        }
    }//End of class DxGenericMemberASCE10
}//End of namespace
