/*
 * Turns the fixed-column section cards and the joint, concentrated and distributed load cards of
 * the imported text deck into section entries and loads. getSec walks consecutive SEC cards and
 * calls processSec for each one. processSec scales the card's values by a unit factor, then stores
 * a shape object, a tube or a general section in SecList, with its type in SecTypeList. The load
 * processors find the nodes, apply any member offsets and measure the span. They convert units and
 * then create member loads or equivalent nodal loads, spreading the load over the members listed
 * for that span in MembersbyConnections. Every reader works on the card DF is positioned on, and
 * ReadDouble parses most numeric fields.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;

using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;
using com.solvetix.Objects;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.Import
{
	public partial class ImportSacsInput : ImportTextInput
	{
		/// <summary>
		/// A unitType of 1 (SECM cards), or a units flag other than 'E' or blank, selects the
		/// length factor 1/30.48; otherwise the factor is 1/12. Areas scale by its square and
		/// inertias by its fourth power, so an input area of 144 under the 1/12 factor becomes 1.0.
		/// </summary>
		private void processSec(int unitType)
		{
			string SNAME = DF.ReadStringTrim(5, 7);
			if(SNAME==null || SNAME.Length==0) return;

			// Only the prefix of this three-column type is tested by the branches below, through
			// StartsWith.
			string SECTYPE = DF.ReadStringTrim(15, 3);

			SecGeneral  sec		 = new SecGeneral();
			SecTube		tube	 = new SecTube();
			// SecKind follows the inline codes below: 0 keeps a tube, 1 an AISC-style object, and
			// 2, the default, a general section.
			int			SecKind  = 2;
			SecAISC	aiscSec	 = null;
			double len = 1.0;
			if(unitType==1 || units!='E' && units!=' ') len/=30.48;
			else len/=12;
			double l2	 = len*len;
			double l4	 = l2*l2;

			sec.Name				= SNAME;
			sec.AreaAxial			= ReadDouble(18, 6)*l2;
			sec.TorsionOfInertia	= ReadDouble(24, 8)*l4;
			sec.MomentOfInertia22	= ReadDouble(32, 8)*l4;
			sec.MomentOfInertia33	= ReadDouble(40, 8)*l4;
			tube.OutsideDiameter	= 0;
			tube.WallThickness		= 0;
			sec.AreaShear3			= 0;
			sec.AreaShear2			= 0;

			double		tube2D=0;
			double		tube2T=0;
			SecGeneral	orgSec = new SecGeneral();

			// These fields go through ReadDouble, so an exponent written without 'e', such as
			// 1.5-2, reads as 1.5e-2.
			if(SECTYPE.StartsWith("WF") || SECTYPE.StartsWith("PLG")) {
				double flangeTF		= ReadDouble(49, 6)*len;
				double flangeTKL	= ReadDouble(55, 5)*len;
				double flangeBF		= ReadDouble(60, 6)*len;
				double flangeTKU	= ReadDouble(66, 5)*len;
				double webT			= ReadDouble(71, 5)*len;
				if(SECTYPE.StartsWith("PLG")) 
					aiscSec = new SecPLG(flangeBF, flangeTKU, flangeTF, flangeTKL, webT);
				else
					aiscSec = new SecWF(flangeBF, flangeTKU, flangeTF, flangeTKL, webT);
			}

			else if(SECTYPE.StartsWith("PGB")) {
				double flangeTF		= DF.strtof(50, 55)*len;
				double flangeTK		= DF.strtof(56, 60)*len;
				double flangeBF		= DF.strtof(61, 66)*len;
				double flangeTW		= DF.strtof(67, 71)*len;
				DF.strtof(72, 76);
				double webT			= DF.strtof(77, 80)*len;
				aiscSec = new SecPGB(flangeBF, webT, flangeTF, flangeTK, flangeTW);
			}

			else if(SECTYPE.StartsWith("BOX")) {
				double flangeBF	= DF.strtof(50, 55)*len;
				double flangeTF	= DF.strtof(56, 60)*len;
				double webT		= DF.strtof(61, 66)*len;
				double flangeT	= DF.strtof(67, 71)*len;
				aiscSec = new SecBox(flangeBF, flangeTF, webT, flangeT);
			}

			else if(SECTYPE.StartsWith("RTB")) {
				double flangeBF	= DF.strtof(50, 55)*len;
				double flangeTF	= DF.strtof(56, 60)*len;
				double webT		= DF.strtof(61, 66)*len;
				double flangeT	= DF.strtof(67, 71)*len;
				aiscSec = new SecRTB(flangeBF, flangeTF, webT, flangeT);
			}
			
			else if(SECTYPE.StartsWith("PRI")) {
				double flangeTW	= DF.strtof(50, 55)*len;
				double webT		= DF.strtof(61, 66)*len;
				double ay		= DF.strtof(67, 71)*len;
				double az		= DF.strtof(72, 76)*len;
				aiscSec=new SecRectangular(flangeTW, webT);
				((SecRectangular)aiscSec).Ay = ay;
				((SecRectangular)aiscSec).Az = az;
			}

			else if(SECTYPE.StartsWith("TUB")) {
				SecKind = 0;	// to tube

				tube.OutsideDiameter	= DF.strtof(50, 55)*len;
				tube.WallThickness		= DF.strtof(56, 60)*len;
				tube2D			= DF.strtof(61, 66)*len;
				tube2T			= DF.strtof(67, 71)*len;
				// A second tube is recognised only when both its diameter and its thickness are
				// nonzero, since either being zero makes the product vanish.
				bool isSecondTubeExists = Math.Abs(tube2D*tube2T) > 1.0e-7;

				// A nonzero area given on the card triggers OverrideTubeToTube: 0 gives a general
				// section, 1 keeps the tube, and any other value wraps the tube in an AISC object.
				if(Math.Abs(sec.AreaAxial) >= 1.0e-7) {
					if(options.OverrideTubeToTube==0) SecKind = 2;	// to general
					else if(options.OverrideTubeToTube==1) SecKind = 0;	// keep tube
					else {			// change to AISC
						SecKind = 1;
						aiscSec = new SecTubeAisc(tube);
					}
				}

				if(isSecondTubeExists) {
					Tube innerTube = new Tube(tube2D, tube2T);
					SecDoubleTubes dblTubeData = new SecDoubleTubes(tube.Tube1, innerTube);
					sec.DisplayDiameter = dblTubeData.GetBiggerDiameter();
					sec.WaveDiameter	= sec.DisplayDiameter;
					sec.InternalFluidDiameter	= dblTubeData.GetEquivalentInternalDiameterForEntrappedWater();
					// Each derived property fills in only a value the card left at zero or below,
					// so the given properties take precedence.
					if(sec.AreaAxial <=0) sec.AreaAxial = dblTubeData.GetAxialArea();
					if(sec.MomentOfInertia22<=0) sec.MomentOfInertia22 = dblTubeData.GetMomentOfInertia22();
					if(sec.MomentOfInertia33<=0) sec.MomentOfInertia33 = dblTubeData.GetMomentOfInertia33();
					if(sec.TorsionOfInertia<=0) sec.TorsionOfInertia = dblTubeData.GetTorsionOfInertia();
					if(sec.ElasticSecModulus11<=0) sec.ElasticSecModulus11 = dblTubeData.GetElasticSM11();
					if(sec.ElasticSecModulus22<=0) sec.ElasticSecModulus22 = dblTubeData.GetElasticSM22();
					if(sec.ElasticSecModulus33<=0) sec.ElasticSecModulus33 = dblTubeData.GetElasticSM33();
					if(sec.PlasticSecModulus11<=0) sec.PlasticSecModulus11 = dblTubeData.GetPlasticSM11();
					if(sec.PlasticSecModulus22<=0) sec.PlasticSecModulus22 = dblTubeData.GetPlasticSM22();
					if(sec.PlasticSecModulus33<=0) sec.PlasticSecModulus33 = dblTubeData.GetPlasticSM33();

					// A TwoTubesToOne value of 1 leaves SecKind as the area override above set it.
					if(options.TwoTubesToOne==0) {
						SecKind = 2;	// to general
					}
					else if(options.TwoTubesToOne>=2) {
						SecKind = 1;	// to aisc 
						aiscSec	= dblTubeData;
						SECTYPE = "DTubes";
					}

					if(options.CreateGroutingWeight) {
						dbNFC.AddLoadCaseWhenNeeded(options.GroutingLoadCaseName);
						// The grouted area is the ring between the outer tube's inside and the inner
						// tube's outside diameters, stored per section name for a later grouting weight.
						double groutedArea = tube.GetAreaInside()-innerTube.GetAreaOutside();
						SecVsGroutedAreaList.Add(SNAME, groutedArea);
					}
				}

				// For every TUB card the shear areas become half the final axial area, which
				// includes any area derived from the double tube.
				sec.AreaShear3 = sec.AreaShear2 = sec.AreaAxial/2;
				if(SecKind==0) {
					if(sec.AreaAxial>0) {
						// When the tube is kept, its wall is recomputed from the net area so that
						// the equivalent tube carries the given area at the same outside diameter.
						tube.WallThickness = tube.EquivalentThickness(sec.AreaAxial);
					}
					if(!options.NoEquivalentTubeGenerationMessage) {
						WriteInfo("Convert into an equivalent tube based on the net area and outside diameter.");
					}
				}
				else if(SecKind==1) WriteInfo("Convert into an AISC double Tubes section.");
				else if(Math.Abs(tube2D*tube2T) > 1.0e-7) WriteInfo("Convert into a general section.");
			}
			else if(SECTYPE.StartsWith("TEE")) {
				double flangeBF	= DF.strtof(50, 55)*len;
				double flangeTK	= DF.strtof(56, 60)*len;
				double flangeTF	= DF.strtof(61, 66)*len;
				double webD		= DF.strtof(67, 71)*len;
				double webT		= DF.strtof(72, 76)*len;
				aiscSec = new SecTee(flangeBF, flangeTK, flangeTF, webD, webT);
			}

			else if(SECTYPE.StartsWith("DAL")) {
				double flangeBF	= DF.strtof(50, 55)*len;
				double webD     = DF.strtof(56, 60)*2*len;
				double webT		= DF.strtof(61, 66)*len;
				double flangeTK	= webT*2;
				double flangeTF	= 0;
				aiscSec = new SecTee(flangeBF, webD, flangeTK, webT, flangeTF);
			}

			else if(SECTYPE.StartsWith("CHL")) {
				double flangeBF	= DF.strtof(50, 55)*len;
				double flangeD	= DF.strtof(56, 60)*len;
				double flangeTK	= DF.strtof(61, 66)*len;
				double flangeTF	= DF.strtof(67, 71)*len;
				double webT		= DF.strtof(72, 76)*len;
				aiscSec = new SecChannel(flangeBF, flangeD, flangeTK, flangeTF, webT);
			}

			else if(SECTYPE.StartsWith("ANG")) {
				double angleD	= DF.strtof(50, 55)*len;
				double angleB	= DF.strtof(56, 60)*len;
				double angleT	= DF.strtof(61, 66)*len;
    			aiscSec = new SecAngle(angleD, angleB, angleT);
			}

			else if(SECTYPE.StartsWith("CON")) {
				tube.OutsideDiameter	= DF.strtof(50, 55)*len;
				tube.WallThickness		= DF.strtof(56, 60)*len;
				tube2D = DF.strtof(61, 66)*len;
				tube2T = 0;
				aiscSec = new SecCone();
				SecCone cone = (SecCone)aiscSec;
				cone.OutsideDiameterA	= tube.OutsideDiameter;
				cone.Thickness			= tube.WallThickness;
				cone.OutsideDiameterC	= tube2D;

				if(Math.Abs(sec.AreaAxial)>=1.0e-7) {	// Use the given value for area
					tube.WallThickness = tube.EquivalentThickness(sec.AreaAxial);
					WriteInfo("New thickness is calculated from an override area and the average diameter.");
				}
			}

			else if(SECTYPE.StartsWith("PGD")) {
				double tfLeft				= ReadDouble(49, 6)*len;
				double tkLeft				= ReadDouble(55, 5)*len;
				double tf					= ReadDouble(60, 6)*len;
				double tkRight				= ReadDouble(66, 5)*len;
				double tfRight				= ReadDouble(71, 5)*len;
    			double tw						= ReadDouble(76, 4)*len;
				aiscSec = new SecPGD(tf, tkRight, tfLeft, tkLeft, tw, tfRight);
			}

			else if(SECTYPE.StartsWith("PGU")) {
				double tfLeft				= ReadDouble(49, 6)*len;
				double tkLeft				= ReadDouble(55, 5)*len;
				double tf					= ReadDouble(60, 6)*len;
				double tkRight				= ReadDouble(66, 5)*len;
				double tfRight				= ReadDouble(71, 5)*len;
				double tw						= ReadDouble(76, 4)*len;
				aiscSec = new SecPGU(tfLeft, tkLeft, tf, tkRight, tfRight, tw);
			}

			else if(SECTYPE.StartsWith("DTB")) {
				double tubeD1				= DF.strtof(50, 55)*len;
				double tubeD2				= DF.strtof(56, 60)*len;
				double tubeSEVER			= DF.strtof(61, 66)*len;
				// Grout ratio and straightness are not scaled by the length factor; they are read
				// only to warn that they are ignored.
				double tubeGROUT			= DF.strtof(67, 71);
				double tubeTUBESTRT			= DF.strtof(72, 76);

				if(tubeGROUT>0) WriteWarning("The DTB Section parameter, Grout Fill Ratio, is not handled. Section name = "+SNAME);
				if(tubeTUBESTRT>0) WriteWarning("The DTB Section parameter, Out of Straightness, is not handled. Section name = "+SNAME);

				aiscSec = new SecTubeDent(tubeD1, tubeD2, tubeSEVER);
			}
			else {
				LineProcessFailed("Cannot process Section Type, "+SECTYPE);
			}

			// The counter advances for every card that reaches this point, whatever its type.
			maxSecNumber++;
			// aiscSec is tested before SecKind, so any branch that created a shape object stores
			// that object, including a TUB card that was converted to AISC. Card properties
			// replace the shape's values only when they are nonzero, and Calculate runs after they
			// are set.
			if(aiscSec!=null) {
				aiscSec.Name	= SNAME;
				if(sec.AreaAxial!=0)
					aiscSec.Ax		= sec.AreaAxial;
				if(sec.TorsionOfInertia!=0)
					aiscSec.J		= sec.TorsionOfInertia;
				if(sec.MomentOfInertia22!=0)
					aiscSec.I22		= sec.MomentOfInertia22;
				if(sec.MomentOfInertia33!=0)
					aiscSec.I33		= sec.MomentOfInertia33;
				aiscSec.Calculate();
				aiscSec.Description = "SACS-"+SECTYPE + "-" + SNAME;
				SecList.Add(SNAME, aiscSec);
			}
			else if(SecKind==0) {
				SecList.Add(SNAME, tube);
			}
			else {
				sec.OverrideDefaults(orgSec);
				SecList.Add(SNAME, sec);
			}
			// The recorded type is the card's type, or "DTubes" when two tubes were merged into
			// one AISC object.
			SecTypeList.Add(SNAME, SECTYPE);
		}

		/// <summary>
		/// Returns false at once if the current card is not a SEC card. Otherwise it returns
		/// whether a card remains after the last SEC line, and leaves DF on that card for the next
		/// reader.
		/// </summary>
		private bool getSec()
		{
			if(!DF.StartsWith("SEC")) {
				status.NextMessage("Can't find a SECT or SECM card.");
				return false;
			}
			bool hasNextLine;
			do {
				try {
					if(DF.CurrentLine.StartsWith("SECM")) {
						processSec(1);
						LineProcessSucceed();
					}
					else if(DF.CurrentLine.StartsWith("SECT")) {
						processSec(0);
						LineProcessSucceed();
					}
					else
						LineProcessWarning("Not recognized data");
				}
				catch(Exception e) {
					// A failure on one card is reported for that line and the loop moves on to the
					// next card.
					LineProcessFailed(e.Message);
				}
				hasNextLine = DF.GetNextLine();
			} while(hasNextLine && DF.CurrentLine.StartsWith("SEC"));
			return hasNextLine;
		}
  
		/// <summary>
		/// For example, lcName "L1" and node "101" give the load name "L1-101".
		/// </summary>
		private string GetLoadName0(string lcName, string node2No)
		{
			return lcName+"-"+node2No;
		}

		private string GetLoadGroupName(string loadCondNo)
		{
			return "Ld"+loadCondNo;
		}

		private string GetLoadCN(string loadGroupName)
		{
			string LoadCN = loadGroupName;
			// This reverses GetLoadGroupName: "Ld12" gives "12", and a name of two characters or
			// fewer is returned unchanged.
			if(LoadCN.Length>2) LoadCN = loadGroupName.Substring(2);
			return LoadCN;
		}

		/// <summary>
		/// A node number that is not found throws, and the caller's per-line handler reports it;
		/// GetNodeK below returns null instead.
		/// </summary>
		private DrNode GetNode(string nodeNo)
		{
			bool found = dbNode.Get(nodeNo);
			if(found) return dbNode.Node;
			else throw new Exception("Node "+nodeNo+" is not defined");
		}

		private DrNode GetNodeK(string nodeNo)
		{
			if(nodeNo!=null && nodeNo.Length > 0) {
				bool found = dbNode.Get(nodeNo);
				if(found) return dbNode.Node;
			}
			return null;
		}

		/// <summary>
		/// Adds the missing 'e' to a Fortran-style exponent before parsing. For example, with
		/// length 7, "1.234-5" has its '-' at index 5, which is past length-4 = 3 and follows a
		/// digit, so it becomes "1.234e-5". A blank field gives 0.
		/// </summary>
		public double ReadDouble(int startIndex, int length)
		{
			string s = DF.ReadString(startIndex, length);
			if(s==null || s.Trim().Length==0) return 0;
			int index1 = s.LastIndexOf("+");
			int index2 = s.LastIndexOf("-");
			int index3 = s.LastIndexOf("e");
			if(index3 < 0) index3 = s.LastIndexOf("E");
			if(index3 < 0) {
				// Only a sign in the last three columns that follows a non-blank character is
				// treated as an exponent sign; a leading sign at index 0 or after a space is left
				// alone.
				if(index2 > 0 && s[index2-1]!=' ' && index2 > length-4)
					s = s.Substring(0, index2) + "e" + s.Substring(index2);
				else if(index1 > 0 && s[index1-1]!=' ' && index1 > length-4)
					s = s.Substring(0, index1) + "e" + s.Substring(index1);
			}

			// Double.Parse uses the current culture and throws on text it cannot read.
			return Double.Parse(s);
		}

		// Process in the unit factor
		private void processLoadJOIN0(string lcName, 
			double totalLoadCaseFactor)
		{
			// The three fields read after the node are force components and the next three are
			// moments; both go to AssignNodalLoad under the name lcName-NODE.
			string NODE = DF.ReadStringTrim(7, 4);
			string LOADNAME = GetLoadName0(lcName, NODE);
//	POINT
			Double3D	xyz	= new Double3D(ReadDouble(16, 7), ReadDouble(23, 7), ReadDouble(30, 7));
//	LOADS
			Double3D	fm = new Double3D(ReadDouble(37, 7), ReadDouble(45, 7), ReadDouble(52, 7));

			// The case factor scales forces and moments alike, and the multiplication is skipped
			// when the factor is exactly 1.
			if(totalLoadCaseFactor!=1) {
				xyz.MultipliedBy(totalLoadCaseFactor);
				fm.MultipliedBy(totalLoadCaseFactor);
			}

			// For the 'E' or blank unit flag only the moments are divided, by 12; otherwise forces
			// and moments get separate divisors.
			if(units=='E' || units==' ') fm.DividedBy(12.0);
			else {
				xyz.DividedBy(4.4482);
				fm.DividedBy(1.3558113600);
			}

			AssignNodalLoad(LOADNAME, NODE, xyz, fm);
		}

		private int getDirection(char dir)
		{
			// Reads column 5 of the current card: 'X' gives 0, 'Y' gives 1, and anything else,
			// including blank, gives 2. Callers use this as the force slot 0 to 2 and the moment
			// slot 3 to 5.
			int dirInt = DF.ReadChar(5);
			int status = 0;
			switch(dirInt) {   // X or Y or space(Z)
				case 'X' : status=0; break;
				case 'Y' : status=1; break;
				default:   status=2; break;
			}
			return status;
		}

		private double DistanceTruncatedWhenNeeded(double distance, double minDistance)
		{
			// A distance up to 1% beyond the limit is snapped back to it: with a limit of 10, a
			// distance of 10.05 becomes 10, while 10.2 is returned unchanged.
			if(distance > minDistance && distance < 1.01*minDistance) return minDistance;
			return distance;
		}

		// Process in the unit factor
		private void processLoadCONC0(string lcName, double sf)
		{
			// The second field is the member's far node; both nodes must exist, otherwise GetNode
			// throws.
			string NODE = DF.ReadStringTrim(7, 4);
			DrNode pointKey = GetNode(NODE);

			string MEMBKY = DF.ReadStringTrim(11, 4);
			DrNode memberKey = GetNode(MEMBKY);
			if(pointKey==null || memberKey==null) return;

			Double3D node1PtT	= new Double3D(pointKey.PointT);
			Double3D node2PtT	= new Double3D(memberKey.PointT);
			// Offsets are keyed by the two node numbers in card order. The first three components
			// shift the start point and the last three shift the end point, so the length is
			// measured between the offset ends.
			Double6D memberOffset=(Double6D)memberOffsets[NODE+"-"+MEMBKY];
			if(memberOffset!=null) {
				node1PtT.Add(memberOffset.GetFirst3());
				node2PtT.Add(memberOffset.GetLast3());
			}
			double Length		= (node1PtT-node2PtT).Magnitude();
			if(Length < 1.0e-6) {
				WriteError("The distance between two nodes is too small to process the load.");
				return;
			}
			double C1			= ReadDouble(16,7);
			double Force		= ReadDouble(23, 7)*sf;
			double C3			= ReadDouble(45, 7);
			double Moment		= ReadDouble(52, 7)*sf;

			// The scale factor sf was applied to force and moment only; distances are converted
			// for units but never scaled.
			if(units!='E' && units!=' ') {
				C1    /= 0.3048;	// external load set
				Force /= 4.4482;
				C3    /= 0.3048;
				Moment/= 1.3558113600;
			}
			else Moment/=12;

			// After snapping, a distance between 1.0 and 1.01 times the length is already equal to
			// it, so the warnings below fire in effect only at 1.01 times the length or beyond;
			// the clamp still applies.
			C1 = DistanceTruncatedWhenNeeded(C1, Length);
			C3 = DistanceTruncatedWhenNeeded(C3, Length);
			if(C1 > Length) {
				if(C1 > Length*1.001) {
					WriteWarning("Set the load distance (force), "+C1.ToString()+", to the total length, "+Length.ToString()+".");
				}
				C1 = Length;
			}
			if(C3 > Length) {
				if(C3 > Length*1.001) {
					WriteWarning("Set the load distance (moment), "+C3.ToString()+", to the total length, "+Length.ToString()+".");
				}
				C3 = Length;
			}

			int direction = getDirection(DF.ReadChar(5));
			RotationMatrix localAxes=null;
			// A qualified member becomes a member load only when WGTMEM2MemberLoads is 2.
			// Otherwise the load falls through to the nodal path below, using that member's local
			// axes.
			DrGenericMember qMember = GetQualifiedGenericMemberForLoad(NODE, MEMBKY);
			if(qMember!=null) localAxes = qMember.GetLocalAxes();
			bool isCompleted = false;
			if(qMember!=null) {
				if(options.WGTMEM2MemberLoads==2) {
					processLoadCONC0ToMemberLoad(lcName+"m", sf, NODE, MEMBKY, qMember, C1, Force, C3, Moment, direction);
					isCompleted = true;
				}
			}
			else {
				string MemNodeNo= NODE+"-"+MEMBKY;
				// When the span is split into several members, each member receives only the force
				// or moment whose distance, measured from that member's start, falls within its
				// true length.
				ArrayList genMembers=(ArrayList)MembersbyConnections[MemNodeNo];
				if(genMembers!=null && genMembers.Count>0) {
					isCompleted=true;
					double  distBeforeMemStart = 0;
					foreach(DrGenericMember memb in genMembers) {
						// The axes are built once from the whole span and reused for every member
						// in the list.
						if(localAxes==null) localAxes = new RotationMatrix(node1PtT, node2PtT, null,
							GS.GetInt(com.solvetix.CapView.Util.CapPropList.MEMBER_LOCAL_AXES_OPTION, 0));
						double Length0 = memb.GetMemberTrueLength();
						double C1_rel = C1-distBeforeMemStart;
						double Force0 = Force;
						if(C1_rel<0 || C1_rel>Length0) Force0=0;
						double C3_rel = C3-distBeforeMemStart;
						double Moment0 = Moment;
						if(C3_rel<0 || C3_rel>Length0) Moment0=0;
						if(Force0!=0 || Moment0!=0) {
							if(options.WGTMEM2MemberLoads==2)
								processLoadCONC0ToMemberLoad(lcName+"m", sf, memb.NodeI, memb.NodeJ, memb, C1_rel, Force0, C3_rel, Moment0, direction);
							else
								processLoadCONC0ToNodalLoad(lcName, sf, memb.NodeI, memb.NodeJ,
									direction, Length0, C1_rel, Force0, C3_rel, Moment0,
									localAxes, options.EndCondition);
						}
						// Member lengths are accumulated so that the next member's relative
						// distances start where this member ends.
						distBeforeMemStart += Length0;
					}
				}
			}

			// This is reached when no members are listed for the span, or when a qualified member
			// exists but member loads are not selected.
			if(!isCompleted) {
				if(localAxes==null) localAxes = new RotationMatrix(node1PtT, node2PtT, null,
					GS.GetInt(com.solvetix.CapView.Util.CapPropList.MEMBER_LOCAL_AXES_OPTION, 0));
				processLoadCONC0ToNodalLoad(lcName, sf, NODE, MEMBKY, direction, Length, C1, Force, C3, Moment,
					localAxes, options.EndCondition);
			}
		}

		private void processLoadCONC0ToMemberLoad(string lcName, double sf, string node1No, string node2No, DrGenericMember mem, 
			double distanceF, double concF, double distanceM, double concM, int direction)
		{
			// The caller appends "m" to lcName, so member loads go to a load case separate from
			// the nodal one.
			dbNFC.AddLoadCaseWhenNeeded(lcName, 1);
			bool includesDeadByDefault = true;
			bool thisCaseHasNoWgt = true;
			string NName = lcName+"-"+GroupBase.GetFirstName(mem.Name);
			if(concF!=0) {
				string thisLoadName1 = dbMemLoad.GetNextAvailableName(NName+"cf");
				// Force loads use direction codes 1 to 3 and the moment below uses 4 to 6, from
				// the 0 to 2 slot that getDirection returned.
				AddMemberLoad(thisLoadName1, mem.Name, includesDeadByDefault, direction+1, thisCaseHasNoWgt, distanceF,         concF, 0, 0);
			}
			if(concM!=0) {
				string thisLoadName2 = dbMemLoad.GetNextAvailableName(NName+"cm");
				AddMemberLoad(thisLoadName2, mem.Name, includesDeadByDefault, direction+4, thisCaseHasNoWgt, distanceM,         concM, 0, 0);
			}
		}

		private void processLoadCONC0ToNodalLoad(string lcName, double sf, string node1No, string node2No,
			int direction, double length, double distanceF, double concF, double distanceM, double concM,
			RotationMatrix rotMat, int beamSupportType)
		{
			// Simple ends, or no axes, split the load statically between the two nodes in global
			// directions: X goes to node 1 and Y to node 2.
			if(beamSupportType==0 || rotMat==null) {
				double[] u = new double[6];
				for(int i=0; i<6; i++) u[i]=0;
				Double2D endForce = new Double2D();
				if(concF!=0)
					endForce = LoadUtil.GetTwoEndShearsFromConcentratedLoadSimple(length, distanceF, concF); // for globalAxes loads

				u[direction]=endForce.X;
				Double2D endMoment=null;
				if(concM!=0) {
					endMoment = LoadUtil.GetTwoEndShearsFromConcentratedLoadSimple(length, distanceM, concM); // for globalAxes loads
					u[3+direction]=endMoment.X;
				}
				string LOADNAME = GetLoadName0(lcName, node1No);
				AssignNodalLoad(LOADNAME, node1No, new Double3D(u[0], u[1], u[2]),new Double3D(u[3],u[4],u[5]));

				// The same array is reused for node 2; only the slots this call writes are
				// overwritten, and the others stay zero.
				u[direction]=endForce.Y;
				if(endMoment!=null) u[3+direction]=endMoment.Y;
				string LOADNAME2 = GetLoadName0(lcName, node2No);
				AssignNodalLoad(LOADNAME2, node2No, new Double3D(u[0], u[1], u[2]),new Double3D(u[3],u[4],u[5]));
			}
			else if(beamSupportType==1) {	// clamped ends
				Double2D eMom = null;
				// The concentrated moment is still split as on a simple beam and is added to the
				// clamped-end moment slots below.
				if(concM!=0) eMom = LoadUtil.GetTwoEndShearsFromConcentratedLoadSimple(length, distanceM, concM);
				Double12D u = new Double12D();
				if(concF!=0) {
					// The global direction is expressed in local axes and scaled by the force
					// before the fixed-end forces are computed; the 12 results hold node 1's six
					// components first and then node 2's.
					Double3D dXyz = LoadUtil.ToLocalDirection(direction+1, rotMat);
					dXyz.MultipliedBy(concF);
					u = LoadUtil.GetGlobalFixedEndForcesFromLocalConcentratedLoadOnClampedEnds(length, rotMat, distanceF, dXyz, false);
				}

				Double6D n1 = u.GetDouble6D(0);
				if(eMom!=null) n1.Data[3+direction]+=eMom.X;
				string LOADNAME = GetLoadName0(lcName, node1No);
				AssignNodalLoad(LOADNAME, node1No, n1.GetFirst3(), n1.GetLast3());

				Double6D n2 = u.GetDouble6D(6);
				if(eMom!=null) n2.Data[3+direction]+=eMom.Y;
				string LOADNAME2 = GetLoadName0(lcName, node2No);
				AssignNodalLoad(LOADNAME2, node2No, n2.GetFirst3(), n2.GetLast3());
			}
			else {
				MessageBox.Show("To Do in processLoadCONC0ToNodalLoad?");
			}
		}

		// Process in the unit factor
		private void processLoadUNIF0(string lcName, double sf)
		{
			// The fields are the start distance, start intensity, loaded length and end intensity;
			// sf scales the intensities only.
			string node1No = DF.ReadStringTrim(7, 4);
			string node2No = DF.ReadStringTrim(11, 4);
			DrNode node1Key = GetNode(node1No);
			DrNode node2Key = GetNode(node2No);
			if(node1Key==null || node2Key==null) return;

			Double3D node1PtT	= new Double3D(node1Key.PointT);
			Double3D node2PtT	= new Double3D(node2Key.PointT);
			Double6D memberOffset=(Double6D)memberOffsets[node1No+"-"+node2No];
			if(memberOffset!=null) {
				node1PtT.Add(memberOffset.GetFirst3());
				node2PtT.Add(memberOffset.GetLast3());
			}
			double Length	 = (node1PtT-node2PtT).Magnitude();
			if(Length<1e-6) {
				WriteError("The distance between two nodes is too small to process the load.");
				return;
			}
			double LIN_SEG1  = ReadDouble(16,7);
			double Force_SEG1= ReadDouble(23, 7)*sf;
			double LIN_SEG2  = ReadDouble(30, 7);
			double Force_SEG2= ReadDouble(37, 7)*sf;

			// Imperial input is used as read; otherwise distances and intensities each get their
			// own divisor.
			if(units!='E' && units!=' ') {
				LIN_SEG1  /= 0.3048;	// external load set
				LIN_SEG2  /= 0.3048;
				Force_SEG1/= 14.593832020997374;
				Force_SEG2/= 14.593832020997374;
			}

			// A zero loaded length means the load runs to the far end: with a length of 10 and a
			// start of 3 it becomes 7.
			if(Math.Abs(LIN_SEG2) < 1.0e-6) LIN_SEG2 = Length-LIN_SEG1;
			if(LIN_SEG1 > Length) {
				WriteError("Skip the load since the distance, "+LIN_SEG1.ToString()+", from the begining load is greater than the total length, "+Length.ToString()+".");
				return;
			}
			// With a length of 10, a start of 3 and a loaded length of 7.005, the end at 10.005 is
			// clamped without a warning and the loaded length becomes 7.
			double LIN_SEG3 = LIN_SEG1+LIN_SEG2;
			if(LIN_SEG3 > Length) {
				double lenRemained = Length-LIN_SEG1;
				if(LIN_SEG3 > Length*1.001) {
					WriteWarning("Set the loading length, "+LIN_SEG2.ToString()+", to a maximum value of "+lenRemained.ToString()+" for the total length is "+Length.ToString()+".");
				}
				LIN_SEG2 = lenRemained;
				LIN_SEG3 = Length;
			}

			int direction = getDirection(DF.ReadChar(5));

			RotationMatrix localAxes=null;
			DrGenericMember qMember = GetQualifiedGenericMemberForLoad(node1No, node2No);
			if(qMember!=null) localAxes = qMember.GetLocalAxes();
			bool isCompleted = false;
			if(qMember!=null) {
				if(options.WGTMEM2MemberLoads==2) {
					processLoadUNIF0ToMemberLoad(lcName+"m", sf, node1No, node2No, qMember, LIN_SEG1, Force_SEG1, LIN_SEG2, Force_SEG2, direction);
					isCompleted = true;
				}
			}
			else {
				string MemNodeNo= node1No+"-"+node2No;
				ArrayList genMembers=(ArrayList)MembersbyConnections[MemNodeNo];
				if(genMembers!=null && genMembers.Count>0) {
					isCompleted=true;

					double  distBeforeMemStart = 0;
					// After the clamp this equals LIN_SEG3, the absolute end of the load along the
					// whole span.
					double LIN_SEG3_D = LIN_SEG1+LIN_SEG2;
					foreach(DrGenericMember memb in genMembers) {
						if(localAxes==null) localAxes = new RotationMatrix(node1PtT, node2PtT, null,
							GS.GetInt(com.solvetix.CapView.Util.CapPropList.MEMBER_LOCAL_AXES_OPTION, 0));

						double Length0 = memb.GetMemberTrueLength();

						double LIN_SEG1_rel = LIN_SEG1-distBeforeMemStart;
						double LIN_SEG3_rel = LIN_SEG3_D-distBeforeMemStart;
						// Once the load ends before this member's start, every later member lies
						// further along, so the loop stops.
						if(LIN_SEG3_rel < 0) break;
						if(LIN_SEG1_rel<Length0) {
							if(LIN_SEG1_rel<0) LIN_SEG1_rel=0;
							if(LIN_SEG3_rel>Length0) LIN_SEG3_rel=Length0;

							double LIN_SEG2_rel = LIN_SEG3_rel-LIN_SEG1_rel;
							if(LIN_SEG2_rel > 0) {
								double load1 = Force_SEG1;
								double load2 = Force_SEG2;
								if(Force_SEG1!=Force_SEG2) {
									// Intensity is interpolated linearly at the clipped ends. With
									// a start of 2, a loaded length of 6, intensities 10 and 40
									// and two members of length 5, the first member gets 10 to 25
									// over its length 2 to 5, and the second gets 25 to 40 over
									// its length 0 to 3.
									load1 = (LIN_SEG1_rel+distBeforeMemStart-LIN_SEG1)/LIN_SEG2*(Force_SEG2-Force_SEG1)+Force_SEG1;
									load2 = (LIN_SEG3_rel+distBeforeMemStart-LIN_SEG1)/LIN_SEG2*(Force_SEG2-Force_SEG1)+Force_SEG1;
								}
								if(options.WGTMEM2MemberLoads==2)
									processLoadUNIF0ToMemberLoad(lcName+"m", sf, memb.NodeI, memb.NodeJ, memb, LIN_SEG1_rel, load1, LIN_SEG2_rel, load2, direction);
								else
									processLoadUNIF0ToNodalLoad(lcName, sf, memb.NodeI, memb.NodeJ,
									Length0, LIN_SEG1_rel, load1, LIN_SEG2_rel, load2, direction, localAxes);
							}
						}
						distBeforeMemStart += Length0;
					}
				}
			}

			// This covers the same fallback cases as the concentrated-load path: no members are
			// listed, or a qualified member exists without member loads selected.
			if(!isCompleted) {
				if(localAxes==null) localAxes = new RotationMatrix(node1PtT, node2PtT, null,
					GS.GetInt(com.solvetix.CapView.Util.CapPropList.MEMBER_LOCAL_AXES_OPTION, 0));
				processLoadUNIF0ToNodalLoad(lcName, sf, node1No, node2No,
					Length, LIN_SEG1, Force_SEG1, LIN_SEG2, Force_SEG2, direction, localAxes);
			}
		}
	}
}
