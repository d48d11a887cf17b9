using System;
using com.solvetix.Objects;
using com.solvetix.UtilG;
using System.Collections;

namespace com.solvetix.CapView.Util
{
	/// <summary>
	/// 波に関係するメソッドを集めたクラスです。
	/// </summary>
	public sealed class WaveUtil
	{
		private const double XLTOL = 1e-07;

		private WaveUtil()
		{
		}
		#region WaveSpectras

		/// <summary>
		/// Pierson-Moskowitz スペクトルのリストを求めます。（英国単位系）
		/// </summary>
		/// <param name="meanWindVelocity">平均風速（水面上大気中のストークス波頂部10mの速度：（ft/s）</param>
		/// <param name="freqMin">計算対象周波数の最小値（サイクル/秒 ≒ Hz）</param>
		/// <param name="freqMax">計算対象周波数の最大値（サイクル/秒 ≒ Hz）</param>
		/// <param name="dfreqInCps">計算対象周波数の増分（サイクル/秒 ≒ Hz）</param>
		/// <param name="gravity">重力加速度（ft/s/s）</param>
		/// <returns>PM スペクトルのリスト（ft/s·s）</returns>
		public static SortedList GetPiersonMoskowitzSpectrum(double meanWindVelocity, double freqMin, double freqMax,double dfreqInCps, double gravity)
		{
			SortedList sList = GetPiersonMoskowitzSpectrumFt2(meanWindVelocity, freqMin, freqMax, dfreqInCps, gravity);
			return ToWaveHeight(sList, dfreqInCps);	// 波高に変換
		}
		/// <summary>
		/// JONSWAPスペクトルのリストを求めます。（英国単位系）
		/// </summary>
		/// <param name="meanWindVelocity">平均風速（水面上大気中のストークス波頂部10mの速度：（ft/s））</param>
		/// <param name="fetch">吹送距離（m）</param>
		/// <param name="freqMin">計算対象周波数の最小値（サイクル/秒 ≒ Hz）</param>
		/// <param name="freqMax">計算対象周波数の最大値（サイクル/秒 ≒ Hz）</param>
		/// <param name="dfreqInCps">計算対象周波数の増分（サイクル/秒 ≒ Hz）</param>
		/// <param name="gravity">重力加速度（ft/s/s）</param>
		/// <returns>JONSWAP スペクトルのリスト（ft/s·s）</returns>
		public static SortedList GetJONSWAPSpectrumFt(double meanWindVelocity, double fetch, double freqMin, double freqMax,double dfreqInCps, double gravity)
		{
			SortedList sList = GetJONSWAPSpectrumFt2(meanWindVelocity, fetch, freqMin, freqMax, dfreqInCps, gravity);
			return ToWaveHeight(sList, dfreqInCps);	// 波高に変換
		}
		/// <summary>
		/// 波高に変換
		/// </summary>
		/// <param name="spectraList">スペクトルのリスト</param>
		/// <param name="dfreqInCps">計算対象周波数の増分（サイクル/秒 ≒ Hz）</param>
		/// <returns>波高に変換したリスト</returns>
		private static SortedList ToWaveHeight(SortedList spectraList,double dfreqInCps)
		{
			SortedList wList = new SortedList();
			int num = spectraList.Count;
			for (int i = 0; i < num; i++)
			{
				double key = (double)(spectraList.GetKey(i));
				double value = (double)(spectraList.GetByIndex(i));
				// Band height 2*sqrt(2*S*df), i.e. the double amplitude of a sine with variance
				// S*df.
				double value2 = 2 * Math.Sqrt(2 * value * dfreqInCps);
				wList.Add(key,value2);	// 波高に変換
			}
			return wList;
		}

		/// <summary>
		/// Pierson-Moskowitz スペクトルのリストを求めます。（英国単位系）
		/// </summary>
		/// <param name="meanWindVelocity">平均風速（水面上大気中のストークス波頂部10mの速度：（ft/s））</param>
		/// <param name="freqMin">計算対象周波数の最小値（サイクル/秒 ≒ Hz）</param>
		/// <param name="freqMax">計算対象周波数の最大値（サイクル/秒 ≒ Hz）</param>
		/// <param name="dfreqInCps">計算対象周波数の増分（サイクル/秒 ≒ Hz）</param>
		/// <param name="gravity">重力加速度（ft/s/s）</param>
		/// <returns>PM スペクトルのリスト（ft/s·s）</returns>
		public static SortedList GetPiersonMoskowitzSpectrumFt2(double meanWindVelocity, double freqMin, double freqMax,double dfreqInCps, double gravity)
		{
			SortedList bhList = new SortedList();
			// Non-positive wind, frequencies or step give an empty list; gravity is not checked.
			if (dfreqInCps <= 0.0 || meanWindVelocity <= 0.0 || freqMin <= 0.0 || freqMax<= 0.0) return bhList;
			double twoPi = Math.PI * 2; // 2π
			double twoPi4 = twoPi * twoPi * twoPi * twoPi;	// 2π*2π*2π*2π
			double w2 = gravity / twoPi / meanWindVelocity; // gravity/(2π*meanWindVelocity)
			double w22 = w2 * w2;		// w2の2乗
			double w24 = w22 * w22;		// w2の4乗
			double p = 0.0081 * gravity * gravity / twoPi4;
			double q = 0.74 * w24;

			// Step count is truncated, so freqMax is only reached when the range is an exact
			// multiple of the step. Example: 0.05 to 0.5 by 0.1 gives 5 points, ending at 0.45.
			int num = (int)(Math.Abs(freqMax - freqMin) / dfreqInCps) + 1;
			double freq = freqMin;
			// Reversed bounds are accepted; the scan always runs upward from the smaller bound.
			if (freqMin > freqMax) freq = freqMax;

			double w4 = 0.0;
			for (int i = 0; i < num; i++)
			{
				w4 = freq * freq * freq * freq; // 周波数4乗
				double SpectraDensity = p / w4 / freq * Math.Exp(-q / w4); // Pierson-Moskowitz スペクトルの公式
				// Keys are accumulated by repeated addition; SortedList throws on a duplicate key,
				// which rounding could cause for a very small step.
				bhList.Add(freq, SpectraDensity);
				freq = freq + dfreqInCps;
			}
			return bhList;
		}

		/// <summary>
		/// JONSWAPスペクトルのリストを求めます。（英国単位系）
		/// </summary>
		/// <param name="meanWindVelocity">平均風速（水面上大気中のストークス波頂部10mの速度：（ft/s））</param>
		/// <param name="fetch">吹送距離（m）</param>
		/// <param name="freqMin">計算対象周波数の最小値（サイクル/秒 ≒ Hz）</param>
		/// <param name="freqMax">計算対象周波数の最大値（サイクル/秒 ≒ Hz）</param>
		/// <param name="dfreqInCps">計算対象周波数の増分（サイクル/秒 ≒ Hz）</param>
		/// <param name="gravity">重力加速度（ft/s/s）</param>
		/// <returns>JONSWAP スペクトルのリスト（ft/s·s）</returns>
		public static SortedList GetJONSWAPSpectrumFt2(double meanWindVelocity, double fetch, double freqMin, double freqMax,double dfreqInCps, double gravity)
		{
			SortedList bhList = new SortedList();
			if (dfreqInCps <= 0.0 || meanWindVelocity <= 0.0 || freqMin <= 0.0 || freqMax<= 0.0) return bhList;
			double twoPi = Math.PI * 2; // 2π
			double twoPi4 = twoPi * twoPi * twoPi * twoPi;	// 2π*2π*2π*2π
			double p = gravity * gravity / twoPi4;

			int num = (int)(Math.Abs(freqMax - freqMin) / dfreqInCps) + 1;
			double freq = freqMin;
			if (freqMin > freqMax) freq = freqMax;
			double gamma = 3.3; // 実験からの結果 gamma＝3.3
			// Dimensionless fetch gX/U^2 sets both alpha and the peak frequency; fetch must be in
			// the same length unit as gravity and wind speed.
			double ff = gravity * fetch / meanWindVelocity / meanWindVelocity; // 無次元吹送距離 gravity * fetch / meanWindVelocity / meanWindVelocity;
			double alpha = 0.066 * Math.Pow(ff, -0.22); // パラメータ alpha 0.066 * Math.Pow(ff, -0.22) ffが無次元吹送距離
			double fp = 2.84 * Math.Pow(ff, -0.33); // スペクトルのピーク周波数
			double fp2 = fp * fp;
			double fp4 = fp2 * fp2;
			double pp = -1.25 * fp4; // ピーク周波数4乗全体

			double w4 = 0.0;
			double w = 0.0;
			for (int i = 0; i < num; i++)
			{
				w4 = freq * freq * freq * freq; // 周波数4乗

				w = freq - fp;
				// Peak-enhancement exponent exp(-(f - fp)^2/(2 sigma^2 fp^2)), with sigma 0.07
				// below the peak and 0.09 above it.
				w = w*w/2/fp2;
				// 周波数がピーク周波数より高ければ σ=0.09、低ければ 0.07
				if (freq > fp)
					w = Math.Exp(-w/0.09/0.09);
				else
					w = Math.Exp(-w/0.07/0.07);

				double SpectraDensity = alpha * p / w4 / freq * Math.Exp(pp / w4) * Math.Pow(gamma, w); // JONSWAPスペクトルの公式
				bhList.Add(freq, SpectraDensity);
				freq = freq + dfreqInCps;
			}
			return bhList;
		}

		#endregion

		#region IRREGWAVEs

		/// <summary>
		/// カットオフ8セットのルーチンと組み合わせて，不規則波形の時刻歴を発生する．
		/// 
		/// IRREG WAVE GENERATION ROUTINE  1/27/78
		/// SUPPLIED HEIGHTS ARE AMPLITUDE (NOT CREST TO TROUGH)
		/// PERIODS AND PHASES ARE REFERENCED TO T=0 (NOT TO T=
		/// PHASES MAY BE ANY VALUE (0 TO 360) PHASE AT T=0
		/// DELT IS IN SECONDS
		/// 
		/// DEPTH IS ASSUMED CONSTANT
		/// </summary>
		/// <param name="N">成分波の個数</param>
		/// <param name="NINC">生成する時刻歴のデータ数</param>
		/// <param name="DELT">生成する時刻歴のタイムステップ（秒）</param>
		/// <param name="depth">水深（ft）</param>
		/// <param name="PER">PERIOD（秒）</param>
		/// <param name="HEIGHT">HEIGHT（ft ,振幅： 山から谷までの高さの半分）</param>
		/// <param name="PHI">PHASE（度）</param>
		/// <param name="T">生成された時刻（秒）</param>
		/// <param name="H">生成された波高（ft , 謝：山から谷までの高さの半分）</param>
		public static void IRRSEA1(int N, int NINC, double DELT,ref double depth, double[] PER,  double[] HEIGHT, double[] PHI, double[] T, double[] H)
		{
			double PI = Math.PI;
			// Work arrays are sized by PER.Length, so N must not exceed that length; H and T need
			// NINC + 1 slots.
			int DIM = PER.Length; //dimension size
			double[] HH = new double[DIM];
			double[] AK = new double[DIM];
			double[] W = new double[DIM];
			double[] P = new double[DIM];
			double  X = 0.0;
			double  Y = 0.0;
			double  C = 0.0;
			double  GRAV = 32.2;

			// depth is overwritten to 1000 ft on every call and returned through ref, so the
			// caller's water depth is never used.
			depth = 1000.0;

			// ---- PI ＝ 円周率　D ＝ 度
			double D = PI / 180.0;
			double TWOPI = PI + PI;
			C = C * D;

			// ---- ∫度に変換
			for (int I = 1; I <= N; ++I)
			{
				int K = I - 1;
				double T1 = PER[K];
				W[K] = TWOPI / T1;
				// HEIGHT is halved again here, though the doc comment says it is already an
				// amplitude.
				HH[K] = HEIGHT[K] / 2.0;

//	 ---- WAVE NUMBER TO MATCH INPUT PERIOD EXACTLY
				double TEMP = GRAV * T1 * T1 / TWOPI;
				double WORK = TEMP;
				double WORK2;
				do
				{
					WORK2 = WORK;
					double FUN = Math.Tanh(TWOPI * depth / WORK2);
					WORK = TEMP * FUN;
					WORK = (WORK + WORK2) / 2.0;
				} while (Math.Abs(WORK - WORK2) / WORK > XLTOL);

				AK[K] = WORK; // == L:波長
				// L is converted to wave number k = 2pi/L.
				AK[K] = TWOPI / AK[K];	// WAVE NUMBER
				P[K] = PHI[K];
//	 ---- θ∫度に変換
				P[K] = P[K] * D;
			}
			// -----
			// ---- Loop on summation to get H(T) ADD CURRENT
			X = X * Math.Cos(C) + Y * Math.Sin(C);
			// Produces NINC + 1 samples, from t = 0 to t = NINC*DELT.
			for (int I = 1; I <= NINC + 1; ++I)
			{
				int j = I - 1;
				H[j] = 0.0;
				T[j] = (I - 1) * DELT;
//	 ---- Loop on components
				for (int K = 1; K <= N; ++K)
				{
					int m = K - 1;
					H[j] = H[j] + HH[m] * Math.Cos(AK[m] * X - W[m] * T[j] - P[m]);
				}
			}

			return;
		}

		/// <summary>Wave length calculate routine</summary>
		/// <param name="gravity">gravity</param>
		/// <param name="PERIOD">Period</param>
		/// <param name="TWOPI">2π</param>
		/// <param name="depth">水深</param>
		/// <returns>Wave length</returns>
		public static double GetWaveLength(double gravity, double PERIOD, double TWOPI, double depth)
		{
			double TEMP = gravity * PERIOD * PERIOD / TWOPI;
			// Zero depth returns the deep-water length gT^2/2pi without iterating.
			if(depth == 0.0)
				return TEMP;

			double WORK2 = TEMP;
			double WORK = TEMP * Math.Tanh(TWOPI * depth / WORK2);

			while (Math.Abs(WORK - WORK2) / WORK > XLTOL)
			{
				// The damped iteration averages before re-evaluating; the result is the mean of
				// the last two iterates.
				WORK2 = (WORK + WORK2) / 2.0;
				WORK = TEMP * Math.Tanh(TWOPI * depth / WORK2);
			}

			return (WORK + WORK2) / 2.0;
		}

		#endregion

		#region MAXH, SPECTRL

		/// <summary>
		/// MAXH finds the 5 largest double amplitudes and their associated 
		/// times,  given an array of heights, H(T). Method: The routine 
		/// searches the time history and generates a second arrays containing 
		/// the maximum magnitude of each up-crossing and down-crossing and 
		/// its associated time. It then searches this second array when 
		/// necessary to obtain the 5 largest.
		/// </summary>
		/// <param name="NM">最大幅計算　＝　最終時刻の時刻歴コンポーネント数</param>
		/// <param name="IFLAG">NUSED (not use)</param>
		/// <param name="T">時刻</param>
		/// <param name="H">振幅（零からの幅）</param>
		/// <param name="HWMAXI">最大幅（5個）山から谷までの高さの配列　0..4　（Out）</param>
		/// <param name="TSTARTI">最大幅の最初の時刻 0..4　（Out）</param>
		/// <param name="TENDI">最大幅の終わりの時刻 0..4　（Out）</param>
		public static void MAXH(int NM, int IFLAG, double[] T, double[] H, 
			double[] HWMAXI, double[] TSTARTI, double[] TENDI)
		{
			// Buffer sized at twice the sample count, enough for one extreme per crossing
			// interval.
			int DIM6 = T.Length * 2; //dimension size
			double[] HWMAX = new double[DIM6];
			double[] TSTART = new double[DIM6];

			int NP = 0; ;
			int N = 1;	// VB6の配列形式
			double TN1 = T[N - 1];
			double HN1 = H[N - 1];
			double HA, TA;
			HA = 0.0;
			TA = 0.0;

			double HB = 0.0;
			double TB = 0.0;
			bool isNegative = false;
			bool crossed = true;
			// -----
			while (crossed)
			{
				NP += 1;
				crossed = false;
				if (HN1 >= 0.0)
				{
					isNegative = false;
					HB = HN1;
					TB = TN1;
					while (N < NM)
					{
						N += 1;
						TN1 = T[N - 1];
						HN1 = H[N - 1];
						if (HN1 < 0.0)
						{
							// ---- If current height<0, Record max height for this interval
							HWMAX[NP - 1] = HB;
							TSTART[NP - 1] = TB;
							crossed = true;
							break;
						}
						if( HN1 >= HB )
						{
							// ---- If not, is current double more or less than max?
							HB = HN1;
							TB = TN1;
						}
					}
				}
				else
				{
					isNegative = true;
					HA = HN1;
					TA = TN1;
					while (N < NM)
					{
						N += 1;
						TN1 = T[N - 1];
						HN1 = H[N - 1];
						if (HN1 >= 0.0)
						{
							// ---- If current height>=0, Record min height for this interval
							HWMAX[NP - 1] = HA;
							TSTART[NP - 1] = TA;
							crossed = true;
							break;
						}
						if( HN1 <= HA )
						{
						// ---- If not, is current double more or less than min?
							HA = HN1;
							TA = TN1;
						}
					}
				}
			} // Do loop

			// ---- Record the last interval
			if (isNegative)
			{
				HWMAX[NP - 1] = HA;
				TSTART[NP - 1] = TA;
			}
			else
			{
				HWMAX[NP - 1] = HB;
				TSTART[NP - 1] = TB;
			}

			// ---- Find the first 5 heights and associated times
			for (int I = 0; I <= 3; ++I)
			{
				HWMAXI[I] = 0.0;
			}
			HWMAXI[4] = 0.0;
			for (int I = 1; I <= NP - 1; ++I)
			{
				int J = I - 1;
				// A double amplitude is the difference between adjacent interval extremes, crest
				// to trough, timed from one extreme to the next.
				double DIFF = HWMAX[J] - HWMAX[I];

				DIFF = Math.Abs(DIFF);

				double T2 = TSTART[J];
				double T3 = TSTART[I];
				// -----
				if (DIFF < HWMAXI[4]) continue;

				if (DIFF < HWMAXI[3])
				{
					HWMAXI[4] = DIFF;
					TSTARTI[4] = T2;
					TENDI[4] = T3;
					continue;
				}
				if (DIFF < HWMAXI[2])
				{
					HWMAXI[4] = HWMAXI[3];
					TSTARTI[4] = TSTARTI[3];
					TENDI[4] = TENDI[3];
					HWMAXI[3] = DIFF;
					TSTARTI[3] = T2;
					TENDI[3] = T3;
					continue;
				}
				if (DIFF < HWMAXI[1])
				{
					HWMAXI[4] = HWMAXI[3];
					TSTARTI[4] = TSTARTI[3];
					TENDI[4] = TENDI[3];
					HWMAXI[3] = HWMAXI[2];
					TSTARTI[3] = TSTARTI[2];
					TENDI[3] = TENDI[2];
					HWMAXI[2] = DIFF;
					TSTARTI[2] = T2;
					TENDI[2] = T3;
					continue;
				}
				// -----
				if (DIFF < HWMAXI[0])
				{
					HWMAXI[4] = HWMAXI[3];
					TSTARTI[4] = TSTARTI[3];
					TENDI[4] = TENDI[3];
					HWMAXI[3] = HWMAXI[2];
					TSTARTI[3] = TSTARTI[2];
					TENDI[3] = TENDI[2];
					HWMAXI[2] = HWMAXI[1];
					TSTARTI[2] = TSTARTI[1];
					TENDI[2] = TENDI[1];
					HWMAXI[1] = DIFF;
					TSTARTI[1] = T2;
					TENDI[1] = T3;
					continue;
				}
				HWMAXI[4] = HWMAXI[3];
				TSTARTI[4] = TSTARTI[3];
				TENDI[4] = TENDI[3];
				HWMAXI[3] = HWMAXI[2];
				TSTARTI[3] = TSTARTI[2];
				TENDI[3] = TENDI[2];
				HWMAXI[2] = HWMAXI[1];
				TSTARTI[2] = TSTARTI[1];
				TENDI[2] = TENDI[1];
				HWMAXI[1] = HWMAXI[0];
				TSTARTI[1] = TSTARTI[0];
				TENDI[1] = TENDI[0];
				HWMAXI[0] = DIFF;
				TSTARTI[0] = T2;
				TENDI[0] = T3;
			}

			return;
		}

		/// <summary>
		/// SPECTRUM TO IRREG WAVE RTN
		/// 
		/// SPECTRUM TO IRREGULAR WAVE CONVERSION
		/// THE SPECTRUM IS FIRST SCANNED TO DETERMINE THE FREQUENCY
		/// RANGE OVER WHICH IT HAS SIGNIFICANT DENSITY.
		/// THIS FREQUENCY RANGE IS THEN DIVIDED INTO EQUAL INCREMENTS
		/// OF "AREA", WHERE THE AREA OF THE SPECTRAL DENSITY CURVE
		/// IS USED IN CALCULATING "AREA"
		/// THE FREQUENCIES CORRESPONDING TO THE AREA INCREMENTS ARE THEN
		/// FOUND USING LINEAR INTERPOLATION.
		/// FREQUENCY-PERIOD RELATIONS ARE THEN CALCULATED, FROM WHICH
		/// AN EQUIVALENT (APPROXIMATE) LONG CRESTED WAVE PROFILE IS INFERRED
		/// NO PRIOR RANDOM SEED IS REQUIRED TO DO THIS ANALYSIS
		/// </summary>
		/// <param name="NCOMP">2-18 ∫分数　2の倍数</param>
		/// <param name="NFREQ">scanned point number of frequency axis</param>
		/// <param name="PER">ARRAY OF Wave Periods(sec) size: NCOMP+1</param>
		/// <param name="HEIGHT">ARRAY OF Wave Heights size: NCOMP+1</param>
		/// <param name="FREQ">spectrum frequrncies ascending non informed by SPECTR1</param>
		/// <param name="DENS">spectrum densities descendomg non informed by SPECTR1</param>
		public static void SPECTRL(ref int NCOMP, int NFREQ, double[] PER, double[] HEIGHT, 
			double[] FREQ, double[] DENS)
		{
			// ---- Reset NCOMP to account for 1.5 second zero (removed in SPECTR1)
			NCOMP = NCOMP + 1;

			int IL = 1; //  index of the lower frequency bound
			int IU = 0; //  index of the upper frequency bound
			// -----
			double AREAU; //  AREA UNDER SPECTRUM FROM 0 TO FU
			double AREACF; //  AREA UNDER SPECTRUM FROM 0 TO FC
			double[] DUMMY1 = new double[NFREQ];
			double DFREQ; //  INCREMENT OF FREQUENCY
			double DENSF; //  DENSITY OF SPECTRUM BETWEEN INCREMENTS OF FREQUENCY
			double DAREA; //  EQUAL INCREMENT OF AREA
			double DENSU, DENSL; //  SPECTRUM DENSITIES CORRESPONDING TO AREA1,2
			double FREQU, FREQL; //  FREQUENCIES CORRESPONDING TO AREA1,2
			double CA, CB, CC; //  COEFFICIENTS IN THE QUADRATIC EQUATION
			double SQR; //  SQUARE ROOT TERM IN THE QUADRATIC EQUATION
			double FREQP, FREQM; //  POSITIVE AND NEGATIVE SOLUTIONS TO QUADRATIC
			double[] WPER = new double[NCOMP];
			double[] WFREQ = new double[NCOMP + 1]; //  frequency(ft/s) indexed as components, equal spaing
			// -----
			DUMMY1[0] = 0.0;
			double AREATOT = 0.0;

			// DUMMY1 holds the cumulative trapezoid area; IL and IU mark where the density turns
			// positive and where it drops back to zero.
			for (int I = 1; I <= NFREQ - 1; ++I)
			{
				int J = I - 1;

				DFREQ = FREQ[I] - FREQ[J];
				DENSF = (DENS[I] + DENS[J]) / 2.0;
				AREATOT += DENSF * DFREQ;
				DUMMY1[I] = AREATOT;
				if (DENS[I] <= 0.0 && DENS[J] > 0.0)
					IU = I + 1;
				if (DENS[I] > 0.0 && DENS[J] <= 0.0)
					IL = I;
				if (DENS[I] > 0.0 && I + 1 == NFREQ)
					IU = I + 1;
			}
			// ---- Optimize the upper bound
			double AREATOR = AREATOT - 0.001;

			for (int I = 2; I <= NFREQ; ++I)
			{
				if (DUMMY1[I - 1] > AREATOR)
				{
					IU = I;
					break;
				}
			}
			double XNCOMP = NCOMP;
			// Equal area per component, so every component gets the same height 2*sqrt(2*DAREA)
			// below.
			DAREA = AREATOT / XNCOMP;
			WFREQ[0] = FREQ[IL - 1];
			WFREQ[NCOMP] = FREQ[IU - 1];
			// -----
			for (int I = 2; I <= NCOMP; ++I)
			{
				AREAU = (I - 1) * DAREA;
				for (int J = 1; J <= NFREQ - 1; ++J)
				{
					int K = J - 1;

					if (AREAU > DUMMY1[J]) continue;

					DENSU = DENS[J];
					DENSL = DENS[K];
					FREQU = FREQ[J];
					FREQL = FREQ[K];
// ---- Linear interpolation to get fequency
					if (DENSL == DENSU)
					{
						AREACF = AREAU - DUMMY1[K];
						WFREQ[I - 1] = FREQ[K] + AREACF / DENSL;
						break;
					}

					// Density varies linearly in the segment, so area is quadratic in the offset
					// from FREQL; whichever root lies inside the segment is kept.
					CA = 0.5 * (DENSU - DENSL) / (FREQU - FREQL);
					CB = DENSL;
					CC = DUMMY1[K] - AREAU;
					SQR = Math.Sqrt(CB * CB - 4.0 * CA * CC);
					FREQP = (-CB + SQR) / 2.0 / CA + FREQL;
					FREQM = (-CB - SQR) / 2.0 / CA + FREQL;
					if (FREQP >= FREQ[K] && FREQP <= FREQ[J])
						WFREQ[I - 1] = FREQP;
					if (FREQM >= FREQ[K] && FREQM <= FREQ[J])
						WFREQ[I - 1] = FREQM;
					break;
				}
				// A component's frequency is the midpoint of its equal-area band; PER holds its
				// inverse.
				WPER[I - 2] = (WFREQ[I - 1] + WFREQ[I - 2]) / 2.0;
			} // For I
			// -----
			double DENSAVG = Math.Sqrt(DAREA * 2.0) * 2.0;
			WPER[NCOMP - 1] = (WFREQ[NCOMP] + WFREQ[NCOMP - 1]) / 2.0;
			// ---- CONVERT FREQUENCY ARRAY TO PERIOD ARRAY
			for (int I = 0; I < NCOMP; ++I)
			{
				PER[I] = 1.0 / WPER[I];
				HEIGHT[I] = DENSAVG;
			}
			NCOMP = NCOMP - 1;

			return;
		}
		#endregion

		#region JONS, OCHIHUBBLE

		/// <summary>
		/// JONSWAP spectrum  波高をフィートとして算出する（新規）
		/// </summary>
		/// <param name="hs">Significant wave height (=>feet)</param>
		/// <param name="tp">Peak wave period (seconds)</param>
		/// <param name="gamma">Peak enhancement factor</param>
		/// <param name="SN">Spectral densities</param>
		/// <param name="FR">Spectral Frequencies(Hz)</param>
		public static void JONS(double hs, double tp, double gamma, double[] SN, double[] FR)
		{
			int num = SN.Length;
			// Frequencies run from 0.25/Tp to 9/Tp; the names are reversed, the "lower accuracy"
			// value being the upper frequency. Example: Tp = 10 s gives 0.025 to 0.9 Hz.
			double fwithLowerAccuracy = 9 / tp;
			double fwithHigherAccuracy = 0.25 / tp;
			// SN must have at least two entries, otherwise df divides by zero.
			double df = (fwithLowerAccuracy - fwithHigherAccuracy) / (num-1);
			for (int I = 0; I < num; I++)
			{
				double frequency = fwithHigherAccuracy + I * df;
				double d_sn = GetJonswapDensity(frequency, hs, tp, gamma);
				SN[I] = d_sn;
				FR[I] = frequency;
			}
		}

		/// <summary>
		/// Get spectral densities from Jonswap spectrum.
		/// </summary>
		/// <param name="hs">significant wave height (feet)</param>
		/// <param name="tp">peak wave period (seconds)</param>
		/// <param name="gamma">peak enhancement factor</param>
		/// <param name="FRinHz">Spectral Frequencies (Hz)</param>
		/// <returns>Spectral Densities</returns>
		public static double[] GetSpectralDensitiesFromJonswap(double hs, double tp, double gamma, double[] FRinHz)
		{
			int num = FRinHz.Length;
			double[] SN = new double[num];
			for (int I = 0; I<num; I++)
			{
				SN[I] = GetJonswapDensity(FRinHz[I], hs, tp, gamma);
			}

			return SN;
		}
		/// <summary>
		/// singleSideSpectralDensity for Jonswap spectrum.
		/// </summary>
		/// <param name="f">frequency</param>
		/// <param name="hs">significant wave height (feet)</param>
		/// <param name="tp">peak wave period (seconds)</param>
		/// <param name="gamma">peak enhancement factor</param>
		/// <returns>singleSideSpectralDensity</returns>
		public static double GetJonswapDensity(double f, double hs, double tp, double gamma)
		{
			double fp = 1/tp;
			double d_worker = 0.09;
			// Peak width sigma is 0.07 below the peak frequency and 0.09 at or above it.
			if (f < fp)
			{
				d_worker = 0.07;
			}
			double ff = f / fp;
			double fff4 = ff*ff*ff*ff;
			double temp = (ff - 1) * (ff - 1) / (2 * d_worker * d_worker);
			// Standard JONSWAP form in terms of Hs and Tp; the (1 - 0.287 ln gamma) factor keeps
			// the spectrum's area near Hs^2/16 as gamma changes.
			return 0.3125 * hs * hs * tp / fff4 / ff * (1 - 0.287 * System.Math.Log(gamma)) * System.Math.Exp(-1.25 / fff4) * System.Math.Pow(gamma, System.Math.Exp(-temp));
		}
		
		/// <summary>
		/// Get wave heights from Jonswap spectrum.
		/// </summary>
		/// <param name="hs">significant wave height (feet)</param>
		/// <param name="tp">peak wave period (seconds)</param>
		/// <param name="gamma">peak enhancement factor</param>
		/// <param name="FRinHz">Spectral Frequencies (Hz)</param>
		/// <returns>Wave heights</returns>
		public static double[] GetWaveHeightsFromJonswapSpectrum(double hs, double tp, double gamma, double[] FRinHz)
		{
			int numf = FRinHz.Length;
			// A fixed 999-point spectrum is integrated by the trapezoid rule into cumulative area,
			// then sampled at midpoints between the requested frequencies.
			int numpoints = 999;	// We'll make 999 points for calculation right now.
			double[] frs = new double[numpoints];
			double[] SNs = new double[numpoints];
			JONS(hs, tp, gamma, SNs, frs);

			double[] area = new double[numpoints];
			area[0] = 0;
			double areaTotal = 0.0;
			for (int I = 1; I < numpoints; I++)
			{
				int J = I - 1;
				double df = frs[I] - frs[J];
				double sn = (SNs[I] + SNs[J]) / 2;
				areaTotal += sn * df;
				area[I] = areaTotal;
			}
				
			double[] waveHeights = new double[numf];
			// calc
			for (int I = 0; I<(numf-1); I++)
			{
				waveHeights[I] = GetArea(((FRinHz[I]+FRinHz[I+1])/2), frs, area);
			}
			// The last band takes the total area, so everything above the last midpoint is
			// credited to the last frequency.
			waveHeights[numf-1] = area[numpoints-1];
			// convert areas to wave heights
			for (int I = numf -1; I>0; I--)
			{
				waveHeights[I] = GetWaveHeight(waveHeights[I] - waveHeights[I-1]);
			}
			waveHeights[0] = GetWaveHeight(waveHeights[0]);
				
			return waveHeights;
		}
		
		/// <summary>
		/// SSN / FR set densities and frequencies of Ochi-Hubble spectrum
		/// </summary>
		/// <param name="SN">densities (=>Set)</param>
		/// <param name="FR">frequencies (=>Set)</param>
		/// <param name="hs1">significant wave height 1 (feet)</param>
		/// <param name="tp1">peak wave period 1 (seconds)</param>
		/// <param name="lamda1">strange factor 1</param>
		/// <param name="hs2">significant wave height 2 (feet)</param>
		/// <param name="tp2">peak wave period 2 (seconds)</param>
		/// <param name="lamda2">strange factor 2</param>
		/// <param name="TLower">lower bound of wave period (secods)</param>
		/// <param name="TUpper">upper bound of wave period (secods)</param>
		public static void SetOchiHubble(double[] SN, double[] FR,
			 double hs1, double tp1, double lamda1,
			 double hs2, double tp2, double lamda2, double TLower, double TUpper)
		{
			int num = SN.Length;
			double tpLower = tp1;
			// The second component only widens the range when hs2 and tp2 are both positive,
			// matching the skip in AddDensitiesFromOchiHubbleTo.
			if(hs2 > 0 && tp2 > 0 && tp2 < tpLower)
			{
				tpLower = tp2;
			}
			double fwithLowerAccuracy = 9/tpLower;
			// Explicit period bounds override the Tp-based range; TLower sets the highest
			// frequency and TUpper the lowest.
			if( TLower > 0 )
			{
				fwithLowerAccuracy = 1/TLower;
			}
			double tpUpper = tp1;
			if(hs2 > 0 && tp2 > 0 && tp2 > tpUpper)
			{
				tpUpper = tp2;
			}
			double fwithHigherAccuracy = 0.25 / tpUpper;
			if( TUpper > 0 )
			{
				fwithHigherAccuracy = 1/TUpper;
			}
			double df = (fwithLowerAccuracy - fwithHigherAccuracy) / (num-1);
			for (int I = 0; I < num; I++)
			{
				double frequency = fwithHigherAccuracy + I * df;
				FR[I] = frequency;
				SN[I] = 0;
			}
			AddDensitiesFromOchiHubbleTo(SN, FR, hs1, tp1, lamda1);
			AddDensitiesFromOchiHubbleTo(SN, FR, hs2, tp2, lamda2);
		}

		/// <summary>
		/// Get spectral densities from Ochi-Hubble spectrum.
		/// </summary>
		/// <param name="FRinHz">frequencyies (Hz)</param>
		/// <param name="hs1">significant wave height 1 (feet)</param>
		/// <param name="tp1">peak wave period 1 (seconds)</param>
		/// <param name="lamda1">strange factor 1</param>
		/// <param name="hs2">significant wave height 2 (feet)</param>
		/// <param name="tp2">peak wave period 2 (seconds)</param>
		/// <param name="lamda2">strange factor 2</param>
		/// <returns>double[] of spectral densities</returns>
		public static double[] GetSpectralDensitiesFromOchiHubble(double[] FRinHz,
			double hs1, double tp1, double lamda1, double hs2, double tp2, double lamda2)
		{
			double[] SN = new double[FRinHz.Length];
			AddDensitiesFromOchiHubbleTo(SN, FRinHz, hs1,tp1,lamda1);
			AddDensitiesFromOchiHubbleTo(SN, FRinHz, hs2,tp2,lamda2);
			return SN;
		}
		private static void AddDensitiesFromOchiHubbleTo(double[] densities, double[] FRinHz,
			double hs, double tp, double lamda)
		{
			// A component with non-positive hs or tp contributes nothing, which makes the second
			// Ochi-Hubble component optional.
			if (hs <= 0 || tp <= 0)
			{
				return;
			}
			// Factors that do not depend on frequency are computed once per component and passed
			// to the per-frequency density.
			double lamda25 = lamda + 0.25;
			double lamda25lamda = System.Math.Pow(lamda25, lamda);
			double gammaLamda4 = 4 * MathUtil.GAMMA(lamda);
			double lamda41 = 4 * lamda + 1;
			int num = FRinHz.Length;
			for (int i = 0; i < num; i++)
			{
				densities[i] += GetOchiHubbleSingleDensity(FRinHz[i], hs * hs, tp, lamda25, lamda41, lamda25lamda, gammaLamda4);
			}
		}
		private static double GetOchiHubbleSingleDensity(double f, double hshs, double tp, double lamda25, double lamda41, double lamda25lamda, double gammaLamda4)
		{
			double wf = tp * f;
			double wff4 = System.Math.Pow(wf, 4);
			double a = System.Math.Exp(- lamda25 / wff4);
			double b = System.Math.Pow(wf, lamda41);
			return hshs * tp * lamda25lamda / gammaLamda4 / b * a;
		}

		/// <summary>
		/// エリアを取得
		/// </summary>
		/// <param name="freq">周波数</param>
		/// <param name="freqs">周波数の配列（正順で周波数が小さいものから並んでいる）</param>
		/// <param name="area">エリアの配列（freqsと同じ）</param>
		/// <returns>エリア</returns>
		private static double GetArea(double freq, double[] freqs, double[] area)
		{
			// Frequencies below the table start get zero area and those beyond its end get the
			// total; in between, area is interpolated linearly.
			if(freq < freqs[0])
			{
				return 0;
			}
			int num = freqs.Length;
			for (int i = 0; i<num; i++)
			{
				if(freq == freqs[i])
				{
					return area[i];
				}
				if( freq < freqs[i] )
				{
					int iprev = i - 1;
					return ((area[i]-area[iprev])*(freq-freqs[iprev])/(freqs[i]-freqs[iprev])+area[iprev]);
				}
			}
			return area[num-1];
		}
		/// <summary>
		/// 波高を求める
		/// </summary>
		/// <param name="singleSideSpectralArea">スペクトラルエリア（片側）</param>
		/// <returns>Significant wave height(feet)</returns>
		private static double GetWaveHeight(double singleSideSpectralArea)
		{
			// Band area m gives 2*sqrt(2m), i.e. twice the amplitude of a sine with variance m.
			// Example: m = 0.5 gives 2.
			return 2 * System.Math.Sqrt(2 * singleSideSpectralArea);
		}
		#endregion

		#region PM, ACF, NPHASE, DKRAND

		#region PMスペクトルの作成

		///  <summary>
		///  PMスペクトルの作成
		///  </summary>
		///  <param name="NF">Returned Count Of frequency events</param>
		///  <param name="XHS">significant wave height (feet)</param>
		///  <param name="TZ">mean zero up-crossing wave period (seconds)</param>
		///  <param name="SN">result density array</param>
		///  <param name="FR">result frequency array</param>
		public static void PM(ref int NF, double XHS, double TZ, double[] SN, double[] FR)
		{
			NF = 0;
			double pi = 3.141593;
			// Peak frequency factor: WP = 1/(PEAKC*TZ) turns the mean zero up-crossing period into
			// the spectral scale frequency.
			double PEAKC = System.Math.Pow(1.25 * pi, 0.25);
			double BETA = 1.25;
			double Eta = 0.25;
			double WP = 1 / (PEAKC * TZ);
			double ALPHA = BETA * WP * WP * WP * WP;
			double BETA2 = Eta * XHS * XHS * ALPHA;
			double FROM = 0;
			double TO = 0.001;

			double max = 100;
			// Scans 998 frequencies from 0.001 to 0.998 Hz in steps of 0.001; SN and FR need at
			// least 998 slots.
			for (int I = 1; I < 999; I++)
			{
				FROM = FROM + TO;
				double WORK = FROM * FROM * FROM * FROM;
				double WORK2 = FROM * WORK;
				double ARGUMENT = -ALPHA / WORK;
				// The exponent bound skips only frequencies so low that exp would underflow, so NF
				// counts the points actually stored.
				if(ARGUMENT <= max && ARGUMENT >= -max)
				{
					NF += 1;
					SN[NF-1] = BETA2 / WORK2 * Math.Exp(ARGUMENT);
					FR[NF-1] = FROM;
				}
			}

			return;
		}
		#endregion

		#region ACFとNFHASEの作成

		/// <summary>
		/// 時刻TIMEにおける各成分波の位相を求め、0～360度の範囲に正規化します。
		/// </summary>
		/// <param name="NC">成分波の個数</param>
		/// <param name="TIME"> 時刻（秒）</param>
		/// <param name="PER"> 周期（秒）</param>
		/// <param name="HEIGHT">波高</param>
		/// <param name="PHI">位相（度）。時刻TIMEでの位相で上書きされます。</param>
		public static void NPHASE(int NC, double TIME, double[] PER, double[] HEIGHT, double[] PHI)
		{
			for (int I = 0; I < NC; I++)
			{
				double period = PER[I];
				double height = HEIGHT[I];
				double phase = PHI[I];
				double w = 6.2831853 / period;
				// Converts the phase to radians, adds omega*TIME, then converts back to degrees
				// before wrapping.
				double rVerco = phase * 6.2831853 / 360.0; //  THIS CAN FIND NEGATIVE PROBLEMS
				double WORK = w * TIME + rVerco;
				WORK = WORK * 360.0 / 6.2831853;
//       -----
				for (int J = 1; J < 20000; ++J)
				{
					if (WORK < 360.0) break;
					WORK -= 360.0;
				}

//       -----
				for (int J = 1; J < 10000; ++J)
				{
					if (WORK >= 0.0) break;
					WORK += 360.0;
				}

				PER[I] = period;
				HEIGHT[I] = height;
				PHI[I] = WORK;
			}
		}

		/// <summary>
		/// Dk-Random for Double
		/// </summary>
		/// <param name="iseed">lngSeed</param>
		/// <param name="u">sngOutput</param>
		public static void DKRAND(ref int iseed, ref double u)
		{
			int Comp = iseed / 65536;
			int D7 = (iseed - Comp * 65536) * 16807;
			int D1 = D7 / 65536;
			int D3 = Comp * 16807 + D1;
			int D4 = D3 / 32768;
			// Park-Miller style step seed*16807 mod (2^31 - 1), split into 16-bit halves so no
			// intermediate overflows a 32-bit int.
			iseed = D7 - D1 * 65536 - int.MaxValue + (D3 - D4 * 32768) * 65536 + D4;
			if (iseed < 0) iseed = iseed + int.MaxValue;
			// Scales the seed by about 1/(2^31 - 1) to a value in (0, 1); the cast to float rounds
			// the seed to 24 significant bits first.
			u = 4.656612875245797e-10 * (float)iseed;

		}
		#endregion

		#endregion

		#region Compute Wave Parameters
		/// <summary>
		/// 水深・波高・波長から端部での静水圧と有効水圧を求めます。
		/// </summary>
		/// <param name="endElevation">端部標高(m)</param>
		/// <param name="WaterSurfaceElev">水表面標高(m)</param>
		/// <param name="WaveHeight">波高(m)</param>
		/// <param name="WaveLength">波長(m)</param>
		/// <param name="WaterDepth">水深(m)</param>
		/// <returns>静水圧と有効水圧のペアです</returns>
		public static Double2D GetWaterHeads(double endElevation, double WaterSurfaceElev,
			double WaveHeight, double WaveLength, double WaterDepth)
		{
			double waterHead = WaterSurfaceElev - endElevation;
			Double2D water2 = new Double2D();
			if (waterHead > 0.0)
			{
				water2.First = waterHead;
			}
			// The effective head is computed whenever the crest reaches the point, even if the
			// still-water head is zero.
			if (waterHead + WaveHeight / 2.0 > 0.0)
			{
				water2.Second = GetEffectiveHydrostaticHead(endElevation, WaterSurfaceElev,
					WaveHeight, WaveLength, WaterDepth);
			}
			return water2;
		}

		/// <summary>
		/// 水深・波高・波長から端部での有効水圧を求めます。
		/// </summary>
		/// <param name="endElevation">端部標高(m)</param>
		/// <param name="WaterSurfaceElev">水表面標高(m)</param>
		/// <param name="WaveHeight">波高(m)</param>
		/// <param name="WaveLength">波長(m)</param>
		/// <param name="WaterDepth">水深(m)</param>
		/// <returns></returns>
		public static double GetEffectiveHydrostaticHead(double endElevation, double WaterSurfaceElev,
			double WaveHeight, double WaveLength, double WaterDepth)
		{
			double k = 0;
			// Wave lengths shorter than 0.1 give k = 0, which falls back to the still-water head.
			if (Math.Abs(WaveLength) >= 0.1)
			{
				k = 2 * Math.PI / WaveLength;
			}
			return GetEffectiveHydrostaticHeadK(endElevation, WaterSurfaceElev, WaveHeight, k, WaterDepth);
		}

		/// <summary>
		/// 水深・波高・波長から端部での有効水圧を求めます。
		/// </summary>
		/// <param name="endElevation">端部標高(m)</param>
		/// <param name="WaterSurfaceElev">水表面標高(m)</param>
		/// <param name="WaveHeight">波高(m)</param>
		/// <param name="k">2π/L</param>
		/// <param name="WaterDepth">水深(m)</param>
		/// <returns></returns>
		public static double GetEffectiveHydrostaticHeadK(double endElevation, double WaterSurfaceElev,
			double WaveHeight, double k, double WaterDepth)
		{
			double z = WaterSurfaceElev - endElevation;
			// Returns 0 once the point is above the wave crest, z + H/2 <= 0.
			if (z + WaveHeight / 2.0 > 0.0)
			{
				double kh = k * WaterDepth;
				// For kh over 100 the deep-water decay exp(-kz) is used, since cosh(kh) would
				// overflow.
				if (kh > 100.0)
				{
					return z + WaveHeight / 2.0 * Math.Exp(-k * z); // 定数−水深のパターン
				}
				else if (kh <= 0)
				{
					return z;
				}
				else
				{
					return z + WaveHeight / 2.0 * Math.Cosh(k * (WaterDepth - z)) / Math.Cosh(kh);
				}
			}

			return 0;
		}

		/// <summary>
		/// 周期(s)・重力加速度(m/s2)から波長(m)を求めます。
		/// </summary>
		/// <param name="Period">周期(s)</param>
		/// <param name="gravity">重力加速度(m/s2)</param>
		/// <returns>波長を返します。</returns>
		public static double GetWaveLength(double Period, double gravity)
		{
			return Period * Period /2.0/Math.PI * gravity;
		}

		/// <summary>
		/// 周期(s)・重力加速度(m/s2)・水深(m)から波長(m)を求めます。
		/// </summary>
		/// <param name="Period">周期(s)</param>
		/// <param name="gravity">重力加速度(m/s2)</param>
		/// <param name="waterDepth">水深(m)</param>
		/// <returns>波長を返します。</returns>
		public static double GetWaveLength(double Period, double gravity, double waterDepth)
		{
			// Starts from the shallow-water length T*sqrt(gd); d/L below 0.04 is shallow and above
			// 0.5 is deep, with no iteration in either case.
			double waveLength = Period * Math.Sqrt(gravity * waterDepth);
			double waterDepthDividedByWavelength = waterDepth/waveLength;
			if(waterDepthDividedByWavelength < 0.04)
			{
				return waveLength;
			}
			double waveLength2 = GetWaveLength(Period, gravity);
			if(waterDepthDividedByWavelength > 0.5)
			{
				return waveLength2;
			}

			double K = waterDepth*2*Math.PI;
			double w = waveLength2;
			double wi = waveLength;
			// Iterates L = L0*tanh(2pi*d/L) until successive values agree within 1%.
			while(Math.Abs(wi-w)/wi > 0.01)
			{
				waveLength = waveLength2 * Math.Tanh(K/w);
				w = wi;
				wi = waveLength;
			}

			return waveLength;
		}
		#endregion

		#region Get Rainflow Ranges
		/// <summary>
		/// Routine REDUCE take a double array and changes it to a set of peak heights.  
		/// One negative peak for each sequence of negative values and
		/// one positive peak for each positive sequence.
		/// </summary>
		public static void SetPeakValues(float[,] hotsig, int index, ref int nx, float[] xf, ref int nxf, bool v85)
		{
			float tol = 0.000001f;
			if (nx == 0) 
			{
				return;
			}
			// pass limits the v85 path to two passes of peak extraction; the non-v85 path runs one
			// pass after removing repeated values.
			int pass = 1;
			int i = 0;
			int j = 0;
			if (!v85) 
			{
				j = 1;
				while (j < nx) 
				{
					if (Math.Abs(hotsig[j,index]-hotsig[i,index]) > tol) 
					{
						i++;
						hotsig[i,index] = hotsig[j,index];
					}
					j++;
				}
				nx = i + 1;
			}
			while (true) 
			{
				i = 0;
				xf[0] = hotsig[0,index];
				if (v85)
				{
					j = 1;
				}
				else
				{
					j = 0;
				}
				i = 2;
				while (i < nx)
				{
					float d1 = hotsig[i-1,index]-hotsig[i-2,index];
					float d2 = hotsig[i,index]-hotsig[i-1,index];
					if (Math.Abs(d1) > tol || Math.Abs(d2) > tol) 
					{
						// A point counts as a turning point when the slope changes sign, or when
						// it starts or ends a flat stretch.
						if (Math.Abs(d1) <= tol && Math.Abs(d2) > tol || Math.Abs(d2) <= tol && Math.Abs(d1) > tol || d1 * d2 < 0.0f)
						{
							j++;
							xf[j-1] = hotsig[i-1,index];
						}
					}
					i++;
				}
				// Keeps at least one entry so the compaction below always has xf[0] to start from.
				if (!v85 && j == 0)
				{
					j = 1;
				}
				int iLast = j;
				i = 1;
				hotsig[0,index] = xf[0];
				j = 2;
				// Adjacent peaks differing by no more than tol are merged, so the result strictly
				// alternates within tol.
				while (j <= iLast) 
				{
					if (Math.Abs(xf[j-1]-xf[j-2]) > tol) 
					{
						hotsig[i,index] = xf[j - 1];
						i++;
					}
					j++;
				}
				nxf = i;
				if (!v85 || pass != 1) 
				{
					break;
				}
				pass++;
				nx = nxf;
			}
			j = 0;
			while (j < nxf) 
			{
				xf[j] = hotsig[j,index];
				j++;
			}
		}

		/// <summary>
		/// Routine RANGE takes an array containing only peaks and troughs and
		/// a length and calculates the set of rainflow ranges (ASTM E1049-85 method).
		/// Version 85 does not add a small range at the end.
		/// </summary>
		/// <param name="x">peaks and troughs (at least nx + 1 elements, overwritten)</param>
		/// <param name="nx">count of peaks and troughs</param>
		/// <param name="xr">result ranges</param>
		/// <param name="index">column of xr to use</param>
		/// <param name="nxr">count of result ranges</param>
		/// <param name="v85">true for version 85</param>
		public static void SetRainflowRanges(float[] x, int nx, float[,] xr, int index, ref int nxr, bool v85)
		{
			// Fewer than two peaks yield one tiny placeholder range instead of zero, so callers
			// always get nxr = 1 or more.
			if (nx < 2)
			{
				nxr = 1;
				xr[0,index] = 1e-25f;
				return;
			}
			// Find max and min location, twist so that the data starts with max or min
			int maxLoc = 0;
			int minLoc = 0;
			float maxV = x[0];
			float minV = x[0];
			for (int i = 1; i < nx; i++)
			{
				if (x[i] > maxV)
				{
					maxV = x[i];
					maxLoc = i;
				}
				if (x[i] < minV)
				{
					minV = x[i];
					minLoc = i;
				}
			}
			// Same rotation as GetRainflowRanges: the sequence is made to start and end at the
			// extreme of largest magnitude, with a minimum on ties.
			if (Math.Abs(maxV) <= Math.Abs(minV))
			{
				maxLoc = minLoc;
			}
			// -----
			if (maxLoc == 0)
			{
				for (int I = 0; I < nx; ++I)
				{
					xr[I,index] = x[I];
				}
				xr[nx,index] = x[maxLoc];
			}
			else if (maxLoc + 1 == nx)
			{
				int I = 1;
				xr[0,index] = x[maxLoc];
				for (int J = 0; J < nx; ++J)
				{
					xr[I,index] = x[J];
					I += 1;
				}
			}
			else
			{
				int I = 0;
				for (int J = maxLoc; J < nx; ++J)
				{
					xr[I,index] = x[J];
					I += 1;
				}
				for (int J = 0; J <= maxLoc; ++J)
				{
					xr[I,index] = x[J];
					I += 1;
				}
				if (I != nx + 1)
				{
					throw new Exception("May be an error");
				}
			}
			// -----

			int liveCount = nx + 1;
			for (int I = 0; I <= nx; ++I)
			{
				x[I] = xr[I,index];
			}
			nxr = 0;
			bool reduced = true;
			while (reduced)
			{
				reduced = false;
				float s1 = x[0];
				float s2 = x[1];
				float s3 = x[2];
				int lastTwoCount = 2;
				int lastThreeCount = 3;
				// Version 85 starts one point later, so the first point of the closed sequence is
				// never paired and no small closing range is added.
				if (v85)
				{
					s1 = x[1];
					s2 = x[2];
					s3 = liveCount > 3 ? x[3] : s2;
					lastTwoCount = 3;
					lastThreeCount = 4;
				}
				// lastTwoCount and lastThreeCount are the live lengths at which the last two or three
				// points are emitted directly and counting ends.
				if (liveCount == lastTwoCount)
				{
					xr[nxr,index] = Math.Abs(s2 - s1);
					nxr += 1;
					return;
				}
				if (liveCount == lastThreeCount)
				{
					xr[nxr,index] = Math.Max(Math.Abs(s2 - s1), Math.Abs(s3 - s2));
					nxr += 1;
					return;
				}
				for (int I = lastThreeCount; I <= liveCount; ++I)
				{
					s3 = x[I - 1];
					float AbsValue = Math.Abs(s2 - s1);
					if (Math.Abs(s3 - s2) >= AbsValue)
					{
						nxr += 1;
						xr[nxr - 1,index] = AbsValue;
						for (int J = I - 2; J <= liveCount - 2; ++J)
						{
							x[J - 1] = x[J + 1];
						}
						liveCount -= 2;
						reduced = true;
						break;
					}
					s1 = s2;
					s2 = s3;
				}
			}
		}

		/// <summary>
		/// Modified UW Fatigue Research Program subroutine RANGE to find ranges using
		/// rainflow.ASTM E1049-85 method with and without the final small range
		/// 
		/// Version 85 does not add a small range at the end
		/// Routine RANGE takes a double array containing only peaks and troughs and
		/// a length and calculates a set of ranges for use in Peak Counting methods.
		///
		/// When opening a .hex file:
		///   Single value analysis - We assume that the displacement markers indicate
		///      the number of segments of the other markers, so each data entry is given
		///      the displacment of the preceding marker... then we two column the marker
		///      and displacements and call UWPeak to do the rainflow.  After running UWPeak
		///      the program loses track of the original position of the data in the file.
		///   Multivalue analysis - We assume that the missing values for any particular
		///      marker are the same as in the previous line
		/// </summary>
		/// <param name="x0">array to analize</param>
		/// <returns>double array containing the cycle ranges</returns>
		public static double[] GetRainflowRanges(double[] x0)
		{
			// Input is the peak/trough sequence, e.g. from GetPeakValues; null or a single value
			// gives an empty result. On return x0 holds the reordered, partly reduced sequence,
			// not the caller's original values.
			int xCount = x0 == null ? 0 : x0.Length;
			if (xCount <= 1)
			{
				return new double[0];
			}
			// replicate counts ranges found so far; dispA is reused as the output buffer once the
			// rotated copy has been moved into disp.
			int replicate = 0;
			int bufferLength = xCount + 1;
			double[] dispA = new double[bufferLength]; // array containing the original displacement pairs
			double[] disp = new double[bufferLength]; // array containing displacement pairs being processed
			for (int i = 0; i < bufferLength-1; i++)
			{
				disp[i] = x0[i]; // Copy input peaks to Dispo array
			}
			// Find max and min location, twist so that the data starts with max or min
			int maxLoc = 0;
			int minLoc = 0;
			double maxV = disp[0];
			double minV = disp[0];
			for (int i = 1; i < xCount; i++)
			{
				if (disp[i] > maxV)
				{
					maxV = disp[i];
					maxLoc = i;
				}
				if (disp[i] < minV)
				{
					minV = disp[i];
					minLoc = i;
				}
			}
			// Rotation starts at whichever extreme has the larger magnitude; on a tie the minimum
			// wins. Example: max 3 and min -5 start the sequence at -5.
			if (Math.Abs(maxV) <= Math.Abs(minV))
			{
				maxLoc = minLoc;
			}
			// -----
			if (maxLoc == 0)
			{
				for (int I = 0; I < xCount; ++I)
				{
					dispA[I] = disp[I];
				}
				dispA[xCount] = disp[maxLoc];
			}
			else if (maxLoc + 1 == xCount)
			{
				int I = 1;
				dispA[0] = disp[maxLoc];
				for (int J = 0; J < xCount; ++J)
				{
					dispA[I] = disp[J];
					I += 1;
				}
			}
			else
			{
				int I = 0;
				for (int J = maxLoc; J < xCount; ++J)
				{
					dispA[I] = disp[J];
					I += 1;
				}
				for (int J = 0; J <= maxLoc; ++J)
				{
					dispA[I] = disp[J];
					I += 1;
				}
				if (I != xCount + 1)
				{
					throw new Exception("May be an error");
				}
			}
			// -----

			int liveCount = xCount + 1;
			for (int I = 0; I <= xCount; ++I)
			{
				disp[I] = dispA[I];
			}
			replicate = 0;
			bool reduced = true;
			// Each pass restarts the scan from the front after one removal, which makes the loop
			// quadratic in the number of peaks.
			while (reduced)
			{
				reduced = false;
				double s1 = disp[0];
				double s2 = disp[1];
				double s3 = disp[2];
				int lastTwoCount = 2;
				int lastThreeCount = 3;
				// With two points left, the last range is their difference; with three, the larger
				// of the two adjacent differences.
				if (liveCount == lastTwoCount)
				{
					dispA[replicate] = Math.Abs(s2 - s1);
					replicate += 1;
					break;
				}
				if (liveCount == lastThreeCount)
				{
					dispA[replicate] = Math.Max(Math.Abs(s2-s1), Math.Abs(s3-s2));
					replicate += 1;
					break;
				}
				for (int I = lastThreeCount; I <= liveCount; ++I)
				{
					s3 = disp[I - 1];
					double AbsValue = Math.Abs(s2 - s1);
					// Rainflow rule: when the next swing is at least as large as the previous one,
					// the previous swing is a closed cycle and its two points are removed from the
					// sequence.
					if (Math.Abs(s3 - s2) >= AbsValue)
					{
						replicate += 1;
						dispA[replicate - 1] = AbsValue;
						// Shifts the rest of the array two places left over the points at I-2 and
						// I-1 (1-based), closing the gap left by the removed cycle.
						for (int J = I - 2; J <= liveCount - 2; ++J)
						{
							disp[J - 1] = disp[J + 1];
						}
						liveCount -= 2;
						reduced = true;
						break;
					}
					s1 = s2;
					s2 = s3;
				}
			}
			double[] ds = new double[replicate];
			for (int I = 0; I < replicate; ++I)
			{
				ds[I] = dispA[I];
			}
//	 ---- Write back the processed displacement pairs
			for (int I = 0; I < bufferLength-1; ++I)
			{
				x0[I] = disp[I];
			}

			return ds;
		}

		/// <summary>
		/// Find ranges using simple formular usinng storms.Version 85 does not add a small range at the end
		/// 
		/// Routine RANGE takes a double array containing only peaks and troughs and
		/// a length and calculates a set of ranges for use in Peak Counting methods.
		///
		/// When opening a .hex file:
		///   Single value analysis - We assume that the displacement markers indicate
		///      the number of segments of the other markers, so each data entry is given
		///      the displacment of the preceding marker... then we two column the marker
		///      and displacements and call UWPeak to do the rainflow.  After running UWPeak
		///      the program loses track of the original position of the data in the file.
		///   Multivalue analysis - We assume that the missing values for any particular
		///      marker are the same as in the previous line
		/// </summary>
		/// <param name="x0">array to analize</param>
		/// <returns>double array containing the cycle ranges</returns>
		public static double[] GetSimpleRanges(double[] x0)
		{
			int xCount = x0 == null ? 0 : x0.Length;
			if (xCount < 2)
			{
				return new double[0];
			}
			// Ranges between successive values; ds has xCount slots, so its last entry always
			// stays 0.
			int num = xCount - 1;
			double[] ds = new double[xCount];
			for (int I = 0; I < num; ++I)
			{
				ds[I] = Math.Abs(x0[I+1] - x0[I]);
			}
			return ds;
		}

		/// <summary>
		/// Changes a double array to a set of peak values.
		/// One negative peak for each sequence of negative values and
		/// one positive peak for each positive sequence.
		/// </summary>
		/// <param name="hotsig">array to analize (overwritten)</param>
		/// <returns>peak values, or null for an empty array</returns>
		public static double[] GetPeakValues(double[] hotsig)
		{
			if ((hotsig == null ? 0 : hotsig.Length) == 0)
			{
				return null;
			}
			int nx = hotsig.Length;
			double tol = 0.000001;
			int i = 0;
			int j = 1;
			// Collapses runs of equal values within tol, compacting hotsig in place; nx becomes
			// the count of distinct runs.
			while (j < nx)
			{
				if (Math.Abs(hotsig[j] - hotsig[i]) > tol)
				{
					i++;
					hotsig[i] = hotsig[j];
				}
				j++;
			}
			nx = i + 1;
			double[] xf = new double[nx];
			xf[0] = hotsig[0];
			j = 0;
			i = 2;
			while (i < nx)
			{
				double d1 = hotsig[i-1] - hotsig[i-2];
				double d2 = hotsig[i] - hotsig[i-1];
				if (Math.Abs(d1) > tol || Math.Abs(d2) > tol)
				{
					// Turning points are sign changes of slope or edges of a flat stretch; the
					// first sample is always kept as the start.
					if (Math.Abs(d1) <= tol && Math.Abs(d2) > tol || Math.Abs(d2) <= tol && Math.Abs(d1) > tol || d1 * d2 < 0.0)
					{
						j++;
						xf[j-1] = hotsig[i-1];
					}
				}
				i++;
			}
			if (j == 0)
			{
				j = 1;
			}
			int iLast = j;
			i = 1;
			hotsig[0] = xf[0];
			j = 2;
			while (j <= iLast)
			{
				if (Math.Abs(xf[j-1] - xf[j-2]) > tol)
				{
					hotsig[i] = xf[j-1];
					i++;
				}
				j++;
			}
			int nxf = i;
			// The last compacted value is not copied, so peaks holds nxf - 1 entries; a constant
			// input gives an empty array.
			double[] peaks = new double[nxf - 1];
			for (j = 0; j < nxf - 1; j++)
			{
				peaks[j] = hotsig[j];
			}
			return peaks;
		}

		#endregion

		#region Others
		/// <summary>
		/// 浮力を水底における波高の1/2として計算するために（いわゆる、実質水深）
		/// </summary>
		/// <param name="outsideDiameter">円筒の外径（D）m</param>
		/// <param name="length">円筒の長さ（m）</param>
		/// <param name="d1">水表面樹からの位置（数値増加方向が下方）水表面マイナス（m）</param>
		/// <param name="d2">水表面樹からの位置（数値増加方向が下方）水底方向プラス（m）</param>
		/// <param name="locationAndWeights">重み付きの積分位置と面積比の配列（ｘカンマｙ
		/// ｘ：重み付きの積分位置 ０～１（０＝水表面位置ｄ１がそこに来る, １＝水底ｄ２がそこに来る）の積分位置、
		/// ｙ：全体面積に比してそのポイントの領域の面積）</param>
		/// <returns>積分された水中体積（ｘカンマｙ ｘ：はいっている水の体積、ｙ：その体積の中心の位置）</returns>
		public static Double2D GetBuoyantVolumeAndMoment(double outsideDiameter, 
			double length, double d1, double d2, ArrayList locationAndWeights)
		{ // Input(double) double outsideDiameter , double length , double d1 , double d2 , InArray(Double2D)locationAndWeights , Output(Double2D)
			Double2D v = new Double2D();
			foreach(Double2D v1 in locationAndWeights)
			{
				Double2D vw = GetBuoyantAreaAndMoment(outsideDiameter, length, d1, d2, v1);
				// Weighted quadrature: each point's area and moment are scaled by its weight Y and
				// summed.
				v.X = v.X + v1.Y * vw.X;
				v.Y = v.Y + v1.Y * vw.Y;
			}
			return v;
		}

		/// <summary>
		/// 浮力を水底における波高の1/2として計算するために（いわゆる、実質水深）
		/// circle section area における　要素エリアと事前モーメントを計算する
		/// </summary>
		/// <param name="outsideDiameter">円筒の外径（D）m</param>
		/// <param name="length">円筒の長さ（m）</param>
		/// <param name="d1">水表面樹からの位置（数値増加方向が下方）水表面マイナス（m）</param>
		/// <param name="d2">水表面樹からの位置（数値増加方向が下方）水底方向プラス（m）</param>
		/// <param name="locationAndWeight">重み付の積分位置と面積比（ｘカンマｙ
		///  ｘ：重み付きの積分位置 ０～１（０＝水表面位置ｄ１がそこに来る, １＝水底ｄ２がそこに来る）の積分位置、
		///  ｙ：全体面積に比してそのポイントの領域の面積）</param>
		/// <returns>積分された水中体積（ｘカンマｙ ｘ：はいっている水の体積、ｙ：その体積の中心の位置）</returns>
		public static Double2D GetBuoyantAreaAndMoment(double outsideDiameter, 
			double length, double d1, double d2, Double2D locationAndWeight)
		{ // Input(double) double outsideDiameter , double length , double d1 , double d2 , Double2D locationAndWeight , Output(Double2D)
			Double2D v = new Double2D();
			// ---- Cal WaterSurface ratio
			double sq = outsideDiameter * outsideDiameter / 4.0;
			double length2 = length / 2.0;
			// X maps -1..1 onto -length/2..+length/2 along the cylinder; hh interpolates linearly
			// between d1 and d2 to give the submergence there.
			double ss = locationAndWeight.X * length2; // -length/2 ～+length/2
			double hh = -d1 * (ss - length2) + d2 * (ss + length2);
			double ratio = 1 - hh * 2.0 / outsideDiameter;

			// ---- Area
			double a = 1 - ratio * 1.0;
			// ---- THETA/2
			double theta = Math.Asin(a) - Math.Sqrt(a);
			v.X = sq * theta;
			v.Y = v.X * ss;

			return v;
		}
		#endregion
	}
}
