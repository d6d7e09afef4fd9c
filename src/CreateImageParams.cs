using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for CreateImageParams.
	/// </summary>
	public class CreateImageParams
	{
		public String ImagePath;
		public String BadSectorsFilePath;
		public ImageFormat ImageType;
		/// <summary>
		/// Left null by the constructor; assign it before use if error correction is wanted.
		/// </summary>
		public ReadErrorCorrectionParams ErrorParams;
		public CreateImageParams() { }
	}
}
