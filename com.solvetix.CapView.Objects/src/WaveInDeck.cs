/*
 * Holds one wave-in-deck definition as an Entity: up to four node names, a center node and
 * location, an angle from X, grid division counts, the area's size and water depth, an angle from
 * the wave direction, and five coefficient vectors. Construction and Set(object) fill it either
 * from SetDefaults or from another instance through SetWaveInDeck, after the base Entity part is
 * handled. Equal and EqualForObjectsInTableOnly differ only in their identity checks, and both
 * then hand off to the shared field-by-field comparison in Equal0.
 */
using System;
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects {
  public class WaveInDeck:Entity {
    /// <summary>
    /// Always four slots; entries may be null, and NoOfValidNodes counts only the filled leading
    /// ones.
    /// </summary>
    public string[] Nodes = new string[4];
    public int OutputCode;
    public string CenterNode;
    public Double3D CenterLocation = new Double3D();
    public double ThetaInDegFromX;
    public int NX;  //Number of divisions in X
    public int NY;  //Number of divisions in Y
    public double Height; //Depth of water over deck
    public double LengthA;  //Length along x of area
    public double WidthB;  //Width along y of area
    public double PhiInDeg;  //Angle phi in degrees from wave direction in x-y plane
    /// <summary>
    /// SetDefaults sets Gamma, CD, KI and KS to 1.0 in every component, and FV in both of its
    /// components.
    /// </summary>
    public Double3D Gamma = new Double3D();
    public Double3D CD = new Double3D();
    public Double3D KI = new Double3D();
    public Double2D FV = new Double2D();
    public Double3D KS = new Double3D();
    
	public WaveInDeck() {
		SetDefaults();
	}

	/// <summary>
	/// For a null source only the base copy and the field initializers apply; SetDefaults is not
	/// run, so the coefficient vectors are not set to 1.0 here.
	/// </summary>
	public WaveInDeck(WaveInDeck wid) : base((Entity)wid) {
		if (wid != null) {
			SetWaveInDeck(wid);
		}
	}

	public override void Set(object o) {
		base.Set(o);
		if (o is WaveInDeck) {
			SetWaveInDeck((WaveInDeck)o);
		}
	}


	public override void SetDefaults() {
		base.SetDefaults();
		for (int i = 0; i < 4; i++) {
			this.Nodes[i] = null;
		}
		this.OutputCode = 0;
		this.CenterNode = null;
		// CenterLocation gets a new object, while the coefficient vectors below keep their
		// instances and have their components overwritten.
		this.CenterLocation = new Double3D();
		this.ThetaInDegFromX = 0.0;
		this.NX = 0;
		this.NY = 0;
		this.Height = 0.0;
		this.LengthA = 0.0;
		this.WidthB = 0.0;
		this.PhiInDeg = 0.0;
		this.Gamma.X = 1.0;
		this.Gamma.Y = 1.0;
		this.Gamma.Z = 1.0;
		this.CD.X = 1.0;
		this.CD.Y = 1.0;
		this.CD.Z = 1.0;
		this.KI.X = 1.0;
		this.KI.Y = 1.0;
		this.KI.Z = 1.0;
		this.FV.X = 1.0;
		this.FV.Y = 1.0;
		this.KS.X = 1.0;
		this.KS.Y = 1.0;
		this.KS.Z = 1.0;
	} //end method SetDefaults

	public void SetWaveInDeck(WaveInDeck wid) {
		for (int i = 0; i < 4; i++) {
			this.Nodes[i] = wid.Nodes[i];
		}
		this.OutputCode = wid.OutputCode;
		this.CenterNode = wid.CenterNode;
		// Vector fields are filled through their own Set, so this instance keeps its own vector
		// objects instead of taking the source's references.
		this.CenterLocation.Set(wid.CenterLocation);
		this.ThetaInDegFromX = wid.ThetaInDegFromX;
		this.NX = wid.NX;
		this.NY = wid.NY;
		this.Height = wid.Height;
		this.LengthA = wid.LengthA;
		this.WidthB = wid.WidthB;
		this.PhiInDeg = wid.PhiInDeg;
		this.Gamma.Set(wid.Gamma);
		this.CD.Set(wid.CD);
		this.KI.Set(wid.KI);
		this.FV.Set(wid.FV);
		this.KS.Set(wid.KS);
	} //end method SetWaveInDeck

	/// <summary>
	/// Needs a WaveInDeck that passes Equals on the Entity part, has the same Id and matches every
	/// field in Equal0; the first failing check returns false.
	/// </summary>
	public override bool Equal(HasName n1) {
		if (!(n1 is WaveInDeck)) {
			return false;
		}
		if (!this.Equals((Entity)n1)) {
			return false;
		}
		WaveInDeck wid = (WaveInDeck)n1;
		if (this.Id != wid.Id) {
			return false;
		}
		if (!this.Equal0(wid)) {
			return false;
		}
		return true;
	} //end method Equal

	public bool EqualD(WaveInDeck qe) {
		return this.Equal(qe);
	} //end method EqualD


	private bool Equal0(WaveInDeck wid) {
		if (!CapObject.EqualD(this.Name, wid.Name)) {
			return false;
		}
		if (!CapObject.EqualD(this.Nodes[0], wid.Nodes[0])) {
			return false;
		}
		if (!CapObject.EqualD(this.Nodes[1], wid.Nodes[1])) {
			return false;
		}
		if (!CapObject.EqualD(this.Nodes[2], wid.Nodes[2])) {
			return false;
		}
		if (!CapObject.EqualD(this.Nodes[3], wid.Nodes[3])) {
			return false;
		}
		if (!CapObject.EqualD(this.CenterNode, wid.CenterNode)) {
			return false;
		}
		// Integer fields are compared exactly; the doubles and vectors around them go through the
		// EqualD helpers.
		if ((this.OutputCode != wid.OutputCode) || (this.NX != wid.NX) || (this.NY != wid.NY)) {
			return false;
		}

		if (!this.CenterLocation.EqualD(wid.CenterLocation)) {
			return false;
		}
		if (!CapObject.EqualD(this.ThetaInDegFromX, wid.ThetaInDegFromX)) {
			return false;
		}

		if (!CapObject.EqualD(this.Height, wid.Height)) {
			return false;
		}
		if (!CapObject.EqualD(this.LengthA, wid.LengthA)) {
			return false;
		}
		if (!CapObject.EqualD(this.WidthB, wid.WidthB)) {
			return false;
		}
		if (!CapObject.EqualD(this.PhiInDeg, wid.PhiInDeg)) {
			return false;
		}
		if (!this.Gamma.EqualD(wid.Gamma)) {
			return false;
		}
		if (!this.CD.EqualD(wid.CD)) {
			return false;
		}
		if (!this.KI.EqualD(wid.KI)) {
			return false;
		}
		if (!this.FV.EqualD(wid.FV)) {
			return false;
		}
		if (!this.KS.EqualD(wid.KS)) {
			return false;
		}
		return true;
	}	//end method Equal0

	/// <summary>
	/// Unlike Equal, this skips the Entity Equals check and instead needs matching ObjectNumber and
	/// Id before the field comparison.
	/// </summary>
	public bool EqualForObjectsInTableOnly(HasName hn) {
		if (!(hn is WaveInDeck)) {
			return false;
		}
		WaveInDeck wid = (WaveInDeck)hn;
		if ((this.ObjectNumber != wid.ObjectNumber) || (this.Id != wid.Id)) {
			return false;
		}
		if (!this.Equal0(wid)) {
			return false;
		}
		return true;
	} //end method EqualForObjectsInTableOnly


	/// <summary>
	/// Counts entries from the start up to the first null, empty or "null" entry in any letter
	/// case; later entries are ignored. For {"N1", "N2", "", "N4"} it returns 2.
	/// </summary>
	public int NoOfValidNodes() {
		int i = 0;
		for (i = 0; i < this.Nodes.Length; i++) {
			if ((this.Nodes[i] == null) || "null".Equals(this.Nodes[i].ToLower()) || (this.Nodes[i].Equals(""))) {
				break;
			}
		}
		return i;
	} //end method NoOfValidNodes()



  } //end class WaveInDeck
} //end namespace com.solvetix.CapView.Objects
