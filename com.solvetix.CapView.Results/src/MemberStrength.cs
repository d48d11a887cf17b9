using System;
using System.Collections;
using System.IO;
using com.solvetix.Objects;
using com.solvetix.CapView.Util;
using com.solvetix.UtilG;


namespace com.solvetix.CapView.Results
{
	/// <summary>
	/// Summary description for MemberStrength.
	/// </summary>
	public class MemberStrength
	{
		/// <summary>
		/// Compared with CapObject.ObjectType values. SpatialTrussMember switches reading and every
		/// ultimate accessor to the third data set, and StraightLineElement enables MemberLength
		/// scaling.
		/// </summary>
		public int elemType=0;
		private int groupNumber=0;
		private int elemNumber=0;
		/// <summary>
		/// Selects the curve used by Moment (1, 2 or 3, or identity otherwise); it is read from the
		/// line after each record header.
		/// </summary>
		public int surface = 0;
		/// <summary>
		/// Only used while reading. When it is positive and the record is a StraightLineElement,
		/// the y and z moments of each set are multiplied by half of it.
		/// </summary>
		public double MemberLength=0.0;   // added 09/17/17 for elemType= 14;


		/// <summary>
		/// Set 1 (…u1, f1, f1c) comes from each end's five-column line and feeds the yield
		/// accessors; f1c is the fifth column.
		/// </summary>
		private double[] myu1= new double[2];
		private double[] mzu1= new double[2];
		private double[] mxu1= new double[2];
		private double[] f1= new double[2];
		private double[] f1c= new double[2];
		/// <summary>
		/// Set 2 comes from the four-column line after set 1 and feeds the ultimate accessors for
		/// every type except SpatialTrussMember.
		/// </summary>
		private double[] myu2= new double[2];
		private double[] mzu2= new double[2];
		private double[] mxu2= new double[2];
		private double[] f2= new double[2];
		/// <summary>
		/// Set 3 is read only for SpatialTrussMember records; for other types it keeps what an
		/// earlier record left, which is zero at first.
		/// </summary>
		private double[] myu3= new double[2];
		private double[] mzu3= new double[2];
		private double[] mxu3= new double[2];
		private double[] f3= new double[2];


		/// <summary>
		/// Class constructor
		/// </summary>
		public MemberStrength()
		{
			int i;

			elemType=groupNumber=elemNumber=surface=0;
			for(i=0;i<2;i++)
			{
				myu1[i]=mzu1[i]=mxu1[i]=  
					f1[i]=f1c[i]=myu2[i]=mzu2[i]=mxu2[i]= f2[i]=myu3[i]=mzu3[i]=mxu3[i]=f3[i]=0.0;
			}
		}
		/// <summary>
		/// Takes the already split header row (type, group, element) and reads the record's
		/// remaining lines from inFile: the surface line, then per end a five-column set-1 line, a
		/// four-column set-2 line and, for spatial trusses, a four-column set-3 line. It returns
		/// false when the surface line is missing or any end line is short, so the caller stops
		/// because the stream is no longer at a record boundary.
		/// </summary>
		private bool ReadEachMember(string[] rowDataStr, StreamReader inFile)
		{
			bool retVal = false;

			// A non-numeric token makes int.Parse throw; GetMember's empty catch turns that into a
			// return of 0.
			elemType = int.Parse(rowDataStr[0]);
			groupNumber = int.Parse(rowDataStr[1]);
			elemNumber = int.Parse(rowDataStr[2]);

			rowDataStr = FileUtil.ReadLineAndSplit(inFile);
			// 10	6	37	(0) Moment at stress point max tensile as
			if(rowDataStr == null || (rowDataStr != null && rowDataStr.Length < 1))
			{
				return retVal;
			}
			surface = int.Parse(rowDataStr[0]);

			// From here the record counts as read unless an end line is short. A break leaves the
			// arrays partly overwritten.
			retVal = true;
			for(int i=0; i<2; i++)
			{
				rowDataStr = FileUtil.ReadLineAndSplit(inFile);
				//118.66	344.51	107.56	15.7	3.7
				if(rowDataStr == null || (rowDataStr != null && rowDataStr.Length < 5))
				{
					retVal = false;
					break;
				}
				myu1[i]=double.Parse(rowDataStr[0]);
				mzu1[i]=double.Parse(rowDataStr[1]);
				// For example, MemberLength 20 multiplies by 10, so a yield y moment of 118.66 is
				// stored as 1186.6.
				if(MemberLength > 0.0 && elemType==(int)CapObject.ObjectType.StraightLineElement)
				{
					myu1[i] *= (MemberLength/2.0);
					mzu1[i] *= (MemberLength/2.0);
				}
				mxu1[i]=double.Parse(rowDataStr[2]);
				f1[i]=double.Parse(rowDataStr[3]);
				f1c[i]=double.Parse(rowDataStr[4]);

				rowDataStr = FileUtil.ReadLineAndSplit(inFile);
				//130.0	230.19	0.0	36.35

				if(rowDataStr == null || (rowDataStr != null && rowDataStr.Length < 4))
				{
					retVal = false;
					break;
				}
				myu2[i]=double.Parse(rowDataStr[0]);
				mzu2[i]=double.Parse(rowDataStr[1]);
				if(MemberLength > 0.0 && elemType==(int)CapObject.ObjectType.StraightLineElement)
				{
					myu2[i] *= (MemberLength/2.0);
					mzu2[i] *= (MemberLength/2.0);
				}
				mxu2[i]=double.Parse(rowDataStr[2]);
				f2[i]=double.Parse(rowDataStr[3]);

				// Spatial truss records carry a third line per end, so they are eight lines long
				// instead of six.
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					rowDataStr = FileUtil.ReadLineAndSplit(inFile);
					//130.0	230.19	0.0	36.35

					if(rowDataStr == null || (rowDataStr != null && rowDataStr.Length < 4))
					{
						retVal = false;
						break;
					}
					myu3[i]=double.Parse(rowDataStr[0]);
					mzu3[i]=double.Parse(rowDataStr[1]);
					if(MemberLength > 0.0 && elemType==(int)CapObject.ObjectType.StraightLineElement)
					{
						myu3[i] *= (MemberLength/2.0);
						mzu3[i] *= (MemberLength/2.0);
					}
					mxu3[i]=double.Parse(rowDataStr[2]);
					f3[i]=double.Parse(rowDataStr[3]);
				}
			}
			return retVal;
		}
		/// <summary>
		/// Returns 1 when a record with this group and element and one of the four listed types is
		/// found. It returns 0 when the file is missing, when there is no match, or when reading
		/// stops early, including on a swallowed parse exception.
		/// </summary>
		public int GetMember(int grp, int elem)
		{
			int retVal=0;

			string fullName = LoadCaseUtil.GetFullName("SSModel.bcd");
			if (File.Exists(fullName))
			{
				StreamReader inFile = new StreamReader(fullName);
				try
				{
					string[] rowDataStr;
					while((rowDataStr = FileUtil.ReadLineAndSplit(inFile)) != null)
					{
						// A header with fewer than three tokens ends the scan.
						if(rowDataStr.Length < 3)
						{
							break;
						}
						if(!ReadEachMember(rowDataStr, inFile))
						{
							break;
						}
						if(groupNumber == grp && elemNumber == elem)
						{
							// A matching group and element of another type does not stop the scan,
							// and later records keep overwriting the fields.
							if(elemType==(int)CapObject.ObjectType.StraightLineElement || elemType==(int)CapObject.ObjectType.PlaneTrussMember || elemType==(int)CapObject.ObjectType.SpatialTrussMember || elemType==(int)CapObject.ObjectType.Composite1)
							{
								retVal = 1;
								break;
							}
						}
					}
				}
				catch
				{
				}
				finally
				{
					inFile.Close();
				}
			}
			return retVal;
		}

		public double FLow1(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return f1c[0];
			}
			return f1c[1];
		}
		/// <summary>
		/// High gage stress for moment 1
		/// </summary>
		/// <returns></returns>
		public double FHigh1(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return f1[0];
			}
			return f1[1];
		}
		/// <summary>
		/// Set 2 is shifted by the same gap as set 1: with f1 15.7, f1c 3.7 and f2 36.35, the
		/// result is 36.35 - 15.7 + 3.7 = 24.35.
		/// </summary>
		public double FLow2(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return (f2[0]-f1[0]+f1c[0]);
			}
			return (f2[1]-f1[1]+f1c[1]);
		}
		public double FHigh2(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return f2[0];
			}
			return f2[1];
		}
		public double FLow3(int selectedMoment)
		{
		   if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
		   {
			  return f3[0]-f1[0]+f1c[0];
		   }
		   return (f3[1]-f1[1]+f1c[1]);
		}
		public double FHigh3(int selectedMoment)
		{
		   if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
		   {
			  return f3[0];
		   }
		   return (f3[1]);
		}

		/// <summary>
		/// Tensile stress due to zero moment
		/// </summary>
		/// <returns></returns>
		public double F0Tensile(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return F0TensileIEnd(true);
			}
			return F0TensileIEnd(false);
		}
		/// <summary>
		/// Half the spread between f1 and f1c, for example 0.5 * (15.7 - 3.7) = 6.0; the yield and
		/// ultimate values subtract this offset.
		/// </summary>
		public double F0TensileIEnd(bool iend)
		{
			if(iend)
			{
				return(0.5*(f1[0]-f1c[0]));
			}
			return(0.5*(f1[1]-f1c[1]));
		}
		/// <summary>
		/// Maps a normalized tension t to a normalized moment. For t = 0.6, surface 1 gives 0.8,
		/// surface 2 gives 0.64, surface 3 gives 0.4, and any other surface returns 0.6. For |t|
		/// &gt; 1, surface 1 gives NaN from Math.Sqrt.
		/// </summary>
		public double Moment(double tension)
		{
			double retVal=tension;

			switch(surface)
			{
				case 1:     //Solid Platform
					retVal=Math.Sqrt(1-tension*tension); 
					break;
				case 2:     //Plastic Hinge Platform
					retVal=1-tension*tension; 
					break;
				case 3:     //Failure Platform
					retVal=1-Math.Sqrt(tension*tension);     
					break;
				default:
					retVal=tension;
					break;
			}
			return retVal;
		}
		/// <summary>
		/// F to yield tensile at the end of this element
		/// </summary>
		/// <returns></returns>
		public double YieldTensile(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return YieldTensileIEnd(true);
			}
			return YieldTensileIEnd(false);
		}
		/// <summary>
		/// Equals the midpoint (f1 + f1c) / 2, for example 15.7 - 6.0 = 9.7.
		/// </summary>
		public double YieldTensileIEnd(bool iEnd)
		{
			if(iEnd)
			{
				return (f1[0]-0.5*(f1[0]-f1c[0]));
			}
			return (f1[1]-0.5*(f1[1]-f1c[1]));
		}
		public double YieldTensile2(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return YieldTensile2IEnd(true);
			}
			return YieldTensile2IEnd(false);
		}
		/// <summary>
		/// Set-2 stress minus the set-1 offset, for example 36.35 - 6.0 = 30.35.
		/// </summary>
		public double YieldTensile2IEnd(bool iEnd)
		{
			if(iEnd)
			{
				return (f2[0]-0.5*(f1[0]-f1c[0]));
			}
			return (f2[1]-0.5*(f1[1]-f1c[1]));
		}
		public double UltimateTensile(int selectedMoment)
		{
			if(selectedMoment < (int)CapObject.TAB_COL_TYPE.Mx1_E)
			{
				return UltimateTensileIEnd(true);
			}
			return UltimateTensileIEnd(false);
		}
		/// <summary>
		/// F to ultimate tensile at the end of this element
		/// </summary>
		/// <returns></returns>
		public double UltimateTensileIEnd(bool iEnd)
		{
			if(iEnd)
			{
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					return (f3[0]-0.5*(f1[0]-f1c[0]));
				}
				return (f2[0]-0.5*(f1[0]-f1c[0]));
			}
			else
			{
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					return (f3[1]-0.5*(f1[1]-f1c[1]));
				}
				return (f2[1]-0.5*(f1[1]-f1c[1]));
			}
		}

		public Double3D GetYieldMoments(bool iend)
		{
			if(iend)
			{
				return new Double3D(mxu1[0], myu1[0], mzu1[0]);
			}
			return new Double3D(mxu1[1], myu1[1], mzu1[1]);
		}

		public Double3D GetUltimateMoments(bool iend)
		{
			if(iend)
			{
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					return new Double3D(mxu3[0], myu3[0], mzu3[0]);
				}
				return new Double3D(mxu2[0], myu2[0], mzu2[0]);
			}
			else
			{
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					return new Double3D(mxu3[1], myu3[1], mzu3[1]);
				}
				return new Double3D(mxu2[1], myu2[1], mzu2[1]);
			}
		}
		/// <summary>
		/// Packs the tensile value first, then the x, y and z moments of set 1.
		/// </summary>
		public Double4D GetYieldForces(bool iend)
		{
			double t1;

			t1 = YieldTensileIEnd(iend);
			if(iend)
			{
				return new Double4D(t1, mxu1[0], myu1[0], mzu1[0]);
			}
			return new Double4D(t1, mxu1[1], myu1[1], mzu1[1]);
		}

		public Double4D GetUltimateForces(bool iend)
		{
			double t1;

			t1 = UltimateTensileIEnd(iend);
			if(iend)
			{
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					return new Double4D(t1, mxu3[0], myu3[0], mzu3[0]);
				}
				return new Double4D(t1, mxu2[0], myu2[0], mzu2[0]);
			}
			else
			{
				if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
				{
					return new Double4D(t1, mxu3[1], myu3[1], mzu3[1]);
				}
				return new Double4D(t1, mxu2[1], myu2[1], mzu2[1]);
			}
		}



		/// <summary>
		/// M  to yield moment at the first end of this element
		/// </summary>
		/// <returns></returns>
		public double YieldMoment(int selectedMoment)
		{
			double retVal=1.0;
			switch(selectedMoment)
			{
				case (int)CapObject.TAB_COL_TYPE.Mx1_I:
					retVal=mxu1[0];
					break;
				case (int)CapObject.TAB_COL_TYPE.My1_I:
				case (int)CapObject.TAB_COL_TYPE.Mxy1_I:
				case (int)CapObject.TAB_COL_TYPE.Myz1_I:
					retVal=myu1[0];
					break;
				case (int)CapObject.TAB_COL_TYPE.Mz1_I:
					retVal=mzu1[0];
					break;
				case (int)CapObject.TAB_COL_TYPE.Mx1_E:
					retVal=mxu1[1];
					break;
				case (int)CapObject.TAB_COL_TYPE.My1_E:
				case (int)CapObject.TAB_COL_TYPE.Mxy1_E:
				case (int)CapObject.TAB_COL_TYPE.Myz1_E:
					retVal=myu1[1];
					break;
				case (int)CapObject.TAB_COL_TYPE.Mz1_E:
					retVal=mzu1[1];
					break;
			}
			return retVal;
		}
		public bool AreMomentYAndMomentZTheSame()
		{
			return ObjectUtil.EqualUnderDisplay(myu1[0] , mzu1[0]);
		}		

		/// <summary>
		/// M  to ultimate moment at the first end of this element
		/// </summary>
		/// <returns></returns>
		public double UltimateMoment(int selectedMoment)
		{
			double retVal=1.0;
			switch(selectedMoment)
			{
				case (int)CapObject.TAB_COL_TYPE.Mx1_I:
					if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
					{
						retVal=mxu3[0];
					}
					else
					{
						retVal=mxu2[0];
					}
					break;
				case (int)CapObject.TAB_COL_TYPE.My1_I:
				case (int)CapObject.TAB_COL_TYPE.Mxy1_I:
				case (int)CapObject.TAB_COL_TYPE.Myz1_I:
					if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
					{
						retVal=myu3[0];
					}
					else
					{
						retVal=myu2[0];
					}
					break;
				case (int)CapObject.TAB_COL_TYPE.Mz1_I:
					if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
					{
						retVal=mzu3[0];
					}
					else
					{
						retVal=mzu2[0];
					}
					break;
				case (int)CapObject.TAB_COL_TYPE.Mx1_E:
					if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
					{
						retVal=mxu3[1];
					}
					else
					{
						retVal=mxu2[1];
					}
					break;
				case (int)CapObject.TAB_COL_TYPE.My1_E:
				case (int)CapObject.TAB_COL_TYPE.Mxy1_E:
				case (int)CapObject.TAB_COL_TYPE.Myz1_E:
					if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
					{
						retVal=myu3[1];
					}
					else
					{
						retVal=myu2[1];
					}
					break;
				case (int)CapObject.TAB_COL_TYPE.Mz1_E:
					if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
					{
						retVal=mzu3[1];
					}
					else
					{
						retVal=mzu2[1];
					}
					break;
			}
			return retVal;
		}
		/// <summary>
		/// The fields are packed as yield tension, ultimate tension, yield moment, ultimate moment,
		/// not in the order they are computed.
		/// </summary>
		public Double4D GetInteractionEnvelopeData(int select)
		{
			double yT, yM, uT, uM;

			yT=YieldTensile(select);
			yM=YieldMoment(select);
			uT=UltimateTensile(select);
			uM=UltimateMoment(select);

			return new Double4D(yT,uT,yM,uM);
		}

		/// <summary>
		/// Three surfaces
		/// </summary>
		/// <returns></returns>
		public ArrayList GetInteractionSurfacesData(int select, bool overlap, bool irOption)
		{
			int points=11;
			int i, j, k, l, m, n, numPoints;
			double[] thirds1, moments1;
			double gageStress, f0Tensile;

			double f1Low,
				f1High,
				f2Low,
				f2High,
				yT,
				uT,
				uM;

			uT=UltimateTensile(select);
			uM=UltimateMoment(select);
			f0Tensile= F0Tensile(select);
			f1Low= FLow1(select);
			f1High= FHigh1(select);

			yT= YieldTensile(select);
			f2Low = FLow2(select);
			f2High = FHigh2(select);
			// Spatial trusses take the ultimate curve's gage stresses from set 3.
			if(elemType==(int)CapObject.ObjectType.SpatialTrussMember)
			{
				f2Low = FLow3(select);
				f2High = FHigh3(select);

			}
			uT= UltimateTensile(select);
			// These ratios shrink the yield curve relative to the ultimate capacities. With
			// overlap set, both curves are drawn at their own full scale.
			double fRatio = yT / uT;
			double mRatio = YieldMoment(select) / uM;

			if(overlap)
			{
				fRatio = 1.0;
				mRatio = 1.0;
			}
	
			// 10 steps × 8 quarter-curves + 2 = 82 entries.
			numPoints=(points-1)*8+2;
			thirds1=new double[numPoints];
			moments1=new double[numPoints];

			for(i=0; i<points ; i++)
			{
				// For i = 0..10, m walks 0→10, l walks 10→20, k walks 30→20 and j walks 40→30.
				// Shared indices such as 10, 20 and 30 are overwritten by whichever write comes
				// later.
				m=i;
				l=m+points-1;
				k=(points-1)*3-m;
				j=(points-1)*4-m;

				//Compression + Moment
				gageStress = f1High - f1High*i/(double)(points-1);
				// With f1 15.7, f1c 3.7, f0 6.0 and yT 9.7, i = 0 gives (15.7 - 6) / 9.7 = 1.0.
				// The low side at i = 10 gives (-3.7 - 6) / 9.7 = -1.0.
				gageStress=(gageStress-f0Tensile)/yT;
				thirds1[m]=thirds1[j]=(float)(gageStress*fRatio);
				moments1[m]=Moment(gageStress)*mRatio;
				moments1[j]=-moments1[m];

				//Compression -Moment
				gageStress=-(f1Low*i/(double)(points-1));
				gageStress=(gageStress-f0Tensile)/yT;
				thirds1[l]=thirds1[k]=gageStress*fRatio;
				moments1[l]=Moment(gageStress)*mRatio;
				moments1[k]=-moments1[l];

				// Shifts every index by 41 into the ultimate curve's half.
				m+=(points-1)*4+1;
				l+=(points-1)*4+1;
				k+=(points-1)*4+1;
				j+=(points-1)*4+1;

				//Compression + Moment
				gageStress = f2High- f2High*i/(double)(points-1);
				// The ultimate curve is normalized by uT but not scaled by the ratios; with f2
				// 36.35 and uT 30.35, i = 0 gives 1.0.
				thirds1[m]=thirds1[j]=(gageStress-f0Tensile)/uT;
				moments1[m]=Moment(thirds1[m]);
				moments1[j]=-moments1[m];

				//Compression - Moment
				gageStress=-(f2Low*i/(double)(points-1));
				thirds1[l]=thirds1[k]=(gageStress-f0Tensile)/uT;
				moments1[l]=Moment(thirds1[l]);
				moments1[k]=-moments1[l];
			}
			ArrayList retVal=new ArrayList();
			// irOption keeps the normalized values; otherwise points are multiplied back by uT and
			// uM into force and moment units.
			if(irOption)
			{
				for(n=0;n<numPoints;n++)
				{
					retVal.Add(new Double2D(thirds1[n], moments1[n]));
				}
			}
			else
			{
				for(n=0;n<numPoints;n++)
				{
					retVal.Add(new Double2D(thirds1[n]*uT, moments1[n]*uM));
				}
			}
			return retVal;
		}
	}



}
