using System.Windows.Forms;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Tree view helpers.
    /// </summary>
    public static class TreeViewUtil
    {
        /// <summary>
        /// A node showing label whose Tag is tag.
        /// </summary>
        public static TreeNode GetNewTreeNode(string label, object tag)
        {
            TreeNode tn = new TreeNode(label);
            tn.Tag = tag;
            return tn;
        }
    }
}
