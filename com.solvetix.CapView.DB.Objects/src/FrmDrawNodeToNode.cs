/*
 * Base dialog for picking two nodes on the drawing. SelectedDrawNodes holds up to two DrNode
 * entries. ProcessSelected and ProcessApply change it, SetTwoNodesLabels shows it, and the
 * rubber-band methods draw a line between the nodes through DbScreen. When the owning form
 * implements IRefresh, the dialog reports itself by GetDialogueID: as entered on construction and
 * on restore to normal, and as exited on minimize and dispose.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;  


namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for FrmDrawNodeToNode.
	/// </summary>
	public class FrmDrawNodeToNode : com.solvetix.UtilG.FrmCapBase
	{
		/// <summary>
		/// Ordered oldest first; index 0 is the first node and index 1 the second.
		/// </summary>
		protected ArrayList SelectedDrawNodes=new ArrayList();

		/// <summary>
		/// Stays null for the parameterless constructor or an owner that is not IRefresh, and every
		/// notification then does nothing.
		/// </summary>
		protected IRefresh iRefesh; 

		private System.ComponentModel.IContainer components;

		public FrmDrawNodeToNode()
		{
			InitializeComponent();
		}

		public FrmDrawNodeToNode(Form iR):base(iR)
		{
			InitializeComponent();
			if ( iR is IRefresh ) {
				iRefesh = (IRefresh)iR;
			}
			// These run before any derived constructor body, so the virtual SetTwoNodesLabels may
			// see subclass label controls that are still null; the two-control overload returns
			// early in that case.
			ActiveDialogActivated();
			ClearRubberBandData();
		}

		/// <summary>
		/// A maximized state sends neither notification.
		/// </summary>
		public void ActiveDialogOnResize()
		{
			if ( iRefesh == null ) {
				return;
			}
			if (this.WindowState == FormWindowState.Minimized) {
				ActiveDialogInactivated();
			} else if ( this.WindowState == FormWindowState.Normal ) {
				ActiveDialogActivated();
			}
		}

		public void ActiveDialogActivated()
		{
			if ( iRefesh != null ) {
				iRefesh.ActiveDialogueEnter(GetDialogueID());
			}
		}

		public void ActiveDialogInactivated()
		{
			if ( iRefesh != null ) {
				iRefesh.ActiveDialogueExit(GetDialogueID());
			}
		}

		/// <summary>
		/// The default 0 is what reaches IRefresh unless a subclass overrides it.
		/// </summary>
		public virtual int GetDialogueID()
		{
			return 0;
		}

		private bool doesNewNodeExist(DrNode node)
		{
			foreach ( DrNode n in SelectedDrawNodes ) {
				if (!node.Name.Equals(n.Name)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Examples: with [] and A the list becomes [A]. With [A], picking A is rejected. With
		/// [A,B] and C it becomes [B,C]. With [A,B] and B nothing changes, yet the method still
		/// returns true and relabels.
		/// </summary>
		public virtual bool ProcessSelected(HasName node)
		{
			if ( node == null || !(node is DrNode) ) {
				return false;
			}

			if ( SelectedDrawNodes.Count == 0 ) {
				SelectedDrawNodes.Add(node);
			} else if ( SelectedDrawNodes.Count == 1 ) {
				if ( node.Name.Equals(((DrNode)SelectedDrawNodes[0]).Name) ) {
					return false;
				}
				SelectedDrawNodes.Add(node);
			} else {
				if ( !node.Name.Equals(((DrNode)SelectedDrawNodes[1]).Name) ) {
					SelectedDrawNodes.RemoveAt(0);
					SelectedDrawNodes.Add(node);
				}
			}
			SetTwoNodesLabels();
			return true;
		}

		/// <summary>
		/// With a node, the same first node is refused with a message box; otherwise selection
		/// proceeds as in ProcessSelected. Without a node, true means two nodes are already chosen.
		/// </summary>
		public virtual bool ProcessApply(HasName node)
		{
			if ( node!=null && node is DrNode ) {
				if ( SelectedDrawNodes.Count == 1 ) {
					if (node.Name.Equals(((DrNode)SelectedDrawNodes[0]).Name)) {
						MessageBox.Show(@"You cannot select the second node to be the same as the first onee. Please select a different node to add a catenary.");
						return false;
					}
				}
				if ( !ProcessSelected(node) ) {
					return false;
				}
			} else {
				if ( SelectedDrawNodes.Count < 2 ) {
					return false;
				}
			}
			return true;
		}

		public virtual bool ApplyMouseRightClickAction()
		{
			return true;
		}

		public virtual bool IsFirstNodeSet()
		{
			return SelectedDrawNodes.Count>0;
		}

		public virtual bool IsBothNodesSet()
		{
			return SelectedDrawNodes.Count==2;
		}

		public void ClearRubberBandData()
		{
			SelectedDrawNodes.Clear();
			SetTwoNodesLabels();
		}

		protected virtual void SetTwoNodesLabels()
		{
		}

		/// <summary>
		/// A single selected node is held in node2, but it is shown in the first label, and the
		/// second label reads "To be Selected".
		/// </summary>
		protected virtual void SetTwoNodesLabels(Control btnNode1, Control btnNode2)
		{
			if ( btnNode1==null || btnNode2==null ) {
				return;
			}

			DrNode node1=null;
			DrNode node2=null;

			if ( SelectedDrawNodes.Count > 0 ) {
				if ( SelectedDrawNodes.Count > 1 ) {
					node1=(DrNode)SelectedDrawNodes[0];
					node2=(DrNode)SelectedDrawNodes[1];
				} else {
					node2=(DrNode)SelectedDrawNodes[0];
				}
			}

			if ( node1==null ) {
				if ( node2==null ) {
					btnNode1.Text = "To be Selected";
					btnNode2.Text = "To be Selected";
				} else {
					btnNode1.Text = node2.Name;
					btnNode2.Text = "To be Selected";
				} 
			} else {
				btnNode1.Text = node1.Name;
				if ( node2==null ) {
					btnNode2.Text = "To be Selected";
				} else {
					btnNode2.Text = node2.Name;
				}
			}
		}// end SetTwoNodesLabels

		protected DrNode GetNode1()
		{
			DrNode node1=null;
			if ( SelectedDrawNodes.Count > 0 ) {
				node1=(DrNode)SelectedDrawNodes[0];
			}
			return node1;
		}

		protected DrNode GetNode2()
		{
			DrNode node2=null;
			if ( SelectedDrawNodes.Count > 1 ) {
				node2=(DrNode)SelectedDrawNodes[1];
			}
			return node2;
		}

		public virtual void DrawRubberBandLine()
		{
			DrNode node1=GetNode1();
			DrNode node2=GetNode2();
			if ( node1 == null || node2 == null ) {
				return;
			}
			DrawRubberBandLine(node1, node2);
		}

		/// <summary>
		/// Draws from the first selected node to the node under the pointer, before the second node
		/// is chosen.
		/// </summary>
		public virtual bool ProcessHighlighted(HasName n)
		{
			if (!(n is DrNode)) {
				return false;
			}
			DrNode node1=GetNode1();
			if ( node1 == null ) {
				return false;
			}
			DrawRubberBandLine(node1, (DrNode)n);
			return true;
		}// end ProcessHighlighted

		protected virtual void DrawRubberBandLine(DrNode n1, DrNode n2)
		{
			DrawRubberBandLine(n1, n2, null);
		}

		/// <summary>
		/// The screen is redrawn first so the previous rubber-band line is gone. Each node's PointT
		/// is then projected to screen coordinates.
		/// </summary>
		protected virtual void DrawRubberBandLine(DrNode n1, DrNode n2, String msg)
		{
			DbScreen.ReDraw();

			Point p1=DbScreen.Get2DPoint(n1.PointT);
			Point p2=DbScreen.Get2DPoint(n2.PointT);
			DbScreen.DrawRubberBandLine(p1, p2, msg);
		} // end DrawRubberBandLine

		public virtual bool HandleEscKeyPressedToCloseFormNow()
		{
			return true;
		}

#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Notifies the owner that this dialog has exited before base disposal tears the form
			// down.
			ActiveDialogInactivated();
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
            
			// 
			// FrmDrawNodeToNode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(294, 294);
			this.Name = "FrmDrawNodeToNode";
			this.Text = "FrmDrawNodeToNode";
			this.Load += new System.EventHandler(this.FrmDrawNodeToNode_Load);
			this.ResumeLayout(false);
		}
#endregion

		private void FrmDrawNodeToNode_Load(object sender, System.EventArgs e)
		{
		}


	}// end FrmDrawNodeToNode
}
