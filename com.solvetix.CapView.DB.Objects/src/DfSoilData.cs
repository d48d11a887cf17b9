/*
 * Holds one soil profile: its pile diameters, layer list, mudline and model settings, plus where
 * it sits on the map. Read and Write share one field order that must stay the same. Drawing
 * projects the mudline point, offset by MudLine, onto the screen and draws a cross there; when
 * ShowMudline is above 1 it also draws one cross per layer. The Generate methods replace Props
 * with simple layer sets, either from fixed soil types or from a data table of horizon rows. The
 * CreateSoilCurve methods pick a curve class from a layer's type and then fill it through
 * SetSoilCurve.
 */
using System.Drawing;
using System.IO;
using com.solvetix.CapView;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.DB.Util;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using Microsoft.DirectX.Direct3D;
using System;
using System.Collections;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// DfSoilData derieved from com.solvetix.CapView.Objects.SoilData
	/// </summary>
	public class DfSoilData : SoilData, IDraw, IHasName
	{
		#region Data Attributes

		/// <summary>
		/// Half the span, in model units, of each drawn cross arm before it is scaled to the
		/// screen. It is static, so every profile uses the same value.
		/// </summary>
		public static double SoilDisplayWidth = 1000;
		/// <summary>
		/// Fraction of the image width that a full cross spans on screen. DfSoilProfiles sets it to
		/// 0.6 divided by the number of profiles, so the crosses of several profiles get narrower.
		/// </summary>
		public static double DisplayWidthRatio = 0.6;

		#endregion Data Attributes

		#region Construction

		public DfSoilData()
		{
		}

		public DfSoilData(string name)
		{
			this.Name = name;
		}

		/// <summary>
		/// Copies through the base class, then replaces Props with a new list of DfSoilProperties
		/// built from each entry. The copy therefore never shares its list with sd, and every entry
		/// has the derived type that Write and the highlight code cast to.
		/// </summary>
		public DfSoilData(DfSoilData sd) : base(sd)
		{
			ArrayList a = new ArrayList();

			foreach (SoilProperties sp in Props)
			{
				a.Add(new DfSoilProperties(sp));
			}

			Props = a;
		}

		public double GetSoilDisplayWidth()
		{
			return SoilDisplayWidth;
		}

		public double GetDisplayWidthRatio()
		{
			return DisplayWidthRatio;
		}

		/// <summary>
		/// Reads fields in the order that Write uses, gated by the format version. The name needs
		/// version 1000 or later. Latitude and longitude come right after the name only in 1004,
		/// and at the end from 1005 on. CodeType needs 1002 or later and otherwise defaults to API.
		/// MudLineNode needs 1003 or later. Always returns true; a short stream surfaces as an
		/// exception from the reader.
		/// </summary>
		public bool Read(BinaryReader inFile, int dataFormatVersion)
		{
			if(1000 <= dataFormatVersion)
			{
				Name = inFile.ReadString();
			}
			if (dataFormatVersion == 1004)
			{
				LattidueLongitude.X = inFile.ReadDouble();
				LattidueLongitude.Y = inFile.ReadDouble();
			}

			Size = inFile.ReadInt32();
			Count = Size;

			LatDiam = inFile.ReadDouble();
			AxlDiam = inFile.ReadDouble();
			TipDiam = inFile.ReadDouble();

			Response = inFile.ReadChar();
			sResponse = Response;

			Props.Clear();
			// Each of the Size records is read even if it is not kept, so the stream stays
			// positioned at MudLine when the loop ends.
			for(int i = 0; i<Size; i++)
			{
				DfSoilProperties sp = new DfSoilProperties();
				sp.Read(inFile, dataFormatVersion);

				// Count was just set equal to Size, so every record is added here.
				if(i < Count)
				{
					Props.Add(sp);
				}
				// ignore extra data in the dataport and skeletion counts are not matching
			}

			MudLine = inFile.ReadDouble();

			ModelType = inFile.ReadChar();
			sModelType = ModelType;

			if(1002 <= dataFormatVersion)
			{
				CodeType = inFile.ReadInt32();
			}
			else
			{
				CodeType = (int)SoilUtil<CapView.DB.Objects.DfSoilProperties>.CodeType.API;
			}

			// Reads and discards the integer placeholder that Write stores after CodeType.
			inFile.ReadInt32();
			base.SortProps();
			// An empty stored name is turned back into null, which undoes GetMudLineNodeNoNull in
			// Write.
			if(1003 <= dataFormatVersion)
			{
				MudLineNode = inFile.ReadString();
				if (MudLineNode.Length == 0)
					MudLineNode = null;
			}
			if (dataFormatVersion >= 1005)
			{
				LattidueLongitude.X = inFile.ReadDouble();
				LattidueLongitude.Y = inFile.ReadDouble();
			}

			return true;
		}

		#endregion Construction

		#region Methods

		/// <summary>
		/// Always writes the newest layout, with latitude and longitude at the end, which matches
		/// version 1005 in DfSoilProfiles. Size and Count are reset from Props first, so the stored
		/// count always equals the number of layer records that follow.
		/// </summary>
		public override void Write(BinaryWriter outFile)
		{
			outFile.Write(Name);
			Count = Props.Count;
			Size = Count;
			outFile.Write(Size);

			outFile.Write(LatDiam);
			outFile.Write(AxlDiam);
			outFile.Write(TipDiam);

			outFile.Write(Response);

			for(int i = 0; i<Size; i++)
			{
				// Wraps each entry in a new DfSoilProperties, so that plain SoilProperties entries
				// are written with the derived record layout.
				DfSoilProperties sp = new DfSoilProperties((SoilProperties)Props[i]);
				sp.Write(outFile);
			}

			outFile.Write(MudLine);
			outFile.Write(ModelType);
			outFile.Write(CodeType);
			int iii = 0;
			// A zero integer fills the slot that Read skips after CodeType.
			outFile.Write(iii);
			outFile.Write(GetMudLineNodeNoNull());
			outFile.Write(LattidueLongitude.X);
			outFile.Write(LattidueLongitude.Y);
		}

		public void Draw(ScreenEntity se, Image image, Graphics g)
		{
			Draw(se, image, g, Color.Brown);
		}

		/// <summary>
		/// Draws nothing when ShowMudline is 0, or when the mudline point falls outside the image
		/// bounds.
		/// </summary>
		public void Draw(ScreenEntity se, Image image, Graphics g, Color color)
		{
			if (DbScreen.ShowMudline == 0)
				return;

			if(!IsShownOnScreen(se, 0, image.Width, 0, image.Height))
				return;

			Draw1(se, image, g, color, 1.0f);
		}

		/// <summary>
		/// The anchor is the mudline node's location, with Z raised by MudLine. The cross at the
		/// mudline is always drawn, and the layer crosses are added only when ShowMudline is above
		/// 1.
		/// </summary>
		private void Draw1(ScreenEntity se, Image image, Graphics g, Color color, float lineWidth)
		{
			Double3D p3d = DbNode.GetRefNodeAmplifiedLocationWithoutZ0(MudLineNode);
			p3d.Z += MudLine;

			double soilDisplayWidth = GetSoilDisplayWidth();
			double widthRatio = GetDisplayWidthRatio();
			{
				DrawCross(p3d, g, image, color, lineWidth, System.Drawing.Drawing2D.DashStyle.Solid, soilDisplayWidth, widthRatio);
			}

			if (1 < DbScreen.ShowMudline)
			{
				DrawSoilProfile(p3d, g, se, image, lineWidth, soilDisplayWidth, widthRatio);
			}
		}

		/// <summary>
		/// Runs only for the soil-profile model type. It starts at index 1, so the first layer gets
		/// no cross of its own. Sand layers are drawn dashed in dark orange and all other layers
		/// solid in dark gray. p3d0 is the caller's object: only its Z is overwritten for each
		/// layer, to MudLine minus the layer depth.
		/// </summary>
		private void DrawSoilProfile(Double3D p3d0, Graphics g, ScreenEntity se, Image image,
			float lineWidth, double soilDisplayWidth, double widthRatio)
		{
			if (ModelType == (int)SoilUtil<DfSoilProperties>.ModelType.SoilProfile)
			{
				Color color = Color.Brown;
				for (int j = 1; j < Props.Count; j++)
				{
					SoilProperties sp = (SoilProperties)Props[j];

					System.Drawing.Drawing2D.DashStyle ds = System.Drawing.Drawing2D.DashStyle.Solid;

					color = Color.DarkGray;
					if (sp.Type == (int)SoilUtil<DfSoilProperties>.Type.Sand)
					{
						ds = System.Drawing.Drawing2D.DashStyle.Dash;
						color = Color.DarkOrange;
					}
				
					p3d0.Z = MudLine - sp.Depth;

					DrawCross(p3d0, g, image, color, lineWidth, ds, soilDisplayWidth, widthRatio);
				}
			}
		}

		/// <summary>
		/// Same layout as Draw1, but every line uses the given color and width. The layer crosses
		/// use the given dash style and are shifted by each layer's amplified RefNode displacement.
		/// </summary>
		private void DrawHighlighted(Image image, Graphics g,
			Color color, float lineWidth, System.Drawing.Drawing2D.DashStyle ds)
		{
			Double3D p3d0 = DbNode.GetRefNodeAmplifiedLocationWithoutZ0(MudLineNode);
			p3d0.Z += MudLine;

			double widthRatio = GetDisplayWidthRatio();

			DrawCross(p3d0, g, image, color, lineWidth, System.Drawing.Drawing2D.DashStyle.Solid, GetSoilDisplayWidth(), widthRatio);

			if (1 < DbScreen.ShowMudline)
			{
				DrawSoilProfileHighlighted(p3d0, g, image, color, lineWidth, ds, widthRatio);
			}
		}

		private void DrawSoilProfileHighlighted(Double3D p3d0, Graphics g, Image image,
			Color color, float lineWidth, System.Drawing.Drawing2D.DashStyle ds, double widthRatio)
		{
			if (ModelType == (int)SoilUtil<DfSoilProperties>.ModelType.SoilProfile)
			{
				for (int j = 1; j < Props.Count; j++)
				{
					SoilProperties sp = (SoilProperties)Props[j];

					p3d0.Z = MudLine - sp.Depth;

					// A null displacement leaves the point unshifted.
					Double3D p3d1 = DbNode.GetDisplacement3DAmplified(sp.RefNode);
					if (p3d1 != null)
					{
						p3d0.Add(p3d1);
					}
				
					DrawCross(p3d0, g, image, color, lineWidth, ds, GetSoilDisplayWidth(), widthRatio);
				}
			}
		}

		/// <summary>
		/// Projects the center once, then draws four arms toward the points at plus and minus
		/// soilDisplayWidth along X and along Y. Z is left unchanged, so each arm follows the
		/// projected direction of a horizontal axis.
		/// </summary>
		public static void DrawCross(Double3D p3d, Graphics g, Image image,
			Color color, float lineWidth, System.Drawing.Drawing2D.DashStyle ds,
			double soilDisplayWidth, double widthRatio)
		{
			Pen pen = new Pen(new System.Drawing.SolidBrush(color), lineWidth);
			pen.DashStyle = ds;

			Double3D r3d = new Double3D(p3d);

			System.Drawing.Point pi = DbScreen.Get2DPoint(r3d);

			r3d.X = p3d.X + soilDisplayWidth;
			Draw(image, g, pen, pi, r3d, widthRatio);

			r3d.X = p3d.X - soilDisplayWidth;
			Draw( image, g, pen, pi, r3d, widthRatio);

			r3d.X = p3d.X;
			r3d.Y = p3d.Y + soilDisplayWidth;

			Draw ( image, g, pen, pi, r3d, widthRatio);

			r3d.Y = p3d.Y - soilDisplayWidth;
			Draw( image, g, pen, pi, r3d, widthRatio);
		}

		/// <summary>
		/// Rescales the projected direction from pi to pj to a fixed on-screen length of
		/// image.Width times widthRatio divided by 2. For example, with an image width of 1000 and
		/// a ratio of 0.6, ru is 300 divided by bb, so every arm is 300 pixels long whatever the
		/// zoom.
		/// </summary>
		private static void Draw(Image image, Graphics g, Pen pen,
			System.Drawing.Point pi, Double3D p3d0, double widthRatio)
		{
			System.Drawing.Point pj = DbScreen.Get2DPoint(p3d0);
			System.Drawing.Point pw = new System.Drawing.Point(pj.X-pi.X, pj.Y-pi.Y);

			int aa = pw.X*pw.X + pw.Y*pw.Y;
			if (aa < 0)
				aa = -aa;

			double bb = Math.Sqrt((double)aa);

			// A zero-length projection, where the arm points straight at the viewer, is skipped to
			// avoid dividing by zero.
			if(bb <= 0.00001)
				return;

			double ru = image.Width * widthRatio/bb/2;

			if(ru <= 0)
				return;

			int ix = (int)(pi.X + ru*(pj.X-pi.X));
			int iy = (int)(pi.Y + ru*(pj.Y-pi.Y));
			System.Drawing.Point p1 = new System.Drawing.Point(ix, iy);
			g.DrawLine(pen, pi, p1);
		}

		public void DrawHighlighted(ScreenEntity se, Image image,
			Graphics g, Color color)
		{
			// Highlighting draws in green with a width of 2 and a dashed style for the layer
			// crosses.
			DrawHighlighted(image, g, Color.Green, 2.0f, System.Drawing.Drawing2D.DashStyle.Dash);
		}

		/// <summary>
		/// Only the mudline anchor point is tested, not the crosses, so a profile whose anchor is
		/// off screen is treated as hidden.
		/// </summary>
		public bool IsShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			Double3D p3d0 = DbNode.GetRefNodeAmplifiedLocationWithoutZ0(MudLineNode);
			p3d0.Z += MudLine;
			
			return(DbScreen.IsInsideDrawingLimits(p3d0, x0, x1, y0, y1));
		}

		public bool IsFullyShownOnScreen(ScreenEntity se, int x0, int x1, int y0, int y1)
		{
			return IsShownOnScreen(se, x0, x1, y0, y1);
		}

		/// <summary>
		/// Tests the pick point p first against the mudline point and then, when ShowMudline is
		/// above 1, against the deepest layer's point. Without a node, each point falls back to the
		/// origin in X and Y.
		/// </summary>
		public bool IsInsideProximity(ScreenEntity se, System.Drawing.Point p,
			int x0, int x1, int y0, int y1)
		{
			Double3D p3d0 = new Double3D(0, 0, MudLine);
			if (MudLineNode != null)
			{
				p3d0 = DbNode.GetRefNodeAmplifiedLocationWithoutZ0(MudLineNode);
				p3d0.Z += MudLine;
			}
            if (DbScreen.IsInsideProximity(DbScreen.Get2DPoint(p3d0), p, x0, x1, y0, y1))
            {
				return true;
            }

            if (1 < DbScreen.ShowMudline)
            {
                if(0 < Props.Count)
                {
                    SoilProperties sp = (SoilProperties)Props[Props.Count-1];

                    p3d0 = new Double3D(0, 0, MudLine - sp.Depth);
                    if (sp.RefNode != null)
                    {
                        p3d0 = DbNode.GetRefNodeAmplifiedLocationWithoutZ0(sp.RefNode);
                        p3d0.Z += MudLine - sp.Depth;
                    }

                    if (DbScreen.IsInsideProximity(DbScreen.Get2DPoint(p3d0), p, x0, x1, y0, y1))
                    {
                        return true;
                    }
                }
            }

			return false;
		}

		public void GenerateSimpleSoftClayCase(double bottomDepth)
		{
			GenerateSimpleSoftClayCase(bottomDepth, 0.08, 0.8, 0.8);
		}

		/// <summary>
		/// Replaces all layers with exactly two rows: one at depth 0 with cu0 and one at
		/// bottomDepth with cu1, both with the same density and GMOD 0.
		/// </summary>
		public void GenerateSimpleSoftClayCase(double bottomDepth, double density,
			double cu0, double cu1)
		{
			Props.Clear();
			DfSoilProperties soilProp;

			// first line
			soilProp = new DfSoilProperties(0);
			soilProp.Depth = 0; // top depth
			soilProp.Cu = cu0;
			soilProp.Density = density;
			soilProp.GMOD = 0;
			Props.Add(soilProp);

			//last line
			soilProp = new DfSoilProperties(0);
			soilProp.Depth = bottomDepth; // bottom depth
			soilProp.Cu = cu1;
			soilProp.Density = density;
			soilProp.GMOD = 0;
			Props.Add(soilProp);
		}

		public void GenerateSimpleStiffClayCase(double bottomDepth, double density,
			double cu0, double cu1)
		{
			Props.Clear();
			DfSoilProperties soilProp;

			// first line
			soilProp = new DfSoilProperties(1);
			soilProp.Depth = 0; // top depth
			soilProp.Cu = cu0;
			soilProp.Density = density;
			soilProp.GMOD = 0;
			Props.Add(soilProp);

			//last line
			soilProp = new DfSoilProperties(1);
			soilProp.Depth = bottomDepth; // bottom depth
			soilProp.Cu = cu1;
			soilProp.Density = density;
			soilProp.GMOD = 0;
			Props.Add(soilProp);
		}

		public void GenerateSimpleSandCase(double bottomDepth, double density,
			double angleInDeg)
		{
			Props.Clear();
			DfSoilProperties soilProp;

			// first line
			soilProp = new DfSoilProperties(2);
			soilProp.Depth = 0; // top depth
			soilProp.Angle = angleInDeg;
			soilProp.Density = density;
			soilProp.GMOD = 0;
			Props.Add(soilProp);

			//last line
			soilProp = new DfSoilProperties(2);
			soilProp.Depth = bottomDepth; // bottom depth
			soilProp.Angle = angleInDeg;
			soilProp.Density = density;
			soilProp.GMOD = 0;
			Props.Add(soilProp);
		}

		/// <summary>
		/// Each known class maps to a stiff clay case with a constant Cu, a sand case with a
		/// friction angle in degrees, or a soft clay case. All of them use density 0.08, and any
		/// unlisted class falls back to soft clay with a Cu of 1.5.
		/// </summary>
		public void GenerateSoilDataBasedOnOCLSoilClassification(double bottomDepth, int soilClass)
		{
			switch (soilClass)
			{
				case (int)DfSoilProperties.SoilClass.CA:
					GenerateSimpleStiffClayCase(bottomDepth, 0.08, 9.6, 9.6);
					break;
				case (int)DfSoilProperties.SoilClass.D:
					GenerateSimpleSandCase(bottomDepth, 0.08, 39);
					break;
				case (int)DfSoilProperties.SoilClass.DE:
					GenerateSimpleSandCase(bottomDepth, 0.08, 36);
					break;
				case (int)DfSoilProperties.SoilClass.DF:
					GenerateSimpleSandCase(bottomDepth, 0.08, 33);
					break;
				case (int)DfSoilProperties.SoilClass.DH:
					GenerateSimpleSandCase(bottomDepth, 0.08, 30);
					break;
				case (int)DfSoilProperties.SoilClass.E:
					GenerateSimpleStiffClayCase(bottomDepth, 0.08, 6, 6);
					break;
				case (int)DfSoilProperties.SoilClass.EF:
					GenerateSimpleStiffClayCase(bottomDepth, 0.08, 3, 3);
					break;
				case (int)DfSoilProperties.SoilClass.ES:
					GenerateSimpleStiffClayCase(bottomDepth, 0.08, 2, 2);
					break;
				case (int)DfSoilProperties.SoilClass.FS:
					GenerateSimpleSoftClayCase(bottomDepth, 0.08, 1, 1);
					break;
				case (int)DfSoilProperties.SoilClass.F:
					GenerateSimpleSoftClayCase(bottomDepth, 0.08, 1.5, 1.5);
					break;
				default:
					GenerateSimpleSoftClayCase(bottomDepth, 0.08, 1.5, 1.5);
					break;
			}
		}

		public void SetSoilProperties(DfSoilProperties sProp, System.Data.DataRow row)
		{
			sProp.Type = '\0';
			sProp.ClayType = '\0';
			sProp.Cu = 0.8;

			double sand = Convert.ToDouble(row["sandtotal_r"]);
			double silt = Convert.ToDouble(row["silttotal_r"]);
			double clay = Convert.ToDouble(row["claytotal_r"]);

			if (50 < sand)
			{
				sProp.Type = '\u0001';
				sProp.Angle = 30.0;
			}

			double total = silt+clay;
			silt /= total;
			clay /= total;

			sProp.Cu = 2.0 * clay + 1.0 * silt;
		}

		/// <summary>
		/// Each horizon row adds two entries: one at its top depth, and a copy at its bottom depth,
		/// with both depths divided by 12. For example, rows spanning 0 to 24 and 24 to 60 give
		/// entries at 0, 2, 2 and 5.
		/// </summary>
		public void GenerateUsdaSoilData(System.Data.DataTable cDataTable)
		{
			double density = 0.08;

			Props.Clear();

			double ll0 = 0.0;
			foreach (System.Data.DataRow row in cDataTable.Rows)
			{
				double ll1 = Convert.ToDouble(row["hzdepb_r"].ToString())/12.0;

				// Stops at the first row whose bottom is not deeper than the previous bottom, and
				// keeps the entries already added.
				if(ll1<=ll0)
					return;

				DfSoilProperties sProp = new DfSoilProperties();
				sProp.Depth = Convert.ToDouble(row["hzdept_r"].ToString())/12.0; // top depth
				sProp.Density = density;

				SetSoilProperties(sProp, row);
				Props.Add(sProp);

				DfSoilProperties sProp1 = new DfSoilProperties(sProp);
				sProp1.Depth = ll1;
				Props.Add(sProp1);

				ll0 = ll1;
			}
		}

		/// <summary>
		/// If the deepest layer is not below minBtmDepth, a copy of it is appended at minBtmDepth.
		/// For example, a bottom of 40 and a minimum of 100 add a copy at 100. A bottom exactly
		/// equal to the minimum also gets a copy at the same depth.
		/// </summary>
		public void DuplicateBottomLayerWhenNeeded(double minBtmDepth)
		{
			if(Props.Count == 0)
				return;

			DfSoilProperties sPropBtm = (DfSoilProperties)Props[Props.Count-1];
			if (sPropBtm.Depth > minBtmDepth)
				return;

			DfSoilProperties sp = new DfSoilProperties(sPropBtm);
			sp.Depth = minBtmDepth;
			Props.Add(sp);
		}

		private double GetMaximumDepth(double defDepth, double currentDepth)
		{
			UnitSystem us = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

			string message = "Input the Maximum Depth (" + us.GetLengthUnit() + ") of Soil Profile:";
	
			return GetMaximumDepth(defDepth, message, us);
		}

		private double GetMaximumDepth(double defDepth)
		{
			UnitSystem us = new UnitSystem(GS.GetString(CapPropList.UNIT_SYSTEM));

			string message = "Input the Maximum Depth (" + us.GetLengthUnit() + ") of Soil Profile of interest:";
	
			return GetMaximumDepth(defDepth, message, us);
		}

		/// <summary>
		/// The default is shown in display units, and the entry is converted back to database
		/// units. Cancel returns 0, which callers take as "generate nothing".
		/// </summary>
		private double GetMaximumDepth(double defDepth, string message, UnitSystem unit)
		{
			FrmGetDouble frm0 = new FrmGetDouble(message, unit.FromDbLength(defDepth));

			if(frm0.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				return unit.ToDbLength(frm0.Data);
			}

			return 0;
		}


		/// <summary>
		/// When asking, a soft clay profile is generated only after the user confirms. Otherwise it
		/// is always generated, and the notice is shown only when the location differs from a
		/// default Double2D. A bottom depth that is not positive is first requested by dialog. The
		/// status box is closed on every path that does not throw.
		/// </summary>
		public void SetSoilProperties(Double2D latitLongit, bool asking, double bttmDepthMin)
		{
			FrmStatusBox frm = new FrmStatusBox("Process Soil Data");

			string message0 = "No data can be found for this location (" + ObjectUtil.ToDisplayStringShort(latitLongit.X) + ", " + ObjectUtil.ToDisplayStringShort(latitLongit.Y) + ").";

			if (asking)
			{
				message0 = message0 + " Do you want to create a default set of simple soft clay data for this case?";
				if (System.Windows.Forms.DialogResult.Yes.Equals(MessageUtil.Confirmation(message0)))
				{
					if (bttmDepthMin <= 0)
						bttmDepthMin = GetMaximumDepth(1000.0);

					if (0 < bttmDepthMin)
					{
						LattidueLongitude.Set(latitLongit);
						GenerateSimpleSoftClayCase(bttmDepthMin);
					}
				}
			}
			else
			{
                if (!latitLongit.EqualD(new Double2D()))
                {
                    message0 = message0 + " Create a default set of simple soft clay data for this case.";
                    System.Windows.Forms.MessageBox.Show(message0);
                }
                if (bttmDepthMin <= 0)
					bttmDepthMin = GetMaximumDepth(1000.0);

				if (0 < bttmDepthMin)
				{
					LattidueLongitude.Set(latitLongit);
					GenerateSimpleSoftClayCase(bttmDepthMin);
				}
			}

			frm.Exit();
		}

		public static void DisplaySoilProperties(Double2D latitLongit)
		{
			System.Windows.Forms.MessageBox.Show("No data can be found for this location (" + ObjectUtil.ToDisplayStringShort(latitLongit.X) + ", " + ObjectUtil.ToDisplayStringShort(latitLongit.Y) + "). Click Apply button to create a default set of simple soft clay data for this case.");
        }

        /// <summary>
        /// Soft clay and stiff clay choose between two clay curve classes, and every other type
        /// gets a sand curve. The clay curves are passed to sProp.SetTo, the sand curve is not, and
        /// all of them are finished by SetSoilCurve.
        /// </summary>
        public static SoilUtil.SoilCurve CreateSoilCurvePy(SoilProperties sProp, double piled, DfSoilData sData)
        {
            SoilUtil.SoilCurve soilCurve = null;

            if (sProp.Type == (int)SoilUtil<DfSoilProperties>.Type.Clay)
            {
                if (sProp.ClayType == (int)SoilUtil<DfSoilProperties>.ClayType.SoftClay)
                {
                    soilCurve = new SoilUtil.SoftClayPy(piled, sProp.Depth, sData.CodeType);
                    sProp.SetTo((SoilUtil.SoftClayPy)soilCurve);
                }
                else
                {
                    soilCurve = new SoilUtil.StifClayPy(piled, sProp.Depth, sData.CodeType);
                    sProp.SetTo((SoilUtil.StifClayPy)soilCurve);
                }
            }
            else
            {
                soilCurve = new SoilUtil.SandPy(piled, sProp.Depth, sData.CodeType);
            }

            SetSoilCurve(soilCurve, sProp);
            return soilCurve;
        }

        public static SoilUtil.SoilCurve CreateSoilCurveTz(SoilProperties sProp, double piled, DfSoilData sData)
        {
            SoilUtil.SoilCurve soilCurve = null;

            if (sProp.Type == (int)SoilUtil<DfSoilProperties>.Type.Clay)
            {
                soilCurve = new SoilUtil.ClayTz(piled, sProp.Depth, sData.CodeType);
                sProp.SetTo((SoilUtil.ClayTz)soilCurve);
            }
            else
            {
                soilCurve = new SoilUtil.SandTz(piled, sProp.Depth, sData.CodeType);
                sProp.SetTo((SoilUtil.SandTz)soilCurve);
            }

            SetSoilCurve(soilCurve, sProp);
            return soilCurve;
        }

        public static SoilUtil.SoilCurve CreateSoilCurveQz(SoilProperties sProp, double piled, DfSoilData sData)
        {
            SoilUtil.SoilCurve soilCurve = null;

            if (sProp.Type == (int)SoilUtil<DfSoilProperties>.Type.Clay)
            {
                soilCurve = new SoilUtil.ClayQz(piled, sProp.Depth, sData.CodeType);
                sProp.SetTo((SoilUtil.ClayQz)soilCurve);
            }
            else
            {
                soilCurve = new SoilUtil.SandQz(piled, sProp.Depth, sData.CodeType);
                sProp.SetTo((SoilUtil.SandQz)soilCurve);
            }

            SetSoilCurve(soilCurve, sProp);
            return soilCurve;

        }

        /// <summary>
        /// The strength field takes Cu for clay and Angle for every other type. SetParameters is
        /// called only after all inputs are assigned, so it sees the final values.
        /// </summary>
        public static void SetSoilCurve(SoilUtil.SoilCurve soilC, SoilProperties sProp)
        {
            if (sProp.Type == (int)SoilUtil<DfSoilProperties>.Type.Clay)
            {
                soilC.STR = sProp.Cu;
            }
            else
            {
                soilC.STR = sProp.Angle;
            }
            soilC.GAMMA = sProp.Density;
            soilC.OverPressure = sProp.OverPressure;
            soilC.SetParameters();
        }

        #endregion Methods
    }
}
