/*
 * Selects nodes by full name, where the name may contain '*' wildcards and is typed or picked in a
 * combo box. Init fills the list from dbNode and shows the name of the template node held in
 * SelectNode.node, and SaveData writes the text back to that node. The same text drives both
 * SelectAction, through selectCapId, and GetTargets, through GetTargetsFromNameToMatch. Each text
 * change or list pick calls HighlightAction.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.Select
{
    public class SelectNodeName : SelectNode
    {
        private ComboBox cmbNodeName;
        private Label label19;
        private Label label11;
        private Container components = null;

        public SelectNodeName()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo box is sorted and autocompletes from its own list items, so suggestions come
        /// only from names loaded in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmbNodeName = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.grp.SuspendLayout();
            this.SuspendLayout();
            // 
            // grp
            // 
            this.grp.Controls.Add(this.cmbNodeName);
            this.grp.Controls.Add(this.label19);
            this.grp.Controls.Add(this.label11);
            this.grp.Size = new System.Drawing.Size(328, 169);
            this.grp.Text = "Node Name";
            // 
            // cmbNodeName
            // 
            this.cmbNodeName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) 
                | AnchorStyles.Right);
            this.cmbNodeName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbNodeName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbNodeName.Location = new System.Drawing.Point(136, 32);
            this.cmbNodeName.MaxDropDownItems = 20;
            this.cmbNodeName.Name = "cmbNodeName";
            this.cmbNodeName.Size = new System.Drawing.Size(180, 21);
            this.cmbNodeName.Sorted = true;
            this.cmbNodeName.TabIndex = 90;
            this.cmbNodeName.SelectedIndexChanged += new System.EventHandler(this.cmbNodeName_SelectedIndexChanged);
            this.cmbNodeName.TextChanged += new System.EventHandler(this.cmbNodeName_TextChanged);
            // 
            // label19
            // 
            this.label19.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
                | AnchorStyles.Left) 
                | AnchorStyles.Right;
            this.label19.Location = new System.Drawing.Point(11, 80);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(305, 70);
            this.label19.TabIndex = 89;
            this.label19.Text = "Note: Use * key for a wild card. For example, \"*101\" is to match nodes ending with" +
                " \"101\", \"10*\" is to select nodes starting with \"10\". ";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(8, 32);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(96, 23);
            this.label11.TabIndex = 88;
            this.label11.Text = "Node Full Name";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SelectNodeName
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(328, 169);
            this.Name = "SelectNodeName";
            this.Load += new System.EventHandler(this.SelectNodeName_Load);
            this.grp.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public override string GrpName()
        {
            return grp.Text;
        }

        /// <summary>
        /// The list is filled from the database first, then the template node's name is put in the
        /// text.
        /// </summary>
        public override void Init()
        {
            ((DbHasName)dbNode).PopulateComboEndWildcard(cmbNodeName);
            // SelectNode.node is accessed through the type, so every panel reads and writes the
            // same template node.
            cmbNodeName.Text = ((HasName)SelectNode.node).Name;
            base.Init();
        }

        /// <summary>
        /// The typed text, including any '*', becomes the template node's name.
        /// </summary>
        public override void SaveData()
        {
            ((HasName)SelectNode.node).Name = cmbNodeName.Text;
        }

        /// <summary>
        /// The raw text, wildcards included, is passed unchanged to selectCapId.
        /// </summary>
        public override int SelectAction(int type)
        {
            return selectCapId(type, cmbNodeName.Text);
        }

        private void SelectNodeName_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the same text as SelectAction, so highlighted nodes and selected nodes come from
        /// one pattern.
        /// </summary>
        protected override ArrayList GetTargets()
        {
            return GetTargetsFromNameToMatch(cmbNodeName.Text);
        }

        /// <summary>
        /// Fires on every keystroke, so highlighting follows typing. SelectedIndexChanged covers
        /// picks from the list.
        /// </summary>
        private void cmbNodeName_TextChanged(object sender, EventArgs e)
        {
            HighlightAction();
        }

        private void cmbNodeName_SelectedIndexChanged(object sender, EventArgs e)
        {
            HighlightAction();
        }
    }
}
