using System;

namespace BelnoVex
{
	/// <summary>
	/// Describes the parameters of the RAW - track (sector).
	/// </summary>
	public class RawTrack
	{
		/// <summary>
		/// Number of the track. In case of audio media audio tracks CD-Audio are counted.
		/// In case of data media data tracks are counted.
		/// Track numbering should be dense and begin from 1, otherwise error BelnoVex.Errors.InvalidTrackNumbers
		/// will be return.
		/// </summary>
		public int				Number;
		/// <summary>
		/// Index of the track. Use the index parameter in the case of interleaved (streaming) audio, video Karaoke
		/// images. The Burner will interleave the different single tracks accordingly to the values of
		/// this paramenter. For regular track index should be 1.
		/// </summary>
		public int				Index;
        /// <summary>
        /// Format of the track (MODE1, MODE2, Audio, Streaming, etc.)
        /// </summary> 
		public RawTrackFormat	Format;
		/// <summary>
		/// Bitmask of data types to be allowed to write. Use this mask in cases when an SDK user wants to interleave
		/// some data types. For regular cases the DataTypeMask mask equals to RawDataType.Data.
		/// </summary>
		public RawDataType		DataTypeMask;
		/// <summary>
		/// Bitmask of data types to be ignored. Use this mask in the cases when an SDK user wants to interleave
		/// some data types. For regular cases the IgnoreDataMask mask equals 0.
		/// </summary>
		public RawDataType		IgnoreDataMask;
		/// <summary>
		/// When equals 0 then engine writes file volume size bytes. Files are written according to the file list
		/// or imported disk set. When it is non-zero then the BelnoVex.BurnImage in this case acts as sector scanner.
		/// Track starts at StartAddress block and ends StartAddres + Length - 1 bloc of single session imported
		/// disk (not appendable session). The Length value should not exceed the disk size. In the last case
		/// the RawBurnError.OffsetAndLengthOverrun error will be return.
		/// </summary>
		public int				StartAddress;
		/// <summary>
		/// Number of 2048-byte sectors.
		/// </summary>
		public int				Length;
		/// <summary>
		/// Offset - obsolete
		/// </summary>
		public Int64 			Offset;

		/// <summary>
		/// Defaults describe a regular data track: track 1, index 1, Mode1, data only, nothing
		/// ignored, whole volume.
		/// </summary>
		public RawTrack()
		{
			Number =		1;
			Index =			1;

            Format = RawTrackFormat.Mode1;
            DataTypeMask = RawDataType.Data;
            IgnoreDataMask = RawDataType.No;

            // A start address of 0 makes the burner write the file volume instead of scanning
            // sectors.
            StartAddress = 0;
			Length = 0;

			Offset = 0;	// obsolete
		}
	}
}
