/*
 * Computes rigid pile capacities for each selected pile head from its PSAS soil springs. For each
 * head, SetData walks the pile nodes returned by GetNodeFromBottomToTop and sums friction forces
 * over the non-tip pile elements whose soil material exists. It then adds tip bearing from the tip
 * element and writes up to three rows per head (friction, tip, total) into Data, followed by three
 * legend rows. It afterwards opens a separate table of the per-element friction inputs collected
 * in OutData. Soil groups with ModelType 0 are not processed, and the user is told once per such
 * group.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.Report
{
    public class RptPsasPileCapacity : RptPsas
    {
        public RptPsasPileCapacity()
        {
        }
        
        public override void SetData()
        {
            // With nothing selected the user gets a message and the method returns before Data is
            // assigned.
            ArrayList ghs = DbScreen.GenericMember.GetSelectedList();

            int n = ghs.Count;
            if (n == 0)
            {
                MessageBox.Show("No pile heads are selected.");
                return;
            }

            // Soil profiles are read once here and then looked up by group name for every pile
            // element of every head.
            DfSoilProfiles profiles = new DfSoilProfiles();
            profiles.Read();

            // Three rows per pile head plus three legend rows. For example, two heads give 9 rows:
            // rows 0 to 5 hold the heads and rows 6 to 8 the legend. The rows of a head skipped
            // below stay null.
            Data = new string[(n) * 3 + 3, 11];
            // outData collects per-element inputs for the second table. skips records the soil
            // groups already reported as not handled, so their message box appears only once per
            // group across all heads.
            ArrayList outData = new ArrayList();
            ArrayList skips = new ArrayList();

            for (int i = 0; i < n; i++)
            {
                DrGenericMember gh = (DrGenericMember)ghs[i];
                // A pile needs at least two nodes to form a segment, so a head whose members below
                // give one node or none is skipped.
                SortedList nodes = DbNode.GetNodeFromBottomToTop(DbGenericMember.GetMembersBelow(gh));
                if (nodes.Count <= 1)
                {
                    continue;
                }

                // Eight running sums in database force units: compressive (TucAxialCompress) and
                // tensile (TutAxial) versions of virgin and degraded, peak and post-peak friction.
                // They restart at zero for every head.
                double fcv = 0; // friction compressive virgin peak
                double fcvPost = 0; // friction compressive virgin post peak
                double fcd = 0; // friction compressive degraded peak
                double fcdPost = 0; // friction compressive degraded post peak
                double ftv = 0; // friction tensile virgin peak
                double ftvPost = 0; // friction tensile virgin post peak
                double ftd = 0; // friction tensile degraded peak
                double ftdPost = 0; // friction tensile degraded post peak

                DrNode nodeTop = null;
                DrNode nodeHigher = null;
                DrNode node = null;
                DfSoilData layer = null;
                bool hasPsas = false;
                DrPileElem tip = null;
                // j runs over node pairs. node and nodeTop are set only on the first pass; after
                // that node advances to nodeHigher and nodeTop trails one index behind, so on the
                // first pass nodeTop equals node. The last node in the list only ever serves as
                // nodeHigher.
                for (int j = 0; j < nodes.Count - 1; j++)
                {
                    nodeHigher = (DrNode)nodes.GetByIndex(j + 1);
                    if (node == null)
                    {
                        node = (DrNode)nodes.GetByIndex(j);
                        nodeTop = node;
                    }
                    // Every pile element at the current node is examined, and its group name
                    // selects the soil profile.
                    foreach (DrPileElem pile in DbPileElem.GetPileElemsFromPileNode(node.Name))
                    {
                        string groupName = GroupBase.GetGroupName(pile.Name);

                        layer = (DfSoilData) profiles.SoilProfiles[groupName];
                        // For ModelType 0 the user is told the first time the group is met. Every
                        // time, break skips the remaining elements of this node, and the outer
                        // loop still moves on to the next node.
                        if (layer.ModelType == 0)
                        {
                            if (skips.Contains(groupName))
                            {
                                break;
                            }
                                  
                          MessageBox.Show("Pile Capacity calculations are implemented only for the PSAS force-displacement curve option. Skip all the PSAS members that are associated with soil auto-generation group " + groupName);
                           skips.Add(groupName);
                                
                          break;
                        }

                        // hasPsas only chooses the column 2 label of the friction row; it is set
                        // once any element passes the model check.
                        hasPsas = true; // At least one soil auto generation is psas fds
                        
                        // A tip element adds no friction. It is kept for the tip-bearing row, and
                        // if several appear the last one found is used.
                        if (pile.IsTip)
                        {
                            tip = pile;
                        }
                        else if ((pile.MatName != null) && DbScreen.SoilPyMat1.Get(pile.MatName))
                        {
                            // Friction is summed only when the element has a material name and
                            // SoilPyMat1.Get finds it. The material data is read back through
                            // SoilPyMat1.ODr further down.
                            OutData data = new OutData();
                            data.PileHeadName = gh.Name;
                            double len = pile.TributaryLength;

                            // A zero tributary length is derived from the geometry, but only when
                            // the layer's MudLine is above nodeTop's Z. Otherwise len stays 0 and
                            // the element adds nothing to the sums.
                            if (len == 0)
                            {
                                string grpName = GroupBase.GetGroupName(pile.Name); // find the soil layer
                                layer = profiles.GetSoilData(grpName);

                                if (layer.MudLine > nodeTop.PointT.Z)
                                {
                                    Double3D p1 = node.PointT;
                                    if (DbPileElem.GetPileElemsFromPileNode(nodeHigher.Name).Count > 0)
                                    {
                                        // If the next node also carries pile elements, the span
                                        // ends halfway to it; otherwise it ends at this node.
                                        p1 = (nodeHigher.PointT + node.PointT) / 2;
                                    }
                                    // The span starts halfway between nodeTop and this node. With
                                    // nodeTop, node and nodeHigher at Z 0, 2 and 6 on a vertical
                                    // pile, p0 is at 1, p1 at 4 and len is 3.
                                    Double3D p0 = (nodeTop.PointT + node.PointT) / 2; // Mid point between the 2 nodes
                                    len = (p1 - p0).Magnitude();
                                    
                                    // When the mudline lies below p1, len keeps only the share of
                                    // the span's height from p0 up to the mudline. With the
                                    // mudline at Z 2.5, p0 at 1 and p1 at 4, len becomes 3 × 1.5 /
                                    // 3 = 1.5.
                                    if (layer.MudLine < p1.Z)
                                    {
                                        // Reduce tributary length by % of pile node segment length above
                                        len = len * (layer.MudLine - p0.Z) / (p1.Z - p0.Z);
                                    }
                                }
                            }

                            // These per-element values are kept only for the summary table shown
                            // at the end; the report rows use the running sums.
                            data.TribLength = len; 
                            data.PsasName = pile.Name;
                            data.MatName = pile.MatName;
                            data.TucAxialCompress = pile.TucAxialCompress;
                            data.TutAxial = pile.TutAxial; // Get the Multipliers

                            DrSoilPyMat soilPyMat = ((DrSoilPyMat) DbScreen.SoilPyMat1.ODr);
                            data.sfdt = soilPyMat.sfdt;
                            // Peak and post-peak friction per unit length, for virgin and degraded
                            // soil, all come from the material's tqz curve through the SoilPyMat
                            // helpers.
                            data.fmaxv = SoilPyMat.GetMaxVirgin(soilPyMat.tqz);
                            data.fpostv = SoilPyMat.GetLastVirgin(soilPyMat.tqz);
                            data.fmaxd = SoilPyMat.GetMaxDegraded(soilPyMat.tqz);
                            data.fpostd = SoilPyMat.GetLastDegraded(soilPyMat.tqz);

                            // Element friction force is curve value × scale factor × tributary
                            // length, using sfdt for degraded terms and sfvt for virgin terms. For
                            // example, fmaxv 2, sfvt 0.5 and len 3 give ptfmax_dv 3, and with
                            // TucAxialCompress 1.2 fcv grows by 3.6.
                            double psas_area_dgraded = soilPyMat.sfdt * len;
                            double psas_area_virgin = soilPyMat.sfvt * len;

                            double ptfmax_dv = data.fmaxv * psas_area_virgin;
                            double ptfpost_dv = data.fpostv * psas_area_virgin;
                            double ptfmax_dgr = data.fmaxd * psas_area_dgraded;
                            double ptapost_dgr = data.fpostd * psas_area_dgraded;

                            // Compress
                            fcv += ptfmax_dv * pile.TucAxialCompress;
                            fcvPost += ptfpost_dv * pile.TucAxialCompress;
                            fcd += ptfmax_dgr * pile.TucAxialCompress;
                            fcdPost += ptapost_dgr * pile.TucAxialCompress;

                            // Tension
                            ftv += ptfmax_dv * pile.TutAxial;
                            ftvPost += ptfpost_dv * pile.TutAxial;
                            ftd += ptfmax_dgr * pile.TutAxial;
                            ftdPost += ptapost_dgr * pile.TutAxial;

                            outData.Add(data);
                        }
                    }
                    nodeTop = node;
                    node = nodeHigher;
                }
 
                // Each head owns rows i*3 to i*3+2 of Data: friction first, then tip, then total.
                int i3 = i * 3;
                if (hasPsas)
                {
                    Data[i3, 2] = "Pile Friction";
                }
                else
                {
                    Data[i3, 2] = "No PSAS found";
                }
                Data[i3, 0] = gh.Name;
                // Column 1 names the lower node found for the head itself.
                Data[i3, 1] = DbNode.GetLowerNode(gh).Name;
                // The sums are converted from database force units only for display; the total row
                // below adds tip terms to the unconverted sums.
                Data[i3, 3] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcv));
                Data[i3, 4] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcvPost));
                Data[i3, 5] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcd));
                Data[i3, 6] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcdPost));
                Data[i3, 7] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftv));
                Data[i3, 8] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftvPost));
                Data[i3, 9] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftd));
                Data[i3, 10] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftdPost));

                i3++;
                // i3 now points at the tip row; the total row is the one after it.
                if (tip != null)
                {
                    int i31 = i3;
                    
                    Data[i31, 0] = tip.Name;
                    Data[i31, 1] = tip.NodeJPile;

                    Data[i31, 2] = "Tip Bearing";

                    string grpName = GroupBase.GetGroupName(tip.Name); // find the soil layer
                    layer = profiles.GetSoilData(grpName);

                    // Tip bearing is computed only when exactly one member meets the tip node.
                    // Otherwise column 3 carries a message, the total row stays empty, and the
                    // loop moves on to the next head.
                    int membCount1 = DbGenericMember.GetMembersConnectedTo(tip.NodeJPile).Count;

                    if (membCount1 != 1)
                    {
                        string msg = "More than one pile members are connected to the tip node.";
                        Data[i31, 3] = msg;
                        // Skips the rest of this pile head and moves on to the next one.
                        continue;
                    }

                    // A missing tip material returns from SetData at once. Later heads get no
                    // rows, the legend rows are not written, and the summary table is not shown.
                    if (!DbScreen.SoilPyMat1.Get(tip.MatName))
                    {
                        string msg = "No soil material " + tip.MatName + " is found.";
                        Data[i31, 3] = msg;
                        // Ends the whole report early.
                        return;
                    }

                    // Get above leaves the tip's material readable through ODr, the same way as
                    // for friction elements.
                    DrSoilPyMat soilPyMat = ((DrSoilPyMat)DbScreen.SoilPyMat1.ODr);

                    // Tip bearing scales the tqz curve values by sfvt for virgin soil and sfdt for
                    // degraded soil, with no length factor. Each value is then multiplied by
                    // TucAxialCompress for the compressive columns and by TutAxial for the tensile
                    // ones.
                    double fmax_v  =  SoilPyMat.GetMaxVirgin(soilPyMat.tqz) * soilPyMat.sfvt;
                    double fpost_v = SoilPyMat.GetLastVirgin(soilPyMat.tqz) * soilPyMat.sfvt;

                    Data[i31, 3] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fmax_v * tip.TucAxialCompress));
                    Data[i31, 4] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fpost_v * tip.TucAxialCompress));

                    double fmax_d = SoilPyMat.GetMaxDegraded(soilPyMat.tqz) * soilPyMat.sfdt;
                    double fpost_d = SoilPyMat.GetLastDegraded(soilPyMat.tqz) * soilPyMat.sfdt;

                    Data[i31, 5] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fmax_d * tip.TucAxialCompress));
                    Data[i31, 6] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fpost_d * tip.TucAxialCompress));

                    Data[i31, 7] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fmax_v * tip.TutAxial));
                    Data[i31, 8] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fpost_v * tip.TutAxial));
                    Data[i31, 9] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fmax_d * tip.TutAxial));
                    Data[i31, 10] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fpost_d * tip.TutAxial));

                    i3++;
                
                    // The total row adds each tip term to the matching friction sum column by
                    // column. For example, CV_Peak is fcv + fmax_v × TucAxialCompress, converted
                    // once at the end.
                    Data[i3, 0] = "Total";
                    Data[i3, 1] = "Force";

                    Data[i3, 2] = "Friction + Bearing";
                    Data[i3, 3] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcv + fmax_v * tip.TucAxialCompress));
                    Data[i3, 4] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcvPost + fpost_v * tip.TucAxialCompress));
                    Data[i3, 5] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcd + fmax_d * tip.TucAxialCompress));
                    Data[i3, 6] = RptBase.ToDisplayStringShort(Unit.FromDbForce(fcdPost + fpost_d * tip.TucAxialCompress));
                    Data[i3, 7] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftv + fmax_v * tip.TutAxial));
                    Data[i3, 8] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftvPost + fpost_v * tip.TutAxial));
                    Data[i3, 9] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftd + fmax_d * tip.TutAxial));
                    Data[i3, 10] = RptBase.ToDisplayStringShort(Unit.FromDbForce(ftdPost + fpost_d * tip.TutAxial));
                }
                else  // Tip node is not defined for this pile
                {
                    // Without a tip, the tip row holds only its label and the total row carries
                    // labels but no numbers.
                    Data[i3, 2] = "No Tip";
                    i3++;
                    Data[i3, 0] = "Total";
                    Data[i3, 1] = "Force";
                    Data[i3, 2] = "Same as Friction";
                }
            }

            // Legend rows start right after the last head block at row n*3, which is why Data was
            // sized with three extra rows.
            int i4 = n * 3;

            Data[i4, 0] = "//C=Compressive, T=Tensile, V=Virgin soil, D=Degraded soil, Peak=Peak force, Post=Post peak residual force";
            Data[i4 + 1, 0] = "//CV_Peak = Compressive virigin soil peak force.";
            Data[i4 + 2, 0] = "//TD_Post = Tensile degraded soil post peak residual force.";

            // For display below
            n = outData.Count;
            // The second table has one row per friction element and is shown in its own window
            // through FrmViewTable, separate from Data.
            string[,] tableData = new string[n, 11];

            for (int i = 0; i < n; i++)
            {
                OutData data1 = (OutData)outData[i];
                tableData[i, 0] = data1.PileHeadName;
                tableData[i, 1] = data1.PsasName;                
                tableData[i, 2] = data1.MatName;
                // TribLength is converted as a length, while the curve values below are force per
                // length and use FromDbForcePerLength. sfdt and the two multipliers are shown as
                // stored.
                tableData[i, 3] = RptBase.ToDisplayStringShort(Unit.FromDbLength(data1.TribLength));
                tableData[i, 4] = RptBase.ToDisplayStringShort(data1.sfdt);
                tableData[i, 5] = RptBase.ToDisplayStringShort(data1.TucAxialCompress);
                tableData[i, 6] = RptBase.ToDisplayStringShort(data1.TutAxial);
                tableData[i, 7] = RptBase.ToDisplayStringShort(Unit.FromDbForcePerLength(data1.fmaxv));
                tableData[i, 8] = RptBase.ToDisplayStringShort(Unit.FromDbForcePerLength(data1.fpostv));
                tableData[i, 9] = RptBase.ToDisplayStringShort(Unit.FromDbForcePerLength(data1.fmaxd));
                tableData[i, 10] = RptBase.ToDisplayStringShort(Unit.FromDbForcePerLength(data1.fpostd));
            }
            
            string fpaUnit = "(" + Unit.GetForcePerLengthUnit() + ")";
            string title = "Processed PSAS Elements Summary for Friction Force Related Parameters";
            string[] headers = new string[] { "Pile_Head", "Psas_Name", "Mat_Name", 
                "Trib_Length(" + Unit.GetLengthUnit() + ")", "SFdt", "Tuc", "Tut", 
                "Fmaxv" + fpaUnit, "Fpostv" + fpaUnit, "Fmaxd" + fpaUnit, "Fpostd" + fpaUnit };
            new FrmViewTable(tableData, headers, title, "").ShowTable();

        }
            
        public override void SetTitle()
        {
            Title = "//CAP Rigid Pile Capacities Report " + GetTitleAppended();
        }

        public override void SetHeaders()
        {
            string FU = "(" + Unit.GetForceUnit() + ")";
            string DU = "(" + Unit.GetLengthUnit() + ")";

            // Eleven headers match the eleven Data columns; the two-letter codes are spelled out
            // by the legend rows SetData writes.
            Headers = new string[] { "//Pile_Name", "Node_Name",
             "Identifier", "CV_Peak", "CV_Post", "CD_Peak", "CD_Post", "TV_Peak", "TV_Post", "TD_Peak", "TD_Post" };
        }

        /// <summary>
        /// One summary-table row for a friction element. Values stay in database units until
        /// SetData converts them when building the table.
        /// </summary>
        private class OutData
        {
           public string PileHeadName;
           public string PsasName;
           public double TribLength;
           public string MatName;
           public double sfdt;
           public double TucAxialCompress;
           public double TutAxial;
           public double fmaxv;
           public double fpostv;
           public double fmaxd;
           public double fpostd;
        }
    }
}
