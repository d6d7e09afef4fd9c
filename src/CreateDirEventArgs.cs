using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class CreateDirEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the Full Path of the directory.
		/// </summary>
		public String m_strFullPath;
		/// <summary>
		/// Contains the name of the directory to be written on a Joliet session.
		/// </summary>
		public String m_strJolietName;
		/// <summary>
		/// Contains the name of the directory to be written on an ISO session.
		/// </summary>
		public String m_strISOName;
		/// <summary>
		/// Contains the name of the directory to be written on an UDF session.
		/// </summary>
		public String m_strUDFName;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="strFullPath"></param>
		/// <param name="strJolietName"></param>
		/// <param name="strISOName"></param>
		/// <param name="strUDFName"></param>
		public CreateDirEventArgs(String strFullPath, String strJolietName, String strISOName, String strUDFName)
		{
			this.m_strFullPath = strFullPath;
			this.m_strJolietName = strJolietName;
			this.m_strISOName = strISOName;
			this.m_strUDFName = strUDFName;
		}
	}
}
