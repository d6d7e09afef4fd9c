using System;
using BelnoVex;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for ExtendedDeviceCapabilities.
	/// </summary>
	public class ExtendedDeviceCapabilities: IDisposable
	{
		/////////////////////////////////////////////////////////////////
		/// Internal
		#region

		internal int m_nHandle;
		internal Burner m_pBurner;

		void DisposeUnmanagedResources()
		{
			Close();
		}
		internal void Close()
		{
			unsafe
			{
				int nHandle = m_nHandle;

				// Zero means already released or never assigned, and is never passed to the native
				// release.
				if (nHandle != 0)
				{
                    BelnoVex.Burner.ReleaseExtendedDeviceCapabilities(m_pBurner.GetFoxBurner(), m_nHandle);
					// Cleared after release so a second Close does not release the same handle
					// twice.
					m_nHandle = 0;
				}
			}
		}

		internal ExtendedDeviceCapabilities(Burner pBurner, int nHandle)
		{
			m_nHandle = nHandle;
			m_pBurner = pBurner;
		}
		#endregion
 
		/////////////////////////////////////////////////////////////////
		/// Dispose
		#region

		~ExtendedDeviceCapabilities()
		{
			Dispose(false);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
                DisposeUnmanagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }

		}

		/// <summary>
		///		A derived class should not be able to override this method.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);

			// This object will be cleaned up by the Dispose method.
            // avoid destructor if called explicitly by the user  
			GC.SuppressFinalize(this);
		}


		#endregion

	}
}
