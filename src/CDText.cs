using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for CDText.
	/// </summary>
	public class CDText : IDisposable
	{
		/////////////////////////////////////////////////////////////////
		/// Internal
		#region
		internal Burner			m_pBurner = null;
		internal int			m_hHandle = 0;
		void DisposeUnmanagedResources()
		{
			Close();
		}

		internal void Close()
		{
			unsafe 
			{
				int nHandle =  m_hHandle;
				// Zero marks a released or missing CD-Text handle; release runs at most once per
				// handle.
				if (nHandle != 0)
				{
                    BelnoVex.Burner.ReleaseCDText(m_pBurner.GetFoxBurner(), m_hHandle);
					m_hHandle = 0;
				}
			}
		}

		internal CDText(Burner pBurner, int hHandle)
		{
			m_pBurner = pBurner;
			m_hHandle = hHandle;
		}
		#endregion

		/////////////////////////////////////////////////////////////////
		/// Dispose
		#region
		~CDText()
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
	};
}
