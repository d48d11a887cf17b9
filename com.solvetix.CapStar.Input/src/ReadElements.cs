/*
 * Reads every element group of the model. For each group, a header line names the element type and
 * the group settings, and a matching FeGroup is built from it. A type-specific reader then
 * consumes that group's element lines and fills the group's ElementList. Each reader takes its
 * lines straight from the shared input file, so one group's header and element lines must come
 * before the next group's header. A status dialog counts the groups as they are read.
 */
using System;
using System.Collections;
using com.solvetix.CapStar.Elements;
using com.solvetix.UtilG;

namespace com.solvetix.CapStar.Input
{
  /// <summary>
  /// Summary description for ReadElements.
  /// </summary>
  public class ReadElements : ReadCapStarInput
  {

    public ReadElements(ReadAsciiFile inpFile, WriteToTextFile outFile) : base(inpFile, outFile)
    {
    }

    public ArrayList Get(ArrayList nodes, int nuOfGroup)
    {
      ArrayList gList = new ArrayList();

      String[] sa = null;

      FrmStatusReport elementDialog = new FrmStatusReport("Reading Element Data ...", nuOfGroup);

      for(int i=0; i<nuOfGroup; ++i)
      {
        sa = InpFile.GetNextLineDataInArrayByhWritingCommentLines(OutFile);
        elementDialog.Next();

        // After the type keyword, the header fields are topology, flagND0, conSF and mass_SF; Set
        // takes them in a different order, with flagND0 last.
        int topology  = StringUtil.ToInt(sa, 1);
        int flagND0   = StringUtil.ToInt(sa, 2);
        double conSF  = StringUtil.ToDouble(sa, 3);
        double mass_SF  = StringUtil.ToDouble(sa, 4);
       

        FeGroup group = null;
        // Keywords are matched exactly and case-sensitively; "Plate" is read by ReadPlate3 and
        // "Plate4" by ReadPlate.
        if(sa[0].Equals("Beam"))
        {
          // Each branch builds and sets the group before its reader is constructed, because the
          // reader receives that group and works against its settings.
          group = new FeGroup(1, 12, 144);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadBeam(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("PSAS"))
        {
          group = new FeGroup(9, 6, 48);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadPsas(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Plate"))
        {
          group = new FeGroup(8, 24, 320);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadPlate3(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Beam-Column"))
        {
          group = new FeGroup(21, 12, 144);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadBeamColumn(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("GapFriction"))
        {
          group = new FeGroup(5, 12, 96);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadGapFriction(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Plate4"))
        {
          group = new FeGroup(7, 24, 360);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadPlate(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Quad"))
        {
          group = new FeGroup(6, 12, 360);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadQuad(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Hexa8"))
        {
          group = new FeGroup(30, 24, 0);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadSolid3DHex8(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Tetra4"))
        {
          group = new FeGroup(29, 12, 0);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadSolid3dTet4(group, InpFile, OutFile).Get(nodes);
        }
        else if(sa[0].Equals("Template"))
        {
          group = new FeGroup(-1, 12, 0);
          group.Set(topology, conSF, mass_SF, flagND0);
          group.ElementList = new ReadTemplate(group, InpFile, OutFile).Get(nodes);
        }
        else
        {
          // An unknown keyword stops the whole read with an exception that quotes the current
          // input line.
          throw (new Exception("Element Group Identifier not found in this line data:" + InpFile.CurrentLine));
        }

        // Groups are returned in the order they appear in the file.
        gList.Add(group);
      }

      elementDialog.Exit();

      return gList;
    }
  }
}
