/*
 * Reads the frame data from the form, converting every length from the screen unit into the
 * database unit. It checks that the elevations rise strictly and that a material is chosen. It
 * then builds the whole node grid first, four corner nodes per elevation, and only after that adds
 * the members between them, so every member refers to nodes that already exist. All node and
 * member creation runs between InitializeCurrentList and AddToUndoList on the project undo object.
 * The dialog stays open after a run, with the next free node name carried into the box for the
 * next frame.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using com.solvetix.Objects;
using com.solvetix.UtilG;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Generates a four-legged platform frame: legs from the bottom to the top elevation, battered
	/// from the bottom widths to the top widths about the centre, with bays between the given
	/// elevations, braces on the four faces of each bay and horizontal members at the elevations.
	/// Members are tubular; a node already at a point is used. The whole generation is one undo
	/// step.
	/// </summary>
	public class FrmGenerationPlatform : FrmAddMemberBase
	{
		/// <summary>
		/// The order matters: Generate tests the selected index, 0 for X braces and 1 for single
		/// diagonals, and any other index adds no face braces.
		/// </summary>
		private static readonly string[] Bracings = { "X Braces", "Single Diagonals", "None" };

		private UnitSystem unit = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));
		private TextBox txtElevations, txtBottomX, txtBottomY, txtTopX, txtTopY, txtCenterX, txtCenterY;
		private TextBox txtLegOD, txtLegWT, txtBraceOD, txtBraceWT, txtNode;
		private TextBox txtLegGroup, txtBraceGroup, txtHorizontalGroup;
		private ComboBox cmbMaterial, cmbType, cmbBracing;
		private CheckBox chkHorizontal, chkFixBottom;
		/// <summary>
		/// Counts only the members the member list accepted; reset at each Generate and shown in
		/// the final message.
		/// </summary>
		private int memberCount;

		public FrmGenerationPlatform()
		{
			Text = "Generate Platform Frame";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			string l = " (" + unit.GetLengthUnit() + ")";
			int y = 10;
			txtElevations = FormRows.Add(this, "Elevations, Bottom to Top" + l, FormRows.Text("-100, -60, -20, 10"), ref y);
			txtBottomX = FormRows.Add(this, "Leg Spacing in X at Bottom" + l, FormRows.Text("60"), ref y);
			txtBottomY = FormRows.Add(this, "Leg Spacing in Y at Bottom" + l, FormRows.Text("60"), ref y);
			txtTopX = FormRows.Add(this, "Leg Spacing in X at Top" + l, FormRows.Text("40"), ref y);
			txtTopY = FormRows.Add(this, "Leg Spacing in Y at Top" + l, FormRows.Text("40"), ref y);
			txtCenterX = FormRows.Add(this, "Centre X" + l, FormRows.Text("0"), ref y);
			txtCenterY = FormRows.Add(this, "Centre Y" + l, FormRows.Text("0"), ref y);
			cmbBracing = FormRows.Add(this, "Face Bracing", FormRows.List(Bracings), ref y);
			chkHorizontal = FormRows.Add(this, "Horizontal Members at Elevations", new CheckBox(), ref y);
			chkFixBottom = FormRows.Add(this, "Fix the Bottom Nodes", new CheckBox(), ref y);
			cmbType = FormRows.Add(this, "Element Type", FormRows.List(GetElementTypes()), ref y);
			cmbMaterial = FormRows.Add(this, "Material", FormRows.List(), ref y);
			txtLegOD = FormRows.Add(this, "Leg Outside Diameter" + l, FormRows.Text("4"), ref y);
			txtLegWT = FormRows.Add(this, "Leg Wall Thickness" + l, FormRows.Text("0.1"), ref y);
			txtBraceOD = FormRows.Add(this, "Brace Outside Diameter" + l, FormRows.Text("2"), ref y);
			txtBraceWT = FormRows.Add(this, "Brace Wall Thickness" + l, FormRows.Text("0.05"), ref y);
			txtLegGroup = FormRows.Add(this, "Leg Group", FormRows.Text("leg"), ref y);
			txtBraceGroup = FormRows.Add(this, "Brace Group", FormRows.Text("brace"), ref y);
			txtHorizontalGroup = FormRows.Add(this, "Horizontal Member Group", FormRows.Text("horiz"), ref y);
			txtNode = FormRows.Add(this, "Name of the First New Node", FormRows.Text(DbScreen.Node.GetNewName("1001")), ref y);
			FormRows.Button(this, "Generate", 180, y, delegate { Generate(); });
			Button cancel = FormRows.Button(this, "Close", 265, y, null);
			cancel.DialogResult = DialogResult.Cancel;
			CancelButton = cancel;
			ClientSize = new System.Drawing.Size(350, y + 33);

			chkHorizontal.Checked = true;
			// Index 2 of the GetElementTypes list is the default element type.
			cmbType.SelectedIndex = 2;
			dbMaterial.PopulateCombo(cmbMaterial);
		}

		private double Length(TextBox t)
		{
			return unit.ToDbLength(t.Text);
		}

		private void Generate()
		{
			double[] z;
			double bx, by, tx, ty, cx, cy;
			// Both templates are built before parsing, so they take the material chosen at this
			// moment; leg and brace then differ only in their tube sizes.
			DrGenericMember leg = NewMember(), brace = NewMember();
			try
			{
				// Commas and spaces both separate elevations and empty pieces are dropped, so
				// "-100, -60,-20 10" gives four values.
				string[] parts = txtElevations.Text.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
				z = new double[parts.Length];
				for (int i = 0; i < parts.Length; i++) z[i] = unit.ToDbLength(parts[i]);
				bx = Length(txtBottomX); by = Length(txtBottomY);
				tx = Length(txtTopX); ty = Length(txtTopY);
				cx = Length(txtCenterX); cy = Length(txtCenterY);
				leg.Tube.OutsideDiameter = Length(txtLegOD);
				leg.Tube.WallThickness = Length(txtLegWT);
				brace.Tube.OutsideDiameter = Length(txtBraceOD);
				brace.Tube.WallThickness = Length(txtBraceWT);
			}
			catch (Exception exc)
			{
				// A parse failure in any field above shows one message and generates nothing.
				MessageUtil.NotAddBadData(exc);
				return;
			}
			// A single elevation, or values that do not rise strictly (equal neighbours included),
			// fail here; this also keeps the divisor z[last] - z[0] below from being zero.
			bool ascending = z.Length >= 2;
			for (int i = 1; i < z.Length; i++)
			{
				if (z[i] <= z[i - 1]) ascending = false;
			}
			if (!ascending || cmbMaterial.Text.Length == 0)
			{
				MessageBox.Show("Please give at least two elevations from the bottom up and choose a material.", "Data Error");
				return;
			}

			Undo undo = DbScreen.UndoProj;
			undo.InitializeCurrentList("Generate Platform Frame");
			memberCount = 0;
			string nodeName = DbScreen.Node.GetNewName(txtNode.Text.Trim());
			string[,] nodes = new string[z.Length, 4];
			// Corner signs for c = 0..3 are (-,-), (+,-), (+,+), (-,+), going round the plan, so
			// corners c and (c+1) % 4 always share a face.
			int[] sx = { -1, 1, 1, -1 }, sy = { -1, -1, 1, 1 };
			for (int k = 0; k < z.Length; k++)
			{
				// f is the height fraction, 0 at the bottom and 1 at the top, and the half spacing
				// is interpolated linearly. Example: elevations -100 and 10, bottom spacing 60,
				// top spacing 40: at -60, f = 40/110 ≈ 0.364, spacing ≈ 52.73, half ≈ 26.36.
				double f = (z[k] - z[0]) / (z[z.Length - 1] - z[0]);
				double hx = (bx + (tx - bx) * f) / 2, hy = (by + (ty - by) * f) / 2;
				for (int c = 0; c < 4; c++)
				{
					// Only newly added bottom-level nodes are fixed; a node already found at the
					// point is reused as it is.
					nodes[k, c] = GetOrAddNode(new Double3D(cx + sx[c] * hx, cy + sy[c] * hy, z[k]), ref nodeName, k == 0 && chkFixBottom.Checked);
				}
			}
			string legGroup = txtLegGroup.Text.Trim(), braceGroup = txtBraceGroup.Text.Trim(), horizontalGroup = txtHorizontalGroup.Text.Trim();
			for (int k = 0; k < z.Length; k++)
			{
				for (int c = 0; c < 4; c++)
				{
					// d is the next corner round the plan, wrapping 3 back to 0, so the pair c, d
					// names one face of the frame.
					int d = (c + 1) % 4;
					// Legs and braces join level k to level k+1, so the top level only gets
					// horizontal members.
					if (k + 1 < z.Length)
					{
						AddMember(leg, legGroup, nodes[k, c], nodes[k + 1, c]);
						if (cmbBracing.SelectedIndex == 0)
						{
							// An X is the two diagonals of face c–d within the bay.
							AddMember(brace, braceGroup, nodes[k, c], nodes[k + 1, d]);
							AddMember(brace, braceGroup, nodes[k, d], nodes[k + 1, c]);
						}
						else if (cmbBracing.SelectedIndex == 1)
						{
							// The diagonals turn from bay to bay.
							if (k % 2 == 0) AddMember(brace, braceGroup, nodes[k, c], nodes[k + 1, d]);
							else AddMember(brace, braceGroup, nodes[k, d], nodes[k + 1, c]);
						}
					}
					// Horizontal members take the brace template, and so the brace tube sizes, but
					// their own group; there is one per face at every elevation, bottom and top
					// included.
					if (chkHorizontal.Checked) AddMember(brace, horizontalGroup, nodes[k, c], nodes[k, d]);
				}
			}
			undo.AddToUndoList();
			// The name after the last node added becomes the default for the next run; if every
			// node was reused, nodeName is still the starting name.
			txtNode.Text = DbScreen.Node.GetNewName(nodeName);
			DbScreen.NewDraw();
			MessageBox.Show(memberCount.ToString() + " members are generated.", Text);
		}

		private DrGenericMember NewMember()
		{
			DrGenericMember m = new DrGenericMember();
			m.MaterialName = cmbMaterial.Text;
			m.SecType = DrGenericMember.SEC_TYPE_TUBULAR_O_INDEX;
			return m;
		}

		private string GetOrAddNode(Double3D p, ref string nodeName, bool fix)
		{
			// A node already at this point is looked up by GetNode, which decides what counts as
			// the same point.
			DrNode node = DbScreen.Node.GetNode(p);
			if (node != null) return node.Name;
			node = new DrNode(nodeName);
			node.PointT = p;
			if (fix)
			{
				node.DofT = new Bool3D(true, true, true);
				node.DofR = new Bool3D(true, true, true);
			}
			DbScreen.Node.Add(node);
			// The name advances only when a node is actually added, so reused nodes use up no
			// names.
			nodeName = DbScreen.Node.GetNextName(nodeName);
			return node.Name;
		}

		/// <summary>
		/// A member named after its group, numbered on from the group's members.
		/// </summary>
		private void AddMember(DrGenericMember properties, string group, string nodeI, string nodeJ)
		{
			string groupName = GroupBase.AddDashIfNot(group);
			// Creates the group with the chosen element type when it does not exist yet; this runs
			// for every member.
			AddGroupIfNew(groupName, cmbType.Text);
			DrGenericMember m = new DrGenericMember(properties);
			// The member name is the group name from AddDashIfNot followed by the number from
			// GetNewMemberName, which starts from "1".
			m.Name = groupName + DbScreen.GenericMember.GetNewMemberName(groupName, "1");
			m.NodeI = nodeI;
			m.NodeJ = nodeJ;
			// A member that Add refuses is not counted.
			if (DbScreen.GenericMember.Add(m)) memberCount++;
		}
	}
}
