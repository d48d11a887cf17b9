/*
 * Holds a nonlinear wave definition as an Entity: an irregular wave name, the time of the crest, a
 * regular wave period and height, and a stream function order that defaults to 9. Set copies the
 * base Entity part first and then the wave fields through SetWaveNonlinear, and both Set and
 * SetWaveNonlinear return early on null. Equality is built on EqualD: Equal adds an Equals check
 * in front of it, and EqualForObjectsInTableOnly adds type and Id checks.
 */
using System;
using System.IO;

using com.solvetix.Objects;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.Objects {
  public class WaveNonlinear : Entity {
    public string IrregularWaveName = null;      //Name of irregular wave specified to calculate wave crest kinematics
    public double PeakOccrringTime = 0.0;     //Time at wave crest occurs
    public double RegularWavePeriod = 0.0;    //Wave Period
    public double RegularWaveHeight = 0.0;    //Wave Height
    public int NOrderSF = 9;    //Order of Stream Function 
    
    public WaveNonlinear() {
    }

    /// <summary>
    /// With a null source, SetWaveNonlinear returns at once, so only the base constructor and the
    /// field initializers apply.
    /// </summary>
    public WaveNonlinear(WaveNonlinear w):base((Entity)w) {
      this.SetWaveNonlinear(w);
    }

    public double GetPeriod() {
      return this.RegularWavePeriod;
    } //end of method GetPeriod()

    /// <summary>
    /// Null is rejected before base.Set is reached; the wave fields are copied only when the object
    /// is a WaveNonlinear.
    /// </summary>
    public override void Set(object o) {
      if (o == null) {
        return;
      }
      base.Set(o);
      if (o is WaveNonlinear) {
        this.SetWaveNonlinear((WaveNonlinear)o);
      }
    } //end of method Set()

    public void SetWaveNonlinear(WaveNonlinear w) {
      if (w == null) {
        return;
      }
      this.IrregularWaveName = w.IrregularWaveName;
      this.PeakOccrringTime = w.PeakOccrringTime;
      this.RegularWavePeriod = w.RegularWavePeriod;
      this.RegularWaveHeight = w.RegularWaveHeight;
      this.NOrderSF = w.NOrderSF;
    } //end of method SetWaveNonlinear()

    public void SetDefaults() {
			base.SetDefaults();
      this.IrregularWaveName = null;
      this.PeakOccrringTime = 0.0;
      this.RegularWavePeriod = 0.0;
      this.RegularWaveHeight = 0.0;
      this.NOrderSF = 9;
		}
		
    public bool Equal(WaveNonlinear w) {
			if (!this.Equals(w)) {
				return false;
			}
			return this.EqualD(w);
		}

    /// <summary>
    /// Compares Name, the order, the three doubles through CapObject.EqualD, and the irregular wave
    /// name; Id is not part of this comparison.
    /// </summary>
    public bool EqualD(WaveNonlinear w) {
			if (!CapObject.EqualD(this.Name, w.Name)) {
				return false;
			}
      if (this.NOrderSF != w.NOrderSF) {
        return false;
      }
      if (!CapObject.EqualD(this.PeakOccrringTime, w.PeakOccrringTime)) {
				return false;
			}
      if (!CapObject.EqualD(this.RegularWavePeriod, w.RegularWavePeriod)) {
        return false;
      }
      if (!CapObject.EqualD(this.RegularWaveHeight, w.RegularWaveHeight)) {
        return false;
      }
      if (!CapObject.EqualD(this.IrregularWaveName, w.IrregularWaveName)) {
        return false;
      }
			return true;
		} //end of method EqualD()
		
		public bool EqualForObjectsInTableOnly(HasName hn) {
			if (!(hn is WaveNonlinear)) {
				return false;
			}
			WaveNonlinear w = (WaveNonlinear)hn;
			if (this.Id != w.Id) {
				return false;
			}
			return this.EqualD(w);
		} //end of method EqualForObjectsInTableOnly()


    public double GetCrestTime() {
      return this.PeakOccrringTime;
    }

  } //end class WaveNonlinear
} //end namespace com.solvetix.CapView.Objects
