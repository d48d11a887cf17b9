/*
 * Builds the code-check view of a joint (a CodeCheckJoint) for a model node and picks which member
 * acts as its chord. It copies the node's properties and adds two kinds of cans as braces: those
 * connected directly to the node and those joined to it only through joint-flexibility elements.
 * When a brace under check is named, the chord is dropped if it is that brace or lies nearly in
 * line with it, then replaced by the first other brace that is not in line. The two list builders
 * run the same routine over many nodes and keep only the joints that qualify.
 */
using System;
using System.Collections;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class JointCodeCheckUtil
    {

        /// <summary>
        /// Resolves the name with GetNodeWithError and builds the joint with no brace under check.
        /// </summary>
        static public CodeCheckJoint GetJoint(string nodeName)
        {
            return GetJoint(DbScreen.Node.GetNodeWithError(nodeName));
        }
        static public CodeCheckJoint GetJoint(DrNode node)
        {
            // No brace under check is given, so the K-joint steps below are skipped. The chord is
            // node.ChordName, or the first directly connected can when that is null.
            return GetJoint(node, null, node.ChordName);
        }

        static public CodeCheckJoint GetJoint(DrNode node, string braceNameNotChord, string chordName)
        {
            CodeCheckJoint joint = new CodeCheckJoint();
            joint.NodeName = node.Name;
            joint.NodeNumber = node.ObjectNumber;
            joint.IsRingStiffened = node.IsRingStiffened;
            joint.JointClassificationType = node.JointClassificationType;
            joint.GroutedType = node.GroutedType;
            IList cansConnected = DbGenericMember.GetCansDirectlyConnectedTo(node.Name);
            foreach (MemberCan can in cansConnected)
            {
                joint.AddBrace(can);
            }
            // The flexibility list is used twice: first to find cans reached only through these
            // elements, which are added as braces, then stored on the joint.
            SortedList flexibilities = DbGenericMember.GetJointFlexibilityElementConnectedTo(node.Name);
            foreach (MemberCan can in DbGenericMember.GetCansConnectedAloneTo(flexibilities).GetValueList())
            {
                joint.AddBrace(can);
            }
            joint.SetJointFlexibilityElements(flexibilities);
            CodeCheckBrace BraceCheck = null;
            // A blank or whitespace-only name counts as no brace under check.
            if (braceNameNotChord != null && braceNameNotChord.Trim().Length > 0)
            {
                BraceCheck = joint.GetBrace(braceNameNotChord);
            }
            // Fallback chord: the member of the first directly connected can. It stays null when
            // the node has no direct cans.
            if (chordName == null && cansConnected.Count > 0)
            {
                chordName = ((MemberCan)cansConnected[0]).GetMemberName();
            }
            if (chordName != null && BraceCheck != null)
            {
                if (chordName.Equals(BraceCheck.Name))
                {
                    chordName = null; // no chord used in code check
                }
                else
                {
                    foreach (CodeCheckBrace brace in joint.Braces)
                    {
                        // The absolute dot product treats directions pointing the same way and
                        // opposite ways alike. For example, -0.98 gives 0.98, which is above 0.95,
                        // so that brace counts as in line with the checked brace.
                        if (Math.Abs(brace.DirAwayJoint.DotProduct(BraceCheck.DirAwayJoint)) > 0.95 && brace.Name.Equals(chordName))
                        {
                            chordName = null; //  chordName is a brace for K
                            break;
                        }
                    }
                }
            }
            // Runs only with a brace under check. It takes the first brace that is neither the
            // checked brace nor in line with it. If none is found, the chord stays null.
            if (chordName == null && BraceCheck != null)
            { // The cordName has been set to null because it is a K type brace
                foreach (CodeCheckBrace brace in joint.Braces)
                {
                    if (!brace.Name.Equals(BraceCheck.Name) && !(Math.Abs(brace.DirAwayJoint.DotProduct(BraceCheck.DirAwayJoint)) > 0.95))
                    {
                        chordName = brace.Name;
                        break;
                    }
                }
            }
            joint.SetChord(chordName);
            return joint;
        }

        static public ArrayList GetCodeCheckJoints()
        {
            ArrayList codeCheckJoints = new ArrayList();
            foreach (DrNode node in DbScreen.Node.GetList().GetValueList())
            {
                // Only nodes flagged for code check (a nonzero IsCodeCheck) are built. Joints with
                // no braces to check are then dropped.
                if (node.IsCodeCheck != 0)
                {
                    CodeCheckJoint joint = GetJoint(node);
                    if (!joint.NoBracesForCodeCheck)
                    {
                        codeCheckJoints.Add(joint);
                    }
                }
            }
            return codeCheckJoints;
        }
        static public ArrayList GetQualifiedJoints(string[] jointNames)
        {
            ArrayList qJoints = new ArrayList(); // qualified joints
            foreach (string jtName in jointNames)
            {
                CodeCheckJoint joint = GetJoint(DbScreen.Node.GetNodeWithError(jtName));
                // Only joints that ended up with a chord are kept.
                if (joint.ChordNotNull())
                {
                    qJoints.Add(joint);
                }
            }
            return qJoints;
        }
    }
}
