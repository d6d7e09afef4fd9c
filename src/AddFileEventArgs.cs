using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class AddFileEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the Full Path of the file.
		/// </summary>
		public String m_strFullPath;
		/// <summary>
		/// Contains the name of the file to be written on a Joliet session.
		/// </summary>
		public String m_strJolietName;
		/// <summary>
		/// Contains the name of the file to be written on an ISO session.
		/// </summary>
		public String m_strISOName;
		/// <summary>
		/// Contains the name of the file to be written on an UDF session.
		/// </summary>
		public String m_strUDFName;
		/// <summary>
		/// Contains the date and time of the file.
		/// </summary>
		public double m_dFileDateTime;
		/// <summary>
		/// Contains the size of the file.
		/// </summary>
		public double m_dFileSize;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="strFullPath"></param>
		/// <param name="strJolietName"></param>
		/// <param name="strISOName"></param>
		/// <param name="strUDFName"></param>
		/// <param name="dDateTime"></param>
		/// <param name="dFileSize"></param>
		public AddFileEventArgs(String strFullPath, String strJolietName, String strISOName, String strUDFName, double dDateTime, double dFileSize)
		{
			this.m_strFullPath = strFullPath;
			this.m_strJolietName = strJolietName;
			this.m_strISOName = strISOName;
			this.m_strUDFName = strUDFName;
			this.m_dFileDateTime = dDateTime;
			this.m_dFileSize = dFileSize;
		}
	}
}
