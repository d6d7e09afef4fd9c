namespace BelnoVex
{
	/// <summary>
	/// Describes the locations of a file.
	/// </summary>
	public class FileAllocationTable
	{
		/// <summary>
		/// The number of bytes by which the Embedded File Data is offset from the beginning of the File Entry or Extended File Entry.
		/// This value is always positive. If the content of a file are not stored in an Embedded File, this value shall be 0.
		/// This value will not be valid (and therefore should be ignored) if only Short Allocation Descriptors are allowed and the
		/// high order bit of the ALLOCATION_DESCRIPTOR is unset (see ECMA-167, Section 14.14.1.1.1.4.3)
		/// </summary>
		public short EmbeddedFileOffset;
		/// <summary>
		/// A sequence of blocks which forms the file.
		/// </summary>
		public Extent[] Extents;
	}
}
