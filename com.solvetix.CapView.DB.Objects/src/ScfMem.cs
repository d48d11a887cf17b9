/*
 * Holds one member end's stress-concentration record: element and joint identity, which end it is,
 * tube diameter and thickness values, an S-N curve number, the Scf factor set and free-text notes.
 * Copying goes through Set, which takes the identity fields and then calls UpdatedFrom for the
 * data fields. The object keeps its own Scf instance and only that instance's values change.
 */
namespace com.solvetix.CapView.DB.Objects {
    using com.solvetix.CapView.Objects;
    using com.solvetix.Objects;

    public class ScfMem : CapObject {
        public int nelemId;
        public int nodeId;
        public char End = 'I'; // 'I' or 'J'
        public string ElemName;
        public string JointName;
        public double od;
        public double th;
        public int SnCurve = 1;
        /// <summary>
        /// Created here and never replaced; Set and UpdatedFrom copy values into it through
        /// Scf.Set.
        /// </summary>
        public Scf Scf = new Scf();
        public string Notes = "";

        public ScfMem() {
        }
        public ScfMem(ScfMem scf) {
            Set(scf);
        }

        public void Set(ScfMem scf) {
            nelemId = scf.nelemId;
            nodeId = scf.nodeId;
            End = scf.End;
            ElemName = scf.ElemName;
            JointName = scf.JointName;
            SnCurve = scf.SnCurve;
            UpdatedFrom(scf);
        }

        public void UpdatedFrom(ScfMem scf) {
            this.od = scf.od;
            this.th = scf.th;
            this.Notes = scf.Notes;
            this.Scf.Set(scf.Scf);
        }

        /// <summary>
        /// Ids stay 0, SnCurve stays 1 and Notes stays empty; isIEnd false gives 'J'.
        /// </summary>
        public ScfMem(string elemName, string nodeName, bool isIEnd) {
            this.ElemName = elemName;
            this.JointName = nodeName;
            if (isIEnd) {
                this.End = 'I';
            } else {
                this.End = 'J';
            }
        }

        public string GetSectionName() {
            return ElemName + "-" + JointName;
        }

        /// <summary>
        /// Notes are not compared; od and th are compared through ObjectUtil.EqualUnderDisplay
        /// rather than exact equality, and names through ObjectUtil.Equal.
        /// </summary>
        public bool EqualD(ScfMem s) {
            if (nelemId != s.nelemId || nodeId != s.nodeId || SnCurve != s.SnCurve || End != s.End) return false;
            if (!ObjectUtil.Equal(ElemName, s.ElemName)) return false;
            if (!ObjectUtil.Equal(JointName, s.JointName)) return false;
            if (!ObjectUtil.EqualUnderDisplay(od, s.od) || !ObjectUtil.EqualUnderDisplay(th, s.th)) return false;
            if (!Scf.EqualD(s.Scf)) return false;
            return true;
        }

        /// <summary>
        /// Each double factor is narrowed to float, as stored in Scf.
        /// </summary>
        public void SetScfAxialLoad(ScfAt4Locations scfAl) {
            Scf.saib = (float)scfAl.BraceCrown;
            Scf.saob = (float)scfAl.BraceSaddle;
            Scf.saic = (float)scfAl.ChordCrown;
            Scf.saoc = (float)scfAl.ChordSaddle;
        }

        /// <summary>
        /// Same narrowing as SetScfAxialLoad, for the bending-moment set.
        /// </summary>
        public void SetScfBendingMoment(ScfAt4Locations scfBm) {
            Scf.sbib = (float)scfBm.BraceCrown;
            Scf.sbob = (float)scfBm.BraceSaddle;
            Scf.sbic = (float)scfBm.ChordCrown;
            Scf.sboc = (float)scfBm.ChordSaddle;
        }

        public int GetSsMemberIdWithSign() {
            if (End == 'J') return -nelemId;
            else return nelemId;
        }

        public void AddToNote(double percent, string type) {
            // Only a positive percent is appended. The "##0" format rounds it to a whole number,
            // so 12.6 with type "A" adds "13%A" straight after the existing notes with no
            // separator.
            if (percent > 0) {
                string cp = percent.ToString("##0") + "%" + type;
                if (Notes == null) {
                    Notes = cp;
                } else {
                    Notes += cp;
                }
            }
        }

        public void AddToNote(string braceName) {
            this.Notes += "(" + braceName + ")";
        }

        public void AddToNoteChordName(string chordName) {
            this.Notes += "(CN=" + chordName + ")";
        }
    }
}
