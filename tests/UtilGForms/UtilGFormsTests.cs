/*
 * Builds the shared WinForms helpers in code and checks their results: the list view comparer, the
 * paged plot window, the curve table viewer, the grid editor and the plot options dialog. Private
 * controls and handlers are reached by reflection, so renaming them breaks these tests. The last
 * test runs a form timer that answers or closes the message boxes the dialog raises.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Xunit;

namespace Tests
{
	public class UtilGFormsTests
	{
		/// <summary>
		/// Sorts items built from the texts with the given comparer type and direction and returns
		/// the texts in their new order.
		/// </summary>
		private static string[] Sort(int compareType, bool ascending, params string[] texts)
		{
			ListViewItem[] items = Array.ConvertAll(texts, t => new ListViewItem(t));
			ListViewItemComparer comparer = new ListViewItemComparer();
			comparer.CompareType = compareType;
			comparer.Ascending = ascending;
			Array.Sort(items, comparer);
			return Array.ConvertAll(items, i => i.Text);
		}

		[Fact]
		public void ComparerSortsNumbersTextAndNamesWithNumbers()
		{
			// Type 0 puts numbers by value ahead of text, type 1 orders as plain text ("10" before
			// "9"), and type 2 compares the numbers inside names, so M2 precedes M10.
			Assert.Equal(new[] { "9", "10", "100", "abc" }, Sort(0, true, "100", "abc", "9", "10"));
			Assert.Equal(new[] { "100", "10", "9" }, Sort(0, false, "9", "100", "10"));
			Assert.Equal(new[] { "10", "100", "9" }, Sort(1, true, "9", "100", "10"));
			Assert.Equal(new[] { "M2-J10", "M10-J2", "M10-J10" }, Sort(2, true, "M10-J10", "M10-J2", "M2-J10"));
		}

		[Fact]
		public void PlotOutWindowPagesTwelveCurvesPerImage()
		{
			double[] x = { 0, 1, 2 };
			// Thirty curves at twelve per image give three images: 12, 12 and 6.
			double[,] y = new double[3, 30];
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 30; j++) y[i, j] = i * j;
			using (FrmPlotOut frm = new FrmPlotOut(x, y, null, "T", "X", "Y", "s", "m", "P"))
			{
				Assert.Equal(3, frm.Images.Length);
				Assert.NotSame(frm.Images[0], frm.Images[1]);
			}
		}

		[Fact]
		public void ListViewerTablesCurvesWithSharedOrOwnXValues()
		{
			ArrayList ys = new ArrayList { new double[] { 10, 20 }, new double[] { 30, 40, 50 } };
			// One x array serves both curves; rows follow the longest curve, so the two-value
			// curve a leaves row 2 empty.
			FrmListViewer shared = new FrmListViewer(new ArrayList { new double[] { 1, 2, 3 } }, ys, "x", new[] { "a", "b" }, "t");
			Assert.Equal(new[] { "x", "a", "b" }, shared.Headers);
			Assert.Equal(3, shared.Data.GetLength(0));
			Assert.Null(shared.Data[2, 1]);

			// With one x array per curve, each curve gets its own x column, and the first one ends
			// after two rows.
			FrmListViewer own = new FrmListViewer(new ArrayList { new double[] { 1, 2 }, new double[] { 3, 4, 5 } }, ys, "x", new[] { "a", "b" }, "t");
			Assert.Equal(new[] { "x", "a", "x", "b" }, own.Headers);
			Assert.Equal(ObjectUtil.ToDisplayString(5.0), own.Data[2, 2]);
			Assert.Equal(ObjectUtil.ToDisplayString(50.0), own.Data[2, 3]);
			Assert.Null(own.Data[2, 0]);
		}

		[Fact]
		public void EditGridDataApplyKeepsTheEditedValue()
		{
			using (FrmEditGridData frm = new FrmEditGridData("Edit", new double[] { 1, 2, 3 }, "h"))
			{
				frm.Show();
				// Cell [1,0] is the second value of the single column, so the data becomes 1, 5.5,
				// 3.
				TextBox[,] fields = (TextBox[,])typeof(FrmEditGridData).GetField("dataFields", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
				fields[1, 0].Text = "5.5";
				typeof(FrmApplyCancel).GetMethod("btnApply_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, new object[] { null, EventArgs.Empty });
				Assert.Equal(DialogResult.OK, frm.DialogResult);
				Assert.Equal(new double[] { 1, 5.5, 3 }, new[] { frm.Data[0, 0], frm.Data[1, 0], frm.Data[2, 0] });
			}
		}

		[Fact]
		public void PlotOptionsKeepTheIntervalWhenTheTextIsNoWholePositiveNumber()
		{
			FieldInfo field = typeof(FrmShowPlotsOptions).GetField("txtTimerInterval", BindingFlags.Instance | BindingFlags.NonPublic);
			Action<Form, string> press = (f, button) => typeof(FrmShowPlotsOptions).GetMethod(button, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { null, EventArgs.Empty });
			int boxesShown = 0;
			// A form timer ticks on the UI thread while a modal box pumps messages, so it can
			// dismiss boxes that block the handler.
			using (Timer boxes = new Timer { Interval = 200 })
			{
				// the save question is answered Yes, other boxes are closed
				boxes.Tick += (s, e) =>
				{
					// The open forms are copied first because closing a form changes that
					// collection.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Namespace == "System.Windows.Forms").ToArray())
					{
						string text = (string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
						if (text.Contains("save the changes")) f.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
						else { boxesShown++; f.Close(); }
					}
				};
				boxes.Start();
				FrmShowPlotsOptions frm = new FrmShowPlotsOptions(false, 200);
				frm.Show();
				// refused with a box, the dialog stays open
				foreach (string text in new[] { "150.5", "", "fast", "0" })
				{
					((TextBox)field.GetValue(frm)).Text = text;
					press(frm, "btnApply_Click");
					Assert.Equal(200, frm.TimeInterval);
					Assert.False(frm.IsDisposed);
				}
				Assert.Equal(4, boxesShown);
				((TextBox)field.GetValue(frm)).Text = "150";
				press(frm, "btnApply_Click");
				Assert.Equal(150, frm.TimeInterval);

				// Cancel, agreeing to save the changes
				frm = new FrmShowPlotsOptions(false, 200);
				frm.Show();
				((TextBox)field.GetValue(frm)).Text = "fast";
				// Agreeing to save checks "fast" again, which raises a fifth box and keeps the
				// interval at 200.
				press(frm, "btnCancel_Click");
				Assert.Equal(200, frm.TimeInterval);
				Assert.Equal(5, boxesShown);
			}
		}
	}
}
