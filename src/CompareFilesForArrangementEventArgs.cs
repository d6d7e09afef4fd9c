using System;

namespace BelnoVex
{

    /// <summary>
	/// The event will be fired if the user added files and/or folders with BelnoVex.BurnImage.AddFile/BelnoVex.BurnImage.AddDir
	/// methods and calls BelnoVex.BurnImage.Arrange() method. User code may change the order of files they are filled by offsets.
	/// </summary>
	public class CompareFilesForArrangementEventArgs : EventArgs
	{
        /// comparing file //
        /// 
        public FileEntry m_file1;

        //// compared with file //

        public FileEntry m_file2;

        public CompareFilesForArrangementEventArgs(FileEntry file1, FileEntry file2)
        {
            m_file1 = file1;
            m_file2 = file2;
        }

    };
}
