/*
 * Both classes share one layout: a thickness box and two buttons that run the same path. Each
 * button parses the thickness and rejects anything that is not positive. It then calls ApplyPlane
 * with a flag saying whether to select the objects or only display them. ApplyPlane is the one
 * virtual step: the base class uses the plane through three selected nodes, and the subclass
 * reuses the whole form through the protected title constructor and swaps in the plane of two
 * members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Shows, or selects, the objects in the plane through the three nodes last selected, within
	/// the thickness given.
	/// </summary>
	public class FrmDisplayViewFrom3Nodes : FrmCapBase
	{
		protected readonly TextBox txtThickness = new TextBox();

		/// <summary>
		/// The picture box argument is not kept; only the title is set here.
		/// </summary>
		public FrmDisplayViewFrom3Nodes(PictureBox picMain) : this("View from Three Selected Nodes")
		{
		}

		protected FrmDisplayViewFrom3Nodes(string title)
		{
			Text = title;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			ClientSize = new Size(260, 75);
			Label label = new Label();
			label.Text = "Plane Thickness (ft)";
			label.Location = new Point(10, 13);
			label.Size = new Size(120, 20);
			txtThickness.Text = "1.0";
			txtThickness.Location = new Point(140, 10);
			txtThickness.Width = 110;
			Button btnDisplay = new Button();
			btnDisplay.Text = "Display";
			btnDisplay.Location = new Point(94, 42);
			btnDisplay.Click += delegate (object s, EventArgs e) { Apply(false); };
			Button btnSelect = new Button();
			btnSelect.Text = "Select";
			btnSelect.Location = new Point(175, 42);
			btnSelect.Click += delegate (object s, EventArgs e) { Apply(true); };
			Controls.Add(label);
			Controls.Add(txtThickness);
			Controls.Add(btnDisplay);
			Controls.Add(btnSelect);
		}

		private void Apply(bool select)
		{
			double thickness;
			// TryParse uses the current culture; zero, a negative value or text that is not a
			// number shows the message and leaves the view unchanged.
			if (!double.TryParse(txtThickness.Text, out thickness) || thickness <= 0)
			{
				MessageBox.Show("The plane thickness must be a positive number.", "Data Error");
				return;
			}
			ApplyPlane(select, thickness);
		}

		protected virtual void ApplyPlane(bool select, double thickness)
		{
			DbScreen.SelectInclinePlaneFrom3Nodes(select, thickness);
		}
	}

	/// <summary>
	/// Shows, or selects, the objects in the plane of the two members last selected, within the
	/// thickness given.
	/// </summary>
	public class FrmDisplayViewFrom2Members : FrmDisplayViewFrom3Nodes
	{
		public FrmDisplayViewFrom2Members() : base("View from Two Selected Members")
		{
		}

		protected override void ApplyPlane(bool select, double thickness)
		{
			DbScreen.SelectInclinePlaneFrom2Elements(select, thickness);
		}
	}
}
