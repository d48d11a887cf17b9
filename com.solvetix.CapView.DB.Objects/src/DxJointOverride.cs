using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Holds joint brace overrides keyed by a joint-brace name, and reads or writes them as one XML
	/// file.
	/// </summary>
	public class DxJointOverride : Dx
	{
		public const string DataFileName1 = "JointOverrides.xml";

		private xJointOverride xJO;
		public override string GetDataFileName()
		{
			return DataFileName1;
		}

		public DxJointOverride()
		{
		}
		public override object NewXmlRecord(IXmlRecord record)
		{
			// The record is cast to xJointOverride and then to JointOverride, so the copy
			// constructor taking a JointOverride is used.
			return new xJointOverride((JointOverride)(xJointOverride)record);
		}

		public xJointOverride GetxJointOverride(string jointBraceName)
		{
			// A missing name gives a new default record that is not stored in the list.
			xJointOverride xJO = (xJointOverride)base.Get(jointBraceName);
			if (xJO != null)
			{
				return xJO;
			}
			return new xJointOverride(jointBraceName);
		}

		public ArrayList GetxJointOverrides(string nodeName)
		{
			// The dash makes sure node N3 matches names such as "N3-D144" but not "N30-D1".
			string nameNode = nodeName +"-"; 
			ArrayList a1 = new ArrayList();
			foreach(xJointOverride x in List.GetValueList())
			{
				if (x.Name.StartsWith(nameNode))
				{ 
					a1.Add(x);
				}
			}
			return a1;
		}
        /// <summary>
        /// Counts the non-default records that differ from those in dxJointOv.
        /// </summary>
        /// <param name="dxJointOv"></param>
        /// <returns></returns>
        public int NoOfDifferences(DxJointOverride dxJointOv) 
        {
            // Default records are skipped on both sides, since the writer drops default values and
            // a default record saved to file reads back as default.
            ArrayList a1 = new ArrayList();
            foreach (xJointOverride xjop in List.GetValueList())
            {
                if (!xjop.IsAllDefault())
                {
                    a1.Add(xjop);
                }
            }
            SortedList sJ = new SortedList();
            foreach (xJointOverride xjop in dxJointOv.List.GetValueList())
            {
                if (!xjop.IsAllDefault())
                {
                    sJ.Add(xjop.Name, xjop);
                }
            }
            // Differing counts are returned as they are; field comparison happens only when the
            // counts match.
            int sum = System.Math.Abs(a1.Count - sJ.Count);
            if (sum == 0)
            {
                foreach (xJointOverride xjop1 in a1)
                {
                    xJointOverride xjop2 = (xJointOverride)sJ[xjop1.Name];
                    if (xjop2 == null)
                    {
                        sum++;
                    }
                    else if (!xjop1.EqualUnderDisplay(xjop2))
                    {
                        sum++;
                    }
                }
            }
            return sum;
        }
        public override int ReadData()
		{
			string fileName = DbHasName.GetDataFileName(DataFileName1);
			if (!(File.Exists(fileName)))
			{
				return -1;
			}
			// The list is cleared only after the file is found; a missing file gives -1 and keeps
			// the current list.
			List.Clear();

			XmlTextReader reader = new XmlTextReader(fileName);
			// With no resolver, external entities and DTDs named in the file are not fetched.
			reader.XmlResolver = null;
			///Read data from the file
			while(reader.Read())			
			{
				switch (reader.NodeType)
				{
					//XmlNodeType.Element:
					case XmlNodeType.Element:
						switch(reader.Name)
						{
							case "Joint-Brace":
								xJO = new xJointOverride(GetAttribute(reader, "Name"));
								break;
							case "FixityC":
								xJO.FixityC = GetElementDouble(reader);
								break;
							case "ChordLength":
								xJO.ChordLength = GetElementDouble(reader);
								break;
							
						}
					break;
					//XmlNodeType.Text:
					case XmlNodeType.Text:
						MessageBox.Show("Bad data" + reader.Name);
						break;
					//XmlNodeType.EndElement
					case XmlNodeType.EndElement:
						if (reader.Name.Equals("Joint-Brace"))
						{ 
							// A duplicate Joint-Brace Name makes List.Add throw.
							List.Add(xJO.Name, xJO);
						}
						break;
				}			
			}
			reader.Close();
			return List.Count;
		}	//end of ReadData()

		//OUT: 0 -- successuful but no change
		//     1/2/... -- no. of differences
		public int WriteDataOnlyNeeded(bool warning)
		{
			DxJointOverride dbDxJointOv = new DxJointOverride();
			// The saved copy is read into a separate object; a missing file leaves it empty, so
			// every non-default record counts as a difference.
			dbDxJointOv.ReadData();
			int noOfDif = NoOfDifferences(dbDxJointOv);
			if (noOfDif != 0)
			{
				WriteData(warning);
			}
			else
			{
				// The changed flag is cleared here when nothing differs; otherwise WriteData
				// clears it only after the file is written.
				SetIsDataChanged(false);
			}
			return noOfDif;
		}
		public override int WriteData()
		{
			return WriteData(true);
		}
		
		/// <summary>
		///  write the data into the file fileName.
		/// If warning is true, a file will be overridden with user confirmed.
		/// If warning is false, the file will always be overridden.
		/// </summary>
		public int WriteData(bool warning)
		{
			string fileName = DbHasName.GetDataFileName(DataFileName1);

			//tells the user that the file already exists, and overrides it if the user said yes.
			if (warning && File.Exists(fileName))
			{
				if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to override the existing data file, \"" + fileName + "\"?")))
				{
					return -1;
				}
			}
			WriteToTextFile fileWrt = new WriteToTextFile(fileName);
			fileWrt.OpenFileToWriteAlways();

			//Write a tag and initial information
			fileWrt.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
			// The reader does not check the root element name, so this tag is written as it
			// stands.
			fileWrt.WriteLine("<JointOverries>");
			RemoveEmptyRecords();
			//Write information about all Geometry beam joints
			foreach (xJointOverride xJO in List.GetValueList())
			{
				
				fileWrt.WriteLine("  <Joint-Brace Name=\"" + System.Security.SecurityElement.Escape(xJO.Name) + "\">");		//<Joint-Brace Name="N3-D144">
				// FixityC is written only when it is not 0.7, and ChordLength only when it is not
				// 0.
				if (xJO.FixityC != 0.7)
					fileWrt.WriteLine("    <FixityC>" + xJO.FixityC + "</FixityC>");	//	<FixityC>0.7</FixityC>
				if (xJO.ChordLength != 0)
					fileWrt.WriteLine("    <ChordLength>" + xJO.ChordLength + "</ChordLength>");	//	<ChordLength>4.25</ChordLength>
                fileWrt.WriteLine("  </Joint-Brace>");
            }
			fileWrt.WriteLine("</JointOverries>");		

			//Flush the above data and close the file
			fileWrt.CloseFileToWrite();
			SetIsDataChanged(false);
			return List.Count;
		}	//end WriteData()
	}	//end class
}	//end namespace
