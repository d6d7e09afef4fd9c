using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information about the error message and the name of the file arguments.
	/// </summary>
	public class VideoScanDoneEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the Video File Name
		/// </summary>
		public String m_strFileName;

		/// <summary>
		/// Contains the error message
		/// </summary>
		public String m_strError;
		
		/// <summary>
		/// Error Code if there is an error with the file
		/// </summary>
		public int m_nErrorCode;
		
		/// <summary>
		/// Width of the Video Image
		/// </summary>
		public int m_nWidth;
		
		/// <summary>
		/// Height of the Video Image
		/// </summary>
		public int m_nHeight;
		
		/// <summary>
		/// Bit Rate of the Video File
		/// </summary>
		public int m_nBitRate;
		
		/// <summary>
		/// Frames per second of the video file
		/// </summary>
		public double m_nFPS;
		
		/// <summary>
		/// Aspect Ratio of the video in the file
		/// </summary>
		public AspectRatio m_nAspectRatio;
		
		/// <summary>
		/// Playing time of the video file
		/// </summary>
		public int m_nPlayTime;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strFileName">Video File Name</param>
		/// <param name="strError">Associated Error Message</param>
		/// <param name="nErrorCode">Associated Error Code</param>
		public VideoScanDoneEventArgs(String strFileName, String strError, int nErrorCode,
										int nWidth, int nHeight, int nBitRate, double nFPS, 
											AspectRatio nAspectRatio, int nPlaytime)
		{
			m_strFileName = strFileName;
			m_strError = strError;
			m_nErrorCode = nErrorCode;

			m_nWidth = nWidth;
			m_nHeight = nHeight;
			m_nBitRate = nBitRate;
			m_nFPS = nFPS;
			m_nAspectRatio = nAspectRatio;
			m_nPlayTime = nPlaytime;
		}
	}
}
