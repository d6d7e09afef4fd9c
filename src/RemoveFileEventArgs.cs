using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class RemoveFileEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the Full Path of the file.
		/// </summary>
		public String m_strFullPath;
		/// <summary>
		/// Contains the destination path.
		/// </summary>
		public String m_strDestinationPath;
		/// <summary>
		/// Contains the filename.
		/// </summary>
		public String m_strFileName;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="strFullPath"></param>
		/// <param name="strDestinationPath"></param>
		/// <param name="strFile"></param>
		public RemoveFileEventArgs(String strFullPath, String strDestinationPath, String strFile)
		{
			this.m_strFullPath = strFullPath;
			m_strDestinationPath = strDestinationPath;
			m_strFileName = strFile;

		}
	}
}
