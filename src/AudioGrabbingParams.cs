/*
 * Holds public settings for audio grabbing: bitrate values and bitrate type, encoder format, tag
 * choice and a network tag object.
 */
using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for AudioGrabbingParams.
	/// </summary>
	public class AudioGrabbingParams
	{
		// MP3/WMA/FLAC
		public UInt32 Bitrate;
		public UInt32 MinBitrate;
		public UInt32 MaxBitrate;
		public BitrateType BitrateType;
		public AudioFormat EncoderType;
		public TagChoiceType TagChoice;
		public NetworkTags NetworkTags;
	}
}
