namespace BelnoVex
{
	/// <summary>
	/// Describes a track by its parameters.
	/// </summary>
	public class TrackInfo
	{
		/// <summary>
		/// The number of the track.
		/// </summary>
		public int	TrackNumber;
		/// <summary>
		/// Session the track resides on.
		/// </summary>
		public int	SessionNumber;
		/// <summary>
		/// First block of the track on the disc (LBA).
		/// </summary>
		public int	StartLBA;
		/// <summary>
		/// Number of sectors.
		/// </summary>
		public int	Size;
		/// <summary>
		/// Track format.
		/// </summary>
		public TrackFormat Format;
		/// <summary>
		/// The file system this track is a part of.
		/// </summary>
		public FileSystems FileSystem;

		public TrackInfo()
		{
		}
	}
}
