namespace BelnoVex
{
	/// <summary>
	/// SessionInfo information class
	/// </summary>
	public class SessionInfo
	{
		/// <summary>
		/// True if this is the last session in the disc.
		/// </summary>
		public bool				LastSession;
		/// <summary>
		/// Size of the file.
		/// </summary>
		public int Size;
		/// <summary>
		/// First block of the session on a disc (LBA).
		/// </summary>
		public int	StartLBA;
		/// <summary>
		/// Number of the first track of the session.
		/// </summary>
		public int	FirstTrack;
		/// <summary>
		/// Number of the last track of the session.
		/// </summary>
		public int LastTrack;

		public SessionInfo()
		{
			;
		}
	}
}
