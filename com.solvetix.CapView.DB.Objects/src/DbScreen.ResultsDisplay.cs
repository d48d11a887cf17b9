/*
 * Builds the result views of a structural model: the 2D picture-box image, the DirectX view, and
 * the per-member data the draw code reads. Each draw calls DrawPreparation first, which fills
 * static tables for the current PlotMode and CurrentLoadStep: inelastic events, maximum member and
 * joint ratios, axial loads, ASCE 10 error numbers and node forces. Ratio data is read from
 * per-load-case binary files, or from every load case of an analysis group when DisplayGroup ends
 * in ".grp", and is merged by keeping the larger value. The Draw* entry points then render the
 * screen list, labels, an axis icon and an optional current-direction arrow set, either onto
 * MainPic's bitmap or through a DXDraw device.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.SpecialFiles;
using com.solvetix.UtilG;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;

namespace com.solvetix.CapView.DB.Objects
{
    public sealed partial class DbScreen : DbHasName
    {
        #region Bitmap/DBMethod

        /// <summary>
        /// Replaces MainPic's image with a new blank bitmap of the same size, so mainImage and
        /// MainPic.Image point at the same empty bitmap afterwards.
        /// </summary>
        public static void DrawClear()
        {
            mainImage = new Bitmap(MainPic.Image.Width, MainPic.Image.Height);
            Graphics g = Graphics.FromImage(mainImage);
            MainPic.Image = mainImage;
        }

        /// <summary>
        /// Full 2D redraw: background fill, model content, load-step highlight in open plot
        /// windows, then the axis icon. The returned value is whatever DrawDefault returns, which
        /// is true on every path of the shown overload.
        /// </summary>
        public static bool Draw(System.Drawing.Image image, Graphics g, ScreenEntity se)
        {
            g.Clear(BackgroundColor);
            bool retV = DrawDefault(image, g, se);

            // Plot windows are updated on every redraw so their load-step marker follows
            // CurrentLoadStep.
            DrawLoadStepLine2Plots();
            // The axis icon takes its orientation from the DirectX device's World times View
            // transform of DxDraw1, even on this GDI path, so the icon matches the 3D camera.
            RotationalMatrix axisRM = new RotationalMatrix(
                            DxDraw1.d3dDevice.Transform.World *
                            DxDraw1.d3dDevice.Transform.View);
            DrawUtil.ImagesOverlapedAtBottomLeftCorner(image, g,
                                 ScreenAxis.GetAxisImage(axisRM, DefaultColor));

            return retV;
        }

        /// <summary>
        /// Moves each open load-step plot window to CurrentLoadStep and prunes PlotList: disposed
        /// forms and forms that are not FrmShowCapViewLSPlots are removed, while null entries are
        /// left in place.
        /// </summary>
        public static void DrawLoadStepLine2Plots()
        {
            if (PlotList.Count > 0)
            {
                // The loop runs backwards so that removing entry i does not shift the entries
                // still to be visited.
                for (int i = PlotList.Count - 1; i >= 0; --i)
                {
                    Form cs = (Form)PlotList[i];
                    if (cs != null)
                    {
                        if (cs.IsDisposed == true)
                        {
                            PlotList.Remove(cs);
                        }
                        else if (cs is FrmShowCapViewLSPlots)
                        {
                            ((FrmShowCapViewLSPlots)cs).HighlightLoadStep(CurrentLoadStep);
                        }
                        else
                        {
                            PlotList.Remove(cs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Switches to the interaction-ratio plot mode and lets NewDraw rebuild the view with that
        /// mode.
        /// </summary>
        public static void DrawMaxIR()
        {
            PlotMode = PLOT_MODE_IR;
            NewDraw();
        }

        /// <summary>
        /// Draws the model seven times into a fresh bitmap, once for each
        /// DrGenericMember.DrawMaxIRLevel from 0 to 6, so each pass adds one ratio level on top of
        /// the previous ones.
        /// </summary>
        public static void Draw7Layers()
        {
            PictureBox main = MainPic;
            ScreenEntity se = DxDraw1.VP.SE;
            Bitmap bmp = new Bitmap(main.Image.Width, main.Image.Height);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(BackgroundColor);
            DrawPreparation();
            ArrayList sl = ScreenList();
            // With an empty screen list the method returns before the bitmap is assigned, so
            // MainPic keeps showing its old image.
            if (sl.Count <= 0)
            {
                return;
            }

            // Each pass uses the same two-step pattern as DrawDefault: the call with false runs
            // first, and the call with true runs only when the first returns false.
            for (int i = 0; i < 7; ++i)
            { 
                DrGenericMember.DrawMaxIRLevel = i;
                if (!DrawDefault(bmp, g, se, sl, false))
                {
                    DrawDefault(bmp, g, se, sl, true);
                }
            }
            DrawLabels(g);
            DrawUtil.ImagesOverlapedAtBottomLeftCorner(bmp, g,
                                 ScreenAxis.GetAxisImage(se.RotationMatrix, DefaultColor));
            g.Dispose();
            // The level is set back to -1 after the layered draw, so later ordinary draws are not
            // limited to the last level.
            DrGenericMember.DrawMaxIRLevel = -1;
            main.Image = bmp;
            mainImage = bmp;
            main.Refresh();
        }

        /// <summary>
        /// Draws one entity over the current picture: through DirectX when dx exists and is
        /// visible, otherwise as a highlight on MainPic's bitmap, followed by a refresh.
        /// </summary>
        public static void DrawDynamicOnly(Entity e, DXDraw dx)
        {
            if (dx != null && dx.Visible)
            {
                dx.DrawAndShow((IDraw)e);
            }
            else
            {
                Graphics g = Graphics.FromImage(MainPic.Image);
                DrawHighlighted(MainPic.Image, g, e);
                g.Dispose();
                MainPic.Refresh();
            }
        }

        /// <summary>
        /// Shows Highlighted through the visible DirectX view and puts its name in StatusLabel, or
        /// clears the label when nothing drawable is highlighted. dx must not be null because
        /// Visible is read first.
        /// </summary>
        public static void DrawDynamicOnly(DXDraw dx)
        {
            if (dx.Visible)
            {
                if (Highlighted != null && Highlighted is IDraw)
                {
                    dx.DrawAndShow((IDraw)Highlighted);
                    // Highlighted must also implement IHasName here, since its name is read
                    // through that cast.
                    StatusLabel.Text = ((IHasName)Highlighted).GetName();
                }
                else if (StatusLabel != null)
                {
                    StatusLabel.Text = null;
                }
            }
            else
            {
                Graphics g = Graphics.FromImage(MainPic.Image);
                DrawHighlighted(MainPic.Image, g);
                g.Dispose();
            }
        }

        /// <summary>
        /// Turns a mouse drag into rotation angles, with 50 pixels per unit. The dominant drag
        /// direction picks the axis, and the press position scales the result. Example: press at
        /// X=0 on a 400-wide picture and drag (10,100): y=2, x is set to 0, then y is scaled by
        /// |0-0.5| to give (0,1,0).
        /// </summary>
        public static Vector3 GetRotationsFromMouseMovement(Point mouseDown1, Point delta)
        {
            float x, y, z;
            x = delta.X / 50f; // y normal
            y = delta.Y / 50f;
            z = 0;
            // A mostly vertical drag keeps only y, scaled by the press point's horizontal distance
            // from the picture centre, so a press at the exact centre gives no rotation.
            if (Math.Abs(y) > Math.Abs(x))
            { x = 0; y *= Math.Abs((float)mouseDown1.X / (float)DbScreen.MainPic.Width - 0.5f); }
            else // offset center
            {
                // p is the press point's vertical offset from the picture centre, as a fraction of
                // its height, from -0.5 to 0.5.
                float p = (float)mouseDown1.Y / (float)DbScreen.MainPic.Height - 0.5f;
                // Near the vertical centre, a horizontal drag also spins about z at half rate.
                // Example: delta (100,20) pressed at mid-height gives (2, 0.4, 1).
                if (Math.Abs(p) < 0.2) // central area
                {
                    z = x / 2;
                }
                else
                {
                    // Away from the centre band, the horizontal drag turns into x scaled by the
                    // signed offset p and y is dropped. Example: delta (100,20) with p=-0.4 gives
                    // (-0.8,0,0).
                    x = x * p;
                    y = 0;
                }
            }
            return new Vector3(x, y, z);
        }

        #endregion // Bitmap/DBMethod

        /// <summary> Drawing highlighted objects </summary>
        public static void DrawHighLighted(ArrayList entities, DXDraw dx)
        {
            Graphics g = null;
            // Falls back to drawing on the picture-box image when no visible DirectX view exists.
            // That path reads the screen entity from dx, or from DxDraw1 when dx is null.
            bool drawGraphic = dx == null || !dx.Visible;
            if (drawGraphic) g = Graphics.FromImage(MainPic.Image);
            else if (dx.d3dDevice != null) dx.d3dDevice.BeginScene();

            // final counts every entry, including non-IDraw ones, so the single-entity highlight
            // style is used only when exactly one entry is in the list.
            int final = entities.Count;
            foreach (Entity en in entities)
            {
                if (!(en is IDraw)) continue;
                if (drawGraphic)
                {
                    // A lone entity gets the full highlighted rendering. With several entities,
                    // each is drawn normally in HighlightedColor.
                    if (final == 1)
                        ((IDraw)en).DrawHighlighted((dx ?? DxDraw1).VP.SE, MainPic.Image, g, HighlightedColor);
                    else
                        ((IDraw)en).Draw((dx ?? DxDraw1).VP.SE, MainPic.Image, g, HighlightedColor);
                }
                else
                    dx.DrawOnly((IDraw)en);
            }
            if (drawGraphic)
            {
                g.Dispose();
                MainPic.Refresh();
            }
            else
            {
                // The DirectX branch brackets every DrawOnly call between BeginScene and EndScene,
                // and shows the frame once with Present.
                if (dx.d3dDevice != null)
                {
                    dx.d3dDevice.EndScene();
                    dx.d3dDevice.Present();
                }
            }
        }

        #region Static methods that do the entire Draw one way or the other

        /// <summary>
        /// Generate event data if not available
        /// </summary>
        public static void GenerateAllInelasticEvents()
        {
            // Event data is built once for all load steps up to the maximum step. It stays cached
            // until AllInelasticEvents is set back to null.
            if (AllInelasticEvents == null)
            {
                CapEvent broken = new CapEvent(LoadCaseUtil.GetLoadCaseFullName());
                AllInelasticEvents = broken.GetAllEventData(LoadCaseUtil.GetMaxLoadStep());
            }
        }
        /// <summary>
        /// Rebuilds CurrentInelasticEvents from the cached events, filtered by
        /// inelasticEventOption, in inelastic plot mode only. In any other mode the field is left
        /// null.
        /// </summary>
        public static void AssignCurrentInelasticEvents()
        {
            // Clearing first means a mode switch never leaves events from an earlier inelastic
            // view in place.
            CurrentInelasticEvents = null;
            if (PlotMode != PLOT_MODE_INELASTIC) // Yielding Elements
            {
                return;
            }
            GenerateAllInelasticEvents();
            CurrentInelasticEvents = EventProcess.GetEventList(AllInelasticEvents, inelasticEventOption);
        }

        public static void AssignCurrentMemberAxialLoads()
        {
            // Filled only in plot mode 4; in other modes GetMemberAxialLoadColor returns black.
            MemberAxialLoads = null;
            if (PlotMode != PLOT_MODE_COM_TEN)
            {
                return;
            }
            MemberAxialLoads = DbGenericMember.GetMemberAxialLoads(CurrentLoadStep);
        }

        /// <summary>
        /// Colour for a member by the sign of its axial load at CurrentLoadStep: positive gives
        /// blue, negative gives green, and exactly zero gives black.
        /// </summary>
        public static Color GetMemberAxialLoadColor(string name)
        {
            if (MemberAxialLoads == null)
            {
                return Color.Black;
            }

            // The stored value is unboxed as float, so name is expected to be a key of
            // MemberAxialLoads whenever the table is filled.
            float ax = (float)MemberAxialLoads[name];
            if (ax > 0f) return Color.Blue;
            if (ax < 0f) return Color.Green;

            return Color.Black;
        }

        /// <summary>
        /// Loads the ASCE 10 error numbers for CurrentLoadStep in the matching plot mode only,
        /// otherwise clears them, so GetCurrentMemberAsce10CheckErrorNumbers then returns null.
        /// </summary>
        public static void AssignCurrentMemberAsce10CheckErrorNumbers()
        {
            MemberASCE10CheckErrorNumbers = null;
            if (PlotMode != PLOT_MODE_ASCE_10_EW)
            {
                return;
            }
            MemberASCE10CheckErrorNumbers = DbGenericMember.GetMemberASCE10CheckErrorNumbers(CurrentLoadStep);
        }

        /// <summary>
        /// Lookup by member name. It returns null when the table is not loaded.
        /// </summary>
        public static Int2D GetCurrentMemberAsce10CheckErrorNumbers(string name)
        {
            if (MemberASCE10CheckErrorNumbers == null)
            {
                return null;
            }

            return (Int2D)MemberASCE10CheckErrorNumbers[name];
        }

        /// <summary>
        /// Lookup by object number in the current filtered events. It returns null outside
        /// inelastic mode.
        /// </summary>
        public static MemberInelasticEvent GetMemberInelasticEvent(int objectNumber)
        {
            if (CurrentInelasticEvents == null)
            {
                return null;
            }

            return (MemberInelasticEvent)CurrentInelasticEvents[objectNumber];
        }

        // Do data preparation first, 
        // this will update DbGenericMember.MAX_MEMBER_IR - SortedList key=member name, data = StructMemberIR
        public static void GenerateMaxMemberIRs()
        {
            // memberIR gathers the maximum member ratios, and envIR gathers the override-file
            // values for quads and beams.
            SortedList memberIR = null;
            SortedList envIR = null;
            // Group path: the load cases come from the analysis group file. Each load case's four
            // ratio files are read and merged into one list that keeps the larger value per
            // member.
            if (DisplayGroup.EndsWith(".grp"))
            {
                SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName());
                LoadCaseUtil.GetMaxLoadStepForCodeCheck(SelectedAGroup.LoadCases);
                memberIR = new SortedList();
                FrmStatusBox frmReadingGroupData = null;
                int lscount = SelectedAGroup.LoadCases.Count;
                // A status box is shown only for groups of more than two load cases.
                if (lscount > 2)
                {
                    frmReadingGroupData = new FrmStatusBox("Process Member URs results");
                }
                foreach (string lc in SelectedAGroup.LoadCases)
                {
                    string lcfull = ProjectUtil.GetFullName(lc);
                    LoadCaseUtil.GetMaxLoadStepForCodeCheck(lcfull);
                    // The reader fields are recreated for every load case, so after the loop they
                    // point at the last load case of the group.
                    MemberIrBinary = new FileMaxIrBinary(lcfull);
                    if (MemberIrBinary.ReadControlParameters())
                    {
                        SortedList memberIRadding = null;
                        // With includePrevious, ReadWorst returns the envelope over earlier steps;
                        // otherwise Read returns the values at maxIrOption.currentloadStep only.
                        if (maxIrOption.includePrevious)
                        {
                            memberIRadding = MemberIrBinary.ReadWorst(maxIrOption.currentloadStep, lcfull);
                        }
                        else
                        {
                            memberIRadding = MemberIrBinary.Read(maxIrOption.currentloadStep, lcfull);
                        }
                        // Progress text is posted only when the records times the number of load
                        // cases exceed 1000, so small groups finish without messages.
                        if (frmReadingGroupData != null && memberIRadding != null && memberIRadding.Count * lscount > 1000)
                        {
                            frmReadingGroupData.NextMessage("Reading Member UR data from AISC 14th ed. file " + lcfull);
                        }
                        // Merges into memberIR. The same merge is repeated for each of the four
                        // file kinds.
                        FileMaxIrBinary.SetMaxIRFromTo(memberIRadding, memberIR);
                    }
                    ASCE10IrBinary = new FileMaxIrBinary(lcfull, "ASCE10CodeCheck.mem.irb", "ASCE10CodeCheck.mem.irc");
                    if (ASCE10IrBinary.ReadControlParameters())
                    {
                        SortedList memberIRadding = null;
                        if (maxIrOption.includePrevious)
                        {
                            memberIRadding = ASCE10IrBinary.ReadWorst(maxIrOption.currentloadStep, lcfull);
                        }
                        else
                        {
                            memberIRadding = ASCE10IrBinary.Read(maxIrOption.currentloadStep, lcfull);
                        }
                        if (frmReadingGroupData != null && memberIRadding != null && memberIRadding.Count * lscount > 1000)
                        {
                            frmReadingGroupData.NextMessage("Reading Member UR data from AISC 9th ed. file " + lcfull);
                        }
                        FileMaxIrBinary.SetMaxIRFromTo(memberIRadding, memberIR);
                    }
                    AiscIrBinary = new FileMaxIrBinary(lcfull, "AiscCodeCheck.mem.irb", "AiscCodeCheck.mem.irc");
                    if (AiscIrBinary.ReadControlParameters())
                    {
                        SortedList memberIRadding = null;
                        if (maxIrOption.includePrevious)
                        {
                            memberIRadding = AiscIrBinary.ReadWorst(maxIrOption.currentloadStep, lcfull);
                        }
                        else
                        {
                            memberIRadding = AiscIrBinary.Read(maxIrOption.currentloadStep, lcfull);
                        }
                        if (frmReadingGroupData != null && memberIRadding != null && memberIRadding.Count * lscount > 1000)
                        {
                            frmReadingGroupData.NextMessage("Reading Member UR data from AISC 9th ed. file " + lcfull);
                        }
                        FileMaxIrBinary.SetMaxIRFromTo(memberIRadding, memberIR);
                    }
                    Aisc9IrBinary = new FileMaxIrBinary(lcfull, "Aisc9CodeCheck.mem.irb", "Aisc9CodeCheck.mem.irc");
                    if (Aisc9IrBinary.ReadControlParameters())
                    {
                        SortedList memberIRadding = null;
                        if (maxIrOption.includePrevious)
                        {
                            memberIRadding = Aisc9IrBinary.ReadWorst(maxIrOption.currentloadStep, lcfull);
                        }
                        else
                        {
                            memberIRadding = Aisc9IrBinary.Read(maxIrOption.currentloadStep, lcfull);
                        }
                        if (frmReadingGroupData != null && memberIRadding != null && memberIRadding.Count * lscount > 1000)
                        {
                            frmReadingGroupData.NextMessage("Reading Member UR data from file " + lcfull);
                        }
                        FileMaxIrBinary.SetMaxIRFromTo(memberIRadding, memberIR);
                    }
                }
                if (frmReadingGroupData != null)
                {
                    frmReadingGroupData.Exit();
                }
            }
            else
            {
                string lcFName = LoadCaseUtil.GetLoadCaseFullName();
                // Single load case path: each reader is created only if its field is still null
                // and is reused on later calls.
                if (MemberIrBinary == null)
                {
                    MemberIrBinary = new FileMaxIrBinary(lcFName);
                }
                if (MemberIrBinary.ReadControlParameters())
                {
                    int CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                    if (maxIrOption.includePrevious)
                    {
                        memberIR = MemberIrBinary.ReadWorst(maxIrOption.currentloadStep, lcFName);
                    }
                    else
                    {
                        memberIR = MemberIrBinary.Read(maxIrOption.currentloadStep, lcFName);
                    }
                }

                if (ASCE10IrBinary == null)
                {
                    ASCE10IrBinary = new FileMaxIrBinary(LoadCaseUtil.GetLoadCaseFullName(), "ASCE10CodeCheck.mem.irb", "ASCE10CodeCheck.mem.irc");
                }
                if (ASCE10IrBinary.ReadControlParameters())
                {
                    int CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                    SortedList aaa = null;
                    if (maxIrOption.includePrevious)
                    {
                        aaa = ASCE10IrBinary.ReadWorst(maxIrOption.currentloadStep, lcFName);
                    }
                    else
                    {
                        aaa = ASCE10IrBinary.Read(maxIrOption.currentloadStep, lcFName);
                    }
                    // The first file kind that yields data becomes memberIR itself, and later
                    // kinds are merged into it.
                    if (memberIR == null)
                    {
                        memberIR = aaa;
                    }
                    else
                    {
                        FileMaxIrBinary.SetMaxIRFromTo(aaa, memberIR);
                    }
                }
                if (AiscIrBinary == null)
                {
                    AiscIrBinary = new FileMaxIrBinary(LoadCaseUtil.GetLoadCaseFullName(), "AiscCodeCheck.mem.irb", "AiscCodeCheck.mem.irc");
                }
                if (AiscIrBinary.ReadControlParameters())
                {
                    int CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                    SortedList aaa = null;
                    if (maxIrOption.includePrevious)
                    {
                        aaa = AiscIrBinary.ReadWorst(maxIrOption.currentloadStep, lcFName);
                    }
                    else
                    {
                        aaa = AiscIrBinary.Read(maxIrOption.currentloadStep, lcFName);
                    }
                    if (memberIR == null)
                    {
                        memberIR = aaa;
                    }
                    else
                    {
                        FileMaxIrBinary.SetMaxIRFromTo(aaa, memberIR);
                    }
                }
                if (Aisc9IrBinary == null)
                {
                    Aisc9IrBinary = new FileMaxIrBinary(LoadCaseUtil.GetLoadCaseFullName(), "Aisc9CodeCheck.mem.irb", "Aisc9CodeCheck.mem.irc");
                }
                if (Aisc9IrBinary.ReadControlParameters())
                {
                    int CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                    SortedList aaa = null;
                    if (maxIrOption.includePrevious)
                    {
                        aaa = Aisc9IrBinary.ReadWorst(maxIrOption.currentloadStep, lcFName);
                    }
                    else
                    {
                        aaa = Aisc9IrBinary.Read(maxIrOption.currentloadStep, lcFName);
                    }
                    if (memberIR == null)
                    {
                        memberIR = aaa;
                    }
                    else
                    {
                        FileMaxIrBinary.SetMaxIRFromTo(aaa, memberIR);
                    }
                }

                // The override text file is read only on the single load case path. For groups
                // envIR stays null, so AssignElementIrs only resets quads.
                string f_UrOverride = FileUtil.GetFullName(lcFName, "UrOverrideFile.txt");
                if (File.Exists(f_UrOverride))
                {
                    if (maxIrOption.includePrevious)
                    {
                        envIR = ReadMemberIRDisplayOverrideData(f_UrOverride, 0, maxIrOption.currentloadStep);
                    }
                    else
                    {
                        envIR = ReadMemberIRDisplayOverrideData(f_UrOverride, maxIrOption.currentloadStep);
                    }
                }
            }

            // A null memberIR, when no file could be read, is passed on unchanged to the member
            // table.
            DbGenericMember.AssignMaxMemberIrs(memberIR);
            AssignElementIrs(envIR);

            return;
        }

        /// <summary>
        /// Resets every quad element's Ur to -0.1, then applies override values. Quads get a
        /// double, and generic beams get a Float2D in memberIr.
        /// </summary>
        public static void AssignElementIrs(SortedList ovrList)
        {
            foreach (DrQuadElem quadElem in QuadElem.GetList().GetValueList())
            { // reset the ur of all quads
                quadElem.Ur = -0.1;
            }

            // With no overrides, the quads keep the -0.1 reset value and member ratios are left
            // untouched.
            if (ovrList == null || ovrList.Count == 0) return;

            foreach (string name in ovrList.GetKeyList())
            {
                ArrayList data = (ArrayList)ovrList[name];
                int elementType = (int)data[0];
                if (elementType == (int)GeneralEnumerators.ElementType.QUADELEM)
                {
                    // QuadElem.QuadElem is written only after Get(name) returns true, and the same
                    // order applies to GenericMember.GenMember below.
                    if (QuadElem.Get(name))
                    {
                        QuadElem.QuadElem.Ur = (double)data[1];
                    }
                }
                else if (DrGroup.IsGenericBeam(elementType))
                {
                    if (GenericMember.Get(name))
                    {
                        GenericMember.GenMember.memberIr = (Float2D)data[1];
                    }
                }
            }
        }

        /// <summary>
        /// Single-step form: passing ls as both bounds reads only the block whose step equals ls.
        /// </summary>
        public static SortedList ReadMemberIRDisplayOverrideData(string ovrFileName, int ls)
        {
            return ReadMemberIRDisplayOverrideData(ovrFileName, ls, ls);
        }

        /// <summary>
        /// Read a SortedList from UrOverrideFile
        /// Key = "PM" + NameDashAdded + nt (group name) + _ +  memberobjectNumber 
        ///       Link + NameDashAdded + "WebLink" + _ + memberobjectNumber
        ///       "Qdrlt_" + elem.Nd0 + "_" + elem.Nd1 + "_" + elem.Nd2 + "_"  + elem.Nd3
        /// Data = properties as individual item in the ArrayList group
        /// Data[0] = int = the element type defined by GeneralEnumerators.ElementType, all other data are optional
        /// Data[1] = major IR (KL/r, deflection, shear ratio)
        /// Data[2] = minor IR (flexural ratio, for axial element, the value should be 0)
        /// Data[3] = deflection (for element that has a valid constructor, -999.9999 indicates the value is not in the file)
        /// Data[4] = Vy         (-999.9999)
        /// Data[5] = Vz         (-999.9999)
        /// Data[6] = theta reduction factor
        /// Env is using strain
        /// </summary>
        public static SortedList ReadMemberIRDisplayOverrideData(string ovrFileName, int lsStart, int lsEnd)
        {
            // The list maps a key of group NameDashAdded plus the second token to an ArrayList.
            // The list holds the element type at index 0 and one value at index 1: a double for
            // quads, a Float2D for generic beams.
            SortedList retV = new SortedList();
            // A negative end step returns an empty list without opening the file.
            if (lsEnd < 0)
            {
                return retV;
            }

            ReadAsciiFile rd = new ReadAsciiFile(ovrFileName);
            rd.OpenFile();
            bool readLsData = false;
            // Line format: an "LS=" token followed by a step number starts a block. Data lines
            // that follow in an accepted block are: group name, suffix, first value, and an
            // optional second value.
            do
            {
                string[] str = rd.GetNextLineDataInArray();
                if (str == null)
                {
                    break;
                }
                int cnt = str.Length;
                if (cnt <= 1)
                {
                    continue;
                }
                // Reading stops at the first block above lsEnd, so blocks are taken to appear in
                // ascending step order. Example: lsStart 0, lsEnd 3 with blocks 1, 2, 5 reads 1
                // and 2, then stops at 5.
                if (str[0].StartsWith("LS="))
                {
                    int ls = int.Parse(str[1]);
                    if (ls > lsEnd)
                    {
                        break;
                    }

                    // Blocks below lsStart are skipped but do not end the read.
                    readLsData = (ls >= lsStart && ls <= lsEnd);
                }
                else if (readLsData) // data with b1, b2, ....
                {
                    if (cnt <= 2)
                    {
                        continue;
                    }

                    // Lines naming an unknown group are ignored.
                    DrGroup grp = DbGroup.GetGroup(str[0]);
                    if (grp == null)
                    {
                        continue;
                    }

                    // The same key seen in several accepted blocks refers to one entry, which
                    // keeps the maximum across those steps.
                    string paraName = grp.NameDashAdded + str[1];

                    ArrayList paraData = (ArrayList)retV[paraName];
                    bool addValue = false;
                    // A new entry is added to retV only at the end and only for quad or
                    // generic-beam groups. An existing entry is changed in place.
                    if (paraData == null)
                    {
                        paraData = new ArrayList();
                        paraData.Add(grp.ElementType);
                        addValue = true;
                    }
                    if (grp.ElementType == (int)GeneralEnumerators.ElementType.QUADELEM)
                    {
                        double val = double.Parse(str[2]);
                        // Quads keep the larger value. Example: 0.8 at step 1, then 1.1 at step 2,
                        // leaves 1.1.
                        if (paraData.Count > 1)
                        {
                            double bigger = (double)paraData[1];
                            if (val > bigger)
                            {
                                paraData.RemoveAt(1);
                                paraData.Add(val);
                            }
                        }
                        else
                        {
                            paraData.Add(val);
                        }
                    }
                    else if (DrGroup.IsGenericBeam(grp.ElementType))
                    {
                        // For beams, a missing fourth token leaves Second at the Float2D default.
                        // SetMax then merges the new value with the stored one before it is stored
                        // back.
                        Float2D valueMax = new Float2D();
                        valueMax.First = float.Parse(str[2]);
                        if (cnt > 3)
                        {
                            valueMax.Second = float.Parse(str[3]);
                        }
                        if (paraData.Count > 1)
                        {
                            valueMax.SetMax((Float2D)paraData[1]);
                            paraData[1] = valueMax;
                        }
                        else
                        {
                            paraData.Add(valueMax);
                        }
                    }
                    else
                    {
                        // Any other element type is dropped, together with its newly made list.
                        addValue = false;
                    }

                    if (addValue)
                    {
                        retV.Add(paraName, paraData);
                    }
                }
            }
            while (true);

            rd.CloseFile();

            return retV;
        }

        /// <summary>
        /// Same flow as GenerateMaxMemberIRs, for joint ratios from one joint file per load case.
        /// The result is merged across a group or read directly for a single load case, then handed
        /// to DbGenericMember.
        /// </summary>
        public static void GenerateMaxJointIRs()
        {
            SortedList result = null;
            // For a group, JointIrBinary ends up pointing at the last load case's file.
            if (DisplayGroup.EndsWith(".grp"))
            {
                SelectedAGroup.ReadAndCleanup(LoadCaseUtil.GetAnalysisGroupFullFileName());
                LoadCaseUtil.GetMaxLoadStepForCodeCheck(SelectedAGroup.LoadCases);
                result = new SortedList();
                FrmStatusBox frmReadingGroupData = null;
                int lscount = SelectedAGroup.LoadCases.Count;
                if (lscount > 2)
                {
                    frmReadingGroupData = new FrmStatusBox("Process Joint IRs results");
                }
                foreach (string lc in SelectedAGroup.LoadCases)
                {
                    string lcfull = ProjectUtil.GetFullName(lc);
                    LoadCaseUtil.GetMaxLoadStepForCodeCheck(lcfull);
                    JointIrBinary = new FileMaxJointIrBinary(lcfull);
                    if (JointIrBinary.ReadControlParameters())
                    {
                        SortedList resultadding = null;
                        if (maxIrOption.includePrevious)
                        {
                            resultadding = JointIrBinary.ReadWorst(maxIrOption.currentloadStep, lcfull);
                        }
                        else
                        {
                            resultadding = JointIrBinary.Read(maxIrOption.currentloadStep, lcfull);
                        }
                        if (frmReadingGroupData != null && resultadding != null && resultadding.Count * lscount > 1000)
                        {
                            frmReadingGroupData.NextMessage("Reading Joint UR data from file " + lcfull);
                        }
                        FileMaxJointIrBinary.SetMaxIRFromTo(resultadding, result);
                    }
                }
                if (frmReadingGroupData != null)
                {
                    frmReadingGroupData.Exit();
                }
            }
            else
            {
                // The single-case reader is cached after the first call and reused after that.
                if (JointIrBinary == null)
                {
                    JointIrBinary = new FileMaxJointIrBinary(LoadCaseUtil.GetLoadCaseFullName());
                }
                if (JointIrBinary.ReadControlParameters())
                {
                    string lcFName = LoadCaseUtil.GetLoadCaseFullName();
                    int CurrentLoadStep = LoadCaseUtil.GetMaxLoadStep();
                    if (maxIrOption.includePrevious)
                    {
                        result = JointIrBinary.ReadWorst(maxIrOption.currentloadStep, lcFName);
                    }
                    else
                    {
                        result = JointIrBinary.Read(maxIrOption.currentloadStep, lcFName);
                    }
                }
            }

            DbGenericMember.AssignMaxJointIrs(result);

            return;
        }

        /// <summary>
        /// Checks the current load case folder.
        /// </summary>
        public static bool HasCodeCheckDone()
        {
            string lcFolder = LoadCaseUtil.GetLoadCaseFullName();
            return HasCodeCheckDone(lcFolder);
        }

        public static bool HasCodeCheckDone(string lcpath)
        {
            // True when any one of the six code-check or override files exists in the folder.
            if (FileUtil.FileExists(lcpath, "CodeCheck.mem.ir") ||
                FileUtil.FileExists(lcpath, "CodeCheck.jnt.ir") ||
                FileUtil.FileExists(lcpath, "UrOverrideFile.txt") ||
                FileUtil.FileExists(lcpath, "ASCE10CodeCheck.mem.irc") ||
                FileUtil.FileExists(lcpath, "AiscCodeCheck.mem.irc") ||
                FileUtil.FileExists(lcpath, "Aisc9CodeCheck.mem.irc"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Same test without the joint file, so a folder with only joint results returns false.
        /// </summary>
        public static bool HasCodeCheckMember()
        {
            string lcpath = LoadCaseUtil.GetLoadCaseFullName();
            if (FileUtil.FileExists(lcpath, "CodeCheck.mem.ir") ||
                FileUtil.FileExists(lcpath, "UrOverrideFile.txt") ||
                FileUtil.FileExists(lcpath, "ASCE10CodeCheck.mem.irc") ||
                FileUtil.FileExists(lcpath, "AiscCodeCheck.mem.irc") ||
                FileUtil.FileExists(lcpath, "Aisc9CodeCheck.mem.irc"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Joint results are recognised by this one file alone.
        /// </summary>
        public static bool HasCodeCheckJoint()
        {
            string lcpath = LoadCaseUtil.GetLoadCaseFullName();
            if (FileUtil.FileExists(lcpath, "CodeCheck.jnt.ir"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes maximum ratio data in ratio plot mode only. Outside that mode, earlier ratio
        /// data is left as it was, unlike the other Assign* methods, which clear theirs.
        /// </summary>
        public static void AssignCurrentMaxIRs()
        {
            if (PlotMode != PLOT_MODE_IR)
            {
                return;
            }
            bool isGroup = DisplayGroup.EndsWith(".grp");
            string currentLC = LoadCaseUtil.GetLoadCaseFullName();
            if (maxIrOption.DisplayMemberIR)
            {
                // The files are reread only when CheckIfTheSameAndSave returns false for the
                // current key: group flag, load case, display group, envelope flag and load step.
                if (!IRDataStatusMember.CheckIfTheSameAndSave(
                    isGroup, currentLC,
                    DisplayGroup, maxIrOption.includePrevious, maxIrOption.currentloadStep))
                {
                    GenerateMaxMemberIRs();
                }
            }
            else
            {
                // With member display turned off, the member ratios are cleared on each call.
                DbGenericMember.AssignMaxMemberIrs(null);
            }
            if (maxIrOption.DisplayJointIR)
            {
                if (!IRDataStatusJoint.CheckIfTheSameAndSave(
                    isGroup, currentLC,
                    DisplayGroup, maxIrOption.includePrevious, maxIrOption.currentloadStep))
                {
                    GenerateMaxJointIRs();
                }
            }
            else
            {
                DbGenericMember.AssignMaxJointIrs(null);
            }
        }

        /// <summary>
        /// Must run before any content draw: it fills every per-mode table the member renderers
        /// read, for CurrentLoadStep.
        /// </summary>
        public static void DrawPreparation()
        {
            DbGenericMember.DrawPreparation();
            AssignCurrentInelasticEvents();
            AssignCurrentMaxIRs();
            AssignCurrentMemberAxialLoads();
            AssignCurrentMemberAsce10CheckErrorNumbers();
            SetBrNodeForces(CurrentLoadStep);
            DisplayExcluded.Read();
        }

        /// <summary> drawing content excluding background and axis </summary>
        public static bool DrawDefault(System.Drawing.Image image, Graphics g, ScreenEntity se)
        {
            // Preparation runs on every call, so each redraw uses the current PlotMode and load
            // step.
            DrawPreparation();
            ArrayList sl = ScreenList();
            // An empty screen list skips labels and the current-direction arrows, but still
            // reports true.
            if (sl.Count <= 0)
            {
                return true;
            }

            // A second pass with the last argument true runs only when the first pass returns
            // false.
            if (!DrawDefault(image, g, se, sl, false))
            {
                DrawDefault(image, g, se, sl, true);
            }
            DrawLabels(g);

            DrawCurrentDirection(g);

            return true;
        }

        /// <summary>
        /// Returns the point at distance length from v0 toward vy, once the two are more than 1
        /// apart. Example: v0 at the origin, vy at (300,400,0), length 50: the ratio is 50/500,
        /// giving (30,40,0). At distance 1 or less, length itself is used as the multiplier.
        /// </summary>
        public static Vector3 GetLocation(Vector3 v0, Vector3 vy, float length)
        {
            Vector3 v0y = vy - v0;
            float v0yLen = v0y.Length();
            float lengthRatio = length;
            if (v0yLen > 1)
            {
                lengthRatio = length / v0yLen;
            }

            return v0 + v0y * lengthRatio;
        }

        /// <summary>
        /// Picks the current angle and draws the arrows only when DisplayCurrentDirectionSize is
        /// positive.
        /// </summary>
        public static void DrawCurrentDirection(Graphics g)
        {
            if (DisplayCurrentDirectionSize <= 0)
            {
                return;
            }

            double angInDeg = 0.0;
            // AnalysisResultCodes takes precedence. Otherwise, only HydroLoadType 0 or 2 supplies
            // an angle from the load history at CurrentTime; any other type draws nothing.
            if (AnalysisResultCodes != null)
            {
                angInDeg = AnalysisResultCodes.Data;
            }
            else if (LoadCaseEditMacro.HydroLoadType == 0 || LoadCaseEditMacro.HydroLoadType == 2)
            {
                angInDeg = LoadCaseEditMacro.CurrentHistory.GetMainDirectionAngleInDeg(CurrentTime);
            }
            else
            {
                return;
            }

            DrawCurrentDirection(g, angInDeg);
        }

        //v0, vz, vx, Vector
        public static Vector3[] GetDrawCurrentDirectionVectors(int displayCurrentDirectionSize, double angInDeg)
        {
            // Projects the model origin, a point on the model Y axis, one on the X axis and one
            // along the angle in the XY plane to screen space. The returned order is origin,
            // vertical, x, target.
            double axisLength = 1000.0;
            Double3D jZero = new Double3D();
            Double3D jz = new Double3D(0, axisLength, 0);

            Vector3 v0 = DxDraw1.ToScreenVector3(jZero);
            Vector3 vz = DxDraw1.ToScreenVector3(jz);
            float displaySize = (float)displayCurrentDirectionSize;
            // The two axis arrows are scaled to 60% of the display size, and the direction arrow
            // to the full size, so the direction arrow stands out.
            vz = GetLocation(v0, vz, displaySize * 0.6f);
            double angle = angInDeg * Math.PI / 180.0;
            // The angle is measured in the XY plane from +X toward +Y. Example: 90 degrees points
            // along the same axis as vz.
            Double3D vd = new Double3D(axisLength * Math.Cos(angle), axisLength * Math.Sin(angle), 0);
            Vector3 vTarget = DxDraw1.ToScreenVector3(vd);
            vTarget = GetLocation(v0, vTarget, displaySize);
            Double3D jx = new Double3D(axisLength, 0, 0);
            Vector3 vx = DxDraw1.ToScreenVector3(jx);
            vx = GetLocation(v0, vx, displaySize * 0.6f);

            return new Vector3[] { v0, vz, vx, vTarget };
        }

        //v0, vz, vx, Vector
        public static Point[] GetDrawCurrentDirectionPoints(double angInDeg)
        {
            // The arrows are moved so the origin sits DisplayCurrentDirectionSize in from the
            // right edge and down from the top. Example: a width of 800 and size 60 place the
            // origin at (740,60).
            int noedgeImageWidth = DxDraw1.picBox.Image.Width - DisplayCurrentDirectionSize;
            int noedgeImageHeight = DisplayCurrentDirectionSize;

            Vector3[] vectors = GetDrawCurrentDirectionVectors(DisplayCurrentDirectionSize, angInDeg);
            Point v0 = new Point((int)vectors[0].X, (int)vectors[0].Y);
            Point vz = new Point((int)vectors[1].X, (int)vectors[1].Y);
            Point vx = new Point((int)vectors[2].X, (int)vectors[2].Y);
            Point vTarget = new Point((int)vectors[3].X, (int)vectors[3].Y);

            // coor is the shift that carries the projected origin to that corner. It is added to
            // all four points, so their relative directions are kept.
            Point coor = new Point(noedgeImageWidth - (int)vectors[0].X, noedgeImageHeight - (int)vectors[0].Y);
            v0.X = v0.X + coor.X;
            v0.Y = v0.Y + coor.Y;
            vz.X = vz.X + coor.X;
            vz.Y = vz.Y + coor.Y;
            vTarget.X = vTarget.X + coor.X;
            vTarget.Y = vTarget.Y + coor.Y;
            vx.X = vx.X + coor.X;
            vx.Y = vx.Y + coor.Y;

            return new Point[] { v0, vz, vx, vTarget };
        }

        /// <summary> draw current direction, 2016/02/19 </summary>
        public static void DrawCurrentDirection(Graphics g, double angInDeg)
        {
            // Arrow colours: blue for the vertical axis, green for the X axis, and a thicker red
            // for the current direction, each with an arrow head at its tip.
            Point[] points = GetDrawCurrentDirectionPoints(angInDeg);

            Pen pen1 = new Pen(Color.Blue, 1);
            pen1.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;

            g.DrawLine(pen1, points[0], points[1]);
            Pen pen2 = new Pen(Color.Green, 1);
            pen2.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(pen2, points[0], points[2]);
            Pen pen3 = new Pen(Color.Red, 3);
            pen3.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            g.DrawLine(pen3, points[0], points[3]);

            // The label is the angle rounded to whole degrees, so 45.6 shows as "46". It is drawn
            // at the red arrow's midpoint, rotated to follow it.
            string angString = angInDeg.ToString("##0");
            int xa = (points[0].X + points[3].X) / 2;
            int ya = (points[0].Y + points[3].Y) / 2;
            float ang = DrGenericMember.GetTextAngle(points[0], points[3]);
            SolidBrush redKeyBrush = new SolidBrush(Color.Red);
            DrawUtil.DrawString(g, angString, GetDefaultTextFont(),
                redKeyBrush, xa, ya, StrFormatCenter, ang);
        }

        /// <summary> draw current direction, 2016/02/19 </summary>
        public static void DrawCurrentDirectionOn3DRendering(DXDraw dx)
        {
            // DirectX version of the arrows, drawn only for HydroLoadType 0 or 2. Unlike the 2D
            // path, it does not consult AnalysisResultCodes.
            if (DisplayCurrentDirectionSize <= 0 ||
                (LoadCaseEditMacro.HydroLoadType != 0 && LoadCaseEditMacro.HydroLoadType != 2))
            {
                return;
            }

            _ = DxDraw1.DxLine.Pattern;

            // The same screen vectors as the 2D path are used, as offsets from the projected
            // origin.
            double angInDeg = LoadCaseEditMacro.CurrentHistory.GetMainDirectionAngleInDeg(CurrentTime);
            Vector3[] vectors = GetDrawCurrentDirectionVectors(DisplayCurrentDirectionSize, angInDeg);

            // The arrows are anchored at the fixed screen point (100,100), each drawn from there
            // to the origin-relative tip. Line widths are 2, 1 and 3.
            Vector2[] verticalPoints = new Vector2[2];
            verticalPoints[0].X = 100.0f;
            verticalPoints[0].Y = 100.0f;
            verticalPoints[1].X = vectors[1].X - vectors[0].X + 100.0f;
            verticalPoints[1].Y = vectors[1].Y - vectors[0].Y + 100.0f;

            dx.DrawLine(verticalPoints, Color.Blue, false, 2f);
            verticalPoints[1].X = vectors[2].X - vectors[0].X + 100.0f;
            verticalPoints[1].Y = vectors[2].Y - vectors[0].Y + 100.0f;
            dx.DrawLine(verticalPoints, Color.Green, false, 1f);
            verticalPoints[1].X = vectors[3].X - vectors[0].X + 100.0f;
            verticalPoints[1].Y = vectors[3].Y - vectors[0].Y + 100.0f;
            dx.DrawLine(verticalPoints, Color.Red, false, 3f);
        }

        #endregion // Static methods that do the entire Draw one way or the other
    }
}
