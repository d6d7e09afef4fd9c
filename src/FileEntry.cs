using System;

namespace BelnoVex
{
	/// <summary>
	/// Describes a file or directory.
	/// </summary>
	public class FileEntry
	{
		/// <summary>
		/// The name of the file.
		/// </summary>
		public String Name;
		/// <summary>
		/// The path of the file.
		/// </summary>
		public String Path;
		/// <summary>
		/// Source path of the file: file on a local or network disk or buffer address.
		/// </summary>
		public String Origin;
		/// <summary>
		/// Location of the file in the output image (LBA).		
		/// </summary>
		public int Address;
		/// <summary>
		/// Size of the file in bytes.
		/// </summary>
		public Int64 Size;
		/// <summary>
		/// Date and time of the file.
		/// </summary>
		public FileDateTime DateTime;
		/// <summary>
		/// Attributes of the file. (read only, hidden, system, directory, etc.)
		/// </summary>
		public FileAttributes Attributes;
		/// <summary>
		/// Date and time the file was created.
		/// </summary>
		public FileDateTime CreationTime;
		/// <summary>
		/// Date and time the file was accessed.
		/// </summary>
		public FileDateTime AccessTime;
        /// <summary>
        /// Pointer to the user defined structure that is attached to the file.
        /// </summary>
        unsafe public void* UserParam;

		/// <summary>
		/// Date fields are created up front so readers never meet null, and each holds the
		/// FileDateTime default values.
		/// </summary>
		public FileEntry()
		{
			DateTime = new FileDateTime();
			CreationTime = new FileDateTime();
			AccessTime = new FileDateTime();
		}
	}
}
