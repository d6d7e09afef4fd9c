using System;
using BelnoVex;

namespace BelnoVex
{
	/// <summary>
	/// Contains additional informaiton about the device.
	/// </summary>
	public class ExtendedDeviceInformation
	{
		/// <summary>
		/// Name of the device
		/// </summary>
		public String	Name;
		/// <summary>
		/// revision of the device
		/// </summary>
		public	String	Revision;
		/// <summary>
		/// Region code of DVD drive (from 0 to 8, were 0 means Region Free).
		/// </summary>
		public int	RegionCode;
		/// <summary>
		/// Changes left for DVD drive. Region code of DVD drive may be changed up to 5 times.
		/// The field contains how many changes left.
		/// </summary>
		public int RegionCodeChangesLeft;
		/// <summary>
		/// Drive and disc loader type.
		/// </summary>
		public	String	LoaderType;
		/// <summary>
		/// Interface between the device and the computer.
		/// </summary>
		public	String	ConnectionInterface;
		/// <summary>
		/// Physical interface between the device and the computer.
		/// </summary>
		public	String	PhysicalInterface;
		/// <summary>
		/// Number of voluumes in the audio disc.
		/// </summary>
		public int 	NumberOfVolumeLevels;
		/// <summary>
		/// Internal buffer size.
		/// </summary>
		public int BufferSize;
		/// <summary>
		/// Serial number of the device.
		/// </summary>
		public	String	SerialNumber;
		/// <summary>
		/// Read count sectors.
		/// </summary>
		public int ReadRetryCount;
		/// <summary>
		/// Vendor resets left. 
		/// Only Samsung and Toshiba Samsung storage devices support this feature. 
		/// Region code of DVD drives produced by Samsung and Toshiba Samsung may be changed up to 4 times.
		/// </summary>
		public int RegionCodeVendorResetsLeft;
		/// <summary>
		/// Firmware creation date.
		/// </summary>
		public DateTime FirmwareCreationDate;

		public ExtendedDeviceInformation()
		{
		}
	}
	
}
