/*
 * Lets the user split a set of string keys between an "Unselected" list and a "Selected" list,
 * working on two SortedList objects the caller passes in. On Load, Populate turns each list's keys
 * into one label per key, stacked in a scrolling panel, and keeps those labels in InTxts and
 * OutTxts. A label's back color is its only selection state: clicks toggle it, the +All/-All
 * buttons set it, and the move buttons read it. The move buttons change the SortedLists and then
 * rebuild both panels. Done writes the label texts back into the caller's lists and closes the
 * form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using com.solvetix.Objects;

namespace com.solvetix.UtilG {
  public class FrmObjectSelections : System.Windows.Forms.Form {
    /// <summary>
    /// Holds the same instance the caller passed in, so ResetLists and the move buttons change the
    /// caller's collection in place.
    /// </summary>
    public SortedList SelectedList = null;
    public SortedList RemainingList = null;
    /// <summary>
    /// These stay null until Populate runs on Load, so ResetLists and the button handlers need the
    /// form to have been loaded first.
    /// </summary>
    private Label[] InTxts = null;
    private Label[] OutTxts = null;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Button btnDone;
    private System.Windows.Forms.Button btnOut;
    private System.Windows.Forms.Button btnIn;
    private System.Windows.Forms.Panel pnInclude;
    private System.Windows.Forms.Panel pnList;
    public System.Windows.Forms.Panel pnlSelection;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Button btnAllOut;
    private System.Windows.Forms.Button btnAllIn;
    private System.Windows.Forms.Button btnAllInUnchecked;
    private System.Windows.Forms.Button btnAllInChecked;
    private System.Windows.Forms.Button btnAllListUnchecked;
    private System.Windows.Forms.Button btnAllListChecked;
    private Color SelectedColor = Color.LightBlue;
    private Color UnselectedColor = SystemColors.Control;
    private Color EnterColor = Color.LightGreen;

    public FrmObjectSelections(SortedList sList, SortedList rList) {
      InitializeComponent();
      SelectedList = sList;
      RemainingList = rList;
    }

    private void btnDone_Click(object sender, System.EventArgs e) {
      ResetLists();
      Close();
    }

    /// <summary>
    /// Rebuilds both lists from the label texts with null values, so any values the caller stored
    /// against the keys are lost. SortedList.Add throws on a duplicate key.
    /// </summary>
    public void ResetLists() {
      SelectedList.Clear();
      foreach (Label txt in InTxts) {
        SelectedList.Add(txt.Text, null);
      }
      RemainingList.Clear();
      foreach (Label txt in OutTxts) {
        RemainingList.Add(txt.Text, null);
      }
    }

    private void FrmObjectSelections_Load(object sender, System.EventArgs e) {
      Populate();
    }

    private void Populate() {
      InTxts = CreateTextBoxs(SelectedList, pnInclude);
      OutTxts = CreateTextBoxs(RemainingList, pnList);
    }

    /// <summary>
    /// Clears the panel before adding labels, so each Populate replaces the old labels. A null list
    /// gives an empty array and an empty panel.
    /// </summary>
    protected Label[] CreateTextBoxs(SortedList lists, Panel pnl) {
      int n = (lists == null) ? 0 : lists.Count;
      pnl.Controls.Clear();
      Label[] lbls = new Label[n];
      if (n > 0) {
        int ht = 0;
        Size size = new Size(pnl.Size.Width - 6, 20);
        for (int i = 0; i < n; i++) {
          lbls[i] = new Label();
          // Rows are 20 px apart: the third key (i = 2) sits at y = 40. Width is the panel width
          // less 6.
          lbls[i].Location = new Point(2, ht);
          ht += 20;
          lbls[i].Size = size;
          // Keys must be strings, or the cast throws.
          lbls[i].Text = (string)lists.GetKey(i);
          lbls[i].BackColor = UnselectedColor;
          lbls[i].MouseEnter += new System.EventHandler(ThisMouseEnter);
          lbls[i].MouseLeave += new System.EventHandler(ThisMouseLeave);
          lbls[i].MouseClick += new System.Windows.Forms.MouseEventHandler(ThisMouseClick);
          pnl.Controls.Add(lbls[i]);
        }
      }
      return lbls;
    }

    private void ThisMouseEnter(object sender, System.EventArgs e) {
      Label lb = (Label)sender;
      // Leaves selected labels alone, so hovering does not wipe out a selection.
      if (!lb.BackColor.Equals(SelectedColor)) {
        lb.BackColor = EnterColor;
      }
    }

    private void ThisMouseLeave(object sender, System.EventArgs e) {
      Label lb = (Label)sender;
      if (!lb.BackColor.Equals(SelectedColor)) {
        lb.BackColor = UnselectedColor;
      }
    }

    private void ThisMouseClick(object sender, MouseEventArgs e) {
      Label lb = (Label)sender;
      if (lb.BackColor.Equals(SelectedColor)) {
        lb.BackColor = UnselectedColor;
      }
      else {
        lb.BackColor = SelectedColor;
      }
    }

    /// <summary>
    /// SelectedList.Add throws if a key is already in both lists. RemainingList is cleared only
    /// after the loop has read its keys.
    /// </summary>
    private void btnAllIn_Click(object sender, System.EventArgs e) {
      foreach (string key in RemainingList.GetKeyList()) {
        SelectedList.Add(key, null);
      }
      RemainingList.Clear();
      Populate();
    }

    private void btnAllOut_Click(object sender, System.EventArgs e) {
      foreach (string key in SelectedList.GetKeyList()) {
        RemainingList.Add(key, null);
      }
      SelectedList.Clear();
      Populate();
    }

    private void btnIn_Click(object sender, System.EventArgs e) {
      // Loops over the label array, not the list, so RemainingList.Remove can run inside the loop.
      // Color.LightBlue is the same value as SelectedColor.
      foreach (Label txt in OutTxts) {
        if (txt.BackColor.Equals(Color.LightBlue)) {
          SelectedList.Add(txt.Text, null);
          RemainingList.Remove(txt.Text);
        }
      }
      // Rebuilding the panels makes new labels, so all highlights are cleared after a move.
      Populate();
    }

    private void btnOut_Click(object sender, System.EventArgs e) {
      foreach (Label txt in InTxts) {
        if (txt.BackColor.Equals(SelectedColor)) {
          RemainingList.Add(txt.Text, null);
          SelectedList.Remove(txt.Text);
        }
      }
      Populate();
    }

    /// <summary>
    /// Only marks the labels. Items move only when &gt; or &lt; is clicked.
    /// </summary>
    private void btnAllListChecked_Click(object sender, EventArgs e) {
      foreach (Label txt in OutTxts) {
        txt.BackColor = SelectedColor;
      }
    }

    private void btnAllListUnchecked_Click(object sender, EventArgs e) {
      foreach (Label txt in OutTxts) {
        txt.BackColor = UnselectedColor;
      }
    }

    private void btnAllInChecked_Click(object sender, EventArgs e) {
      foreach (Label txt in InTxts) {
        txt.BackColor = SelectedColor;
      }
    }

    private void btnAllInUnchecked_Click(object sender, EventArgs e) {
      foreach (Label txt in InTxts) {
        txt.BackColor = UnselectedColor;
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Designer generated code
    /// <summary>
    /// btnDone is also the form's CancelButton, so pressing Escape fires btnDone_Click too and the
    /// lists are written back.
    /// </summary>
    private void InitializeComponent() {
      this.pnlSelection = new System.Windows.Forms.Panel();
      this.btnAllInUnchecked = new System.Windows.Forms.Button();
      this.btnAllInChecked = new System.Windows.Forms.Button();
      this.btnAllListUnchecked = new System.Windows.Forms.Button();
      this.btnAllListChecked = new System.Windows.Forms.Button();
      this.btnAllOut = new System.Windows.Forms.Button();
      this.btnAllIn = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.label1 = new System.Windows.Forms.Label();
      this.btnOut = new System.Windows.Forms.Button();
      this.btnIn = new System.Windows.Forms.Button();
      this.pnInclude = new System.Windows.Forms.Panel();
      this.pnList = new System.Windows.Forms.Panel();
      this.btnDone = new System.Windows.Forms.Button();
      this.pnlSelection.SuspendLayout();
      this.SuspendLayout();
      // 
      // pnlSelection
      // 
      this.pnlSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnlSelection.Controls.Add(this.btnAllInUnchecked);
      this.pnlSelection.Controls.Add(this.btnAllInChecked);
      this.pnlSelection.Controls.Add(this.btnAllListUnchecked);
      this.pnlSelection.Controls.Add(this.btnAllListChecked);
      this.pnlSelection.Controls.Add(this.btnAllOut);
      this.pnlSelection.Controls.Add(this.btnAllIn);
      this.pnlSelection.Controls.Add(this.label2);
      this.pnlSelection.Controls.Add(this.label1);
      this.pnlSelection.Controls.Add(this.btnOut);
      this.pnlSelection.Controls.Add(this.btnIn);
      this.pnlSelection.Controls.Add(this.pnInclude);
      this.pnlSelection.Controls.Add(this.pnList);
      this.pnlSelection.Location = new System.Drawing.Point(7, 6);
      this.pnlSelection.Margin = new System.Windows.Forms.Padding(2);
      this.pnlSelection.Name = "pnlSelection";
      this.pnlSelection.Size = new System.Drawing.Size(332, 232);
      this.pnlSelection.TabIndex = 0;
      // 
      // btnAllInUnchecked
      // 
      this.btnAllInUnchecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAllInUnchecked.Location = new System.Drawing.Point(273, 210);
      this.btnAllInUnchecked.Margin = new System.Windows.Forms.Padding(2);
      this.btnAllInUnchecked.Name = "btnAllInUnchecked";
      this.btnAllInUnchecked.Size = new System.Drawing.Size(49, 19);
      this.btnAllInUnchecked.TabIndex = 11;
      this.btnAllInUnchecked.Text = "-All";
      this.btnAllInUnchecked.UseVisualStyleBackColor = true;
      this.btnAllInUnchecked.Click += new System.EventHandler(this.btnAllInUnchecked_Click);
      // 
      // btnAllInChecked
      // 
      this.btnAllInChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnAllInChecked.Location = new System.Drawing.Point(214, 210);
      this.btnAllInChecked.Margin = new System.Windows.Forms.Padding(2);
      this.btnAllInChecked.Name = "btnAllInChecked";
      this.btnAllInChecked.Size = new System.Drawing.Size(49, 19);
      this.btnAllInChecked.TabIndex = 10;
      this.btnAllInChecked.Text = "+All";
      this.btnAllInChecked.UseVisualStyleBackColor = true;
      this.btnAllInChecked.Click += new System.EventHandler(this.btnAllInChecked_Click);
      // 
      // btnAllListUnchecked
      // 
      this.btnAllListUnchecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAllListUnchecked.Location = new System.Drawing.Point(66, 210);
      this.btnAllListUnchecked.Margin = new System.Windows.Forms.Padding(2);
      this.btnAllListUnchecked.Name = "btnAllListUnchecked";
      this.btnAllListUnchecked.Size = new System.Drawing.Size(49, 19);
      this.btnAllListUnchecked.TabIndex = 9;
      this.btnAllListUnchecked.Text = "-All";
      this.btnAllListUnchecked.UseVisualStyleBackColor = true;
      this.btnAllListUnchecked.Click += new System.EventHandler(this.btnAllListUnchecked_Click);
      // 
      // btnAllListChecked
      // 
      this.btnAllListChecked.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btnAllListChecked.Location = new System.Drawing.Point(6, 210);
      this.btnAllListChecked.Margin = new System.Windows.Forms.Padding(2);
      this.btnAllListChecked.Name = "btnAllListChecked";
      this.btnAllListChecked.Size = new System.Drawing.Size(49, 19);
      this.btnAllListChecked.TabIndex = 8;
      this.btnAllListChecked.Text = "+All";
      this.btnAllListChecked.UseVisualStyleBackColor = true;
      this.btnAllListChecked.Click += new System.EventHandler(this.btnAllListChecked_Click);
      // 
      // btnAllOut
      // 
      this.btnAllOut.Location = new System.Drawing.Point(139, 137);
      this.btnAllOut.Margin = new System.Windows.Forms.Padding(2);
      this.btnAllOut.Name = "btnAllOut";
      this.btnAllOut.Size = new System.Drawing.Size(38, 19);
      this.btnAllOut.TabIndex = 7;
      this.btnAllOut.Text = "< All";
      this.btnAllOut.UseVisualStyleBackColor = true;
      this.btnAllOut.Click += new System.EventHandler(this.btnAllOut_Click);
      // 
      // btnAllIn
      // 
      this.btnAllIn.Location = new System.Drawing.Point(139, 21);
      this.btnAllIn.Margin = new System.Windows.Forms.Padding(2);
      this.btnAllIn.Name = "btnAllIn";
      this.btnAllIn.Size = new System.Drawing.Size(38, 19);
      this.btnAllIn.TabIndex = 6;
      this.btnAllIn.Text = "All >";
      this.btnAllIn.UseVisualStyleBackColor = true;
      this.btnAllIn.Click += new System.EventHandler(this.btnAllIn_Click);
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(274, 5);
      this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(49, 13);
      this.label2.TabIndex = 5;
      this.label2.Text = "Selected";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(4, 5);
      this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(61, 13);
      this.label1.TabIndex = 4;
      this.label1.Text = "Unselected";
      // 
      // btnOut
      // 
      this.btnOut.Location = new System.Drawing.Point(138, 94);
      this.btnOut.Margin = new System.Windows.Forms.Padding(2);
      this.btnOut.Name = "btnOut";
      this.btnOut.Size = new System.Drawing.Size(38, 19);
      this.btnOut.TabIndex = 3;
      this.btnOut.Text = "<";
      this.btnOut.UseVisualStyleBackColor = true;
      this.btnOut.Click += new System.EventHandler(this.btnOut_Click);
      // 
      // btnIn
      // 
      this.btnIn.Location = new System.Drawing.Point(139, 67);
      this.btnIn.Margin = new System.Windows.Forms.Padding(2);
      this.btnIn.Name = "btnIn";
      this.btnIn.Size = new System.Drawing.Size(38, 19);
      this.btnIn.TabIndex = 2;
      this.btnIn.Text = ">";
      this.btnIn.UseVisualStyleBackColor = true;
      this.btnIn.Click += new System.EventHandler(this.btnIn_Click);
      // 
      // pnInclude
      // 
      this.pnInclude.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.pnInclude.AutoScroll = true;
      this.pnInclude.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnInclude.Location = new System.Drawing.Point(182, 21);
      this.pnInclude.Margin = new System.Windows.Forms.Padding(2);
      this.pnInclude.Name = "pnInclude";
      this.pnInclude.Size = new System.Drawing.Size(143, 186);
      this.pnInclude.TabIndex = 1;
      // 
      // pnList
      // 
      this.pnList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)));
      this.pnList.AutoScroll = true;
      this.pnList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.pnList.Location = new System.Drawing.Point(2, 21);
      this.pnList.Margin = new System.Windows.Forms.Padding(2);
      this.pnList.Name = "pnList";
      this.pnList.Size = new System.Drawing.Size(131, 186);
      this.pnList.TabIndex = 0;
      // 
      // btnDone
      // 
      this.btnDone.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnDone.Location = new System.Drawing.Point(7, 241);
      this.btnDone.Margin = new System.Windows.Forms.Padding(2);
      this.btnDone.Name = "btnDone";
      this.btnDone.Size = new System.Drawing.Size(332, 23);
      this.btnDone.TabIndex = 1;
      this.btnDone.Text = "Done";
      this.btnDone.UseVisualStyleBackColor = true;
      this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
      // 
      // FrmObjectSelections
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnDone;
      this.ClientSize = new System.Drawing.Size(344, 266);
      this.Controls.Add(this.btnDone);
      this.Controls.Add(this.pnlSelection);
      this.Margin = new System.Windows.Forms.Padding(2);
      this.Name = "FrmObjectSelections";
      this.Text = "Object Selection";
      this.Load += new System.EventHandler(this.FrmObjectSelections_Load);
      this.pnlSelection.ResumeLayout(false);
      this.pnlSelection.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
