using System;

namespace BelnoVex
{
	/// <summary>
	/// Contains information about the process of burning.
	/// </summary>
	public class ProcessEventArgs:EventArgs
	{
		/// <summary>
		/// Contains the percentage of completion [0..100]
		/// </summary>
		public float  m_fPercent;
		/// <summary>
		/// Contains the percentage of the filling of the internal device buffer of the writer. [0..100]
		/// </summary>
		public float  m_fDeviceBuffer;
		/// <summary>
		/// Contains the percentage of the filling of the internal hard-disk cach used during burning. [0..100]
		/// </summary>
		public float  m_fCache;
		/// <summary>
		/// Contains the number of bytes, which are written. This number should not exceed the size of the image, size of the
		/// directory and the size of the files.
		/// When the number exceeds the need to put more information in cache and continue the process.
		/// </summary>
		public double  m_dBytesWritten;
		/// <summary>
		/// Contains the size of the image of directory and files.
		/// </summary>
		public double  m_dImageSize;

		/// <summary>
		/// Percent, buffer and cache values are documented as 0..100; byte counts are doubles so
		/// sizes beyond int range fit.
		/// </summary>
		public ProcessEventArgs(float  fPercent, float  fDeviceBuffer, float  fCache, double  dBytesWritten, double  dImageSize)
		{
			this.m_fPercent = fPercent;
			this.m_fDeviceBuffer = fDeviceBuffer;
			this.m_fCache = fCache;
			this.m_dBytesWritten = dBytesWritten;
			this.m_dImageSize = dImageSize;

		}

	}

}
