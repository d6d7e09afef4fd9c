using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for BurnFileEventArgs.
	/// </summary>
	public class BurnFileEventArgs : EventArgs
	{
		/// <summary>
		/// File Name
		/// </summary>
		public String m_strFileName;

		/// <summary>
		/// Constructor passed a file name
		/// </summary>
		/// <param name="strFileName">File name</param>
		public BurnFileEventArgs(String strFileName)
		{
			m_strFileName = strFileName;
		}
	}
}
