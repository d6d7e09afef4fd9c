using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class DRMLicenseEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the filename.
		/// </summary>
		public String m_strFileName;

		/// <summary>
		/// Contains the license URL.
		/// The original URL stored in the header of the file without the key string appended to the end.
		/// </summary>
		public String m_strLicenseURL;

		/// <summary>
		/// It's the URL encoded string containing the POST data to be sent to license server. This string contains the following information separated with '&':
		/// 1. A3D_q1
		/// 2.A3D_a
		/// 3.A3D_s
		/// 4.A3D_t
		/// 5.Name of the file.
		/// It can be ignored if no customisation is needed for a special license server.
		/// </summary>
		public String m_strPostData;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="strFileName"></param>
		public DRMLicenseEventArgs(String strFileName, String strLicenseURL, String strPostData)
		{
			m_strFileName = strFileName;
			m_strLicenseURL = strLicenseURL;
			m_strPostData = strPostData;
		}
	}
}
