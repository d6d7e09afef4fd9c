using System;
using BelnoVex;

namespace BelnoVex
{

    /// <summary>
    /// The DiskDirectory class allows you to examine the physical directories of the different file 
    /// system sessions e.g.
    /// FileSystems.ISO - ISO9660 sessions,
    /// FileSystems.Joliet - Joliet sessions,
    /// FileSystems.AudioData - AudioData sessions,
    /// FileSystems.XAMode2Form1, FileSystems.XAMode2Form2 - VideoCD sessions.
    /// Use the Burner.CreateDiskDirectory method in order create a list of the objects and/or the 
    /// OpenDir method of DiskDirectory class for drilling down and snooping inside the folders of
    /// the file system sessions.
    /// </summary>
    public class DiskDirectory : IDisposable
    {
        /////////////////////////////////////////////////////////////////
        /// Internal
        #region
        internal IntPtr m_hDirectory;
        /// <summary>
        /// Needed to reach the native burner when the handle is closed, so it must outlive this
        /// directory.
        /// </summary>
        internal Burner m_pBurner;
        void DisposeUnmanagedResources()
        {
            Close();
        }
        /// <summary>
        /// Idempotent: the handle is zeroed after closing, so repeated Close or Dispose calls do
        /// nothing.
        /// </summary>
        internal void Close()
        {
            if (m_hDirectory != IntPtr.Zero)
            {
                unsafe
                {
                    Burner.CloseDir(m_pBurner.GetFoxBurner(), m_hDirectory.ToPointer());
                }
                m_hDirectory = IntPtr.Zero;
            }
        }
        internal DiskDirectory(Burner pBurner, IntPtr hDir)
        {
            m_hDirectory = hDir;
            m_pBurner = pBurner;
        }
        #endregion
        /////////////////////////////////////////////////////////////////
        /// Dispose
        #region
        ~DiskDirectory()
        {
            Dispose(false);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool bDisposing)
        {
            // Both branches close the handle, so the finalizer path also releases the native
            // directory.
            if (bDisposing)
            {
                DisposeUnmanagedResources();
            }
            else
            {
                DisposeUnmanagedResources();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            /// avoid destructor if called explicitly by the user // 
            GC.SuppressFinalize(this);
        }
        #endregion
    };
}
