using System.Collections;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	/// <summary>
	/// Imports the beam model of a SESAM input interface file (.FEM) into the open project. A
	/// line starting in column one starts a card (its name, then values), a line starting with a
	/// blank continues it. Read are GNODE (external and internal node numbers), GCOORD (node
	/// coordinates), BNBCD (fixed degrees of freedom, code 1), MISOSEL (isotropic materials),
	/// GPIPE (pipe sections), GELMNT1 (elements; the 2-node beams, type 15) and GELREF1 (an
	/// element's material and section). Values are in the consistent units of DataUnit. Nodes
	/// keep their external numbers, members are named S-number and materials MATnumber; a beam
	/// without a pipe section is a small 1 inch pipe to be updated before analysis.
	/// </summary>
	public class ImportSESAM : Import2CAP
	{
		private UnitSystem DataUnit;
		private string outFileName = "SESAM_Data_Processing_Messages.txt";
		private SortedList Cards = new SortedList();
		private Hashtable NodeNames = new Hashtable();

		public ImportSESAM(string sesamFile, UnitSystem dataUnit) : base(sesamFile)
		{
			DataUnit = dataUnit;
		}

		public bool Process()
		{
			status = new FrmStatusBox("Import data from SESAM Input Interface File ");
			if (!ReadCards() || !OpenOutputFile(outFileName))
			{
				status.Exit();
				return false;
			}
			bool isSuccess = true;
			try
			{
				WriteInfoStatus("Data unit: " + DataUnit.GetName());
				ProcessNodes();
				ProcessMaterials();
				ProcessElements();
				WriteInfoStatus("--- Completion of Processing Input Data ---");
			}
			catch (System.Exception ex)
			{
				WriteErrStatus("Fail to process the data. " + ex.Message);
				isSuccess = false;
			}
			SetProjProp();
			DbScreen.RenumberingAll();
			CloseOutputFile();
			ProjectUtil.EditFile(ProjectUtil.GetFullName(outFileName));
			status.Exit();
			return isSuccess;
		}

		private bool ReadCards()
		{
			ReadSesamInputFile df = new ReadSesamInputFile(InputFileName);
			if (!df.OpenFile())
				return false;
			ArrayList values = null;
			int lineType;
			while ((lineType = df.GetNextLineAndCheckNewCardType()) >= 0)
			{
				if (df.Datas == null || df.Datas.Length == 0)
					continue;
				int start = 0;
				if (lineType == 1)
				{
					values = new ArrayList();
					GetCards(df.Datas[0]).Add(values);
					start = 1;
				}
				for (int i = start; values != null && i < df.Datas.Length; i++)
					values.Add(ReadAsciiFixedFormatFile.ToDouble(df.Datas[i]));
			}
			df.CloseFile();
			return true;
		}

		private ArrayList GetCards(string name)
		{
			ArrayList cards = (ArrayList)Cards[name];
			if (cards == null)
				Cards.Add(name, cards = new ArrayList());
			return cards;
		}

		/// <summary>
		/// Value i of a card, 0 when the card has fewer.
		/// </summary>
		private static double V(ArrayList card, int i)
		{
			return i < card.Count ? (double)card[i] : 0;
		}

		private static int I(ArrayList card, int i)
		{
			return (int)V(card, i);
		}

		/// <summary>
		/// Cards by their first value.
		/// </summary>
		private Hashtable GetCardsByNumber(string name)
		{
			Hashtable table = new Hashtable();
			foreach (ArrayList card in GetCards(name))
				table[I(card, 0)] = card;
			return table;
		}

		private string GetNodeName(int internalNo)
		{
			object name = NodeNames[internalNo];
			return name == null ? internalNo.ToString() : (string)name;
		}

		private void ProcessNodes()
		{
			foreach (ArrayList card in GetCards("GNODE"))
				NodeNames[I(card, 1)] = I(card, 0).ToString();
			Hashtable fixities = GetCardsByNumber("BNBCD");
			foreach (ArrayList card in GetCards("GCOORD"))
			{
				DrNode nd = new DrNode();
				nd.Name = GetNodeName(I(card, 0));
				nd.PointT = new Double3D(DataUnit.ToDbLength(V(card, 1)), DataUnit.ToDbLength(V(card, 2)), DataUnit.ToDbLength(V(card, 3)));
				ArrayList fix = (ArrayList)fixities[I(card, 0)];
				if (fix != null)
				{
					nd.DofT = new Bool3D(I(fix, 2) == 1, I(fix, 3) == 1, I(fix, 4) == 1);
					nd.DofR = new Bool3D(I(fix, 5) == 1, I(fix, 6) == 1, I(fix, 7) == 1);
				}
				dbNode.Add(nd);
			}
			WriteInfoStatus(GetCards("GCOORD").Count + " nodes are read.");
		}

		/// <summary>
		/// RHO is a mass density in the consistent units of the data; times the gravity it is the
		/// weight density.
		/// </summary>
		private void ProcessMaterials()
		{
			foreach (ArrayList card in GetCards("MISOSEL"))
			{
				DrGenericMaterial mat = new DrGenericMaterial();
				mat.SetDefaults();
				mat.Name = "MAT" + I(card, 0);
				mat.YoungsModulus = DataUnit.ToDbStress(V(card, 1));
				mat.PoissonsRatio = V(card, 2);
				mat.WeightDensity = DataUnit.ToDbWeightDensity(V(card, 3) * DataUnit.FromDbLength(32.174));
				if (V(card, 7) > 0)
					mat.YieldStress = DataUnit.ToDbStress(V(card, 7));
				if (!dbGenMat.Contains(mat.Name))
					dbGenMat.Add(mat);
			}
		}

		private void ProcessElements()
		{
			Hashtable refs = GetCardsByNumber("GELREF1");
			Hashtable pipes = GetCardsByNumber("GPIPE");
			int count = 0;
			foreach (ArrayList card in GetCards("GELMNT1"))
			{
				if (I(card, 2) != 15)
				{
					WriteWarning("Element " + I(card, 0) + " of type " + I(card, 2) + " is not imported: only 2-node beams (type 15) are.");
					continue;
				}
				DrGenericMember member = new DrGenericMember();
				member.Name = "S-" + I(card, 0);
				member.NodeI = GetNodeName(I(card, 4));
				member.NodeJ = GetNodeName(I(card, 5));
				member.BuoyancyType = 0;
				ArrayList elemRef = (ArrayList)refs[I(card, 1)];
				string matName = elemRef == null ? null : "MAT" + I(elemRef, 1);
				member.MaterialName = matName != null && dbGenMat.Contains(matName) ? matName : "A36";
				ArrayList pipe = elemRef == null ? null : (ArrayList)pipes[I(elemRef, 8)];
				member.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
				if (pipe != null)
					member.Tube = new SecTube(DataUnit.ToDbLength(V(pipe, 2)), DataUnit.ToDbLength(V(pipe, 3)));
				else
				{
					member.Tube = new SecTube(1.0 / 12, 0.1 / 12);
					WriteWarning("Member " + member.Name + " has no pipe section and is set to a pipe with 1 inch diameter and 0.1 inch thickness. You must update it before analysis.");
				}
				AddGroupWhenNeeded(member.Name, 2);
				dbGenMember.Add(member);
				count++;
			}
			WriteInfoStatus(count + " members are read.");
		}
	}
}
