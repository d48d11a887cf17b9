/*
 * Keeps a sorted, name-keyed collection of load records, each holding code year, load rule, zone,
 * grade, factors and an optional wind velocity profile, and moves it to and from an XML file.
 * ReadData0 walks a reader: a Load start tag begins a record in the shared Nesc250 field, the
 * field elements after it fill that record, and the Load end tag adds it to List. WindVelProfile
 * elements are handed to ReadWindVelProfile, which reads the nested height and velocity pairs and
 * returns control once the profile ends. WriteData writes the reverse shape, but omits every
 * scalar field equal to a freshly constructed record's value, so reading relies on the record's
 * own defaults to refill what was left out. The lookup helpers differ in whether a missing name
 * gets added to List.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Xml;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.IO;
using System.Windows.Forms;


namespace com.solvetix.CapView.DB.Objects
{
	public class DxNESC250BCD : Dx
	{
        /// <summary>
        /// Unlike the const names in the sibling collections this is an instance field, so the
        /// folder constructor and the copy constructor can point one object at a different file;
        /// WriteData resolves its path through DbHasName.GetDataFileName.
        /// </summary>
        public string DataFileName1 = "NESC250Load.xml";

        /// <summary>
        /// Shared between loop passes of ReadData0: it holds the record begun at the last Load
        /// start tag until that Load's end tag adds it to List.
        /// </summary>
        private xNESC250BCD Nesc250;
        public override string GetDataFileName()    
        {
            return DataFileName1;
        }
        public DxNESC250BCD() {}
        /// <summary>
        /// Copies dxDesc under the same keys, building a new record from each source record and
        /// taking its file name, so the copy and dxDesc can be compared key by key with
        /// EqualEqualUnderDisplay.
        /// </summary>
        public DxNESC250BCD(DxNESC250BCD dxDesc)
        {
            List.Clear();
            DataFileName1 = dxDesc.DataFileName1;
            foreach (string key in dxDesc.List.GetKeyList())
            {
                xNESC250BCD value = (xNESC250BCD)dxDesc.List[key];
                List.Add(key, new xNESC250BCD(value));
            }
        }
        public DxNESC250BCD(string lcName)
        {
            // With lcName "Case1" the file name becomes "Case1\NESC250Load.xml"; ReadData runs at
            // once, so the object is loaded when construction returns.
            DataFileName1 = lcName +  @"\NESC250Load.xml";
            ReadData();
        }
        public override object NewXmlRecord(IXmlRecord record)
        {
            return new xNESC250BCD((xNESC250BCD)record);
        }

        /// <summary>
        /// Unlike GetxNESC250BCD, a record made here is stored in List, so later edits to it are
        /// kept and written by WriteData.
        /// </summary>
        public xNESC250BCD GetOrNew(string memName)
        {
            xNESC250BCD inLoad = (xNESC250BCD)Get(memName);
            if (inLoad == null)
            {
                inLoad = new xNESC250BCD(memName);
                List.Add(memName, inLoad);
            }
            return inLoad;
        }
        /// <summary>
        /// Returns the record with the given name, or a new default one.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public xNESC250BCD GetxNESC250BCD(string name)
		{
			xNESC250BCD xDesLd = (xNESC250BCD)base.Get(name);
			if (xDesLd != null)
			{
				return xDesLd;
			}
			// This new record is not added to List, so changes to it are not saved unless the
			// caller stores it.
			return new xNESC250BCD(name);
		}

        public bool EqualEqualUnderDisplay(DxNESC250BCD dxDesc)
        {
            // Different counts are unequal at once; otherwise each key's record must match the
            // record under the same key in dxDesc.
            if (List.Count != dxDesc.List.Count) { return false; }
            foreach (string key in List.GetKeyList())
            {
                xNESC250BCD load = (xNESC250BCD)List[key];
                // The SortedList indexer yields null for a key dxDesc lacks, so the result then
                // rests on how EqualUnderDisplay treats null.
                xNESC250BCD value = (xNESC250BCD)dxDesc.List[key];
                if (!load.EqualUnderDisplay(value)) { return false; }
            }
            return true;
        }
        /// <summary>
        /// Returns the record whose analysis folder leading name starts acName.
        /// </summary>
        /// <param name="acName"></param>
        /// <returns></returns>

        public xNESC250BCD GetFromAnalysisFolderName(string acName)
        {
            // Null or empty acName gives null before any record is scanned.
            if (acName == null || acName.Length == 0)
            {
                return null;
            }
            // Records are tried in key order and the first whose leading name prefixes acName is
            // returned, so when one prefix is itself a prefix of another, the record with the
            // smaller key wins.
            foreach (xNESC250BCD dd in List.GetValueList())
            {
                string prefixName = dd.GetAnalysisFolderLeadingName();
                if (acName.StartsWith(prefixName))
                {
                    return dd;
                }
            }
            return null;
        }
        /// <summary>
        /// Names of all records with the given load rule.
        /// </summary>
        /// <param name="loadRule"></param>
        /// <returns></returns>
        public ArrayList GetNameList(int loadRule)
        {
            // Names come back in key order; no match gives an empty list, not null.
            ArrayList aList = new ArrayList();
            foreach (xNESC250BCD xDD in List.GetValueList())
            {
                if (xDD.LoadRule == loadRule)
                {
                    aList.Add(xDD.Name);
                }
            }
            return aList;
        }

        /// <summary>
        /// Reads to the end of the given reader. Elements not named below are ignored, and fields
        /// missing from a Load keep whatever the name constructor set, which is what lets WriteData
        /// leave default values out.
        /// </summary>
        public override void ReadData0(XmlTextReader reader)
		{
			///Read data from the file
			while(reader.Read())			
			{
				switch (reader.NodeType)
				{
					//XmlNodeType.Element:
					case XmlNodeType.Element:
						switch(reader.Name)
						{
                            case "Load":
                                // Starts a new record; the one before it was already added to List
                                // at its own end tag.
                                Nesc250 = new xNESC250BCD(GetAttribute(reader, "Name"));
                                break;
                            //     <CodeYear>1997</CodeYear>
                            case "CodeYear":
                                Nesc250.CodeYear = GetElementInt(reader);
                                break;
                            case "LoadRule":
                                Nesc250.LoadRule = GetElementInt(reader);
                                break;
                            case "LoadingZone":
                                Nesc250.LoadingZone = GetElementInt(reader);
                                break;
                            // <ConstructionGrade>2</ConstructionGrade>
                            case "ConstructionGrade":
                                Nesc250.ConstructionGrade = GetElementInt(reader);
                                break;
                            //    <WindDataType>1</WindDataType>
                            case "WindDataType":
                                Nesc250.WindDataType = GetElementInt(reader);
                                break;
                            //	<IceDensity>50</IceDensity>
                            case "IceDensity":
                                Nesc250.IceDensity = GetElementDouble(reader);
                                break;
                            //	<SF_Braces>1.5</SF_Braces>
                            case "SF_Braces":
                                Nesc250.SF_Braces = GetElementDouble(reader);
                                break;
                            //		<SF_GuyWire>1.4</SF_GuyWire>
                            case "SF_GuyWire":
                                Nesc250.SF_GuyWire = GetElementDouble(reader);
                                break;
                            //	<LFVertical>1.2</LFVertical>
                            case "LFVertical":
                                Nesc250.LFVertical = GetElementDouble(reader);
                                break;
                            //<LFT_Wind>1.3</LFT_Wind>
                            case "LFT_Wind":
                                Nesc250.LFT_Wind = GetElementDouble(reader);
                                break;
                            //		<LFT_WireTension>1.3</LFT_WireTension>
                            case "LFT_WireTension":
                                Nesc250.LFT_WireTension = GetElementDouble(reader);
                                break;
                            //<LFL_General>0.8</LFL_General>
                            case "LFL_General":
                                Nesc250.LFL_General = GetElementDouble(reader);
                                break;
                            //<LFL_Deadend>0.9</LFL_Deadend>
                            case "LFL_Deadend":
                                Nesc250.LFL_Deadend = GetElementDouble(reader);
                                break;
                            //<IceRadialThickness>0.0</IceRadialThickness>
                            case "IceRadialThickness":
                                Nesc250.IceRadialThickness = GetElementDouble(reader);
                                break;
                            //<WindPressureInKsf>0.0</WindPressureInKsf>
                            case "WindPressureInKsf":
                                Nesc250.WindPressureInKsf = GetElementDouble(reader);
                                break;
                            //    <Temperature>30.0</Temperature>
                            case "Temperature":
                                Nesc250.Temperature = GetElementDouble(reader);
                                break;
                            //<Kz_Structure>0.0</Kz_Structure>
                            case "Kz_Structure":
                                Nesc250.Kz_Structure = GetElementDouble(reader);
                                break;
                            //<Kz_Wire>1.0</Kz_Wire> 
                            case "Kz_Wire":
                                Nesc250.Kz_Wire = GetElementDouble(reader);
                                break;
                            //	<GRF_General>1.1</GRF_General>
                            case "GRF_General":
                                Nesc250.GRF_General = GetElementDouble(reader);
                                break;
                            //	<GRF_Wire>1.0</GRF_Wire>
                            case "GRF_Wire":
                                Nesc250.GRF_Wire = GetElementDouble(reader);
                                break;
                            //<ImportanceFactor>1.15</ImportanceFactor>
                            case "ImportanceFactor":
                                Nesc250.ImportanceFactor = GetElementDouble(reader);
                                break;
                            case "AdditiveConstant":
                                Nesc250.AdditiveConstant = GetElementDouble(reader);
                                break;
                            case "WindVelProfile":
                                // ReadWindVelProfile reads on from this same reader until the
                                // profile closes, so this loop resumes after the profile's
                                // elements.
                                Nesc250.WindVelProfile = ReadWindVelProfile(reader);
                                break;
                        }		//end of info
					break;		
					//XmlNodeType.Text:
					case XmlNodeType.Text:
                        // Text is reported only when the node carries a name, so unnamed text
                        // reaching this case passes silently.
                        if (reader.Name != null && reader.Name.Length>0)
                        {
                            MessageBox.Show("Bad data" + reader.Name);
                        }
						break;
					//XmlNodeType.EndElement                  
                    case XmlNodeType.EndElement:
						if (reader.Name.Equals("Load"))
						{ 
					
							// SortedList.Add throws an ArgumentException on a duplicate key, so
							// two Load elements with the same Name stop the read at the second.
							List.Add(Nesc250.Name, Nesc250);
						}
						break;
				}			
			}
		}

        /// <summary>
        ///       <WindVelProfile>
        ///  		<HeightVelocity>17,1.3</HeightVelocity>
        ///       </WindVelProfile>
        /// </summary>
        /// <param name="reader"></param>
        private SortedList ReadWindVelProfile(XmlTextReader reader)
        {
            // Keyed by height, so pairs come back sorted by height; a repeated height makes Add
            // throw.
            SortedList sList = new SortedList();
            while (reader.Read())
            {				//Read data from the file
                switch (reader.NodeType)
                {
                    //XmlNodeType.Element:
                    case XmlNodeType.Element:
                        // Any other element inside the profile is skipped.
                        if (reader.Name == "HeightVelocity")
                        {
                            // Each HeightVelocity holds "height,velocity", such as "17,1.3",
                            // giving height 17 and velocity 1.3; both are written with a dot
                            // decimal whatever the locale, so the comma only separates them.
                            ArrayList aList = StringUtil.SplitToArray(GetElementText(reader), ',');
                            // Both parts are parsed with the invariant culture to match how
                            // WriteData writes them; the parse throws when the text has no comma
                            // or either part is not a number.
                            Double2D d2D = new Double2D(double.Parse((string)aList[0], CultureInfo.InvariantCulture), double.Parse((string)aList[1], CultureInfo.InvariantCulture));
                            sList.Add(d2D.X, d2D.Y);
                        }
                        break;
                    //XmlNodeType.EndElement
                    case XmlNodeType.EndElement:
                        // End tags of HeightVelocity are passed over; any other end tag, normally
                        // the closing WindVelProfile, ends the profile and returns the pairs read
                        // so far.
                        if (reader.Name.Equals("HeightVelocity"))
                        {}
                        else
                        { 
                            return sList;
                        }
                        break;
                }
                
            }
            // If the reader runs out before the profile closes, whatever was collected is still
            // returned.
            return sList;
        }

        public override int WriteData()
        {
            return WriteData(true);
        }

        /// <summary>
        /// Write this object data into the file fileName.          
        /// If warning is true, a file will be overridden with user confirmed.
        /// If warning is false, the file will always be overridden.
        /// </summary>
        public int WriteData(bool warning)
        {
            // The stored name is resolved to a full path first, so the existence check and the
            // write both use the same resolved file.
            string fileName = DbHasName.GetDataFileName(DataFileName1);

            //tells the user that the file already exists, and overrides it if the user said yes.
            if (warning)
            {
                if (File.Exists(fileName))
                {
                    // The user is asked only when warning is true and the file already exists; a
                    // refusal returns -1 and nothing is written.
                    if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to override the existing data file, \"" + fileName + "\"?")))
                    {
                        return -1;
                    }
                }
            }
            WriteToTextFile fileWrt = new WriteToTextFile(fileName);
            // A null from OpenFileToWriteAlways means the file could not be opened; -1 is returned
            // and the changed flag stays as it was.
            if (fileWrt.OpenFileToWriteAlways() == null)
            {
                MessageBox.Show("Fail to write data into file " + fileName);
                return -1;
            }
            //Write a tag and initial information
            fileWrt.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
            fileWrt.WriteLine("<NESC250>");
            // Every scalar field is compared with this default-constructed record and written only
            // when it differs. Reading builds records with the name constructor, so values
            // round-trip only while both constructors give the same defaults.
            xNESC250BCD defW = new xNESC250BCD();
            foreach (xNESC250BCD xNE in List.GetValueList())
            {
                // Records with a null or empty Name are not written, but List.Count below still
                // counts them.
                if (xNE.Name != null && xNE.Name.Length != 0)
                {
                    fileWrt.WriteLine("  <Load Name=\"" + System.Security.SecurityElement.Escape(xNE.Name) + "\">");
                    if (xNE.CodeYear != defW.CodeYear)
                    {
                        fileWrt.WriteLine("    <CodeYear>" + xNE.CodeYear + "</CodeYear>");
                    }
                    if (xNE.LoadRule != defW.LoadRule)
                    {
                        fileWrt.WriteLine("    <LoadRule>" + xNE.LoadRule + "</LoadRule>");
                    }
                    if (xNE.LoadingZone != defW.LoadingZone)
                    {
                        fileWrt.WriteLine("    <LoadingZone>" + xNE.LoadingZone + "</LoadingZone>");
                    }
                    if (xNE.ConstructionGrade != defW.ConstructionGrade)
                    {
                        fileWrt.WriteLine("    <ConstructionGrade>" + xNE.ConstructionGrade + "</ConstructionGrade>");
                    }
                    if (xNE.WindDataType != defW.WindDataType)
                    {
                        fileWrt.WriteLine("    <WindDataType>" + xNE.WindDataType + "</WindDataType>");
                    }
                    if (xNE.IceDensity != defW.IceDensity)
                    {
                        fileWrt.WriteLine("    <IceDensity>" + xNE.IceDensity + "</IceDensity>");
                    }
                    if (xNE.SF_Braces != defW.SF_Braces)
                    {
                        fileWrt.WriteLine("    <SF_Braces>" + xNE.SF_Braces + "</SF_Braces>");
                    }
                    if (xNE.SF_GuyWire != defW.SF_GuyWire)
                    {
                        fileWrt.WriteLine("    <SF_GuyWire>" + xNE.SF_GuyWire + "</SF_GuyWire>");
                    }
                    if (xNE.LFVertical != defW.LFVertical)
                    {
                        fileWrt.WriteLine("    <LFVertical>" + xNE.LFVertical + "</LFVertical>");
                    }
                    if (xNE.LFT_Wind != defW.LFT_Wind)
                    {
                        fileWrt.WriteLine("    <LFT_Wind>" + xNE.LFT_Wind + "</LFT_Wind>");
                    }
                    if (xNE.LFT_WireTension != defW.LFT_WireTension)
                    {
                        fileWrt.WriteLine("    <LFT_WireTension>" + xNE.LFT_WireTension + "</LFT_WireTension>");
                    }
                    if (xNE.LFL_General != defW.LFL_General)
                    {
                        fileWrt.WriteLine("    <LFL_General>" + xNE.LFL_General + "</LFL_General>");
                    }
                    if (xNE.LFL_Deadend != defW.LFL_Deadend)
                    {
                        fileWrt.WriteLine("    <LFL_Deadend>" + xNE.LFL_Deadend + "</LFL_Deadend>");
                    }
                    if (xNE.IceRadialThickness != defW.IceRadialThickness)
                    {
                        fileWrt.WriteLine("    <IceRadialThickness>" + xNE.IceRadialThickness + "</IceRadialThickness>");
                    }
                    if (xNE.WindPressureInKsf != defW.WindPressureInKsf)
                    {
                        fileWrt.WriteLine("    <WindPressureInKsf>" + xNE.WindPressureInKsf + "</WindPressureInKsf>");
                    }
                    if (xNE.Temperature != defW.Temperature)
                    {
                        fileWrt.WriteLine("    <Temperature>" + xNE.Temperature + "</Temperature>");
                    }
                    if (xNE.Kz_Structure != defW.Kz_Structure)
                    {
                        fileWrt.WriteLine("    <Kz_Structure>" + xNE.Kz_Structure + "</Kz_Structure>");
                    }
                    if (xNE.Kz_Wire != defW.Kz_Wire)
                    {
                        fileWrt.WriteLine("    <Kz_Wire>" + xNE.Kz_Wire + "</Kz_Wire>");
                    }
                    if (xNE.GRF_General != defW.GRF_General)
                    {
                        fileWrt.WriteLine("    <GRF_General>" + xNE.GRF_General + "</GRF_General>");
                    }
                    if (xNE.GRF_Wire != defW.GRF_Wire)
                    {
                        fileWrt.WriteLine("    <GRF_Wire>" + xNE.GRF_Wire + "</GRF_Wire>");
                    }
                    if (xNE.ImportanceFactor != defW.ImportanceFactor)
                    {
                        fileWrt.WriteLine("    <ImportanceFactor>" + xNE.ImportanceFactor + "</ImportanceFactor>");
                    }
                    if (xNE.AdditiveConstant != defW.AdditiveConstant)
                    {
                        fileWrt.WriteLine("    <AdditiveConstant>" + xNE.AdditiveConstant + "</AdditiveConstant>");
                    }
                    // An empty profile writes no WindVelProfile element, and reading then leaves
                    // the record's own profile in place.
                    if (xNE.WindVelProfile.Count > 0)
                    {
                        // Write without a line break puts the opening tag and the first pair on
                        // one line; the reader does not depend on line layout.
                        fileWrt.Write("    <WindVelProfile>");
                        foreach (double key in xNE.WindVelProfile.GetKeyList())
                        {
                            // Height and velocity use the invariant culture so the comma only
                            // separates them: height 17 and velocity 1.3 give "17,1.3", which
                            // ReadWindVelProfile splits back into 17 and 1.3.
                            fileWrt.WriteLine("<HeightVelocity>" + key.ToString(CultureInfo.InvariantCulture) + "," + ((double)xNE.WindVelProfile[key]).ToString(CultureInfo.InvariantCulture) + "</HeightVelocity>");
                        }
                        fileWrt.WriteLine("</WindVelProfile>");
                    }

                    fileWrt.WriteLine("  </Load>");
                }
            }
            fileWrt.WriteLine("</NESC250>");
            //Flush the above data and close the file
            fileWrt.CloseFileToWrite();
            // The changed flag is cleared only once the whole file has been written and closed.
            SetIsDataChanged(false);
            // The count is that of List, not of the Load elements written.
            return List.Count;
        }	//end WriteData()
	}	//end class
}	//end namespace
