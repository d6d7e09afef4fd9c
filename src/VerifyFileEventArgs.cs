using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class VerifyFileEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the filename.
		/// </summary>
		public String m_strFileName;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="strFileName"></param>
		public VerifyFileEventArgs(String strFileName)
		{
			m_strFileName = strFileName;
		}
	}
}
