using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class DRMEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the filename.
		/// </summary>
		public String m_strFileName;

		/// <summary>
		/// The m_nEventCode parameter identifies the event, and SHOULD be one of the following:
		/// 0 : DRM* file is about to be downloaded from the specified URL; client can add HTTP header if needed.
		/// 1 : MSDRM* file has been downloaded.
		/// 2 : The license for the content of MSDRM* file has been acquired and stored.
		/// 3 : The acquired license has been rejected and has been removed from the user's DRM-license storage.
		/// 4 : The DRM-license don't have a content decryption key for PlayReady DRM running on Xbox.
		/// </summary>
		public DrmEvent m_nEventCode;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="strFileName"></param>
		public DRMEventArgs(String strFileName, DrmEvent nEventCode)
		{
			m_strFileName = strFileName;
			m_nEventCode = nEventCode;
		}
	}
}
