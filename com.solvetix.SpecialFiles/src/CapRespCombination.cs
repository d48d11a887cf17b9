using com.solvetix.Objects;

namespace com.solvetix.SpecialFiles
{
	/// <summary>
	/// Divide the existing PeriodFreqData class into CapRespCombination and 
	/// CapRespSpectrum. Represents correponds to combination for CAP_RESP.
	/// </summary>
	public class CapRespCombination : CapObject
	{
		/// <summary>
		/// 1,2(default) or 3
		///  '1=SRSS spectral combination',
		///  '2=CQC spectral combination with mulitplier COMFACTOR',
		///  '3=ABS spectral combination'
		/// </summary>
		public int SpectralCombType = 2;
		/// <summary>
		/// Copied and compared, but not documented here. Defaults: modal type 2, Y spectrum 1, Z
		/// spectrum 2.
		/// </summary>
		public int ModalCombType = 2;
		/// <summary>
		/// ID of X spectrum.
		/// </summary>
		public int XSpectrumID;
		/// <summary>
		/// ID of Y spectrum.
		/// </summary>
		public int YSpectrumID = 1;
		/// <summary>
		/// ID of Z spectrum?
		/// </summary>
		public int ZSpectrumID = 2;
		/// <summary>
		/// Exist only when SpectralCombType = 2.
		/// </summary>
		public double XScaleFactor = 1.0;
		/// <summary>
		/// Exist only when SpectralCombType = 2.
		/// </summary>
		public double YScaleFactor = 1.0;
		/// <summary>
		/// Exist only when SpectralCombType = 2.
		/// </summary>
		public double ZScaleFactor = 1.0;

		public CapRespCombination()
		{
		}
		/// <summary>
		/// Copy constructor; all fields are value types, so the copy is independent.
		/// </summary>
		public CapRespCombination(CapRespCombination r)
		{
			SetNew(r);
		}
		
		private void SetNew(CapRespCombination rc)
		{
			SpectralCombType = rc.SpectralCombType;
			ModalCombType = rc.ModalCombType;
			XSpectrumID = rc.XSpectrumID;
			YSpectrumID = rc.YSpectrumID;
			ZSpectrumID = rc.ZSpectrumID;
			XScaleFactor = rc.XScaleFactor;
			YScaleFactor = rc.YScaleFactor;
			ZScaleFactor = rc.ZScaleFactor;
		}
		/// <summary>
		/// Integer fields must match exactly; the scale factors are compared with the tolerance of
		/// CapObject.EqualD.
		/// </summary>
		public bool EqualD(CapRespCombination rc)
		{
			if (SpectralCombType != rc.SpectralCombType 
				|| ModalCombType != rc.ModalCombType 
				|| XSpectrumID != rc.XSpectrumID 
				|| YSpectrumID != rc.YSpectrumID 
				|| ZSpectrumID != rc.ZSpectrumID )
				return false;

			if ( ! CapObject.EqualD( XScaleFactor, rc.XScaleFactor ) 
				|| ! CapObject.EqualD( YScaleFactor, rc.YScaleFactor )
				|| ! CapObject.EqualD( ZScaleFactor, rc.ZScaleFactor )) 
				return false;
			return true;
		}
		
	}
}
