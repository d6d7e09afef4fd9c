using System;

namespace BelnoVex
{
	/// <summary>
	/// Use this class to get tags from CDDB. The class contains of addiitonal informations about tags:
	/// the visual interface (dialog box) appears, the album disc defined by TOC is red for the program
	/// from the database and user interaction is required to select matched dtata to write.
	/// </summary>
	public class NetworkTags: IDisposable
	{
		/////////////////////////////////////////////////////////////////
		/// Internal
		#region
		internal Burner	m_pBurner = null;
		internal int	m_hHandle = 0;
		void DisposeUnmanagedResources()
		{
			Close();
		}

		internal void Close()
		{
			unsafe 
			{
				int nHandle =  m_hHandle;
				// Zero marks a released handle, so Dispose and Close can both be called without a
				// double release.
				if (nHandle != 0)
				{
                    BelnoVex.Burner.ReleaseNetworkTags(m_pBurner.GetFoxBurner(), m_hHandle);
					m_hHandle = 0;
				}
			}
		}

		internal NetworkTags(Burner pBurner, int hHandle)
		{
			m_pBurner = pBurner;
			m_hHandle = hHandle;
		}
		#endregion
 
		/////////////////////////////////////////////////////////////////
		/// Dispose
		#region
		~NetworkTags()
		{
			Dispose(false);
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool bDisposing)
		{
			// Both disposing and finalizer paths release the native tags handle.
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
