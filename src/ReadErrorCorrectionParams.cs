namespace BelnoVex
{
	/// <summary>
	/// Error correction parameters used while reading a disc.
	/// </summary>
	public class ReadErrorCorrectionParams
	{
		/// <summary>
		/// All fields keep their default values: false and zero retries until set.
		/// </summary>
		public bool   ErrorCorrection;
		public  bool  BlankBadSectors;
		public  int  HardwareRetryCount;
		public  int  SoftwareRetryCount;
		public ReadErrorCorrectionParams() { }
	}
}
