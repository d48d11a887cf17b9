using System;

namespace com.solvetix.CapView.Forms
{
	/// <summary>
	/// Fast Fourier transform of real data whose length is a power of two, in place. The
	/// transform is packed: data[0] is the zero-frequency term, data[1] the Nyquist term, and
	/// data[2k], data[2k+1] the real and imaginary parts of term k for k = 1 to n/2 - 1. The
	/// forward transform is unscaled and the inverse divides by n, so one undoes the other.
	/// </summary>
	public class LomontFFT
	{
		public void RealFFT(double[] data, bool forward)
		{
			int n = data.Length;
			if (n < 2) return;
			double[] re = new double[n];
			double[] im = new double[n];
			if (forward)
			{
				Array.Copy(data, re, n);
				Transform(re, im, false);
				data[0] = re[0];
				data[1] = re[n / 2];
				for (int k = 1; k < n / 2; k++)
				{
					data[2 * k] = re[k];
					data[2 * k + 1] = im[k];
				}
			}
			else
			{
				re[0] = data[0];
				re[n / 2] = data[1];
				for (int k = 1; k < n / 2; k++)
				{
					re[k] = data[2 * k];
					im[k] = data[2 * k + 1];
					re[n - k] = data[2 * k];
					im[n - k] = -data[2 * k + 1];
				}
				Transform(re, im, true);
				for (int i = 0; i < n; i++) data[i] = re[i] / n;
			}
		}

		/// <summary>Iterative radix-2 complex transform, e^(-i...) forward, e^(+i...) inverse.</summary>
		private static void Transform(double[] re, double[] im, bool inverse)
		{
			int n = re.Length;
			for (int i = 1, j = 0; i < n; i++)
			{
				int bit = n >> 1;
				for (; (j & bit) != 0; bit >>= 1) j ^= bit;
				j ^= bit;
				if (i < j)
				{
					double t = re[i]; re[i] = re[j]; re[j] = t;
					t = im[i]; im[i] = im[j]; im[j] = t;
				}
			}
			for (int len = 2; len <= n; len <<= 1)
			{
				double ang = 2 * Math.PI / len * (inverse ? 1 : -1);
				for (int i = 0; i < n; i += len)
				{
					for (int k = 0; k < len / 2; k++)
					{
						double c = Math.Cos(ang * k), s = Math.Sin(ang * k);
						int a = i + k, b = i + k + len / 2;
						double xr = re[b] * c - im[b] * s, xi = re[b] * s + im[b] * c;
						re[b] = re[a] - xr; im[b] = im[a] - xi;
						re[a] += xr; im[a] += xi;
					}
				}
			}
		}
	}
}
