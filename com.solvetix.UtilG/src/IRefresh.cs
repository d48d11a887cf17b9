using System;

namespace com.solvetix.UtilG
{
    /// <summary>
    /// A window that redraws on request and keeps track of the dialog open over it.
    /// </summary>
    public interface IRefresh
    {
        void RefreshAction(int type);
        void Refresh();
        void ActiveDialogueEnter(int dialogueID);
        void ActiveDialogueExit(int dialogueID);
    }
}
