/*
 * Contract for a dialog that picks two nodes: activation and resize hooks, selection, highlight
 * and apply steps, node-set state, rubber-band line drawing, and Esc handling.
 */
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects {
	/// <summary>
	/// IDrawNodeToNode interface.
	/// </summary>
	public interface IDrawNodeToNode {
		void ActiveDialogActivated();
		void ActiveDialogInactivated();
		void ActiveDialogOnResize();
		bool ProcessSelected(HasName hn);
		bool ProcessApply(HasName node);
		bool IsFirstNodeSet();
		bool IsBothNodesSet();
		void ClearRubberBandData();
		void DrawRubberBandLine();
		bool ProcessHighlighted(HasName n2);
		bool HandleEscKeyPressedToCloseFormNow();
	}
}
