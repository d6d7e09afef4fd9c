using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class VerifyErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the filename.
		/// </summary>
		public String m_strFileName;
		/// <summary>
		/// Contains the error message.
		/// </summary>		
		public String m_strError;

		public VerifyErrorEventArgs(String strFileName, String strError)
		{
			m_strFileName = strFileName;
			m_strError = strError;
		}
	}
}
