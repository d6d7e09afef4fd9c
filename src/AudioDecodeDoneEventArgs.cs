using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information about the error message and the name of the file arguments.
	/// </summary>
	public class AudioDecodeDoneEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the Audio File Name
		/// </summary>
		public String m_strFileName;
		
		/// <summary>
		/// Contains the error message
		/// </summary>
		public String m_strError;
		/// <summary>
		/// Error code value
		/// </summary>
		public int m_nErrorCode;

		/// <summary>
		/// Contructor
		/// </summary>
		/// <param name="strFileName">Audio File Name</param>
		/// <param name="strError">Error Message if any</param>
		public AudioDecodeDoneEventArgs(String strFileName, String strError, int nErrorCode)
		{
			m_strFileName = strFileName;
			m_strError = strError;
			m_nErrorCode = nErrorCode;
		}
	}
}
