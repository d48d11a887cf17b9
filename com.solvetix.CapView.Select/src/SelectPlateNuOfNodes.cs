/*
 * Panel that selects plates by how many valid nodes they have, chosen with a spinner limited to 3
 * or 4. It reads no text parameters, so matching rests entirely on CompareParametersIn, which
 * compares the spinner value with NoOfValidNodes of the plate cast to QuadElem. Moving the spinner
 * calls HighlightAction so the highlight follows the new count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    /// <summary>
    /// Selects plates by their count of valid nodes.
    /// </summary>
    public class SelectPlateNuOfNodes : SelectPlate
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown nudNuOfNodes;

        public SelectPlateNuOfNodes()
        {
            InitializeComponent();
        }

        private void SelectPlateNuOfNodes_Load(object sender, System.EventArgs e)
        {
        }

        public override string GrpName()
        {
            // The group caption, "Number of Nodes", doubles as the panel name.
            return grp.Text;
        }

        /// <summary>
        /// This panel only selects, so changing is never offered.
        /// </summary>
        public override bool CanChange()
        {
            return false;
        }

        /// <summary>
        /// Nothing is stored, and the spinner starts at 4 each time the panel is created.
        /// </summary>
        public override void SaveData()
        {
        }

        /// <summary>
        /// There are no typed parameters to read, so this always succeeds.
        /// </summary>
        public override bool SetParametersIn(DrQuadElem target)
        {
            return true;
        }

        /// <summary>
        /// The cast expects every plate passed as elem to be a QuadElem; any other DrQuadElem type
        /// throws InvalidCastException.
        /// </summary>
        public override bool CompareParametersIn(DrQuadElem target, DrQuadElem elem)
        {
            // The spinner allows only 3 or 4, so plates with any other valid-node count never
            // match.
            return nudNuOfNodes.Value == ((QuadElem)elem).NoOfValidNodes();
        }

        private void nudNuOfNodes_ValueChanged(object sender, System.EventArgs e)
        {
            // Each spinner step re-runs the highlight with the new count.
            HighlightAction();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            nudNuOfNodes = new System.Windows.Forms.NumericUpDown();
            label1 = new System.Windows.Forms.Label();
            grp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudNuOfNodes).BeginInit();
            SuspendLayout();
            // 
            // grp
            // 
            grp.Controls.Add(label1);
            grp.Controls.Add(nudNuOfNodes);
            grp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            grp.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            grp.Size = new System.Drawing.Size(259, 118);
            grp.Text = "Number of Nodes";
            // 
            // nudNuOfNodes
            // 
            nudNuOfNodes.Location = new System.Drawing.Point(155, 37);
            nudNuOfNodes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            nudNuOfNodes.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            nudNuOfNodes.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            nudNuOfNodes.Name = "nudNuOfNodes";
            nudNuOfNodes.Size = new System.Drawing.Size(83, 20);
            nudNuOfNodes.TabIndex = 0;
            nudNuOfNodes.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            nudNuOfNodes.Value = new decimal(new int[] { 4, 0, 0, 0 });
            nudNuOfNodes.ValueChanged += new System.EventHandler(nudNuOfNodes_ValueChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(22, 39);
            label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(90, 13);
            label1.TabIndex = 1;
            label1.Text = "Number of Nodes";
            // 
            // SelectPlateNuOfNodes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(259, 118);
            Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            Name = "SelectPlateNuOfNodes";
            Text = "Select Plates";
            Load += SelectPlateNuOfNodes_Load;
            grp.ResumeLayout(false);
            grp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)nudNuOfNodes).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
