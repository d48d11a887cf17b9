/*
 * Keeps the user-defined spectra of irregular seas in one static sorted list that every instance
 * shares, with Spectrum as the current record reached through ODr. Spectra belong to a sea by name
 * prefix, and Delete(string) removes each match. Replace clears a sea's spectra that way, then
 * adds the entries of its UserSpectra list in order. The change flags are static and shared across
 * instances.
 */
using System;
using System.Data;
using System.Collections;
using com.solvetix.CapView.Objects;

namespace  com.solvetix.CapView.DB.Objects
{
    public class DbIrregWaveSpectra : DbListHasName
    {
        /// <summary>
        /// Static, so a list set through SetList is seen by every instance.
        /// </summary>
        static public System.Collections.SortedList List = new System.Collections.SortedList();
        public override SortedList GetList()
        {
            return List;
        }
        public override void SetList(SortedList list)
        {
            List = list;
        }
        public override Object NewObject(Object obj)
        {
            return new DrIrregWaveSpectra((IrregWaveSpectra)(DrIrregWaveSpectra)obj);
        }
        public override Object NewObject(DataRow dr)
        {
            return new DrIrregWaveSpectra(dr);
        }
        public override Object NewObject(string[] dr)
        {
            return new DrIrregWaveSpectra(dr);
        }
        public DrIrregWaveSpectra Spectrum = new DrIrregWaveSpectra();
        public static void Initialization()
        {    
        }
        public static bool IsDataChanged = false;
        public static bool IsDataChangedBk = false;

        public override void SetIsDataChanged(bool flag)
        {
            SetIsDataChanged0(ref IsDataChanged, ref IsDataChangedBk, flag);
        }
        public override bool GetIsDataChanged()
        {
            return GetIsDataChanged0(IsDataChanged, IsDataChangedBk);
        }
        public override String[] GetDbColumnNames()
        {
            return DrIrregWaveSpectra.DbColumnNames;
        }
        public override Object ODr
        {
            get
            {
                return Spectrum;
            }
            set
            {
                this.Spectrum = (DrIrregWaveSpectra)value;
            }
        }
        /// <summary>
        /// Sets Name along with the record, so the next inherited call that looks up by name
        /// targets this spectrum.
        /// </summary>
        public void SetIrregWaveSpectra(DrIrregWaveSpectra sp)
        {
            this.Spectrum = sp;
            Name = Spectrum.Name;
        }
        public DbIrregWaveSpectra(): base()
        {
        }
        public DbIrregWaveSpectra(string name): base(name)
        {
        }
        public DbIrregWaveSpectra(DataRow dr) :
            base(dr)
        {
        }
        public override bool Delete(string irregSeaName)
        {
            irregSeaName = GetNameWithDash(irregSeaName);
            // Names are collected before any deletion, so the list isn't changed while its values
            // are enumerated. Only names that start with the dashed sea name are removed, and the
            // first failed Delete returns false with earlier removals kept.
            ArrayList nameList = new ArrayList();
            IList vlist = List.GetValueList();
            foreach(DrIrregWaveSpectra drWaveSp in vlist)
            {
                nameList.Add(drWaveSp.Name);
            }
            foreach (string name in nameList)
            {
                if (name.StartsWith(irregSeaName))
                {
                    if (Get(name))
                    {
                        if (!Delete()) return false;
                    }
                }
            }
            return true;
        }
        public bool Replace(IrregularSea irrSea)
        {
            string irrSeaName = GetNameWithDash(irrSea.Name);
            bool status = Delete(irrSeaName);
            if(status)
            {
                ArrayList wCompList = irrSea.UserSpectra;
                int n = wCompList.Count;
                // Unlike the component list, this loop shows no progress form. A spectrum with no
                // name is named from the sea's dashed name and index i, and that name is written
                // back onto the caller's object.
                for (int i = 0; i < n; i++)
                {
                    IrregWaveSpectra wSpectrum = (IrregWaveSpectra)wCompList[i];
                    if (wSpectrum.Name == null)
                    {
                        wSpectrum.Name = GetNameAppended3DigitsInteger(irrSeaName, i);
                    }
                    // Stops at the first failed Add and returns false. Spectra added before it
                    // remain in the list.
                    if (!Add(new DrIrregWaveSpectra(wSpectrum)))
                    {
                        status = false;
                        break;
                    }
                }
            }
            return status; 
        }
    }
}
