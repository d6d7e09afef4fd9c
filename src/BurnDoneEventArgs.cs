using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for BurnDoneEventArgs.
	/// </summary>
	public class BurnDoneEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the error message for the BurnDone event.
		/// </summary>
		public String m_strError;

		public BurnDoneEventArgs(String strError)
		{
			m_strError = strError;
		}

	}
}
