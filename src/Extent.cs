namespace BelnoVex
{
	/// <summary>
	/// Describes a continuous chuck of a file on disc.
	/// </summary>
	public class Extent
	{
		/// <summary>
		/// The block number at which the extent starts (LBA).
		/// </summary>
		public int	Location;
		/// <summary>
		/// The length of the extent in bytes.
		/// </summary>
		public int	Length;

		/// <summary>
		/// Creates and initializes a new Extent object 
		/// </summary>
		/// <param name="location">Location</param>
		/// <param name="length">Length</param>
		public Extent(int location, int length)
		{
			Location = location;
			Length = length;
		}
	}
}
