using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information with this event.
	/// </summary>
	public class VerifyDoneEventArgs : EventArgs
	{
		/// <summary>
		/// Contains the number of errors.
		/// </summary>
		public int m_nNumErrors;

		/// <summary>
		/// Contains the constructor of the object.
		/// </summary>
		/// <param name="nNumErrors"></param>
		public VerifyDoneEventArgs(int nNumErrors)
		{
			m_nNumErrors = nNumErrors;
		}
	}
}
