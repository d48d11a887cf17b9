/*
 * Builds a type-13 beam-column element that keeps its moments and edit macro. The constructor
 * loads group settings by the member's group name with a dash. If none are found it falls back to
 * a new DrGroupDPBC, then copies its KTYP. Write emits the base first card, then one line holding
 * a temperature of 0.1 and A1 to A4.
 */
using System.IO;
using com.solvetix.Objects;
using com.solvetix.CapView.DB.Objects;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.SeaStar
{
	/// <summary>
	/// Summary description for E13DPBeamColumn.
	/// </summary>
	public class E13DPBeamColumn: BeamColumnElement, IWrite
	{
		private DfEditMacro editMacro;
		private DrGroupDPBC GroupDPBC1;
		public E13DPBeamColumn()
		{
		}

		public E13DPBeamColumn(GenericMember generic, DfEditMacro em, Double12D moments): base(generic)
		{
			this.Moments = moments;
			this.editMacro = em;
			DbGroupDPBC  dbGroupDPBC = new DbGroupDPBC(GroupBase.GetGroupNameWithDash(generic.Name));
			this.GroupDPBC1 = dbGroupDPBC.GroupDPBC;
			// The fallback keeps GroupDPBC1 non-null, so Write can read A1 to A4 without a check.
			if (this.GroupDPBC1 == null)
				this.GroupDPBC1 = new DrGroupDPBC();
			KTYP = this.GroupDPBC1.KTYP;
		}

		public int Write(StreamWriter outFile, int grpElemType)
		{
			int errorCount = base.WriteFirstCard(outFile, this.editMacro);

			// From this point on, the element has to write 4 data in the last line. 

			outFile.Write(To10Chars(0.1));									// Temerature
			outFile.Write(To10Chars(this.GroupDPBC1.A1));
			outFile.Write(To10Chars(this.GroupDPBC1.A2));
			outFile.Write(To10Chars(this.GroupDPBC1.A3));
			outFile.WriteLine(To10Chars(this.GroupDPBC1.A4));
			return errorCount;
		}
	}
}
