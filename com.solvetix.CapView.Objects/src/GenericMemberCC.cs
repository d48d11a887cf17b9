/*
 * Holds six ratio settings for a generic member, each with a public default constant, plus a name
 * inherited from HasName. Values arrive by copying another instance, by parsing a string row in
 * SetAll, or through per-field setters that turn a zero into that field's default. IsAllDefault
 * tests exact equality with the constants, while EqualUnderDisplay compares the six values through
 * ObjectUtil.EqualUnderDisplay and leaves the name out. SetToDefaults restores the six values and
 * keeps the name.
 */
using com.solvetix.Objects;

namespace com.solvetix.CapView.Objects
{
    public class GenericMemberCC : HasName
    {
        public const double An2AgDEF = 1.0;
        public const double Ae2AgDEF = 0.75;
        public const double Fu2FyDEF = 1.4;
        public const double LbOverLDEF = 1.0;
        /// <summary>
        /// CbF1d1 and LvOverL default to zero, so their setters keep a zero as it is rather than
        /// swapping in another value.
        /// </summary>
        public const double CbF1d1DEF = 0;
        public double CbF1d1 = 0;
        public const double LvOverLDEF = 0;
        public double LvOverL = 0;

        public double An2Ag = An2AgDEF;
        public double Ae2Ag = Ae2AgDEF;
        public double Fu2Fy = Fu2FyDEF;
        public double LbOverL = LbOverLDEF;

        public GenericMemberCC()
        {
        }
       public GenericMemberCC(string name)
        {
            this.Name = name;
        }

        public GenericMemberCC(GenericMemberCC gmc)
        {
            SetBasic(gmc);
        }

        /// <summary>
        /// Copies the name and all six values; a null argument throws when its Name is read.
        /// </summary>
        public void SetBasic(GenericMemberCC gmc)
        {
            this.Name = gmc.Name;
            this.An2Ag = gmc.An2Ag;
            this.Ae2Ag = gmc.Ae2Ag;
            this.Fu2Fy = gmc.Fu2Fy;
            this.LbOverL = gmc.LbOverL;
            this.CbF1d1 = gmc.CbF1d1;
            this.LvOverL = gmc.LvOverL;
        }

        /// <summary>
        /// Uses exact double equality, so 0.7500001 for Ae2Ag already counts as not default; the
        /// name is not checked.
        /// </summary>
        public bool IsAllDefault()
        {
            return An2Ag == GenericMemberCC.An2AgDEF &&
                Ae2Ag == GenericMemberCC.Ae2AgDEF &&
                Fu2Fy == GenericMemberCC.Fu2FyDEF &&
                LbOverL == GenericMemberCC.LbOverLDEF &&
                CbF1d1 == GenericMemberCC.CbF1d1DEF &&
                LvOverL == GenericMemberCC.LvOverLDEF;
        }

        public GenericMemberCC(string[] strs)
        {
            SetAll(strs);
        }

        /// <summary>
        /// Element 0 is the name and is required, so an empty array throws; elements 1 to 6 are
        /// An2Ag, Ae2Ag, Fu2Fy, LbOverL, CbF1d1 and LvOverL, each optional by position. Values past
        /// the end of the row keep their current values rather than being reset, and each parsed
        /// value goes through its setter, so a zero becomes the default. Example: a three-element
        /// row sets the name, An2Ag and Ae2Ag, and the other four stay as they were.
        /// </summary>
        public void SetAll(string[] rowDataStr)
        {
            this.Name = rowDataStr[0];
            int length = rowDataStr.Length;
            if (length > 1)
            {
                SetAn2Ag(ObjectUtil.ToDouble(rowDataStr[1]));
            }
            if (length > 2)
            {
                SetAe2Ag(ObjectUtil.ToDouble(rowDataStr[2]));
            }
            if (length > 3)
            {
                SetFu2Fy(ObjectUtil.ToDouble(rowDataStr[3]));
            }
            if (length > 4)
            {
                SetLbOverL(ObjectUtil.ToDouble(rowDataStr[4]));
            }
            if (length > 5)
            {
                SetCbF1d1(ObjectUtil.ToDouble(rowDataStr[5]));
            }
            if (length > 6)
            {
                SetLvOverL(ObjectUtil.ToDouble(rowDataStr[6]));
            }
        }

        public void SetToDefaults()
        {
            this.An2Ag = An2AgDEF;
            this.Ae2Ag = Ae2AgDEF;
            this.Fu2Fy = Fu2FyDEF;
            this.LbOverL = LbOverLDEF;
            this.CbF1d1 = CbF1d1DEF;
            this.LvOverL = LvOverLDEF;
        }

        /// <summary>
        /// Parses with double.Parse under the current culture and stores the result as is, so
        /// unlike the double overload a zero is kept rather than replaced by 0.75; text that does
        /// not parse throws FormatException.
        /// </summary>
        public void SetAe2Ag(string d)
        {
            this.Ae2Ag =  double.Parse(d);
        }

        /// <summary>
        /// Returns false for null; otherwise stops at the first of the six values that
        /// ObjectUtil.EqualUnderDisplay reports as different.
        /// </summary>
        public bool EqualUnderDisplay(GenericMemberCC gmc)
        {
            if (gmc == null)
            {
                return false;
            }

            if (!ObjectUtil.EqualUnderDisplay(this.An2Ag, gmc.An2Ag))
            {
                return false;
            }

            if (!ObjectUtil.EqualUnderDisplay(this.Ae2Ag, gmc.Ae2Ag))
            {
                return false;
            }

            if (!ObjectUtil.EqualUnderDisplay(this.Fu2Fy, gmc.Fu2Fy))
            {
                return false;
            }

            if (!ObjectUtil.EqualUnderDisplay(this.LbOverL, gmc.LbOverL))
            {
                return false;
            }
            if (!ObjectUtil.EqualUnderDisplay(this.CbF1d1, gmc.CbF1d1))
            {
                return false;
            }
            if (!ObjectUtil.EqualUnderDisplay(this.LvOverL, gmc.LvOverL))
            {
                return false;
            }
            return true;
        }

        
        /// <summary>
        /// A zero is replaced by the default, so SetAn2Ag(0) stores 1.0 and SetAn2Ag(0.85) stores
        /// 0.85; the next four setters follow the same rule with their own defaults.
        /// </summary>
        public void SetAn2Ag(double vAn2Ag)
        {
            if (vAn2Ag == 0)
            {
                An2Ag = An2AgDEF;
            }
            else
            {
                An2Ag = vAn2Ag;
            }
        }
        public void SetAe2Ag(double vAe2Ag)
        {
            if (vAe2Ag == 0)
            {
                this.Ae2Ag = Ae2AgDEF;
            }
            else
            {
                this.Ae2Ag = vAe2Ag;
            }
        }

        public void SetFu2Fy(double vFu2Fy)
        {
            if (vFu2Fy == 0)
            {
                this.Fu2Fy = Fu2FyDEF;
            }
            else
            {
                this.Fu2Fy = vFu2Fy;
            }
        }

        public void SetLbOverL(double vLbOverL)
        {
            if (vLbOverL == 0)
            {
                this.LbOverL = LbOverLDEF;
            }
            else
            {
                this.LbOverL = vLbOverL;
            }
        }
        public void SetCbF1d1(double vCbF1d1)
        {
            if (vCbF1d1 == 0)
            {
                this.CbF1d1 = 0;
            }
            else
            {
                CbF1d1 = vCbF1d1;
            }
        }
        public void SetLvOverL(double vLvOverL)
        {
            if (vLvOverL == 0)
            {
                this.LvOverL = LvOverLDEF;
            }
            else
            {
                LvOverL = vLvOverL;
            }
        }
    }
}
