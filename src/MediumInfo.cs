using System;
using BelnoVex;

namespace BelnoVex
{
	/// <summary>
	/// Describes a medium by its parameters.
	/// </summary>
	public class MediumInfo
	{
		/// <summary>
		/// The number of the firtst session.
		/// </summary>
		public int					FirstSession;
		/// <summary>
		/// The amount of free space on the medium 
		/// </summary>
		public double						FreeSize;
		/// <summary>
		/// The status of the last session. 
		/// </summary>
		public SessionStatus		LastSesionStatus;
		/// <summary>
		/// The number of the last session.
		/// </summary>
		public int					LastSession;
		/// <summary>
		/// The track number of the first track.
		/// </summary>
		public int					FirstTrack;
		/// <summary>
		/// The track number of the last track.
		/// </summary>
		public int					LastTrack;
		/// <summary>
		/// The capacity of the medium (total capacity).
		/// </summary>
		public double					Size;
		/// <summary>
		/// The status of the media.
		/// </summary>
		public MediumStatus		Status;
		/// <summary>
		/// The media type.
		/// </summary>
		public String				Type;
        /// <summary>
        /// The media type, to allow for better testing
        /// </summary>
        public MediumType TypeCode;
		/// <summary>
		/// The amount of used space on the medium.
		/// </summary>
		public double	UsedSize;
		/// <summary>
		/// The specific type of disk. 
		/// </summary>
		public ExtendedMediumType ExtendedType;
		/// <summary>
		/// UPC/EAN bar code of the disc
		/// </summary>
		public String	UPCEANCode;
		/// <summary>
		/// The vendor ID
		/// </summary>
		public String	VendorID;
		/// <summary>
		/// The max writable speed
		/// </summary>
		public float MaxWriteSpeed;

		public MediumInfo()
		{
		}
	}
}
