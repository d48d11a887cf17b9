using System.Collections;
using System.IO;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.CapStar
{
	/// <summary>
	/// Base of the writers that turn the project tables into a solver input file: the load case
	/// data they all read (analysis macro, water, current, sub-model), the node and mass lists, and
	/// the irregular sea blocks of the wave segment.
	/// </summary>
	public abstract class DBToFEM : SsBase
	{
		public string InputFileName;
		protected FrmStatusBox status;
		protected DfEditMacro editMacro;
		protected DfWaterData waterData = new DfWaterData();
		protected DfCurrentHistory CurrentData;
		protected xSubModel XSubModel;
		protected DbEQSlave dbEQSlave = new DbEQSlave();
		protected DbGenericMaterial dbMaterial = new DbGenericMaterial();
		protected DfGroundMotion groundMotion;
		/// <summary>
		/// Element groups in SeaStar number order, keyed by number.
		/// </summary>
		protected SortedList newGroupList;
		/// <summary>
		/// Node name to Double6D mass (three translational, three rotational).
		/// </summary>
		protected SortedList MassList = new SortedList();
		private SortedList newNodeList;

		/// <summary>
		/// The analysis macro is read from the load case that holds the input file.
		/// </summary>
		public DBToFEM(string fileName)
		{
			InputFileName = fileName;
			editMacro = new DfEditMacro(FileUtil.GetParentDirectory(fileName));
			waterData.Read();
		}

		protected abstract bool ProcessControl(StreamWriter outFile);

		/// <summary>
		/// The current of the analysis macro when it carries its own profile (flag 1), otherwise the
		/// project current. The sub-model is taken from the macro as well.
		/// </summary>
		protected void ReadCurrentData()
		{
			if (editMacro.CurrentProfileFlag == 1)
			{
				CurrentData = new DfCurrentHistory(editMacro.CurrentHistory);
			}
			else
			{
				CurrentData = new DfCurrentHistory();
				CurrentData.Read();
			}
			XSubModel = editMacro.GetSubModel();
		}

		protected void SetNewNodeList(SortedList nodeList)
		{
			newNodeList = nodeList;
		}

		protected SortedList GetNewNodeList()
		{
			return newNodeList;
		}

		/// <summary>
		/// Lumped masses from the node input and from the loads the macro turns into mass; nodes
		/// without mass are left out. Member masses are not included: the elements carry their own.
		/// </summary>
		protected void SetMassList()
		{
			MassProcess mp = new MassProcess();
			mp.EM = editMacro;
			mp.WD = waterData;
			SortedList masses = mp.GetNodeInputMass(newNodeList.GetValueList());
			MassProcess.Add(mp.GetLoadsMass(), masses);
			MassList.Clear();
			foreach (string nodeName in masses.Keys)
			{
				object m = masses[nodeName];
				Double6D mass = m is Double3D ? new Double6D((Double3D)m, new Double3D()) : (Double6D)m;
				if (!mass.EqualZero())
				{
					MassList.Add(nodeName, mass);
				}
			}
		}

		/// <summary>
		/// Number of ground acceleration records the dynamic macros apply; the record file is read
		/// here.
		/// </summary>
		protected int NoOfGroundRecords()
		{
			if (!editMacro.IsGroundAccelerationApplied())
			{
				return 0;
			}
			groundMotion = new DfGroundMotion(".gmr", ProjectUtil.GetGroundMotionLibraryLocation(), editMacro.GetGroundRecordName());
			groundMotion.Read();
			return groundMotion.GetNoOfRecords();
		}

		protected void CloseInputDf(StreamWriter outFile)
		{
			outFile.Close();
		}

		/// <summary>
		/// Wave type the macro applies: 4 an irregular sea, for a regular wave that of the wave
		/// data unless the macro gives its own (1 Airy, 2 Stokes 5th order, 5 stream function),
		/// otherwise 3, current only.
		/// </summary>
		protected int GetWaveType(WaveData wd)
		{
			if (editMacro.IsIrregularWaveApplied())
			{
				return 4;
			}
			if (!editMacro.IsRegularWaveApplied())
			{
				return 3;
			}
			if (editMacro.RegularWaveTypeFlag != 0)
			{
				int[] types = { WaveData.AIRY_WAVE, WaveData.STOKES_5TH_ORDER_WAVE, WaveData.STREAM_FUNCTION_WAVE };
				return types[editMacro.RegularWaveType];
			}
			return wd.WaveType;
		}

		/// <summary>
		/// Heading of the irregular sea: type, depth and cutoff, the iteration control, stretching,
		/// direction, frequency range, seed, timing and the wave height scale factor.
		/// </summary>
		protected void WriteIrregulaSea(StreamWriter outFile, DrIrregularSea ds)
		{
			outFile.WriteLine("//G.5.3 Type Depth Cutoff Tol Iterations Stretch DirX DirY DirZ");
			outFile.WriteLine(ds.Type + " " + ds.Depth + " " + ds.Cutoff + " " + ds.Tolerance + " " + ds.Iterations + " " +
				ds.StretchCode + " " + ds.Direction.X + " " + ds.Direction.Y + " " + ds.Direction.Z);
			outFile.WriteLine("//MinFreq MaxFreq FreqInc Seed TimeMaxOccurs Duration TimeInterval HeightScaleFactor");
			outFile.WriteLine(ds.MinFrequency + " " + ds.MaxFrequency + " " + ds.FrequencyInc + " " + ds.ISeed + " " +
				ds.TimeMaxOccurs + " " + ds.WaveDurtion + " " + ds.TimeInterval + " " + ds.WaveHeightScaleFactor);
		}

		/// <summary>
		/// Type 0: the given wave components, heights scaled.
		/// </summary>
		protected void WriteWaveComponent(StreamWriter outFile, DrIrregularSea ds)
		{
			outFile.WriteLine("//G.5.3.1 NoOfComponents");
			outFile.WriteLine(ds.WaveComps.Count);
			outFile.WriteLine("//Period Height PhaseInDeg");
			foreach (IrregWaveComponent c in ds.WaveComps)
			{
				outFile.WriteLine(c.Period + " " + c.Height * ds.WaveHeightScaleFactor + " " + c.PhaseAngleInDeg);
			}
		}

		/// <summary>
		/// Type 1: a Pierson-Moskowitz (JONSWAP with Gamma) spectrum from significant height and
		/// peak period, the height scaled.
		/// </summary>
		protected void WritePMSpectra(StreamWriter outFile, DrIrregularSea ds)
		{
			outFile.WriteLine("//G.5.3.2 Hs Tp Gamma NoOfComponents");
			outFile.WriteLine(ds.Hs * ds.WaveHeightScaleFactor + " " + ds.Tp + " " + ds.Gamma + " " + ds.NoOfWaveComponents);
		}

		/// <summary>
		/// Type 2: a spectrum given point by point.
		/// </summary>
		protected void WriteSpectra(StreamWriter outFile, DrIrregularSea ds)
		{
			outFile.WriteLine("//G.5.3.3 NoOfPoints NoOfComponents");
			outFile.WriteLine(ds.UserSpectra.Count + " " + ds.NoOfWaveComponents);
			outFile.WriteLine("//FrequencyInCps SpectralValue");
			foreach (IrregWaveSpectra p in ds.UserSpectra)
			{
				outFile.WriteLine(p.FrequencyInCps + " " + p.SpectralValue);
			}
		}

		/// <summary>
		/// Type 3: wave components each with its own direction, heights scaled.
		/// </summary>
		protected void WriteMultiDirWaveComponent(StreamWriter outFile, DrIrregularSea ds)
		{
			outFile.WriteLine("//G.5.3.4 NoOfComponents");
			outFile.WriteLine(ds.MDWaveComps.Count);
			outFile.WriteLine("//Period Height PhaseInRad DirX DirY DirZ");
			foreach (IrregMultiDirWaveComp c in ds.MDWaveComps)
			{
				outFile.WriteLine(c.Period + " " + c.Height * ds.WaveHeightScaleFactor + " " + c.PhaseAngleInDeg + " " +
					c.XComponent + " " + c.YComponent + " " + c.ZComponent);
			}
		}

		/// <summary>
		/// Moment reduction factor Cm from a member's Cm type value: 0 to 3 are the types A to D,
		/// a negative value is a user Cm of that magnitude. Types A to C give the largest value
		/// their rule allows, 0.85, and type D 1.0. For example -0.7 gives 0.7.
		/// </summary>
		public static double ToSeaStarCm(double cmTypeValue)
		{
			if (cmTypeValue < 0.0)
			{
				return -cmTypeValue;
			}
			return (int)cmTypeValue == 3 ? 1.0 : 0.85;
		}

		/// <summary>
		/// The solver name of a material: the text after the group dash (null without one).
		/// </summary>
		public static string GetMaterialName(string matName)
		{
			return MemberUtil.GetMemberName(matName);
		}
	}
}
