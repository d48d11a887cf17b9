/*
 * Keeps eight float factors plus an angle, ThetaSCF. It offers whole-set operations on the eight
 * factors: copy, fill, pairwise averaging, a floor, scaling, addition, a running maximum,
 * comparison, and binary read and write. Each operation treats all eight factors alike. Only Set
 * and EqualD also cover ThetaSCF.
 */
using System.IO;

using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class Scf : CapObject
    {
                   // Baseline     with SCF            SCF Factor on Pc
        public float saib = 1.5F ; //   15=5.0/0.2/1.5
        /// <summary>
        /// Each of the eight factors starts at 1.5, and ThetaSCF starts at 0.
        /// </summary>
        public float saob = 1.5F ; //   15=5.0/0.2/1.5
        public float sbib = 1.5F ; //   25=5.0/0.5/1.5
        public float sbob = 1.5F ; //   25=5.0/0.5/1.5
        public float saic = 1.5F ; //    5
        public float saoc = 1.5F ; //    5
        public float sbic = 1.5F ; //   12
        public float sboc = 1.5F ; //   12

        public float ThetaSCF; // 0 Degree = Axial, 90 = Hoop

        public Scf( )
        {

        }
        
        public Scf(Scf scf)
        {
            // The copy constructor takes all nine values, ThetaSCF included.
            Set(scf);
        }

        public void Set(Scf scf)
        {
            saib  = scf.saib;
            saob  = scf.saob;
            sbib  = scf.sbib;
            sbob  = scf.sbob;
            saic  = scf.saic;
            saoc  = scf.saoc;
            sbic  = scf.sbic;
            sboc  = scf.sboc;
            ThetaSCF = scf.ThetaSCF;
        }


        public void SetAllTo(float scfConstant )
        {
            // ThetaSCF keeps its value.
            saib  = scfConstant;
            saob  = scfConstant;
            sbib  = scfConstant;
            sbob  = scfConstant;
            saic  = scfConstant;
            saoc  = scfConstant;
            sbic  = scfConstant;
            sboc  = scfConstant;
        }

        public void Set45deg(Scf scf)
        {
            // Each pair (saib with saob, sbib with sbob, saic with saoc, sbic with sboc) is
            // replaced in both members by the average of the source pair, so saib 2 and saob 4
            // give 3 for both. Passing this object itself also works, since each pair's average is
            // computed before either member is written. ThetaSCF is not changed.
            saib = scf.saib * 0.5F + scf.saob * 0.5F;
            saob = saib;
            sbib = scf.sbib * 0.5F + scf.sbob * 0.5F;
            sbob = sbib;
            saic = scf.saic * 0.5F + scf.saoc * 0.5F;
            saoc = saic;
            sbic = scf.sbic * 0.5F + scf.sboc * 0.5F;
            sboc = sbic;
        }

        //------------------------------------------------------------------
        public void SetMinTo(float scfFmin)
        {
            // Raises any factor below scfFmin to scfFmin and leaves larger ones alone. With a
            // floor of 2.0, 1.5 becomes 2.0 and 3.0 stays.
            if( saib < scfFmin )
                saib = scfFmin;
            if( saob < scfFmin )
                saob = scfFmin;
            if( sbib < scfFmin )
                sbib = scfFmin;
            if( sbob < scfFmin )
                sbob = scfFmin; 
            if( saic < scfFmin )
                saic = scfFmin;
            if( saoc < scfFmin )
                saoc = scfFmin;
            if( sbic < scfFmin )
                sbic = scfFmin;
            if( sboc < scfFmin )
                sboc = scfFmin;
        }

        public void MultipliedBy(float sf)
        {
            saib *= sf;
            saob *= sf;
            sbib *= sf;
            sbob *= sf;
            saic *= sf;
            saoc *= sf;
            sbic *= sf;
            sboc *= sf;
        }

        public void AddBy(Scf scf)
        {
            saib += scf.saib;
            saob += scf.saob;
            sbib += scf.sbib;
            sbob += scf.sbob;
            saic += scf.saic;
            saoc += scf.saoc;
            sbic += scf.sbic;
            sboc += scf.sboc;
        }

        public bool SetWithMax(Scf scf )
        {
            bool updated = false;

            // Every factor becomes the larger of its own value and scf's value. The result is true
            // if at least one factor was raised. ThetaSCF is not part of this.
            Update(ref this.saib, scf.saib, ref updated);
            Update(ref this.saob, scf.saob, ref updated);
            Update(ref this.sbib, scf.sbib, ref updated);
            Update(ref this.sbob, scf.sbob, ref updated);

            Update(ref this.saic, scf.saic, ref updated);
            Update(ref this.saoc, scf.saoc, ref updated);
            Update(ref this.sbic, scf.sbic, ref updated);
            Update(ref this.sboc, scf.sboc, ref updated);

            return updated;
        }

        public static void Update(ref float saib, float scfsaib , ref bool updated)
        {
            // Equal or larger current values are kept and do not set the flag. The flag is never
            // reset here, so one raise among several calls keeps it true.
            if( saib >= scfsaib)
            {
                return;
            }

            saib = scfsaib;
            updated = true; 
        }

        public bool EqualD(Scf scf)
        {
            // All nine values, ThetaSCF included, must match under ObjectUtil.EqualUnderDisplay.
            if (ObjectUtil.EqualUnderDisplay(this.saib, scf.saib) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.saob, scf.saob) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.sbib, scf.sbib) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.sbob, scf.sbob) == false)
            {
                return false;
            }


            if (ObjectUtil.EqualUnderDisplay(this.saic, scf.saic) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.saoc, scf.saoc) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.sbic, scf.sbic) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.sboc, scf.sboc) == false)
            {
                return false;
            }

            if (ObjectUtil.EqualUnderDisplay(this.ThetaSCF, scf.ThetaSCF) == false)
            {
                return false;
            }

            return true;
        }

        public void Read(BinaryReader br)
        {
           // Reads eight 4-byte floats in the same order Write emits them. ThetaSCF is neither
           // read nor written, so it keeps its current value.
           saib = br.ReadSingle() ;
           saob = br.ReadSingle() ;
           sbib = br.ReadSingle() ;
           sbob = br.ReadSingle() ;
           saic = br.ReadSingle() ;
           saoc = br.ReadSingle() ;
            sbic = br.ReadSingle() ;
           sboc = br.ReadSingle() ;
        }

        public void Write(BinaryWriter writeScfTvV)
        {
            writeScfTvV.Write(saib);
            writeScfTvV.Write(saob);
            writeScfTvV.Write(sbib);

            writeScfTvV.Write(sbob);
            writeScfTvV.Write(saic);
            writeScfTvV.Write(saoc);

            writeScfTvV.Write(sbic);
            writeScfTvV.Write(sboc);

        }
    }/// End of Scf Class
}
