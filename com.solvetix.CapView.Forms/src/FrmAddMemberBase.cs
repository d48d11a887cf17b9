using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Base / auxillary form for entering data for AddMemberCurveArc and AddMultiMember
	/// </summary>
    public class FrmAddMemberBase : FrmAdd
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        // instance variables
        protected DbGenericMember dbMember = DbScreen.GenericMember;
        protected DbMemberLoad dbMemLoad = DbScreen.MemLoad;
        protected DbGroup dbGroup = new DbGroup();
        protected DbGenericMaterial dbMaterial = new DbGenericMaterial();

        public FrmAddMemberBase(IAddAction parent) : base(parent)
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        public FrmAddMemberBase()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Size = new System.Drawing.Size(300,300);
            this.Text = "FrmAddMemberBase";
        }
        #endregion

        protected void PopulateKNode(ComboBox cmb)
        {
            cmb.MaxDropDownItems = 20;
            dbNode.PopulateCombo(cmb, true);
        }
        protected void PopulateMaterial(ComboBox cmb)
        {
            dbMaterial.PopulateCombo(cmb);
            cmb.MaxDropDownItems = 20;
            // This assumes PopulateCombo added at least one material; an empty list throws here.
            cmb.SelectedIndex = 0;
        }
        protected void PopulateSecAISC(ComboBox cmb)
        {
            DbScreen.AiscProject.PopulateCombo(cmb);
        }

        protected Object[] GetElementTypes()
        {
            // The list holds only the indices listed here, in this order, from
            // MemberUtil.ElementTypes; callers see just this subset.
            ArrayList a = new ArrayList() { MemberUtil.ElementTypes[0],
                                  MemberUtil.ElementTypes[1],
                                  MemberUtil.ElementTypes[2],
                                  MemberUtil.ElementTypes[3],
                                  MemberUtil.ElementTypes[5], // BeamElement (Stran)
                                   MemberUtil.ElementTypes[7],
                                  MemberUtil.ElementTypes[11],
                                  MemberUtil.ElementTypes[12],
                                  MemberUtil.ElementTypes[15],  // Link
                                  MemberUtil.ElementTypes[22],  // Strut
                                  MemberUtil.ElementTypes[23]  // Tie
            };
            return a.ToArray();
        }
        protected void PopulateGroups(ComboBox cmbGroup, String cmbMemberTypeText)
        {
            cmbGroup.Items.Clear();
            // Calling ToArray on the returned list assumes GetNameList never returns null. An
            // empty list leaves the combo empty with no selection.
            Object[] oa = dbGroup.GetNameList(cmbMemberTypeText).ToArray();

            if (oa != null && oa.Length != 0)
            {
                cmbGroup.Items.AddRange(oa);
                cmbGroup.SelectedIndex = 0;
            }
        }
        protected void PopulateGroupsOfGenericBeam(ComboBox cmbGroup)
        {
            dbGroup.PopulateGroupsOfGenericBeam(cmbGroup);
        }
        protected void ShowGroup(String cmbGroupText)
        {
            String name = GetGroupName(cmbGroupText);
            if (name == null)
                return;
            FrmDbGroup f = new FrmDbGroup(name);
            f.ShowDialog(this);
        }
        protected String GetGroupName(String cmbGroupText)
        {
            String name = Trim(cmbGroupText);
            if (name == null || name.Length == 0)
            {
                MessageBox.Show("Please specific Group's name.", "Error");
                return null;
            }
            int i = name.IndexOf("-");
            // The rule allows at most 8 characters and a '-' only as the last character. A '-' at
            // index 0 also passes this check.
            if ((i > 0 && i != name.Length - 1) || name.Length > 8)
            {
                MessageBox.Show("Group name, " + name + "cannot contain not a - character except at the end and it cannot be longer than 8 characters.", "Error");
                return null;
            }
            // A name without a '-' gets one appended; a returned name always ends with '-'. The
            // assignment to cmbGroupText only changes the local copy, not the caller's combo text.
            if (i == -1)
            {
                name += "-";
                cmbGroupText = name;
            }
            return name;
        }
        protected void ShowMaterial(String matName)
        {
            FrmDbGenericMaterial f = new FrmDbGenericMaterial(matName);
            f.ShowDialog(this);
        }
        protected bool IsKNodeNameValid(String kNodeName)
        {
            if (!DbScreen.Node.IsValidKNodeName(kNodeName))
            {
                MessageBox.Show("Require a valid K node name.", "Data Error");
                return false;
            }
            return true;
        }
        protected bool IsNewNodeNameValid(String newNodeName)
        {
            // This check fails when IsValidNewName returns true.
            if (DbScreen.Node.IsValidNewName(newNodeName))
            {
                MessageBox.Show("Require a valid new node name.", "Data Error");
                return false;
            }
            return true;
        }
        protected bool IsNewMemberNameValid(String cmbGroupText, String txtMemberNameText)
        {
            String name = GetGroupName(cmbGroupText);
            if (name == null)
                return false;
            String memberName = txtMemberNameText;
            if (memberName == null || memberName.Trim().Length == 0 || memberName.IndexOf("-") > -1)
            {
                MessageBox.Show("Member name is not valid.", "Data Error");
                return false;
            }
            // The full member name is the group name, which ends in '-', followed by the trimmed
            // member text.
            memberName = name + Trim(txtMemberNameText);
            if (dbMember.Get(memberName))
            {
                MessageBox.Show("Member, " + memberName + ", already exists.", "Error");
                return false;
            }
            return true;
        }

        protected void AddGroupIfNew(String groupName, String cmbMemberTypeText)
        {
            dbGroup.CreateNewGroupIfNotExist(groupName, MemberUtil.GetElementType(cmbMemberTypeText), true);
        }
        // there is 2 types of nodes being use here, db node to add to db (DrNode) and
        // screen display (HasName)
        //
        // add new node,  returns null if failed
        // note that autoNodeNaming is being set to true at the Application.Start so new node
        // would have 2 different names - one for new name and one for db name
 		// txtNodeAName has '*' + K node name or K node name or New node name
        // where db name is always '*'  + new node name
        //       HasName as CmDataNode, for pic ref
  	    //  tranform CmDataNode only (not direct add to database as happens in FrmAdd)

        protected DrNode AddNode1(Double3D pointi, Double3D pointj, Double factor, String newNodeName)
        {
            return AddNode2(pointi, pointj, factor, newNodeName, null);
        }
		protected DrNode AddNode2(Double3D pointi, Double3D pointj, Double factor, String newNodeName, Double3D offset)
		{
           DrNode node = new DrNode();
           // The interpolated point is pointi + factor * (pointj - pointi). Example: pointi
           // (0,0,0), pointj (10,0,0) and factor 0.25 give (2.5,0,0). The optional offset is added
           // after interpolation.
           node.PointT = pointj - pointi; // PointT relocate the node first otherwise xx10, xx20 nodes might be move as well
           node.PointT.MultipliedBy(factor);
		   node.PointT.Add(pointi);
		   if (offset != null)
		       node.PointT.Add(offset);
           node.Name = newNodeName;
           if (!dbNode.Add(node))           
                return null;     
             // The undo entry is built from dbNode.Node after Add, so it records the node as
             // stored, which may have a different name when auto naming applies.
             undo.Delete(new DrNode(dbNode.Node));
            return node;
		}
        protected DrNode AddNode(DrNode nodei, DrNode nodej, Double factor, String newNodeName)
        {
            DrNode node = new DrNode();
            // Both the translated point (PointT) and the rotated point (PointR) are interpolated
            // with the same factor, so the new node lies at matching positions in both frames.
            node.PointT = nodej.PointT - nodei.PointT; // PointT relocate the node first otherwise xx10, xx20 nodes might be move as well
            node.PointT.MultipliedBy(factor);
            node.PointT.Add(nodei.PointT);
            node.PointR = nodej.PointR - nodei.PointR; // PointT relocate the node first otherwise xx10, xx20 nodes might be move as well
            node.PointR.MultipliedBy(factor);
            node.PointR.Add(nodei.PointR);
            node.Name = newNodeName;
            if (!dbNode.Add(node))
                return null;
            undo.Delete(new DrNode(dbNode.Node));
            return node;
        }

        protected bool DeleteMember(String name)
        {
            if (dbMember.Get(name))
            {
                // The member is copied before Delete so undo can re-add it after the database
                // record is gone.
                DrGenericMember gm = new DrGenericMember(dbMember.GenMember);
                if (dbMember.Delete())
                {
                    undo.Add(gm);
                    return true;
                }
            }
            return false;
        }
        protected bool DeleteMemberLoad(String name)
        {
            if (dbMemLoad.Get(name))
            {
                // The member load is copied before Delete so undo can restore it.
                DrMemberLoad ml = new DrMemberLoad(dbMemLoad.MemberLoad);
                if (dbMemLoad.Delete())
                {
                    undo.Add(ml);
                    return true;
                }
            }
            return false;
        }
        protected bool DeleteNode(String name)
         {
             if (dbNode.Get(name))
             {
                 // The node is copied before Delete so undo can restore it.
                 DrNode n = new DrNode(dbNode.Node);
                 if (dbNode.Delete())
                 {
                     undo.Add(n);
                     return true;
                 }
             }
             return false;
         }

        protected static bool AddSingleMemberOnly(DrGenericMember gMember, String memberName, String nodei, String nodej, Undo undo)
        {
            return AddSingleMemberOnly1(gMember, memberName, nodei, nodej, 0, undo);
		}
        // as AddSingleMember for FrmAddMultiMember
		// CapView only
        protected static bool AddSingleMemberOnly1(DrGenericMember gMember, String memberName, String nodei, String nodej, int resetCan, Undo undo)
        {
            DrGenericMember line = new DrGenericMember(gMember);
            line.Name = memberName;
            line.NodeI = nodei;
            line.NodeJ = nodej;
            if (resetCan == 1 || resetCan == 3)
                line.CanI.SetDefaults();
            if (resetCan == 2 || resetCan == 3)
                line.CanJ.SetDefaults();

            if (DbScreen.GenericMember.Add(line))
            {
                // The undo stores a delete of the added member so the add can be reversed.
                undo.Delete(new DrGenericMember(DbScreen.GenericMember.GenMember));
                return true;
            }
            return false;
		}

		// This differs from AddSingleMemberBase.Add() as the 4th last argument is in factor (not distance)
        // CapView only as resetCan is 0
        protected bool AddSingleMemberDirect(DrGenericMember gMember, String memberName, String nodei, String nodej, 
                    double ratioIFromI, double ratioJFromI, DrSecAISC secAisc)
        {
            // at present, split at 0.5 results in I / J section being different

            // gMember might be M12 with knode from relay06m (top chord) hence length min, max and cst checks are necessary            
            DrGenericMember line = new DrGenericMember(gMember);            
            // The true length of the original member scales both split ratios and the
            // Distance2SecBase shift.
            double mLength = gMember.GetMemberTrueLength();
            line.Name = memberName;

            //  kept in case trimming starts at middle of M12 (from 'M1X' in end diaphragm in ZIP - 2020 bridge) during refresh path
            // the more general case is needed to account for path from gravity beam (e.g. M11X,  as per 2020, 2018 bridge)         
            if (secAisc != null)                 
               if (secAisc.SecType == 18 ||  secAisc.SecType == 19 || secAisc.SecType == 9)
                     line.Distance2SecBase += ratioIFromI * mLength; // only double Ls since dist2secbase for W along top chord is used, more difficult for Ls.
           // M11 for single L is reassigned back anyway

            // kept with distance for clearer working in eyes
            line.NodeI = nodei;
            line.NodeJ = nodej;
            double distanceI = ratioIFromI * mLength;
            double distanceJ = ratioJFromI * mLength;
            double distanceLength = distanceJ - distanceI;
            
            // I side Eccentricity            
            if (distanceI < gMember.CanI.Length)
            {
                double r = gMember.CanI.Length - distanceI;
                if (r <= 0) //  distanceI >= gMember.CanI.Length
                    line.CanI.Length = 0;
                else if (r < distanceLength) // this failed for distanceI was = mLength
                    line.CanI.Length = r;
                else
                {
                    // The can covers the whole new member, so no separate can is kept; the can
                    // material becomes the member material.
                    line.CanI.Length = 0; // distanceLen made negative by r is MLength
                    if (gMember.CanI.MatName != null)
                        line.MaterialName = gMember.CanI.MatName;
                }
            }
            else
                line.CanI.Length = 0;
            line.CanI.Eccentricity = gMember.CanI.Eccentricity.GetMidPointTo(gMember.CanJ.Eccentricity, ratioIFromI);  // Eccentricity is set at 0, 0, 0 if there is no change

            // J side Eccentricity
            if (distanceJ > distanceI)
            {
                if (distanceJ < gMember.CanI.Length)
                {
                    line.CanJ.Length = 0;
                    if (gMember.CanI.MatName != null)
                        line.MaterialName = gMember.CanI.MatName;
                }
                else if (distanceJ > mLength - gMember.CanJ.Length)
                {
                    // r is the part of the original J can that lies before the new J end. Example:
                    // length 10, J can 2 and distanceJ 9 give r 1.
                    double r = distanceJ + gMember.CanJ.Length - mLength;
                    if (r <= 0)
                        line.CanJ.Length = 0;
                    else if (r < distanceLength) // this failed for distanceI was = mLength
                        line.CanJ.Length = r;
                    else
                        line.CanJ.Length = 0;
                }
                else
                    line.CanJ.Length = 0;
                line.CanJ.Eccentricity = gMember.CanI.Eccentricity.GetMidPointTo(gMember.CanJ.Eccentricity, ratioJFromI);
            }

            // The undo records a delete of the stored copy, so undoing removes the member that was
            // just added.
            if (dbMember.Add(line))
            {
                undo.Delete(new DrGenericMember(dbMember.GenMember));
                return true;
            }
            return false;
		}
    }
}
