using System;
using BelnoVex;

namespace BelnoVex
{
	/// <summary>
	/// The DiskSession class allows to examine the file system sessions on the disc. You can create list
	/// of them with CreateDiskSession method of Burner class and then read information of the single
	/// sessions e.g. session start LBA, number of tracks, file system type, etc. Also you can call the
	/// functions ExportClosedSessions() and MergeExportedSessions(). See the details.
	/// </summary>
	public class DiskSession: IDisposable
	{
		#region Internal
		internal Burner				m_pBurner = null;
		internal IntPtr				m_hSession = IntPtr.Zero;
		void DisposeUnmanagedResources()
		{
			Close();
		}

		internal void Close()
		{
			unsafe
			{
				// Zero handle means no open session; closing it is skipped and the field is reset
				// so Close can be repeated.
				if (m_hSession != IntPtr.Zero)
				{
                    BelnoVex.Burner.CloseSession(m_pBurner.GetFoxBurner(), m_hSession.ToPointer());
					m_hSession = IntPtr.Zero;
				}
			}
		}

		internal DiskSession(Burner pBurner, IntPtr hSession)
		{
			m_pBurner = pBurner;
			m_hSession = hSession;
		}
		#endregion

		/////////////////////////////////////////////////////////////////
		/// Dispose
		#region
		~DiskSession()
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
