using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information about the progress and video file name.
	/// </summary>
	public class VideoScannerEventArgs : EventArgs
	{
		public String m_strFileName;
		public float m_fPercent;

		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="fPercent">Progress percentage</param>
		/// <param name="strFileName">Video File Name</param>
		public VideoScannerEventArgs(float fPercent, String strFileName)
		{
			m_fPercent = fPercent;
			m_strFileName = strFileName;
		}
	}
}
