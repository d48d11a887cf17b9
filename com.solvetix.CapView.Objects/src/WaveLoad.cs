/*
 * Defines wave load coefficients and wave load settings. WaveLoadCoeffs holds four coefficients
 * and reads or writes them as four binary doubles. WaveLoadCoeffsAPI pairs a Smooth set and a
 * Rough set with their own defaults and serializes Smooth then Rough, so its record is eight
 * doubles. WaveLoad is an Entity that carries a wave type, four option flags, a ramp time and a
 * kinematic scale factor; it supports copying, equality variants built on Equal1, and a linear
 * ramp factor for loads over time.
 */
using System;
using System.IO;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects {
  //Wave Load Coefficient by Component
  public class WaveLoadCoeffs:CapObject {
    public double Drag;   //Drag coefficient normal to the member
    public double DragTangential;   //Drag coefficient tangential to the member
    public double Inertia;    //Inertia coefficient
    public double AddedMass;  //Added mass coefficient

    /// <summary>
    /// All four coefficients default to zero; only WaveLoadCoeffsAPI supplies non-zero starting
    /// values.
    /// </summary>
    public void SetDefaults() {
      this.Drag = 0.0;
      this.DragTangential = 0.0;
      this.Inertia = 0.0;
      this.AddedMass = 0.0;
    }
		
		public WaveLoadCoeffs() {
      this.SetDefaults();
    }

    /// <summary>
    /// A null source leaves all four coefficients at zero through SetDefaults.
    /// </summary>
    public WaveLoadCoeffs(WaveLoadCoeffs wlCoeffs) {
      if (wlCoeffs != null) {
        this.SetWaveLoadCoeffs(wlCoeffs);
      }
      else {
        this.SetDefaults();
      }
      return;
    }

    /// <summary>
    /// The source must be non-null; the copy constructor checks this, and WaveLoadCoeffsAPI.Set
    /// passes its own Smooth and Rough.
    /// </summary>
    public void SetWaveLoadCoeffs(WaveLoadCoeffs wlCoeffs) {
      this.Drag = wlCoeffs.Drag;
      this.DragTangential = wlCoeffs.DragTangential;
      this.Inertia = wlCoeffs.Inertia;
      this.AddedMass = wlCoeffs.AddedMass;
    }

    public WaveLoadCoeffs(double drag, double dragTangential, double inertia, double addedMass) {
      this.Drag = drag;
      this.DragTangential = dragTangential;
      this.Inertia = inertia;
      this.AddedMass = addedMass;
    }

    public WaveLoadCoeffs(object drag, object dragTangential, object inertia, object addedMass) {
      this.Drag = ObjectUtil.ToDouble(drag);
      this.DragTangential = ObjectUtil.ToDouble(dragTangential);
      this.Inertia = ObjectUtil.ToDouble(inertia);
      this.AddedMass = ObjectUtil.ToDouble(addedMass);
    }

    /// <summary>
    /// Compares all four coefficients through CapObject.EqualD; Equal below uses exact == instead.
    /// </summary>
    public bool EqualD(WaveLoadCoeffs coeffs) {
      return CapObject.EqualD(this.Drag, coeffs.Drag) && CapObject.EqualD(this.DragTangential, coeffs.DragTangential) &&
        CapObject.EqualD(this.Inertia, coeffs.Inertia) && CapObject.EqualD(this.AddedMass, coeffs.AddedMass);
    }

    public bool Equal(WaveLoadCoeffs coeffs) {
      return (this.Drag == coeffs.Drag) && (this.DragTangential == coeffs.DragTangential) && (this.Inertia == coeffs.Inertia) && (this.AddedMass == coeffs.AddedMass);
    }

    /// <summary>
    /// Reads the four values in the same order Write stores them (Drag, DragTangential, Inertia,
    /// AddedMass), 32 bytes in all. It always returns true, so a short stream shows up as an
    /// exception from BinaryReader rather than as false.
    /// </summary>
    public bool Read(BinaryReader inFile) {
      this.Drag = inFile.ReadDouble();
      this.DragTangential = inFile.ReadDouble();
      this.Inertia = inFile.ReadDouble();
      this.AddedMass = inFile.ReadDouble();
      return true;
    }

    public bool Write(BinaryWriter outFile) {
      outFile.Write(this.Drag);
      outFile.Write(this.DragTangential);
      outFile.Write(this.Inertia);
      outFile.Write(this.AddedMass);
      return true;
    }
  }

  /// <summary> Wave load coefficients for smooth and rough members.
  /// </summary>
  public class WaveLoadCoeffsAPI:CapObject {
    public WaveLoadCoeffs Smooth = new WaveLoadCoeffs();
    public WaveLoadCoeffs Rough = new WaveLoadCoeffs();

		public WaveLoadCoeffsAPI() {
      this.SetDefaults();
    }

    /// <summary>
    /// A null source falls back to SetDefaults; otherwise the values are copied into this object's
    /// own Smooth and Rough instances.
    /// </summary>
    public WaveLoadCoeffsAPI(WaveLoadCoeffsAPI wlc) {
      if (wlc != null) {
        this.Set(wlc);
      }
      else {
        this.SetDefaults();
      }
      return;
    }

    public void Set(WaveLoadCoeffsAPI wlc) {
      this.Smooth.SetWaveLoadCoeffs(wlc.Smooth);
      this.Rough.SetWaveLoadCoeffs(wlc.Rough);
    }

    /// <summary>
    /// Smooth members default to drag 0.65 and inertia 1.6, and rough members to drag 1.05 and
    /// inertia 1.2; both use zero tangential drag and added mass 1.0.
    /// </summary>
    public void SetDefaults() {
      this.Smooth.Drag = 0.65;
      this.Smooth.DragTangential = 0.0;
      this.Smooth.Inertia = 1.6;
      this.Smooth.AddedMass = 1.0;
      
      this.Rough.Drag = 1.05;
      this.Rough.DragTangential = 0.0;
      this.Rough.Inertia = 1.2;
      this.Rough.AddedMass = 1.0;
    }

    public bool EqualD(WaveLoadCoeffsAPI coeffs) {
      return this.Smooth.EqualD(coeffs.Smooth) && this.Rough.EqualD(coeffs.Rough);
    }

    public bool Equal(WaveLoadCoeffsAPI coeffs) {
      return this.Smooth.Equal(coeffs.Smooth) && this.Rough.Equal(coeffs.Rough);
    }

    /// <summary>
    /// Smooth is read before Rough, matching Write; because both Read calls return true, the result
    /// is true unless an exception is thrown.
    /// </summary>
    public bool Read(BinaryReader inFile) {
      if (this.Smooth.Read(inFile) && this.Rough.Read(inFile)) {
        return true;
      }
      else {
        return false;
      }
    }

    public bool Write(BinaryWriter outFile) {
      if (this.Smooth.Write(outFile) && this.Rough.Write(outFile)) {
        return true;
      }
      else {
        return false;
      }
    }
  }


  public class WaveLoad:Entity {
    // Wave Types 
    public int WaveType = 1;

    public bool IsCurrentCombined = false;                 //Current combination is false by default
    public bool UseLargeDisp = true;                     //Large displacement is true by default
    public bool UseRelVelocity = true;                   //Relative velocity is true by default
    public bool UseVarAddedMass = false;                 //Variable added mass is false by default

    //Various addtional option for user:
    public double RampTime = 0.0;                   //This parameter denotes the time for wave loads to ramped up 
    public double KinematicSF = 1.0;                //Kinematic scaling factor

		/// <summary>
		/// Does not call SetDefaults; the field initializers give the same option values that
		/// SetDefaults assigns.
		/// </summary>
		public WaveLoad() {
		}

    /// <summary>
    /// A null source leaves the field initializer values in place.
    /// </summary>
    public WaveLoad(WaveLoad w):base((Entity)w) {
      if (w != null) {
        this.SetWaveLoad(w);
      }
    }

    public override void Set(object o) {
      base.Set(o);
      if (o is WaveLoad) {
        this.SetWaveLoad((WaveLoad)o);
      }
    }

    public void SetWaveLoad(WaveLoad w) {
      this.WaveType = w.WaveType;
      this.IsCurrentCombined = w.IsCurrentCombined;
      this.UseLargeDisp = w.UseLargeDisp;
      this.UseRelVelocity = w.UseRelVelocity;
      this.UseVarAddedMass = w.UseVarAddedMass;
      this.RampTime = w.RampTime;
      this.KinematicSF = w.KinematicSF;
    }

    public void SetDefaults() {
			base.SetDefaults();
      this.WaveType = 1;
      this.IsCurrentCombined = false;
      this.UseLargeDisp = true;
      this.UseRelVelocity = true;
      this.UseVarAddedMass = false;
      this.RampTime = 0.0;
      this.KinematicSF = 1.0;
    }

    /// <summary>
    /// Needs Equals on the two objects and then the option comparison in Equal1; unlike Equal, it
    /// does not compare Id.
    /// </summary>
    public bool EqualD(WaveLoad w) {
			if (!this.Equals(w)) {
				return false;
			}
			if (!this.Equal1(w)) {
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Matches on type and Id first, then on Name and every option in Equal1.
		/// </summary>
		public override bool Equal(HasName n1) {
      if (!(n1 is WaveLoad)) {
        return false;
      }
      WaveLoad w = (WaveLoad)n1;
      if (this.Id != w.Id) {
        return false;
      }
      if (!this.Equal1(w)) {
				return false;
			}
			return true;
		}

    private bool Equal1(WaveLoad w) {
      if (!CapObject.EqualD(this.Name, w.Name)) {
        return false;
      }
      if ((this.WaveType != w.WaveType) ||
          (this.IsCurrentCombined != w.IsCurrentCombined) ||
          (this.UseLargeDisp != w.UseLargeDisp) ||
          (this.UseRelVelocity != w.UseRelVelocity) ||
          (this.UseVarAddedMass != w.UseVarAddedMass)) {
        return false;
      }
      if (!CapObject.EqualD(this.RampTime, w.RampTime)) {
        return false;
      }

      if (!CapObject.EqualD(this.KinematicSF, w.KinematicSF)) {
        return false;
      }
      return true;
		}

    /// <summary>
    /// Its type and Id checks repeat those in Equal, so the result is the same as Equal.
    /// </summary>
    public bool EqualForObjectsInTableOnly(HasName hn) {
      if (!(hn is WaveLoad)) {
        return false;
      }
      WaveLoad w = (WaveLoad)hn;
      if (this.Id != w.Id) {
        return false;
      }
      return this.Equal(w);
		}
    /// <summary>
    /// Scales loads linearly from 0 at time 0 to 1 at RampTime; with RampTime 10 and time 2.5 it
    /// returns 0.25. A non-positive RampTime, a negative time, or any time at or past RampTime
    /// gives 1.0, so no ramp is applied.
    /// </summary>
    public double GetRampFactor(double currentTime) {
      if ((this.RampTime <= 0) || (currentTime >= this.RampTime) || (currentTime < 0)) {
        return 1.0;
      }
      else {
        return (currentTime / this.RampTime);
      }
    }

	} //end class WaveLoad

} //end namespace com.solvetix.CapView.Objects
