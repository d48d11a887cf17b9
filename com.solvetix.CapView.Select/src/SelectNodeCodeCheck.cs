/*
 * Implements a node-selection panel that bulk-edits joint code-check settings, building on the
 * SelectNode base class. Init loads the combos from the shared static SelectNode.node. Change may
 * ask whether connected braces should follow the fatigue setting, records the answer in
 * IsFatigueCheckForBraces, and then defers to base.Change. The checkboxes decide which fields
 * CompareParametersIn tests and SetParameters writes, while the combos supply the values.
 * SetParametersIn ignores the checkboxes and copies every combo.
 */
namespace com.solvetix.CapView.Select
{
   using System;
   using System.Windows.Forms;
   using com.solvetix.Objects;
   using com.solvetix.UtilG;
   using com.solvetix.CapView.DB.Objects;
   using com.solvetix.CapView.Objects;
   
   /// <summary>
   /// Panel for bulk-editing joint code-check settings on selected nodes. Each combo's
   /// SelectedIndex is stored on the node as the value itself, so the item order in the combos must
   /// match the stored codes.
   /// </summary>
   public class SelectNodeCodeCheck : SelectNode
   {
      
      Label label1;
      ComboBox cmbPerformCc;
      ComboBox cmbGrouted;
      CheckBox chkGrouted;
      ComboBox cmbStiffened;
      CheckBox chkStiffened;
      CheckBox chkPerformCc;
      ComboBox cmbClassificaiton;
      CheckBox chkClassificaiton;
      ComboBox cmbFatigueCheck;
      CheckBox chkFatigueCheck;
      System.ComponentModel.Container components;
      /// <summary>
      /// Set by Change and read by SetParameters. A Yes to either prompt sets it to true. The on or
      /// off direction for braces is taken later from the fatigue combo's index, not from this
      /// flag.
      /// </summary>
      public bool IsFatigueCheckForBraces = false;
      
      
      /// <summary>
      /// Returns the group caption that InitializeComponent sets, "Code Check Parameters".
      /// </summary>
      public override string GrpName() 
      {
         return this.grp.Text;
      }
      
      public SelectNodeCodeCheck() 
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }
      /// <summary>
      /// Only managed components are released when disposing is true. The base class handles the
      /// rest.
      /// </summary>
      protected override void Dispose( bool disposing ) 
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      /// <summary>
      /// The child controls are placed in grp, which the base class supplies, so it must already
      /// exist here. The order of the combo items defines the stored codes: IsCodeCheck and
      /// IsFatigueCheck use 0 or 1, GroutedType uses 0 to 2, and JointClassificationType uses 0 to
      /// 3. Reordering these items would change what values get written.
      /// </summary>
      private void InitializeComponent() 
      {
          this.label1 = new System.Windows.Forms.Label();
          this.cmbPerformCc = new System.Windows.Forms.ComboBox();
          this.cmbStiffened = new System.Windows.Forms.ComboBox();
          this.chkStiffened = new System.Windows.Forms.CheckBox();
          this.cmbGrouted = new System.Windows.Forms.ComboBox();
          this.chkGrouted = new System.Windows.Forms.CheckBox();
          this.chkPerformCc = new System.Windows.Forms.CheckBox();
          this.cmbFatigueCheck = new System.Windows.Forms.ComboBox();
          this.chkFatigueCheck = new System.Windows.Forms.CheckBox();
          this.cmbClassificaiton = new System.Windows.Forms.ComboBox();
          this.chkClassificaiton = new System.Windows.Forms.CheckBox();
          this.grp.SuspendLayout();
          this.SuspendLayout();
          // 
          // grp
          // 
          this.grp.Controls.Add(this.cmbClassificaiton);
          this.grp.Controls.Add(this.chkClassificaiton);
          this.grp.Controls.Add(this.cmbFatigueCheck);
          this.grp.Controls.Add(this.chkFatigueCheck);
          this.grp.Controls.Add(this.cmbGrouted);
          this.grp.Controls.Add(this.chkGrouted);
          this.grp.Controls.Add(this.cmbStiffened);
          this.grp.Controls.Add(this.chkStiffened);
          this.grp.Controls.Add(this.cmbPerformCc);
          this.grp.Controls.Add(this.label1);
          this.grp.Controls.Add(this.chkPerformCc);
          this.grp.Size = new System.Drawing.Size(330, 202);
          this.grp.Text = "Code Check Parameters";
          // 
          // label1
          // 
          this.label1.AutoSize = true;
          this.label1.Location = new System.Drawing.Point(18, 19);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(152, 13);
          this.label1.TabIndex = 27;
          this.label1.Text = "Check Boxes for Consideration";
          // 
          // cmbPerformCc
          // 
          this.cmbPerformCc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbPerformCc.FormattingEnabled = true;
          this.cmbPerformCc.Items.AddRange(new object[] {
            "No Joint Code Check",
            "Perform Joint Code Check"});
          this.cmbPerformCc.Location = new System.Drawing.Point(129, 42);
          this.cmbPerformCc.Name = "cmbPerformCc";
          this.cmbPerformCc.Size = new System.Drawing.Size(180, 21);
          this.cmbPerformCc.TabIndex = 28;
          // 
          // cmbStiffened
          // 
          this.cmbStiffened.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbStiffened.FormattingEnabled = true;
          this.cmbStiffened.Items.AddRange(new object[] {
            "No",
            "Yes"});
          this.cmbStiffened.Location = new System.Drawing.Point(129, 72);
          this.cmbStiffened.Name = "cmbStiffened";
          this.cmbStiffened.Size = new System.Drawing.Size(180, 21);
          this.cmbStiffened.TabIndex = 30;
          // 
          // chkStiffened
          // 
          this.chkStiffened.AutoSize = true;
          this.chkStiffened.Location = new System.Drawing.Point(18, 72);
          this.chkStiffened.Name = "chkStiffened";
          this.chkStiffened.Size = new System.Drawing.Size(99, 17);
          this.chkStiffened.TabIndex = 29;
          this.chkStiffened.Text = "Ring Stiffened?";
          this.chkStiffened.UseVisualStyleBackColor = true;
          // 
          // cmbGrouted
          // 
          this.cmbGrouted.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbGrouted.FormattingEnabled = true;
          this.cmbGrouted.Items.AddRange(new object[] {
            "Not Grouted",
            "Fully Grouted",
            "Double-skin Annulus Grouted"});
          this.cmbGrouted.Location = new System.Drawing.Point(129, 102);
          this.cmbGrouted.Name = "cmbGrouted";
          this.cmbGrouted.Size = new System.Drawing.Size(180, 21);
          this.cmbGrouted.TabIndex = 32;
          // 
          // chkGrouted
          // 
          this.chkGrouted.AutoSize = true;
          this.chkGrouted.Location = new System.Drawing.Point(18, 102);
          this.chkGrouted.Name = "chkGrouted";
          this.chkGrouted.Size = new System.Drawing.Size(70, 17);
          this.chkGrouted.TabIndex = 31;
          this.chkGrouted.Text = "Grouted?";
          this.chkGrouted.UseVisualStyleBackColor = true;
          // 
          // chkPerformCc
          // 
          this.chkPerformCc.AutoSize = true;
          this.chkPerformCc.Location = new System.Drawing.Point(18, 42);
          this.chkPerformCc.Name = "chkPerformCc";
          this.chkPerformCc.Size = new System.Drawing.Size(91, 17);
          this.chkPerformCc.TabIndex = 26;
          this.chkPerformCc.Text = "Code Check?";
          this.chkPerformCc.UseVisualStyleBackColor = true;
          // 
          // cmbFatigueCheck
          // 
          this.cmbFatigueCheck.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbFatigueCheck.FormattingEnabled = true;
          this.cmbFatigueCheck.Items.AddRange(new object[] {
            "No Fatigue Analysis",
            "Perform Fatigue Analysis"});
          this.cmbFatigueCheck.Location = new System.Drawing.Point(129, 132);
          this.cmbFatigueCheck.Name = "cmbFatigueCheck";
          this.cmbFatigueCheck.Size = new System.Drawing.Size(180, 21);
          this.cmbFatigueCheck.TabIndex = 34;
          // 
          // chkFatigueCheck
          // 
          this.chkFatigueCheck.AutoSize = true;
          this.chkFatigueCheck.Location = new System.Drawing.Point(18, 132);
          this.chkFatigueCheck.Name = "chkFatigueCheck";
          this.chkFatigueCheck.Size = new System.Drawing.Size(101, 17);
          this.chkFatigueCheck.TabIndex = 33;
          this.chkFatigueCheck.Text = "Fatigue Check?";
          this.chkFatigueCheck.UseVisualStyleBackColor = true;
          // 
          // cmbClassificaiton
          // 
          this.cmbClassificaiton.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
          this.cmbClassificaiton.FormattingEnabled = true;
          this.cmbClassificaiton.Items.AddRange(new object[] {
            "Default to Load Path",
            "Default to Geometry (Unchanged with Load)",
            "Based on Load Path Only (Ignore User\'s Input)",
            "Based on Geometry Only (Ignore User\'s Input)"});
          this.cmbClassificaiton.Location = new System.Drawing.Point(129, 162);
          this.cmbClassificaiton.Name = "cmbClassificaiton";
          this.cmbClassificaiton.Size = new System.Drawing.Size(180, 21);
          this.cmbClassificaiton.TabIndex = 36;
          // 
          // chkClassificaiton
          // 
          this.chkClassificaiton.AutoSize = true;
          this.chkClassificaiton.Location = new System.Drawing.Point(18, 162);
          this.chkClassificaiton.Name = "chkClassificaiton";
          this.chkClassificaiton.Size = new System.Drawing.Size(90, 17);
          this.chkClassificaiton.TabIndex = 35;
          this.chkClassificaiton.Text = "Joint Classif.?";
          this.chkClassificaiton.UseVisualStyleBackColor = true;
          // 
          // SelectNodeCodeCheck
          // 
          this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
          this.ClientSize = new System.Drawing.Size(330, 202);
          this.Name = "SelectNodeCodeCheck";
          this.Text = "Code Check Parameters";
          this.Load += new System.EventHandler(this.SelectNodeCodeCheck_Load);
          this.grp.ResumeLayout(false);
          this.grp.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }
      
      /// <summary>
      /// Editing is always permitted on this panel.
      /// </summary>
      override public bool CanChange() 
      {
         return true;
      }
      
      override public void Init() 
      {
         // Node values are used directly as combo indices. A stored value outside the item range
         // makes the SelectedIndex setter throw ArgumentOutOfRangeException.
         cmbPerformCc.SelectedIndex  = SelectNode.node.IsCodeCheck;
         // The bool is mapped to the "No"/"Yes" items as 0/1.
         cmbStiffened.SelectedIndex  = SelectNode.node.IsRingStiffened == true ? 1 : 0;
         // GroutedType must be 0, 1 or 2 because the combo holds three items.
         cmbGrouted.SelectedIndex    = SelectNode.node.GroutedType;
         cmbFatigueCheck.SelectedIndex    = SelectNode.node.IsFatigueCheck;
         // JointClassificationType must be between 0 and 3 because the combo holds four items.
         cmbClassificaiton.SelectedIndex    = SelectNode.node.JointClassificationType;
         base.Init();
      }
      
      /// <summary>
      /// If the fatigue box is unticked, no prompt is shown and the brace flag stays false. For
      /// example, ticking the box, choosing "Perform Fatigue Analysis" and answering Yes leads
      /// SetParameters to set the braces' fatigue flag to true.
      /// </summary>
      override public bool Change(bool radAbsolute)
      {
         // Reset on every call so an answer from an earlier Change is not reused.
         IsFatigueCheckForBraces = false;
         if (this.chkFatigueCheck.Checked)
         {
            // Index 0 is "No Fatigue Analysis", which is why this branch asks about turning the
            // flag off.
            if(this.cmbFatigueCheck.SelectedIndex == 0 )
            {
                // Answering No leaves the flag false, so only the nodes themselves are changed.
                if ( DialogResult.Yes.Equals( MessageUtil.Confirmation("Do you also want to turn off the Fatigue Analysis flag for all the braces connected to selected nodes?") ))
                {
                    IsFatigueCheckForBraces = true;
                }
            }
            else
            {
                if ( DialogResult.Yes.Equals( MessageUtil.Confirmation("Do you also want to turn on the Fatigue Analysis flag for all the braces connected to selected nodes?") ))
                {
                    IsFatigueCheckForBraces = true;
                }
            }
         }
         // Brace flags are rewritten through the joint in SetParameters, so member data is marked
         // changed here as well as node data.
         if(IsFatigueCheckForBraces)
         {
            DbScreen.GenericMember.SetIsDataChanged(true);
            DbMemberCan.IsDataChanged = true;
         }
         // The brace answer must be settled before any SetParameters call, which reads
         // IsFatigueCheckForBraces.
         return base.Change(radAbsolute);
      }
      
      /// <summary>
      /// Copies all five combo values, whatever the checkbox states. Ring stiffening is true only
      /// when the "Yes" item (index 1) is selected.
      /// </summary>
      public override bool SetParametersIn(DrNode target)
      {
         target.IsCodeCheck = cmbPerformCc.SelectedIndex;
         target.IsRingStiffened = this.cmbStiffened.SelectedIndex == 1;
         target.GroutedType   = this.cmbGrouted.SelectedIndex;
         target.IsFatigueCheck    = this.cmbFatigueCheck.SelectedIndex;
         target.JointClassificationType   = this.cmbClassificaiton.SelectedIndex;
         return true;
      }
      /// <summary>
      /// True only when every ticked field on node equals its combo value. Unticked fields are
      /// ignored. The last two checks run even after a mismatch, but they can only clear retval, so
      /// the result is the same.
      /// </summary>
      public override bool CompareParametersIn(DrNode target, DrNode node) 
      {
         bool retval = true;
         if (this.chkPerformCc.Checked)
         {
            if ( cmbPerformCc.SelectedIndex != node.IsCodeCheck )
            {
               retval = false;
            }
         }
         // The retval guard skips this test once an earlier ticked field has already mismatched.
         if (retval && this.chkStiffened.Checked)
         {
            if ( (this.cmbStiffened.SelectedIndex == 1) != node.IsRingStiffened )
            {
               retval = false;
            }
         }
         if (retval && this.chkGrouted.Checked)
         {
            if ( this.cmbGrouted.SelectedIndex != node.GroutedType  )
            {
               retval = false;
            }
         }
         if (this.chkFatigueCheck.Checked)
         {
            if ( cmbFatigueCheck.SelectedIndex != node.IsFatigueCheck)
            {
               retval = false;
            }
         }
         if (this.chkClassificaiton.Checked)
         {
            if ( cmbClassificaiton.SelectedIndex != node.JointClassificationType)
            {
               retval = false;
            }
         }
         return retval;
      }
      
      /// <summary>
      /// Writes only the ticked fields. Returns true if any of them differed or braces were
      /// updated.
      /// </summary>
      public override bool SetParameters(DrNode from, DrNode node, bool radAbsolute) 
      {
         bool retval = false;
         // Example: with the box ticked, a combo index of 1 and node.IsCodeCheck at 0, the node
         // becomes 1 and true is returned. If the node already holds 1, nothing is written.
         if (this.chkPerformCc.Checked && cmbPerformCc.SelectedIndex != node.IsCodeCheck )
         {
              node.IsCodeCheck = cmbPerformCc.SelectedIndex;
              retval = true;
         }
         if (this.chkStiffened.Checked)
         {
            // Index 1 is "Yes", which maps to true. Index 0 maps to false.
            bool data = this.cmbStiffened.SelectedIndex == 1;
            if ( data != node.IsRingStiffened  )
            {
               node.IsRingStiffened = data;
               retval = true;
            } 
         }
         if (this.chkGrouted.Checked &&    this.cmbGrouted.SelectedIndex != node.GroutedType  )
         {
            node.GroutedType = this.cmbGrouted.SelectedIndex;
            retval = true;
         }
         if (this.chkFatigueCheck.Checked)
         {
            if ( this.cmbFatigueCheck.SelectedIndex != node.IsFatigueCheck )
            {
               node.IsFatigueCheck = this.cmbFatigueCheck.SelectedIndex;
               retval = true;
            }
            // Braces are updated and a change is reported even when the node's own fatigue flag
            // already matched.
            if(IsFatigueCheckForBraces)
            {
               // Index 1, "Perform Fatigue Analysis", turns the brace flags on, and index 0 turns
               // them off. The result of GetJoint is used directly.
               JointCodeCheckUtil.GetJoint( node ).SetBracesWithFatigueAnalysisCheckTo(this.cmbFatigueCheck.SelectedIndex == 1);
               retval = true;
            }
         }
         // The classification code is written only when it is ticked and differs from the node's
         // current value.
         if (this.chkClassificaiton.Checked && this.cmbClassificaiton.SelectedIndex != node.JointClassificationType  )
         {
            node.JointClassificationType = this.cmbClassificaiton.SelectedIndex;
            retval = true;
         }
         return retval;
      }

        /// <summary>
        /// Wired to Load in InitializeComponent. It does nothing, because the combo values are set
        /// in Init instead.
        /// </summary>
        private void SelectNodeCodeCheck_Load(object sender, EventArgs e)
        {

        }
   }
}
