/*
 * Shows the X, Y and Z coordinates of the shared SelectNode.node in the current length unit, and
 * edits them. Values are kept in database length units. RefreshUnit0 converts the stored values
 * into display text, and RefreshUnit reads the text back before a unit switch. SetParametersIn
 * writes the box values into a target node. CompareParametersIn and SetParameters act only on the
 * axes whose check boxes are ticked.
 */
namespace com.solvetix.CapView.Select 
{
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   
   using com.solvetix.Objects;
   using com.solvetix.CapView.DB.Objects;
   using com.solvetix.CapView.Objects;
   
   public class SelectNodeCoordinates : SelectNode
   {
      
      /// <summary>
      /// Its design-time text is replaced by the length unit's name each time RefreshUnit0 runs.
      /// </summary>
      System.Windows.Forms.Label lblNodeCoor;
      System.Windows.Forms.CheckBox chkZCoor;
      System.Windows.Forms.CheckBox chkYCoor;
      System.Windows.Forms.CheckBox chkXCoor;
      System.Windows.Forms.TextBox txtZCoord;
      System.Windows.Forms.TextBox txtYCoord;
      System.Windows.Forms.TextBox txtXCoord;
      System.ComponentModel.Container components;
      
      public SelectNodeCoordinates() 
      {
         //
         // Required for Windows Form Designer support
         //
         this.InitializeComponent();
      }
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
      private void InitializeComponent() 
      {
          this.lblNodeCoor = new System.Windows.Forms.Label();
          this.chkZCoor = new System.Windows.Forms.CheckBox();
          this.chkYCoor = new System.Windows.Forms.CheckBox();
          this.chkXCoor = new System.Windows.Forms.CheckBox();
          this.txtZCoord = new System.Windows.Forms.TextBox();
          this.txtYCoord = new System.Windows.Forms.TextBox();
          this.txtXCoord = new System.Windows.Forms.TextBox();
          this.grp.SuspendLayout();
          this.SuspendLayout();
          // 
          // grp
          // 
          this.grp.Controls.Add(this.lblNodeCoor);
          this.grp.Controls.Add(this.chkZCoor);
          this.grp.Controls.Add(this.chkYCoor);
          this.grp.Controls.Add(this.chkXCoor);
          this.grp.Controls.Add(this.txtZCoord);
          this.grp.Controls.Add(this.txtYCoord);
          this.grp.Controls.Add(this.txtXCoord);
          this.grp.Size = new System.Drawing.Size(262, 154);
          this.grp.Text = "Node Coordinates";
          // 
          // lblNodeCoor
          // 
          this.lblNodeCoor.AutoSize = true;
          this.lblNodeCoor.Location = new System.Drawing.Point(224, 72);
          this.lblNodeCoor.Name = "lblNodeCoor";
          this.lblNodeCoor.Size = new System.Drawing.Size(11, 9);
          this.lblNodeCoor.TabIndex = 32;
          this.lblNodeCoor.Text = "Ft";
          this.lblNodeCoor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // chkZCoor
          // 
          this.chkZCoor.AutoSize = true;
          this.chkZCoor.Location = new System.Drawing.Point(24, 112);
          this.chkZCoor.Name = "chkZCoor";
          this.chkZCoor.Size = new System.Drawing.Size(22, 11);
          this.chkZCoor.TabIndex = 31;
          this.chkZCoor.Text = "Z";
          // 
          // chkYCoor
          // 
          this.chkYCoor.AutoSize = true;
          this.chkYCoor.Location = new System.Drawing.Point(24, 72);
          this.chkYCoor.Name = "chkYCoor";
          this.chkYCoor.Size = new System.Drawing.Size(33, 17);
          this.chkYCoor.TabIndex = 30;
          this.chkYCoor.Text = "Y";
          // 
          // chkXCoor
          // 
          this.chkXCoor.AutoSize = true;
          this.chkXCoor.Location = new System.Drawing.Point(24, 32);
          this.chkXCoor.Name = "chkXCoor";
          this.chkXCoor.Size = new System.Drawing.Size(33, 17);
          this.chkXCoor.TabIndex = 29;
          this.chkXCoor.Text = "X";
          // 
          // txtZCoord
          // 
          this.txtZCoord.Location = new System.Drawing.Point(88, 112);
          this.txtZCoord.Name = "txtZCoord";
          this.txtZCoord.Size = new System.Drawing.Size(120, 20);
          this.txtZCoord.TabIndex = 28;
          this.txtZCoord.Text = "0.0";
          this.txtZCoord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          // 
          // txtYCoord
          // 
          this.txtYCoord.Location = new System.Drawing.Point(88, 72);
          this.txtYCoord.Name = "txtYCoord";
          this.txtYCoord.Size = new System.Drawing.Size(120, 20);
          this.txtYCoord.TabIndex = 27;
          this.txtYCoord.Text = "-20.0";
          this.txtYCoord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          // 
          // txtXCoord
          // 
          this.txtXCoord.Location = new System.Drawing.Point(88, 32);
          this.txtXCoord.Name = "txtXCoord";
          this.txtXCoord.Size = new System.Drawing.Size(120, 20);
          this.txtXCoord.TabIndex = 26;
          this.txtXCoord.Text = "10.0";
          this.txtXCoord.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
          // 
          // SelectNodeCoordinates
          // 
          this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
          this.ClientSize = new System.Drawing.Size(262, 154);
          this.Name = "SelectNodeCoordinates";
          this.Text = "SelectNodeCoordinates";
          this.grp.ResumeLayout(false);
          this.grp.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }
      
      public override string GrpName() 
      {
         return this.grp.Text;
      }
      
      override public bool CanChange() 
      {
         return true;
      }
      
      override public bool CanRelativeChange() 
      {
         return true;
      }
      
      override public void Init() 
      {
         // Fills the boxes from the shared node before the base initialisation runs.
         RefreshUnit0();
         base.Init();
      }
      
      public override void RefreshUnit(int currentUnit, int prevUnit)
      {
         // The box text was formatted in the previous unit, so it is parsed with prevUnit active
         // and then redisplayed in currentUnit. For example, "10.0" is read as 10 of the old unit,
         // stored as a database length, then shown converted.
         unit.Current      = prevUnit;
         SelectNode.node.PointT.X    = unit.ToDbLength(this.txtXCoord.Text);
         SelectNode.node.PointT.Y    = unit.ToDbLength(this.txtYCoord.Text);
         SelectNode.node.PointT.Z    = unit.ToDbLength(this.txtZCoord.Text);
         unit.Current = currentUnit;
         RefreshUnit0();
      }
      
      void RefreshUnit0()
      {
         string unitName2    = unit.GetLengthUnit();
         lblNodeCoor.Text    = unitName2;
         txtXCoord.Text    = ToDisplay( unit.FromDbLength(SelectNode.node.PointT.X) );
         txtYCoord.Text    = ToDisplay( unit.FromDbLength(SelectNode.node.PointT.Y) );
         txtZCoord.Text    = ToDisplay( unit.FromDbLength(SelectNode.node.PointT.Z) );
      }
      
      void ScreenTo(DrNode n) 
      {
         // Parses each box with the unit now active and stores the result as database lengths.
         n.PointT.X    = unit.ToDbLength(this.txtXCoord.Text);
         n.PointT.Y    = unit.ToDbLength(this.txtYCoord.Text);
         n.PointT.Z    = unit.ToDbLength(this.txtZCoord.Text);
      }
      
      public override bool SetParametersIn(DrNode target) 
      {
         ScreenTo(target);
         return true;
      }
      
      public override bool CompareParametersIn(DrNode target, DrNode node) 
      {
         // Every ticked axis must match within EqualUnderDisplay for the result to stay true, and
         // the later axes are skipped once one fails. With no box ticked, every node matches.
         bool retval = true;
         if (this.chkXCoor.Checked)
         {
            if (!ObjectUtil.EqualUnderDisplay( target.PointT.X, node.PointT.X) )
            {
               retval     = false;
            }
         }
         if (retval && this.chkYCoor.Checked)
         {
            if (!ObjectUtil.EqualUnderDisplay( target.PointT.Y, node.PointT.Y) )
            {
               retval     = false;
            }
         }
         if (retval && this.chkZCoor.Checked)
         {
            if (!ObjectUtil.EqualUnderDisplay( target.PointT.Z, node.PointT.Z) )
            {
               retval     = false;
            }
         }
         return retval;
      }
      
      override public bool SetParameters(DrNode from, DrNode to, bool radAbsolute)
      { 
         // Unlike the comparison, every ticked axis is tried even after an earlier one changed.
         // The result is true if any updateData call reported a change, with radAbsolute passed
         // straight through.
         bool retval = false;
         if (this.chkXCoor.Checked && updateData( ref to.PointT.X, from.PointT.X, radAbsolute) )
         { 
            retval = true;
         }
         if (this.chkYCoor.Checked && updateData( ref to.PointT.Y, from.PointT.Y, radAbsolute) )
         { 
            retval = true;
         }
         if (this.chkZCoor.Checked && updateData( ref to.PointT.Z, from.PointT.Z, radAbsolute) )
         { 
            retval = true;
         }
         return retval;
      }
   }
}
