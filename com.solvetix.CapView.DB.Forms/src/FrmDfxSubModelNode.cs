using System;
using System.Collections;

using com.solvetix.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Fixity of the nodes of a sub-model: one row a node, six flags X Y Z Rx Ry Rz as 1 (fixed)
    /// or 0 (free), for example 111000; a blank row leaves the node's fixity unchanged.
    /// </summary>
    public class FrmDfxSubModelNode : FrmFieldsDialog
    {
        public FrmDfxSubModelNode(xSubModel subModel)
        {
            Target = subModel;
            Text = "Sub-Model Node Fixity: " + subModel.Name;
        }

        protected override void AddFields()
        {
            SubModel sm = (SubModel)Target;
            ArrayList nodes = new ArrayList(sm.AdditionalNodes);
            foreach (string n in sm.NodesWithModifiedFixity.GetKeyList())
            {
                if (!nodes.Contains(n))
                    nodes.Add(n);
            }
            foreach (string n in nodes)
            {
                string node = n;
                Fields.Add<SubModel>(node + " (X Y Z Rx Ry Rz)",
                    s => s.NodesWithModifiedFixity.ContainsKey(node) ? s.NodesWithModifiedFixity[node].ToString() : "",
                    (s, v) => SetFixity(s, node, v));
            }
        }

        private static void SetFixity(SubModel s, string node, string text)
        {
            if (text.Length == 0)
            {
                s.NodesWithModifiedFixity.Remove(node);
                return;
            }
            if (text.Length != 6 || text.Trim('0', '1').Length > 0)
                throw new FormatException("Give six flags of 1 or 0.");
            s.NodesWithModifiedFixity[node] = new Bool6D(text);
        }

        protected override void KeepTarget()
        {
            DbScreen.DxSubModel0.SetIsDataChanged(true);
        }
    }
}
