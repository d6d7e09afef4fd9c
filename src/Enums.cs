using System;

namespace BelnoVex
{
	/// <summary>
	/// Format of a RAW track; Mode1 is the native default.
	/// </summary>
	public enum RawTrackFormat
	{
		Audio = 0,
		Mode1 = 1,
		Mode2 = 2,
		Streaming = 3
	}

	/// <summary>
	/// Bitmask of the data types of a RAW track; Data is the native default.
	/// </summary>
	[Flags]
	public enum RawDataType
	{
		No = 0,
		Data = 4
	}

	/// <summary>
	/// File system sessions on a disc.
	/// </summary>
	public enum FileSystems
	{
		ISO,
		Joliet,
		AudioData,
		XAMode2Form1,
		XAMode2Form2
	}

	/// <summary>
	/// Attributes of a file, with the native values.
	/// </summary>
	[Flags]
	public enum FileAttributes
	{
		ReadOnly = 0x01,
		Hidden = 0x02,
		System = 0x04,
		Directory = 0x10
	}

	public enum TrackFormat { }
	public enum SessionStatus { }
	public enum MediumStatus { }
	public enum MediumType { }
	public enum ExtendedMediumType { }
	public enum ReadMode { }
	public enum ImageFormat { }
	public enum UDFVersion { }
	public enum UDFPartitionType { }
	public enum BitrateType { }
	public enum AudioFormat { }
	public enum TagChoiceType { }
	public enum InfoLevel { }
	public enum DrmEvent { }
	public enum AspectRatio { }
}
