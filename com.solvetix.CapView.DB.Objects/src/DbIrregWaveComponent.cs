/*
 * Keeps the irregular-sea wave components in one static sorted list that every instance shares,
 * with Spectrum as the current record the inherited Get, Add and Delete calls reach through ODr.
 * Components belong to a sea by name prefix. Delete(string) removes every component whose name
 * starts with the sea's dashed name. Replace clears a sea's components that way, then adds the
 * sea's current WaveComps in order. The static change flags are passed by reference to the base
 * helpers, so all instances share one changed state.
 */
using System;
using System.Data;
using System.Collections;
using com.solvetix.UtilG;
using com.solvetix.CapView.Objects;

namespace  com.solvetix.CapView.DB.Objects
{
    public class DbIrregWaveComponent : DbListHasName
    {
        /// <summary>
        /// Static, so every instance and both Delete and Replace see the same sorted list, and a
        /// list set through SetList replaces it for all of them.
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
            return new DrIrregWaveComponent((IrregWaveComponent)(DrIrregWaveComponent)obj);
        }
        public override Object NewObject(DataRow dr)
        {
            return new DrIrregWaveComponent(dr);
        }
        public override Object NewObject(string[] dr)
        {
            return new DrIrregWaveComponent(dr);
        }
        public DrIrregWaveComponent Spectrum = new DrIrregWaveComponent();
        public static void Initialization()
        {    
        }
        /// <summary>
        /// This static pair is handed by reference to SetIsDataChanged0 and read by
        /// GetIsDataChanged0, so the changed state belongs to the class, not to one instance.
        /// </summary>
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
            return DrIrregWaveComponent.DbColumnNames;
        }
        public override Object ODr
        {
            get
            {
                return Spectrum;
            }
            set
            {
                this.Spectrum = (DrIrregWaveComponent)value;
            }
        }
        /// <summary>
        /// Keeps Name in step with the record, so later base calls that look up by Name address
        /// this component.
        /// </summary>
        public void SetIrregWaveComponent(DrIrregWaveComponent sp)
        {
            this.Spectrum = sp;
            Name = Spectrum.Name;
        }
        public DbIrregWaveComponent(): base()
        {
        }
        public DbIrregWaveComponent(string name): base(name)
        {
        }
        public DbIrregWaveComponent(DataRow dr) :
            base(dr)
        {
        }
        public override bool Delete(string irregSeaName)
        {
            irregSeaName = GetNameWithDash(irregSeaName);
            // Names are copied out first, so the deletions below don't run while the list's values
            // are being enumerated. A sea with no matching components still returns true.
            ArrayList nameList = new ArrayList();
            IList vlist = List.GetValueList();
            foreach(DrIrregWaveComponent drWaveComp in vlist)
            {
                nameList.Add(drWaveComp.Name);
            }
            foreach (string name in nameList)
            {
                // Matching is by prefix only. The first failed Delete returns false, and earlier
                // deletions stay done.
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
                ArrayList wCompList = irrSea.WaveComps;
                int n = wCompList.Count;
                FrmStatusReport progress = null;
                // The status form appears only for more than 500 components. With 500 there is no
                // form, and with 501 it is stepped 501 times.
                if (n > 500)
                {
                    progress = new FrmStatusReport("Peplacing data ...", n);
                }
                for (int i = 0; i < n; i++)
                {
                    IrregWaveComponent wComp = (IrregWaveComponent)wCompList[i];
                    // An unnamed component gets a name built from the sea's dashed name and its
                    // index i, and that name is written back onto the caller's component object.
                    if (wComp.Name == null)
                    {
                        wComp.Name = GetNameAppended3DigitsInteger(irrSeaName, i);
                    }
                    // On the first failed Add the loop stops and the method returns false.
                    // Components already added stay in the list, and the form is still closed
                    // below.
                    if (!Add(new DrIrregWaveComponent(wComp)))
                    {
                        status = false;
                        break;
                    }
                    if (progress != null)
                    {
                        progress.Next();
                    }
                }
                if (progress != null)
                {
                    progress.Exit();
                }
            }
            return status; 
        }
    }
}
