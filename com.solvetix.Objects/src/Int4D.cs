/*
 * Four-integer counterpart of the other fixed-size vectors, with fill, per-value or string
 * construction, array loading, element-wise + and -, and exact comparison.
 */
namespace com.solvetix.Objects
{
	/// <summary>
	/// Summary description for Int4D.
	/// </summary>
	public class Int4D
	{
		public int[] Data = new int[4];
		
		public Int4D()
		{
			Zero();
		}
		public Int4D(int i)
		{
			Set(i);
		}
		public Int4D(int i0, int i1, int i2, int i3)
		{
			Data[0]=i0;
			Data[1]=i1;
			Data[2]=i2;
			Data[3]=i3;
		}
		public Int4D(string s0, string s1, string s2, string s3)
		{
			Data[0]=int.Parse(s0);
			Data[1]=int.Parse(s1);
			Data[2]=int.Parse(s2);
			Data[3]=int.Parse(s3);
		}

		/// <summary>
		/// Drops input beyond four values and zero-pads the rest.
		/// </summary>
		public Int4D(int[] i)
		{
			int iSize=i.Length;
			if(iSize>4)iSize=4;
			Zero();
			for (int j=0;j<iSize;j++)
			{
				Data[j]=i[j];
			}
		}
		public Int4D(Int4D i)
		{
			for (int j=0;j<4;j++)
			{
				Data[j]=i.Data[j];
			}
		}

		public static Int4D operator +(Int4D a, Int4D b)
		{
			int[]i=new int[4];
			for(int j=0;j<4;j++)i[j]=a.Data[j]+b.Data[j];
			return new Int4D(i);
		}
		public static Int4D operator -(Int4D a, Int4D b)
		{
			int[]i=new int[4];
			for(int j=0;j<4;j++)i[j]=a.Data[j]-b.Data[j];
			return new Int4D(i);
		}

		public void Zero()
		{
			Set(0);
		}
		public void Set(int i)
		{
			for(int j=0;j<4;j++)
			{
				Data[j]=i;
			}
		}
		/// <summary>
		/// A null argument throws; == and collections do not use this overload.
		/// </summary>
		public bool Equals(Int4D i)
		{
			for(int j=0;j<4;j++)
			{
				if(Data[j]!=i.Data[j])return false;
			}
			return true;
		}
	}
}
