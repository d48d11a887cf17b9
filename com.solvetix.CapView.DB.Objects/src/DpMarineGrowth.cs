/*
 * Holds a marine growth thickness profile as a SortedList from depth to thickness, so entries stay
 * in ascending depth order with unique depths. Constructors build it from a comma-separated
 * string, from parallel arrays, or from a flat depth/thickness array converted to database units;
 * Get interpolates thickness at an elevation and ToString writes the pairs back out.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;

namespace com.solvetix.CapView.DB.Objects
{
	/// <summary>
	/// Summary description for DpMarineGrowth.
	/// </summary>
	public class DpMarineGrowth
	{
		protected com.solvetix.UtilG.UnitSystem Unit=new com.solvetix.UtilG.UnitSystem(com.solvetix.UtilG.GS.GetString(com.solvetix.CapView.Util.CapPropList.UNIT_SYSTEM));
		public SortedList Profile=new SortedList(); // Key= depth, Value= thinkness
		public DpMarineGrowth() {
		}
		public DpMarineGrowth(SortedList profile) {
			this.Profile=profile;
		}
		/// <summary>
		/// Shares the SortedList of mg instead of copying it, so edits through either object show
		/// in both.
		/// </summary>
		public DpMarineGrowth(DpMarineGrowth mg) {
			this.Profile=mg.Profile;
		}
		public DpMarineGrowth(string profile) {
			this.Profile.Clear();
			if(profile==null) {
				return;
			}

			// Values are taken as depth, thickness pairs; an odd trailing value is ignored, and a
			// bad number stops parsing with a message while keeping the pairs already added. No
			// unit conversion is applied here.
			string[] depAndt=StringUtil.Split(profile,',');
			int dn=depAndt==null?0:depAndt.Length;
			if(depAndt!=null && dn>0) {
				int index=0;
				try {
					for(int i=0;i<dn/2;i++) {
						this.Profile.Add(double.Parse(depAndt[index]),double.Parse(depAndt[index+1]));
						index=index+2;
					}
				}
				catch {
					MessageBox.Show("Bad marine growth profile data: "+profile);
				}
			}
		}
		/// <summary>
		/// Keeps only the leading run of non-increasing depths: for depths {0,-10,-20,5} it adds 0,
		/// -10 and -20 and stops at 5. A repeated depth makes SortedList.Add throw.
		/// </summary>
		public DpMarineGrowth(double[] depth,double[] growth) {
			this.Profile.Clear();
			int n=depth==null?0:depth.Length;
			double startingZ=n>0?depth[0]:0;
			for(int i=0;i<n;i++) {
				if(startingZ<depth[i]) {
					break;
				}
				this.Profile.Add(depth[i],growth[i]);
				startingZ=depth[i];
			}
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="data">{depth0,thickness0,depth1,thickness1,...,depthn,thicknessn}</param>
		public DpMarineGrowth(double[] data) {
			this.Profile.Clear();
			int index=0;
			for(int i=0;i<data.Length/2;i++) {
				int indexP1=index+1;
				// Depth and thickness are both converted to database length units; a depth already
				// present is skipped with a message.
				double depth=this.Unit.ToDbLength(data[index]);
				if(this.Profile.Contains(depth)) {
					MessageUtil.BadData("Skip the marine growth definition that at the depth already defined at "+depth.ToString()+" ft.");
					index=index+2;
					continue;
				}
				this.Profile.Add(depth,this.Unit.ToDbLength(data[indexP1]));
				index=index+2;
			}
		}
		public bool IsNotZero()  {
			if(this.Profile.Count==0) return false;
			foreach(double thickness in this.Profile.GetValueList()) {
				if(thickness!=0) return true;
			}
			return false;
		}
		/// <summary>
		///                       
		///          /|\          
		///       t0 | |    t1    
		///          | |   __.    
		///          | |. `        
		///          |/`           
		///        d0. _ _ _      
		///           `       `   
		/// </summary>
		/// <param name="elevation"></param>
		public double Get(double elevation) {
			// Finds the first depth above elevation and interpolates linearly from the entry below
			// it: with -100→0.1 and -50→0.05, elevation -75 gives 0.1+(-0.05/50)*25 = 0.075.
			// Elevations below the lowest depth, or at or above the highest, return 0.
			double t=0.0;
			for(int i=0;i<this.Profile.Count;i++) {
				double z1=(double)this.Profile.GetKey(i);
				if(elevation<z1) {
					if(i>0) {
						double z0=(double)this.Profile.GetKey(i-1);
						double t1=(double)this.Profile.GetByIndex(i);
						double t0=(double)this.Profile.GetByIndex(i-1);
						if(z0==z1) {
							t=(t1+t0)/2;
							break;
						}
						else {
							t=t0+(t1-t0)/(z1-z0)*(elevation-z0);
							break;
						}
					}
					else {
						break;
					}
				}
			}
			return t;
		}
		/// <summary>
		/// Get the top elevation.
		/// </summary>
		public double GetTopElevation() {
			if(this.Profile.Count>0) {
				return (double)this.Profile.GetKey(this.Profile.Count-1);
			}
			else {
				return 0;
			}
		}
		/// <summary>
		/// Get the bottom elevation.
		/// </summary>
		public double GetBottomElevation() {
			if(this.Profile.Count>0) {
				return (double)this.Profile.GetKey(0);
			}
			else {
				return 0;
			}
		}
		/// <summary>
		/// Writes d0,t0,d1,t1 with the separator between every value, which matches the string
		/// constructor when the separator is a comma; an empty profile gives an empty string.
		/// </summary>
		public string ToString(string separator) {
			string s="";
			for(int i=0;i<Profile.Count;i++) {
				double key=(double)this.Profile.GetKey(i);
				double o=(double)this.Profile[key];
				s=s+ObjectUtil.ToDisplayString(key)+separator+ObjectUtil.ToDisplayString(o);
				if(i<Profile.Count-1) {
					s=s+separator;
				}
			}
			return s;
		}
		
	}
}
