using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System;
using System.Collections;
using System.IO;

namespace com.solvetix.CapView.SeaStar
{

	/// <summary>
	/// Contains a list of the beams in a file.  
	/// </summary>
	public class E27List : ElementList
	{

		protected int SeaStarVersion;
		private string LoadCaseFullName;

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="dbMaterial"></param>
		/// <param name="loadCaseFullName"></param>
		/// <param name="ssVersion"></param>
		public E27List(DbGenericMaterial dbMaterial, string loadCaseFullName, int ssVersion)
			: base(dbMaterial)
		{
			SeaStarVersion = ssVersion;
			LoadCaseFullName = loadCaseFullName;
		}

		/// <summary>
		/// Gets the SACS element type for this class.
		/// </summary>
		/// <returns></returns>
		protected override int GetElementType()
		{
			return 27;
		}
		/// <summary>
		/// Converts from Cap objects to E27VIVBeam objects.
		/// </summary>
		/// <param name="eList">A list of DrGenericMember objects</param>
		/// <param name="group"></param>
		/// <param name="seastarNumber"></param>
		/// <returns></returns>
		public int Convert(ArrayList eList, ref int seastarNumber, DrGroup group, 
			DfEditMacro editMacro, SortedList mList)
		{
			int numErrors = 0;

			// Empties the inherited element, material and section lists before refilling them.
			Clear();

			// Shared by every member in this call, because UpdateMaterialDensity can change it by
			// ref.
			bool firstTime = true;

			foreach (DrGenericMember gm in eList)
			{
				((Entity)gm).ObjectNumber = seastarNumber++;
				E27VIVBeam e = new E27VIVBeam((GenericMember)gm, editMacro, (Double12D)(mList[((HasName)gm).Name]));
				E02Section s = new E02Section(gm, editMacro, SeaStarVersion);
			   // Set before IndexOfSecList, so the factor is part of the section that is matched
			   // and numbered.
			   s.Hydro.ConductorShieldingFactor = editMacro.GetConductorShieldFactor(((HasName)group).Name);
				((SsTruss)e).SecNo = IndexOfSecList(s) + 1;

				DrGenericMaterial mat = GetMaterial(gm);
				if (mat == null)
				{
					// A member without a material counts as an error, and -1 marks it in place of
					// a material number.
					numErrors++;
					((SsTruss)e).MatNo = -1;
				}
				else
				{
					DrGenericMaterial m = new DrGenericMaterial((GenericMaterial)mat);
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
					{
						((GenericMaterial)m).RemoveWeight();
					}
					E02Material e02m = new E02Material((GenericMaterial)m);
					// The modulus is scaled only when the multiplier differs from 1. For example,
					// 0.5 halves it.
					if (editMacro.StiffnessMultiplier != 1.0)
					{
						e02m.Prop.YoungModulus *= editMacro.StiffnessMultiplier;
					}
					// Density is adjusted only when can extra weight is not ignored and both
					// section types are 0.
					if (editMacro.IgnoreCanExtraWeight != 1 && s.Type == 0 && ((GenericMember)gm).SecType == 0)
					{
						UpdateMaterialDensity(gm, e02m.RiserProp, s.Tube, ref firstTime);
					}
					// Runs after the density update, so the flag also applies to the material as
					// updated there.
					if (editMacro.SeaStarGravityWaterLoadGenerationCode == 0)
					{
						e02m.RemoveWeight();
					}
					((SsTruss)e).MatNo = IndexOfMatList(e02m) + 1;
				}

				ElemList.Add(e);
			}

			return numErrors;
		}
		/// <summary>
		/// Returns the element name for printing.
		/// </summary>
		/// <returns></returns>
		protected override string ElementTypeName() { return "VIVBeam"; }

		/// <summary>
		/// Writes the VIV beam side of the group control line.
		/// </summary>
		/// <param name="outFile"></param>
		/// <param name="group"></param>
		protected override void WriteGroupControl2(StreamWriter outFile, DrGroup group)
		{
			outFile.Write("{0, 5:G}", MatList.Count);
			outFile.Write("{0, 5:G}", SecList.Count);
			outFile.Write("{0, 5:G}", ((MemberGroup)group).NumOfGaussPoints);
			outFile.Write("{0, 5:G}", ((MemberGroup)group).WaveMomentCode);
			// The trailing space pads "SACS" to the 5 characters of "STRUD".
			string axis = "SACS ";
			int localAxisOption = GS.GetInt(CapPropList.MEMBER_LOCAL_AXES_OPTION, 0);
			if(localAxisOption != 0)
				axis = "STRUD";
			outFile.Write("{0}", axis);
			DrGroupVIV viv = new DbGroupVIV(((HasName)group).Name).GroupViv;
			// Algorithm is written one higher than stored.
			outFile.Write("{0, 5:G}", ((GroupVIV)viv).Algorithm + 1);
			// The flag is 1 only when SaveResults is 2. Other nonzero values write 0 here.
			outFile.WriteLine("{0, 5:G}", ((MemberGroup)group).SaveResults == 2 ? 1 : 0);
			outFile.Write("{0, 5:G}", ((GroupVIV)viv).OscillatoryLoad);
			outFile.Write("{0, 5:G}", ((GroupVIV)viv).CorrelationNumber);
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).StrouhalNumber));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).LiftCoefficient));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).DragCoefficient));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).TimeMotionTrackingBegin));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).TimeLockin));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).TimeMorisonStop));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).DistributionParam));
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).CutoffAmplitudeRatio));
			// The seed is written as a plain 10-wide number instead of using To10Chars.
			outFile.Write("{0, 10:G}", ((GroupVIV)viv).RandomNumberSeed);
			outFile.Write(SsBase.To10Chars(((GroupVIV)viv).LockinParameter));
			outFile.WriteLine("{0, 5:G}", ((GroupVIV)viv).PronyMethodNOP);
			// The bin file is expected next to the load case. If it is missing there, it is copied
			// from the project location. If neither exists, nothing is copied.
			string toFile = FileUtil.GetFullName(LoadCaseFullName, ((GroupVIV)viv).VIVBinFileName);
			if(!File.Exists(toFile))
			{
				string fromFile = FileUtil.GetFullName(ProjectUtil.GetProjectFullName(LoadCaseFullName), ((GroupVIV)viv).VIVBinFileName);
				if(File.Exists(fromFile))
				{
					File.Copy(fromFile, toFile, true);
				}
			}
			// Only the stored file name is written, not the resolved full path.
			outFile.WriteLine(((GroupVIV)viv).VIVBinFileName);
		}
	}


	/// <summary>
	/// Contains one beam object, referncing the material and section objects
	/// stored previously in the file.  
	/// </summary>
	public class E27VIVBeam : E02LargeDisplacementBeam
	{

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		public E27VIVBeam()
			: base()
		{
		}

		/// <summary>
		/// Creates an instance of the class.
		/// </summary>
		/// <param name="generic"></param>
		/// <param name="em"></param>
		/// <param name="moments"></param>
		public E27VIVBeam(GenericMember generic, DfEditMacro em, Double12D moments)
			: base(generic, em, moments)
		{
		}
	}
}
