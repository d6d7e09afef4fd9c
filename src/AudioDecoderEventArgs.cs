using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information about the progress of the process and name of the file
	/// </summary>
	public class AudioDecoderEventArgs : EventArgs
	{
		public String m_strFileName;
		public float m_fPercent;
		public int m_nAudioType;

		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="fPercent">Contains the percentage of the progress</param>
		/// <param name="strFileName">Contains the audio File Name</param>
		public AudioDecoderEventArgs(float fPercent, String strFileName, int nType)
		{
			m_strFileName = strFileName;
			m_fPercent = fPercent;
			m_nAudioType = nType;
		}
	}
}
