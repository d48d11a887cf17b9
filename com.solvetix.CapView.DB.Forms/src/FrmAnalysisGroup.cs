/*
 * Base form that builds lists of check boxes or radio buttons inside a GroupBox from an array of
 * names, and looks up or selects radio buttons by their displayed text. Each list rebuild clears
 * the GroupBox first and then resizes it so its height fits the stacked controls. Radio buttons
 * route their CheckedChanged events to an overridable hook, so derived forms react to selection
 * changes without wiring handlers themselves. getGroupFullName turns a typed group name into a
 * path under GroupFolder, which derived forms must set before calling it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using com.solvetix.UtilG;
using com.solvetix.CapView.DB.Objects;


namespace com.solvetix.CapView.DB.Forms {
    public class FrmAnalysisGroup : com.solvetix.UtilG.FrmCapBase {
        /// <summary>
        /// Folder used by getGroupFullName to build full paths; nothing in this class assigns it.
        /// </summary>
        protected string GroupFolder;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public FrmAnalysisGroup() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed components are released on an explicit dispose; the base class still
            // runs in both cases.
            if(disposing) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // FrmAnalysisGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 255);
            this.Name = "FrmAnalysisGroup";
            this.Text = "FrmAnalysisGroup";
            this.Load += new System.EventHandler(this.FrmAnalysisGroup_Load);
            this.ResumeLayout(false);

        }
        #endregion

        private void FrmAnalysisGroup_Load(object sender, System.EventArgs e) {

        }
        /// <summary>
        /// Empty hook attached to every radio button made by CreateRadioButtons; derived forms
        /// override it to react to selection changes.
        /// </summary>
        protected virtual void RadioButton_CheckedChanged(object sender, System.EventArgs e) {

        }

        /// <summary>
        /// Returns null for null input or any name containing a dot, and an empty string for blank
        /// input, since an empty trimmed name skips the path step; for example " Dead " with ".grp"
        /// becomes FileUtil.GetFullName(GroupFolder, "Dead.grp").
        /// </summary>
        protected string getGroupFullName(string newLoadCase, string extension) {
            if (newLoadCase != null) {
                newLoadCase = newLoadCase.Trim();
                if (newLoadCase.Length > 0) {
                    if (newLoadCase.IndexOf(".") < 0) {
                        newLoadCase = FileUtil.GetFullName(this.GroupFolder, newLoadCase + extension);
                    } else {
                        newLoadCase = null;
                    }
                }
            }
            return newLoadCase;
        }
        protected CheckBox[] CreateCheckBoxes(string[] lcNames, GroupBox grpLoadCases) {
            int lcCount = lcNames == null ? 0 : lcNames.Length;
            // Existing controls are cleared even when no names are given, so an empty list leaves
            // an empty box with its old size.
            grpLoadCases.Controls.Clear();
            CheckBox[] checkBoxes = new CheckBox[lcCount];
            if (lcCount > 0) {
                string text;
                int y = 20;
                System.Drawing.Size size = new System.Drawing.Size(grpLoadCases.Size.Width - 10, 20);
                for (int i = 0; i < lcCount; i++) {
                    checkBoxes[i] = new CheckBox();
                    checkBoxes[i].Location = new System.Drawing.Point(5, y);
                    // Boxes are stacked at 20-pixel steps; three names sit at y 20, 40 and 60,
                    // leaving y at 80 and a box height of 90.
                    y += 20;
                    checkBoxes[i].Size = size;
                    checkBoxes[i].Name = "checkBox" + i.ToString();
                    checkBoxes[i].TabIndex = i;
                    // The label holds only FileUtil.GetLastPortionName of each name, so lookups by
                    // Text compare against this shortened form.
                    text = FileUtil.GetLastPortionName(lcNames[i]);
                    checkBoxes[i].Text = text;
                    checkBoxes[i].Checked = false;
                    grpLoadCases.Controls.Add(checkBoxes[i]);
                }
                grpLoadCases.Size = new System.Drawing.Size(grpLoadCases.Size.Width, y + 10);
            }
            return checkBoxes;
        }
        protected RadioButton Select(RadioButton[] rbs, string selectName) {
            if (selectName == null || rbs == null || rbs.Length == 0) {
                return null;
            }
            // Returns the first button whose Text matches exactly, or null when none does.
            foreach (RadioButton rb in rbs) {
                if (selectName != null && selectName.Equals(rb.Text)) {
                    return rb;
                }
            }
            return null;
        }

        protected RadioButton[] CreateRadioButtons(string[] grupNames, GroupBox grpLoadCases, Panel pnlLoadCases) {
            // The box is sized from the panel before the buttons are laid out, because each
            // button's width is derived from the box width.
            grpLoadCases.Size = new System.Drawing.Size(pnlLoadCases.Width - 24, pnlLoadCases.Height - 2);
            int lcCount = grupNames == null ? 0 : grupNames.Length;
            grpLoadCases.Controls.Clear();
            RadioButton[] rbLoadCases = new RadioButton[lcCount];
            if (lcCount > 0) {
                string text;
                int y = 15;
                System.Drawing.Size size = new System.Drawing.Size(grpLoadCases.Size.Width - 10, 25);
                for (int i = 0; i < lcCount; i++) {
                    rbLoadCases[i] = new RadioButton();
                    rbLoadCases[i].Location = new System.Drawing.Point(5, y);
                    // The step is 24 while buttons are 25 tall, so neighbours overlap by one
                    // pixel; two names give y 15 and 39 and a box height of 73.
                    y += 24;
                    rbLoadCases[i].Size = size;
                    rbLoadCases[i].Name = "checkBox" + i.ToString();
                    rbLoadCases[i].TabIndex = i;
                    text = FileUtil.GetLastPortionName(grupNames[i]);
                    rbLoadCases[i].Text = text;
                    // The first button starts selected, so getSelectedIndex returns 0 right after
                    // a non-empty build.
                    if (i == 0) {
                        rbLoadCases[i].Checked = true;
                    } else {
                        rbLoadCases[i].Checked = false;
                    }
                    // The handler is attached after Checked is set, so the initial selection does
                    // not call RadioButton_CheckedChanged.
                    rbLoadCases[i].CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
                    rbLoadCases[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    grpLoadCases.Controls.Add(rbLoadCases[i]);
                }
                grpLoadCases.Size = new System.Drawing.Size(grpLoadCases.Size.Width, y + 10);
            }
            return rbLoadCases;
        }


        protected string getSelectedName(RadioButton[] GroupRads) {
            int selectIndex = this.getSelectedIndex(GroupRads);
            if (selectIndex >= 0) {
                return GroupRads[selectIndex].Text;
            }
            return null;
        }

        /// <summary>
        /// Returns the index of the first checked button, or -1 for a null or empty array or when
        /// none is checked.
        /// </summary>
        protected int getSelectedIndex(RadioButton[] GroupRads) {
            int selectIndex = -1;
            int lcCount = GroupRads == null ? 0 : GroupRads.Length;
            for (int i = 0; i < lcCount; i++) {
                if (GroupRads[i].Checked) {
                    selectIndex = i;
                    break;
                }
            }
            return selectIndex;
        }

        /// <summary>
        /// Checking a matching button fires CheckedChanged and so the overridable hook; returns
        /// false and leaves the current selection unchanged when no Text matches.
        /// </summary>
        protected bool SelectCase(string caseName, RadioButton[] GroupRads) {
            if (caseName == null) {
                return false;
            }
            int lcCount = GroupRads == null ? 0 : GroupRads.Length;
            for (int i = 0; i < lcCount; i++) {
                if (caseName.Equals(GroupRads[i].Text)) {
                    GroupRads[i].Checked = true;
                    return true;
                }
            }
            return false;
        }
    }
}
