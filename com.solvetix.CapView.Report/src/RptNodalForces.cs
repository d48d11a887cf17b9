/*
 * Reports nodal forces with an added total row and an overturning-moment row, and can write the
 * loads as a fixed-width LOADCN block to a file picked in a save dialog. GetSelected fills
 * NodalForces from the array given to the constructor, a single chosen force, or the screen
 * selection. SetData then skips zero loads, accumulates totals and the moment about the origin,
 * and stores rows in four parallel lists that WriteInSACSFormat later reads. OutputFormat decides
 * whether a ninth Force_Name column is added.
 */
using System;
using System.Collections;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Windows.Forms;

namespace com.solvetix.CapView.Report
{
	/// <summary>
	/// Summary description for RptNodalForces.
	/// </summary>
	public class RptNodalForces:Rpt
	{
		/// <summary>
		/// Filled by GetSelected. SetData and GetExportData treat null as no forces.
		/// </summary>
		public object[] NodalForces;

		/// <summary>
		/// Compared against E_NFOutputFormat.ASCII. The ArrayList constructor doesn't set it, so it
		/// keeps its default of 0 there.
		/// </summary>
		private int OutputFormat;

		/// <summary>
		/// When non-null, GetSelected() uses this list in place of the screen selection.
		/// </summary>
		private ArrayList NodalForceArray;



		public RptNodalForces(ArrayList nfArray) 
		{
			NodalForceArray = nfArray;
		}

		public RptNodalForces(int outputFormat)
		{
			Title2 = "//" + CapPropList.IEF_NODAL_FORCES + 
				" (" + Unit.GetCurrentUnits() + ")";
			OutputFormat = outputFormat;
		}

		public override void SetTitle()
		{
			Title = "//CAP " + CapPropList.IEF_NODAL_FORCES 
				+ " Report " + GetTitleAppended();
		}

		public override void SetHeaders()
		{
			// The closing parenthesis is attached to the unit here, so each header below reads as
			// X_Force(unit).
			string forceUnit = Unit.GetForceUnit() + ")";
			string momentUnit = Unit.GetMomentUnit() + ")";

			if(OutputFormat == (int)E_NFOutputFormat.ASCII)
			{
				Headers = new string[]{"//Group_Name", "Node_Name", 
										  "X_Force(" + forceUnit,
										  "Y_Force(" + forceUnit,
										  "Z_Force(" + forceUnit,
										  "X_Moment(" + momentUnit,
										  "Y_Moment(" + momentUnit,
										  "Z_Moment(" + momentUnit,
										  "Force_Name"};
				
			}
			else
			{
				Headers = new string[]{"//Group_Name", "Node_Name", 
										  "X_Force(" + forceUnit,
										  "Y_Force(" + forceUnit,
										  "Z_Force(" + forceUnit,
										  "X_Moment(" + momentUnit,
										  "Y_Moment(" + momentUnit,
										  "Z_Moment(" + momentUnit};
			}
		}

		public override void GetSelected(object objOfInterest)
		{
			// A named nodal force replaces the selection. Any other object falls back to the
			// parameterless GetSelected.
			if(HasName(objOfInterest) && objOfInterest is DrNodalForce)
			{
				NodalForces = new object[]{objOfInterest};
				return;
			}
			GetSelected();
		}

		public override void GetSelected()
		{
			if(NodalForceArray != null)
			{
				NodalForces = NodalForceArray.ToArray();
				return;
			}
			NodalForces = ((DbEntityListHasName)DbScreen.NodalForce).GetSelectedList().ToArray();
		}

		/// <summary>
		/// Parallel lists kept as fields so WriteInSACSFormat can read what SetData built. Index i
		/// in all four describes the same row.
		/// </summary>
		ArrayList aForce = new ArrayList();
		ArrayList aMoment = new ArrayList();
		ArrayList aName = new ArrayList();
		ArrayList aNodeName = new ArrayList();

		public override void SetData()
		{

			// Cleared first so a repeated SetData call does not append to the rows of an earlier
			// run.
			aForce.Clear();
			aMoment.Clear();
			aName.Clear();
			aNodeName.Clear();
			
			Double3D totalForce = new Double3D();
			Double3D totalMoment = new Double3D();
			Double3D totalOTM = new Double3D();

			int iNodalForceCount;

			if (NodalForces == null)
			{
				iNodalForceCount=0;
			}
			else
			{
				iNodalForceCount = NodalForces.Length;
			}
			for(int iNodalForce = 0; iNodalForce < iNodalForceCount; iNodalForce ++)
			{
				DrNodalForce nodalForce = (DrNodalForce)NodalForces[iNodalForce];
				DrNode node = DbScreen.Node.GetNodeWithError(nodalForce.Node);

				// Loads with zero force and zero moment are left out of both the rows and the
				// totals, so they also don't count toward #ofLoads.
				if(nodalForce.Force.EqualsZero() && nodalForce.Moment.EqualsZero())
				{
					// skip the no load, no display case
					continue;
				}

				totalForce.Add(nodalForce.Force);

				totalMoment.Add(nodalForce.Moment);

				if(node != null)
				{
					// Adds r x F + M, where r is the node position PointT. For example, F = (0, 0,
					// 10) at r = (0, 2, 0) adds 20 to X. When the node is null, only this moment
					// contribution is skipped; the force still counts in the totals.
					totalOTM.X += -nodalForce.Force.Y*node.PointT.Z + nodalForce.Force.Z*node.PointT.Y + nodalForce.Moment.X;
					totalOTM.Y += (nodalForce.Force.X*node.PointT.Z - nodalForce.Force.Z*node.PointT.X + nodalForce.Moment.Y);
					totalOTM.Z += -nodalForce.Force.X*node.PointT.Y + nodalForce.Force.Y*node.PointT.X + nodalForce.Moment.Z;
				}

				aName.Add(nodalForce.Name);
				aForce.Add(nodalForce.Force);
				aMoment.Add(nodalForce.Moment);
				aNodeName.Add(nodalForce.Node);
			}

			// Two summary rows follow the loads, both labelled with a // prefix.
			aName.Add("//Total");
			aForce.Add(totalForce);
			aMoment.Add(totalMoment);
			// Taken before #ofLoads is appended, so it equals the number of non-zero loads listed
			// above. It becomes the node cell of the OTM row.
			int iCount = aNodeName.Count;
			aNodeName.Add("#ofLoads");

			aName.Add("//OTM w.r.t Origin");
			// The OTM row repeats the total force, with the moment about the origin in place of
			// the summed moments.
			aForce.Add(totalForce);
			aMoment.Add(totalOTM);
			aNodeName.Add(iCount.ToString());

			if(OutputFormat == (int)E_NFOutputFormat.ASCII)
			{
				Data = new string[aName.Count, 9];
			}
			else
				Data = new string[aName.Count, 8];

			for(int i = 0; i < aName.Count; i++)
			{
				// Group name and, in ASCII format, Force_Name are split from the force name. The
				// summary rows pass their labels through the same calls.
				Data[i, 0] = GetGroupName(aName[i].ToString());
				Data[i, 1] = aNodeName[i].ToString();
				Double3D force = (Double3D)aForce[i];
				Data[i, 2] = ToDisplayString(Unit.FromDbForce(force.X));
				Data[i, 3] = ToDisplayString(Unit.FromDbForce(force.Y));
				Data[i, 4] = ToDisplayString(Unit.FromDbForce(force.Z));

				Double3D moment = (Double3D)aMoment[i];
				Data[i, 5] = ToDisplayString(Unit.FromDbMoment(moment.X));
				Data[i, 6] = ToDisplayString(Unit.FromDbMoment(moment.Y));
				Data[i, 7] = ToDisplayString(Unit.FromDbMoment(moment.Z));

				if(OutputFormat == (int)E_NFOutputFormat.ASCII)
				{
					Data[i, 8] = GetMemberName(aName[i].ToString());
				}
			}
		}

		public void WriteInSACSFormat()
		{
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();

			saveFileDialog1.InitialDirectory = ProjectUtil.GetDefaultFolderNameForOutput();

			if(saveFileDialog1.ShowDialog() != DialogResult.OK)
				return;

			ProjectUtil.SaveDefaultFolderNameForOutput(FileUtil.GetValidFolder(saveFileDialog1.FileName));

			ProcessAll();

			WriteData file = new WriteData(saveFileDialog1.FileName, false);
			file.OpenFileToWriteAlways();

			// Subtracting 2 leaves out the Total and OTM summary rows, so only real loads are
			// written.
			int iCount = aName.Count - 2;

			file.WriteLine("LOADCN");

			for(int i = 0; i < iCount; i++)
			{
				string nodeName = (string)aNodeName[i];
				Double3D force = (Double3D)aForce[i];
				Double3D moment = (Double3D)aMoment[i];

				// Each node name is right-aligned so LOAD plus the name spans eleven characters.
				// For example, a three-character name gets four spaces.
				int length = nodeName.Length;
				file.Write("LOAD");
				file.WriteSpaces(7 - length);
				file.Write(nodeName);
				file.WriteSpaces(5);
				// Values go out as stored in the database, not unit-converted as in Data, each
				// through Write7Chars. Extra spaces separate the X moment and close the line
				// before GLOB JOIN.
				file.Write7Chars(force.X);
				file.Write7Chars(force.Y);
				file.Write7Chars(force.Z);
				file.Write7Chars(moment.X);
				file.WriteSpaces(1);
				file.Write7Chars(moment.Y);
				file.Write7Chars(moment.Z);
				file.WriteSpaces(1);
				file.WriteLine("GLOB JOIN");
			}
			file.CloseFileToWrite();
		}

		public override string GetExportData()
		{
			// Builds one tab-separated line per selected nodal force. Unlike SetData, it keeps
			// zero loads and adds no summary rows.
			string stExport = "";

			int iNodalForceCount;

			if (NodalForces == null)
			{
				iNodalForceCount=0;
			}
			else
			{
				iNodalForceCount = NodalForces.Length;
			}
			for(int iNodalForce = 0; iNodalForce < iNodalForceCount; iNodalForce ++)
			{
				DrNodalForce nodalForce = (DrNodalForce)NodalForces[iNodalForce];

				stExport = stExport
						+ GroupBase.GetGroupName(nodalForce.Name) + "\t"
						+ nodalForce.Node + "\t"
						+ ToDisplayString(Unit.FromDbForce(nodalForce.Force.X)) + "\t"
						+ ToDisplayString(Unit.FromDbForce(nodalForce.Force.Y)) + "\t"
						+ ToDisplayString(Unit.FromDbForce(nodalForce.Force.Z)) + "\t"
						+ ToDisplayString(Unit.FromDbMoment(nodalForce.Moment.X)) + "\t"
						+ ToDisplayString(Unit.FromDbMoment(nodalForce.Moment.Y)) + "\t"
						+ ToDisplayString(Unit.FromDbMoment(nodalForce.Moment.Z)) + "\r\n";
			}
			return stExport;
		}
	}
}
