using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for AudioFileProperty.
	/// </summary>
	public class AudioFileProperty
	{
		/// <summary>
		/// Source File Path
		/// </summary>
		public String				SourceFilePath;
		/// <summary>
		/// Title of the Song
		/// </summary>
		public String				Title;
		/// <summary>
		/// Artist
		/// </summary>
		public String				Performer;
		/// <summary>
		/// Writer
		/// </summary>
		public String				SongWriter;
		/// <summary>
		/// Composer
		/// </summary>
		public String				Composer;
		/// <summary>
		/// Arranger
		/// </summary>
		public String				Arranger;
		/// <summary>
		/// Message
		/// </summary>
		public String				Message;
		/// <summary>
		/// MCN Isrc
		/// </summary>
		public String				McnIsrc;
		/// <summary>
		/// Pause Value
		/// </summary>
		public int					Pause;
		/// <summary>
		/// Set true if Pause Value is in Frames
		/// </summary>
		public bool					PauseInFrames;
		/// <summary>
		/// Stored Index Array for the audio file
		/// </summary>
		public int[]				Indexes;
		/// <summary>
		/// Length of the Index array
		/// </summary>
		public int					IndexesLength;
	};
}
