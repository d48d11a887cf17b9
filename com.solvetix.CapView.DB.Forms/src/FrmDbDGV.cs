/*
 * Base grid dialog for database editing, with Replace and Undo buttons whose Click handlers are
 * empty virtual methods for subclasses to override. Each instance owns its own Undo history, which
 * CanExitNow checks before closing. DisplayFrmDbNode reuses an open node form from a dialog list
 * or creates and registers one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Forms;

public class FrmDbDGV : FrmDataGridView {
    protected HasName HName0;
    protected HasName HName1;
    protected Button BtnUndo;
    protected Button Btn1;
    protected UnitSystem Unit0;
    protected Undo Undo1 = new Undo();

    #region Windows Form Designer generated code
    public FrmDbDGV() {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    public FrmDbDGV(Form frmParent, HasName hN):base(frmParent) {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
        HName0 = hN;
    }

    public void DisplayFrmDbNode(string name) {
        DisplayFrmDbNode(name, DialogueList, FrmParent);
    }

    /// <summary>
    /// Reuses the first undisposed FrmDbNode in the list; otherwise it shows a new one at frmParent
    /// and adds it so later calls find it. Each list entry must be a FrmCapBase or the foreach cast
    /// throws.
    /// </summary>
    public static void DisplayFrmDbNode(string name, ArrayList DialogueList, Form frmParent) {
        FrmDbNode aFrmDbNode = null;
        foreach (FrmCapBase f in DialogueList) {
            if (f is FrmDbNode && !f.IsDisposed) {
                aFrmDbNode = (FrmDbNode)f;
                aFrmDbNode.Set(name);
                aFrmDbNode.SetAndShow();
                return;
            }
        }
        aFrmDbNode = new FrmDbNode(name);
        aFrmDbNode.ShowAt(frmParent);
        DialogueList.Add(aFrmDbNode);
    }

    protected bool Update(string objectName) {
        var result = MessageUtil.Confirmation("Do you want to update your changes in " + objectName + "?");
        // Returns true only for a Yes answer.
        return DialogResult.Yes.Equals(result);
    }

    private void InitializeComponent() {
        BtnUndo = new Button();
        Btn1 = new Button();
        SuspendLayout();
        // 
        // BtnUndo
        // 
        BtnUndo.Location = new System.Drawing.Point(75, 3);
        BtnUndo.Name = "BtnUndo";
        BtnUndo.Size = new System.Drawing.Size(58, 23);
        BtnUndo.TabIndex = 7;
        BtnUndo.Text = "Undo";
        BtnUndo.UseVisualStyleBackColor = true;
        BtnUndo.Click += new System.EventHandler(btnUndo_Click);
        // 
        // Btn1
        // 
        Btn1.Location = new System.Drawing.Point(1, 3);
        Btn1.Name = "Btn1";
        Btn1.Size = new System.Drawing.Size(69, 23);
        Btn1.TabIndex = 6;
        Btn1.Text = "Replace";
        Btn1.UseVisualStyleBackColor = true;
        Btn1.Click += new System.EventHandler(btn1_Click);
        // 
        // FrmDbDGV
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        ClientSize = new System.Drawing.Size(250, 191);
        Controls.Add(BtnUndo);
        Controls.Add(Btn1);
        Name = "FrmDbDGV";
        Load += new System.EventHandler(FrmDbDGV_Load);
        Controls.SetChildIndex(Btn1, 0);
        Controls.SetChildIndex(BtnUndo, 0);
        ResumeLayout(false);
    }
    #endregion

    protected virtual void FrmDbDGV_Load(object sender, EventArgs e) { }

    protected virtual void btn1_Click(object sender, EventArgs e) { }

    protected virtual void btnUndo_Click(object sender, EventArgs e) { }

    /// <summary>
    /// Returns true at once when no undo actions remain; otherwise only when the user confirms with
    /// Yes.
    /// </summary>
    protected bool CanExitNow() {
        if (Undo1.UndoRemainingActionCount() > 0) {
            var result = MessageUtil.Confirmation("All the changes made here cannot undeo after this menu is closed. Do you really want to close this menu?");
            if (!DialogResult.Yes.Equals(result)) return false;
        }

        return true;
    }
}
