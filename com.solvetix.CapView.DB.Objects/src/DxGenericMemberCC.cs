using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Holds the member code-check factors for each beam, keyed by beam name, and reads or writes
	/// them as one XML file.
	/// </summary>
	public class DxGenericMemberCC : Dx
	{
		public const string DataFileName1 = "AiscMemberCodeCheck.xml";

		private xGenericMemberCC GenMemCC;
		public override string GetDataFileName()
		{
			return DataFileName1;
		}
		
		public override object NewXmlRecord(IXmlRecord record)
		{
			return new xGenericMemberCC((xGenericMemberCC)record);
		}

		public DxGenericMemberCC()
		{
		}
		/// <summary>
		/// Counts the non-default records that differ from those in dxMemberCC.
		/// </summary>
		/// <param name="dxMemberCC"></param>
		/// <returns></returns>
		public int NoOfDifferences(DxGenericMemberCC dxMemberCC)
		{
			// Only records with at least one non-default value count, because the writer drops
			// default values and a default record reads back like an absent one.
			ArrayList a1 = new ArrayList();
			foreach(xGenericMemberCC xmm in List.GetValueList())
			{
				if (!xmm.IsAllDefault())
				{ 
					a1.Add(xmm);
				}
			}
			SortedList sM = new SortedList();
			foreach(xGenericMemberCC xmm in dxMemberCC.List.GetValueList())
			{
				if (!xmm.IsAllDefault())
				{ 
					sM.Add(xmm.Name, xmm);
				}
			}	
			// A different count of non-default records is returned at once as the difference
			// count, so 3 records against 1 gives 2 without comparing any fields.
			int sum = System.Math.Abs(a1.Count - sM.Count);
			if (sum != 0)
			{
				return sum;
			}
			// With equal counts, each local record missing by name from the saved set or unequal
			// under display adds one.
			foreach(xGenericMemberCC xmm1 in a1)
			{
				xGenericMemberCC xmm2 = (xGenericMemberCC)sM[xmm1.Name];
				if (xmm2 == null)
				{
					sum ++;
				}
				else if (!xmm1.EqualUnderDisplay(xmm2))
				{
					sum ++;
				}
			}
			return sum;
		}

		/// <summary>
		/// Returns the record with the given name, or a new default one.
		/// </summary>
		/// <param name="name"></param>
		/// <returns></returns>
		public xGenericMemberCC GetxGenericMemberCC(string name) 
		{
			// A missing name gives a new default record that is not added to the list, so changes
			// to it are lost unless the caller stores it.
			xGenericMemberCC xMemCC = (xGenericMemberCC)base.Get(name);
			if (xMemCC != null)
			{
				return xMemCC;
			}
			// A missing file gives -1 and leaves the current list untouched; the list is cleared
			// only once the file is known to exist.
			return new xGenericMemberCC(name);
		}

		public override int ReadData()
		{
			string fileName = DbHasName.GetDataFileName(DataFileName1);
			if (!(File.Exists(fileName)))
			{
				return -1;
			}
			List.Clear();

			XmlTextReader reader = new XmlTextReader(fileName);
			// With no resolver, external entities and DTDs named in the file are not fetched.
			reader.XmlResolver = null;
			//Read data from the file
			while(reader.Read())			
			{
				switch (reader.NodeType)
				{
					//XmlNodeType.Element:
					case XmlNodeType.Element:
						switch(reader.Name)
						{
							case "Beam":
								// Each Beam element starts a new record, and the child elements
								// after it fill that record until the Beam end tag adds it.
								GenMemCC = new xGenericMemberCC(GetAttribute(reader, "Name"));
								break;
							case "An2Ag":
								GenMemCC.An2Ag = GetElementDouble(reader);
								break;
							case "Ae2Ag":
								GenMemCC.Ae2Ag = GetElementDouble(reader);
								break;
							case "Fu2Fy":
								GenMemCC.Fu2Fy = GetElementDouble(reader);
								break;
							case "LbOverL":
								GenMemCC.LbOverL = GetElementDouble(reader);
								break;
							case "SecBuiltUpType":
								// The value is read only to move past the element; it is not
								// stored.
								double d = GetElementInt(reader);	//don't use now
								break;
							case "Cb":
								// The Cb element is stored in CbF1d1.
								GenMemCC.CbF1d1 = GetElementDouble(reader);
								break;
							case "LvOverL":
								GenMemCC.LvOverL = GetElementDouble(reader);
								break;
							
						}
					break;
					//XmlNodeType.Text:
					case XmlNodeType.Text:
						MessageBox.Show("Bad data" + reader.Name);
						break;
					//XmlNodeType.EndElement
					case XmlNodeType.EndElement:
						if (reader.Name.Equals("Beam"))
						{ 
							// List.Add throws if two Beam elements carry the same Name.
							List.Add(GenMemCC.Name, GenMemCC);
						}
						break;
				}			
			}
			reader.Close();
			return List.Count;
		}	//end of ReadData()


		/// <summary>
		/// Writes the data only when it differs from the saved file.
		/// </summary>
		/// <returns></returns>
		public int WriteDataOnlyNeeded(bool warning)
		{
			// The saved copy is read into a separate object so the current list is not cleared; a
			// missing file leaves it empty, so every non-default record counts as a difference.
			DxGenericMemberCC dbDxMemberCC = new DxGenericMemberCC();
			dbDxMemberCC.ReadData();
			int noOfDif = NoOfDifferences(dbDxMemberCC);
			if (noOfDif != 0)
			{
				WriteData(warning);
			}
			// The difference count is returned even when the user declines the overwrite in
			// WriteData.
			return noOfDif;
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
			string fileName = DbHasName.GetDataFileName(DataFileName1);

			//tells the user that the file already exists, and overrides it if the user said yes.
			if (warning)
			{
				if (File.Exists(fileName))
				{
					if (!DialogResult.Yes.Equals(MessageUtil.Confirmation("Do you want to override the existing data file, \"" + fileName + "\"?")))
					{
						return -1;
					}
				}
			}
			WriteToTextFile fileWrt = new WriteToTextFile(fileName);
			fileWrt.OpenFileToWriteAlways();

			//Write a tag and initial information
			fileWrt.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
			fileWrt.WriteLine("<AiscMemberCodeCheck>");
			// Empty records are removed before writing, so they are not kept in the list after a
			// save.
			RemoveEmptyRecords();
			//Write information about all beams
			foreach (xGenericMemberCC xmm in List.GetValueList())
			{
				fileWrt.WriteLine("  <Beam Name=\"" + System.Security.SecurityElement.Escape(xmm.Name) + "\">");				//<Beam Name="HSS8x8x5/8">			
				// Values equal to their defaults are left out; on reading, the record keeps
				// whatever its constructor sets for the missing element.
				if (xmm.An2Ag != 1.000)
				{
					fileWrt.WriteLine("    <An2Ag>" + xmm.An2Ag + "</An2Ag>");			//<An2Ag>0.75</An2Ag>			
				}
				// The default for Ae2Ag here is 0.75, not 1.0 like An2Ag.
				if (xmm.Ae2Ag != .75)
				{
					fileWrt.WriteLine("    <Ae2Ag>" + xmm.Ae2Ag + "</Ae2Ag>");			//<Ae2Ag>0.75</Ae2Ag>			
				}
				if (xmm.Fu2Fy != 1.400)
				{
					fileWrt.WriteLine("    <Fu2Fy>" + xmm.Fu2Fy + "</Fu2Fy>");			//<Fu2Fy>1.400</Fu2Fy>			
				}
				if (xmm.LbOverL != 1.000)
				{
					fileWrt.WriteLine("    <LbOverL>" + xmm.LbOverL + "</LbOverL>");		//<LbOverL>1.000</LbOverL>			
				}
				if (xmm.CbF1d1 != 0.000)
				{
					fileWrt.WriteLine("    <Cb>" + xmm.CbF1d1 + "</Cb>");				//<Cb>1.000</Cb>				
				}
				if (xmm.LvOverL != 0.000)
				{
					fileWrt.WriteLine("    <LvOverL>" + xmm.LvOverL + "</LvOverL>");		//<LvOverL>1.000</LvOverL>			
				}
				fileWrt.WriteLine("  </Beam>");		
			}
			fileWrt.WriteLine("</AiscMemberCodeCheck>");		

			//Flush the above data and close the file
			fileWrt.CloseFileToWrite();
			return List.Count;
		}	//end WriteData()
	}	//end DxGenericMemberCC
}	//end namespace
