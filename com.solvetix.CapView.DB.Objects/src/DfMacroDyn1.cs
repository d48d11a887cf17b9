/*
 * DfMacroDyn1 moves a dynamic-analysis macro between a binary stream (Read/Write) and a
 * fixed-column text deck (WriteMacro). Read takes its fields in one fixed order and branches on
 * MacroProperties.CurrentDataFormat for older layouts. It drops initial-condition, force and
 * displacement records whose node DbScreen.Node.Get does not find. Write always emits the newest
 * layout, recounting each record list from its contents. WriteMacro prints labelled sections K.1
 * to K.8, several of which depend on flag fields, and ReadMacro defers to the base before
 * consuming one extra line.
 */
using System;
using System.IO;
using com.solvetix.CapView.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
    public class DfMacroDyn1 : MacroDyn1
    {
        public DfMacroDyn1() { }

        public DfMacroDyn1(MacroDyn1 md) : base(md) { }

        /// <summary>
        /// Fields are read in exactly the order Write emits them, so any change here must be
        /// mirrored there. The title is read directly instead of through base.Read, so a round trip
        /// depends on base.Write producing just this one string. The method returns true on every
        /// path that completes.
        /// </summary>
        public override bool Read(BinaryReader inFile)
        {
            this.MacTitle = FileUtil.ReadString(inFile);
            ktyp = FileUtil.ReadChar(inFile);
            icor = FileUtil.ReadChar(inFile);
            dt = inFile.ReadDouble();
            alpha = inFile.ReadDouble();
            beta = inFile.ReadDouble();
            dampm = inFile.ReadDouble();
            nicgc = FileUtil.ReadChar(inFile);
            nicgcCount = inFile.ReadInt32();
            initCond.Clear();
            // Each record is read from the stream before its node is checked, so a dropped record
            // still consumes its bytes and the records after it stay aligned.
            int NumOk = 0;
            for (int i = 0; i < nicgcCount; i++)
            {
                DfMacroDynInitCond ict = new DfMacroDynInitCond();
                ict.Read(inFile);
                if (DbScreen.Node.Get(ict.AppliedNodeName))
                {
                    initCond.Add(ict);
                    NumOk++;
                }
            }
            // The stored count is replaced by the number kept, so Write and WriteMacro see the
            // list size. For example, 5 records with 2 unknown nodes leave nicgcCount at 3.
            nicgcCount = NumOk;
            this.nicgcLast = nicgcCount;

            // Same read-then-filter pattern as the initial conditions, keyed on each record's
            // nodl.
            ndlgc = FileUtil.ReadChar(inFile);
            ndlgcCount = inFile.ReadInt32();
            force.Clear();
            NumOk = 0;
            for (int i = 0; i < ndlgcCount; i++)
            {
                DfMacroForceDispRec fe = new DfMacroForceDispRec();
                fe.Read(inFile);
                if (DbScreen.Node.Get(fe.nodl))
                {
                    force.Add(fe);
                    NumOk++;
                }
            }
            ndlgcCount = NumOk;
            this.ndlgcLast = ndlgcCount;
            // Displacement records use the same record type and node filter as the force records
            // above.
            nsdgc = FileUtil.ReadChar(inFile);
            nsdgcCount = inFile.ReadInt32();
            disp.Clear();
            NumOk = 0;
            for (int i = 0; i < nsdgcCount; i++)
            {
                DfMacroForceDispRec fe = new DfMacroForceDispRec();
                fe.Read(inFile);
                if (DbScreen.Node.Get(fe.nodl))
                {
                    disp.Add(fe);
                    NumOk++;
                }
            }
            nsdgcCount = NumOk;
            this.nsdgcLast = nsdgcCount;

            igm = FileUtil.ReadChar(inFile);
            // Only formats above 1002 store a ground-motion name; for older data GM.Name keeps
            // whatever value it already had.
            if (MacroProperties.CurrentDataFormat > 1002)
                GM.Name = FileUtil.ReadString(inFile);

            // Formats below 1000 store each direction code as one char. Later formats store an int
            // that is discarded, then the code as an int; Write puts 4 in that leading slot.
            if (MacroProperties.CurrentDataFormat < 1000)
                GM.nrX = FileUtil.ReadChar(inFile);
            else
            { int dummy = inFile.ReadInt32(); GM.nrX = inFile.ReadInt32(); }
            // Codes outside 0..3 are reset to 0, so a stored 7 or -2 becomes 0.
            if (GM.nrX > 3 || GM.nrX < 0) GM.nrX = 0;
            GM.trX = inFile.ReadDouble();
            GM.sfacX = inFile.ReadDouble();
            if (MacroProperties.CurrentDataFormat < 1000)
                GM.nrY = FileUtil.ReadChar(inFile);
            else
            { int dummy = inFile.ReadInt32(); GM.nrY = inFile.ReadInt32(); }
            if (GM.nrY > 3 || GM.nrY < 0) GM.nrY = 0;
            GM.trY = inFile.ReadDouble();
            GM.sfacY = inFile.ReadDouble();
            if (MacroProperties.CurrentDataFormat < 1000)
                GM.nrZ = FileUtil.ReadChar(inFile);
            else
            { int dummy = inFile.ReadInt32(); GM.nrZ = inFile.ReadInt32(); }
            if (GM.nrZ > 3 || GM.nrZ < 0) GM.nrZ = 0;
            GM.trZ = inFile.ReadDouble();
            GM.sfacZ = inFile.ReadDouble();

            kodenv = FileUtil.ReadChar(inFile);
            kedump = FileUtil.ReadChar(inFile);
            dtmin = inFile.ReadDouble();
            dtmax = inFile.ReadDouble();
            cred = inFile.ReadDouble();
            cinc = inFile.ReadDouble();
            tolup = inFile.ReadDouble();
            tolow = inFile.ReadDouble();
            imom = FileUtil.ReadChar(inFile);
            capfac = inFile.ReadDouble();
            tproc = inFile.ReadDouble();
            nstep = inFile.ReadInt32();
            tinc = inFile.ReadDouble();
            tol = inFile.ReadDouble();
            dismax = inFile.ReadDouble();
            dislim = inFile.ReadDouble();
            maxsub = inFile.ReadInt32();
            capvel = inFile.ReadDouble();
            nunb = inFile.ReadInt32();
            nithj = inFile.ReadInt32();
            tithj = inFile.ReadDouble();
            nithe = inFile.ReadInt32();
            tithe = inFile.ReadDouble();
            nienv = inFile.ReadInt32();
            tienv = inFile.ReadDouble();
            nisave = inFile.ReadInt32();
            tisave = inFile.ReadDouble();
            npps = FileUtil.ReadChar(inFile);
            nppsValue = inFile.ReadInt32();
            tpsave = inFile.ReadDouble();
            // The vessel-motion trailer exists only in formats above 1020; older data leaves these
            // three fields unchanged.
            if (MacroProperties.CurrentDataFormat > 1020)
            {
                VesselMotionDof = inFile.ReadInt32();
                VesselMotionFile = FileUtil.ReadString(inFile);
                VesselMotionNode = FileUtil.ReadString(inFile);
            }
            return true;
        }

        /// <summary>
        /// Writes the newest layout whatever the current format: GM name, int-prefixed direction
        /// codes and the vessel-motion trailer. Reading this output therefore needs
        /// CurrentDataFormat above 1020 to consume every byte.
        /// </summary>
        public override bool Write(BinaryWriter outFile)
        {
            base.Write(outFile);
            FileUtil.Write(outFile, ktyp);
            FileUtil.Write(outFile, icor);
            outFile.Write(dt);
            outFile.Write(alpha);
            outFile.Write(beta);
            outFile.Write(dampm);
            FileUtil.Write(outFile, nicgc);
            // Counts come from the lists rather than the stored fields, and a null list writes 0
            // with no records. The *Last fields are kept equal to what was written.
            nicgcCount = initCond == null ? 0 : initCond.Count;
            outFile.Write(nicgcCount);
            this.nicgcLast = nicgcCount;
            for (int i = 0; i < nicgcCount; i++)
            {
                ((DfMacroDynInitCond)initCond[i]).Write(outFile);
            }
            FileUtil.Write(outFile, ndlgc);
            ndlgcCount = (force == null ? 0 : force.Count);
            outFile.Write(ndlgcCount);
            this.ndlgcLast = ndlgcCount;
            for (int i = 0; i < ndlgcCount; i++)
            {
                ((DfMacroForceDispRec)force[i]).Write(outFile);
            }
            FileUtil.Write(outFile, nsdgc);
            this.nsdgcCount = disp == null ? 0 : disp.Count;
            outFile.Write(nsdgcCount);
            this.nsdgcLast = nsdgcCount;
            for (int i = 0; i < nsdgcCount; i++)
            {
                // Displacement entries are copied into a new DfMacroForceDispRec, so they only
                // need to be MacroForceDispRec. Force entries above are cast directly and must
                // already be the Df type.
                Macro dint = new DfMacroForceDispRec((MacroForceDispRec)disp[i]);
                dint.Write(outFile);
            }
            FileUtil.Write(outFile, igm);

            FileUtil.Write(outFile, GM.Name);
            // This 4 fills the leading int that Read discards before each direction code.
            int dummy = 4;
            outFile.Write(dummy);
            outFile.Write(GM.nrX);
            outFile.Write(GM.trX);
            outFile.Write(GM.sfacX);
            outFile.Write(dummy);
            outFile.Write(GM.nrY);
            outFile.Write(GM.trY);
            outFile.Write(GM.sfacY);
            outFile.Write(dummy);
            outFile.Write(GM.nrZ);
            outFile.Write(GM.trZ);
            outFile.Write(GM.sfacZ);

            FileUtil.Write(outFile, kodenv);
            FileUtil.Write(outFile, kedump);
            outFile.Write(dtmin);
            outFile.Write(dtmax);
            outFile.Write(cred);
            outFile.Write(cinc);
            outFile.Write(tolup);
            outFile.Write(tolow);
            FileUtil.Write(outFile, imom);
            outFile.Write(capfac);
            outFile.Write(tproc);
            outFile.Write(nstep);
            outFile.Write(tinc);
            outFile.Write(tol);
            outFile.Write(dismax);
            outFile.Write(dislim);
            outFile.Write(maxsub);
            outFile.Write(capvel);
            outFile.Write(nunb);
            outFile.Write(nithj);
            outFile.Write(tithj);
            outFile.Write(nithe);
            outFile.Write(tithe);
            outFile.Write(nienv);
            outFile.Write(tienv);
            outFile.Write(nisave);
            outFile.Write(tisave);
            FileUtil.Write(outFile, npps);
            outFile.Write(nppsValue);
            outFile.Write(tpsave);
            outFile.Write(VesselMotionDof);
            FileUtil.Write(outFile, VesselMotionFile);
            FileUtil.Write(outFile, VesselMotionNode);
            return true;
        }

        /// <summary>
        /// Numeric fields are right-aligned in 5-character columns or formatted by
        /// To10Chars/To5Chars. The "# ..." lines appear only when PrintLabels is set.
        /// </summary>
        public override void WriteMacro(StreamWriter outFile, bool PrintLabels)
        {
            base.WriteMacro(outFile, PrintLabels);
            if (PrintLabels)
            {
                outFile.WriteLine("# K");
                outFile.WriteLine("# K.1");
            }
            // ktyp is stored zero-based and printed one-based, so a stored 0 prints 1.
            outFile.Write("{0, 5:G}", 1 + ktyp);
            outFile.Write("{0, 5:G}", (int)icor);
            outFile.Write(To10Chars(dt));
            outFile.Write(To10Chars(alpha));
            outFile.Write(To10Chars(beta));
            outFile.Write(To10Chars(dampm));
            nicgcCount = initCond == null ? 0 : initCond.Count;
            // When nicgc is 2, the real initial-condition count is printed; otherwise nicgc - 1 is
            // printed, so 1 gives 0 and 0 gives -1.
            outFile.Write("{0, 5:G}", (nicgc == 2 ? this.nicgcCount : nicgc - 1));
            outFile.Write("{0, 5:G}", (int)igm);
            // Unlike nicgcCount, these counts are not recomputed here; they hold whatever Read or
            // Write last set.
            outFile.Write("{0, 5:G}", ndlgc == 0 ? 0 : ndlgcCount);
            outFile.Write("{0, 5:G}", nsdgc == 0 ? 0 : nsdgcCount);
            outFile.Write("{0, 5:G}", (int)kodenv);
            outFile.WriteLine("{0, 5:G}", (int)kedump);
            // Card K.2 (time-step control) is written only when ktyp is not 1.
            if (ktyp != 1)
            {
                if (PrintLabels)
                    outFile.WriteLine("# K.2");
                outFile.Write(To10Chars(dtmin));
                outFile.Write(To10Chars(dtmax));
                outFile.Write(To10Chars(cred));
                outFile.Write(To10Chars(cinc));
                outFile.Write(To10Chars(tolup));
                outFile.Write(To10Chars(tolow));
                outFile.Write("{0, 5:G}", (int)imom);
                outFile.Write(To10Chars(capfac));
                // tproc closes the card with the narrower 5-character format.
                outFile.WriteLine(To5Chars(tproc));
            }
            if (PrintLabels)
                outFile.WriteLine("# K.3");
            outFile.Write("{0, 5:G}", nstep);
            outFile.Write(To10Chars(tinc));
            outFile.Write(To10Chars(tol));
            outFile.Write(To10Chars(dismax));
            outFile.Write(To10Chars(dislim));
            outFile.Write("{0, 5:G}", maxsub);
            outFile.Write(To10Chars(capvel));
            outFile.WriteLine("{0, 5:G}", nunb);
            if (PrintLabels)
                outFile.WriteLine("# K.4");
            outFile.Write("{0, 5:G}", nithj);
            outFile.Write(To10Chars(tithj));
            outFile.Write("{0, 5:G}", nithe);
            outFile.Write(To10Chars(tithe));
            outFile.Write("{0, 5:G}", nienv);
            outFile.Write(To10Chars(tienv));
            outFile.Write("{0, 5:G}", nisave);
            outFile.Write(To10Chars(tisave));
            // An npps of 0 prints -1 in place of nppsValue.
            outFile.Write("{0, 5:G}", npps == 0 ? -1 : nppsValue);
            outFile.WriteLine(To10Chars(tpsave));
            nicgcCount = initCond == null ? 0 : initCond.Count;
            // Initial-condition cards appear only in mode 2 and when the list is non-empty,
            // matching the count printed on K.1.
            if (nicgc == 2 && nicgcCount > 0)
            {
                if (PrintLabels)
                {
                    outFile.WriteLine("# K.5");
                    outFile.WriteLine("# Initial Conditions");
                }
                for (int i = 0; i < initCond.Count; i++)
                {
                    (initCond[i] as DfMacroDynInitCond).WriteMacro(outFile, PrintLabels);
                }
            }
            if (igm != 0)
            {
                if (PrintLabels)
                {
                    outFile.WriteLine("# K.6");
                    outFile.WriteLine("# Ground Acceleration");
                }
                // Negative direction codes print as 0. Read already clears out-of-range codes, but
                // values set elsewhere reach this point unchecked.
                outFile.Write("{0, 5:G}", GM.nrX < 0 ? 0 : GM.nrX);
                outFile.Write(To10Chars(GM.trX));
                outFile.Write(To10Chars(GM.sfacX));
                outFile.Write("{0, 5:G}", GM.nrY < 0 ? 0 : GM.nrY);
                outFile.Write(To10Chars(GM.trY));
                outFile.Write(To10Chars(GM.sfacY));
                outFile.Write("{0, 5:G}", GM.nrZ < 0 ? 0 : GM.nrZ);
                outFile.Write(To10Chars(GM.trZ));
                outFile.WriteLine(To10Chars(GM.sfacZ));
            }
            // The loop runs over force.Count, not the stored ndlgcCount.
            if (ndlgc != 0)
            {
                if (PrintLabels)
                {
                    outFile.WriteLine("# K.7");
                    outFile.WriteLine("# Dynamic Force");
                }
                for (int i = 0; i < force.Count; i++)
                {
                    (force[i] as DfMacroForceDispRec).WriteMacro(outFile, PrintLabels);
                }
            }
            // K.8 is written when there are displacement records or when the base reports DOFs
            // with no displacement. DfMacroDyn2.WriteDynamicDisplacements emits the rows for both.
            int numDisp = nsdgc != 0 ? nsdgcCount : 0;
            numDisp += base.CountDOFsWithNoDisplacement();
            if (numDisp > 0)
            {
                if (PrintLabels)
                    outFile.WriteLine("# K.8");
                DfMacroDyn2.WriteDynamicDisplacements(outFile, this, PrintLabels);
            }
        }

        /// <summary>
        /// After the base reads its part, one further line is fetched and not used, so the next
        /// reader starts past it.
        /// </summary>
        public override void ReadMacro(ReadAsciiFixedFormatFile df)
        {
            base.ReadMacro(df);
            df.GetNextLine();
        }
    }
}
