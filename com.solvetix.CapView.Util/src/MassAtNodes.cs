/*
 * Reads per-node lumped masses from a solver text report in a load case folder. Get finds the
 * summary header, skips 11 lines, then reads rows of seven blank-separated tokens (node number,
 * six values) until a row of another shape. Nonzero rows go into a SortedList keyed by node
 * number, and their first three values are summed. Two lines on, a three-value total is compared
 * with that sum through EqualD. Problems raise message boxes, and whatever was gathered is still
 * returned.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Util
{
	public class MassAtNodes
	{
		private const string BEGINTOMATCH = " LUMPED MASS SUMMARY";
		private const string ENDTOMATCH = "           TOTAL MASS IN DIRECTIONS:";
		private String LoadCasePath;
		public String InputFileName = "SSModel.out";
		/// Constructor  for the MassAtNodes.
		public MassAtNodes(String lcPath)
		{
			LoadCasePath = lcPath;
		}

		public SortedList Get()
		{
			String inputName = LoadCasePath + "\\" + InputFileName;

			SortedList list = new SortedList();
			if (!System.IO.File.Exists(inputName))
			{
				MessageBox.Show(inputName + " doesn't exist.");
				return list;
			}

			Double6D mass6D = null;
			StreamReader reader = new StreamReader(inputName);
			try
			{
				bool mass = false;

				String line = null;

				// advance to input
				while ((line = reader.ReadLine()) != null)
				{
					if (line.StartsWith(BEGINTOMATCH))
					{
						mass = true;
						for (int intIndex = 0; intIndex < 11; intIndex++)
						{
							line = reader.ReadLine();
						}
						// beyond header
						break;
					}
				}

				String[] tkn = null;
				Double3D sumMasses = new Double3D();
				if (mass)
				{
					while ((line = reader.ReadLine()) != null)
					{
						tkn = StringUtil.SplitBlank(line);
						// The row that ends the table is consumed here, so the total lies two
						// reads further on.
						if (tkn == null || tkn.Length != 7)
						{
							break;
						}

						mass6D = new Double6D(tkn[1], tkn[2], tkn[3], tkn[4], tkn[5], tkn[6]);
						if (!mass6D.EqualZero())
						{
							// A repeated node number makes SortedList.Add throw; the catch reports
							// it and the rows read earlier are kept.
							list.Add(int.Parse(tkn[0]), mass6D);
							sumMasses.Add(mass6D.GetFirst3());
						}
					}
				}

				// line could be null or a match with total mass
				line = reader.ReadLine();

				// Matching string has passed, now read the Total Mass
				line = reader.ReadLine();

				if (line != null)
				{
					tkn = StringUtil.SplitBlank(line);
				}
				int tokenLength = tkn == null ? 0 : tkn.Length;
				// Only a three-token line is checked; an absent total (no tokens) gets its own
				// warning, and other token counts pass silently.
				if (tokenLength == 3)
				{
					Double3D totalMasses = new Double3D(tkn[0], tkn[1], tkn[2]);
					if (!EqualD(totalMasses, sumMasses))
					{
						MessageBox.Show("Total Mass (" + ObjectUtil.ToDisplayString(totalMasses.Z) + ") does not match the summation (" +
							ObjectUtil.ToDisplayString(sumMasses.Z) + ") of individual nodal lumped mass. The mass summary results may not be reliable.", "Error!");
					}
				}
				else if (tokenLength == 0)
				{
					MessageBox.Show("No Total Mass are found from SSModel.out", "Error!");
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("File Processing Error: " + inputName + "\r\n" + e.Message);
			}
			finally
			{
				reader.Close();
			}

			return list;
		}

		/// <summary>
		/// Each of X, Y and Z must agree under EqualUnderDisplay with 0.001, though the warning
		/// above prints only Z.
		/// </summary>
		private bool EqualD(Double3D m1, Double3D m2)
		{
			if (!ObjectUtil.EqualUnderDisplay(m1.X, m2.X, 0.001) ||
				!ObjectUtil.EqualUnderDisplay(m1.Y, m2.Y, 0.001) ||
				!ObjectUtil.EqualUnderDisplay(m1.Z, m2.Z, 0.001))
				return false;
			return true;
		}
	}
}
