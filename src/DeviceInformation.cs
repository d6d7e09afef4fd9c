using System;

namespace BelnoVex
{
	/// <summary>
	/// Summary description for DeviceInformation.
	/// </summary>
	public class DeviceInformation
	{
		/// <summary>
		/// description of vendor
		/// </summary>
		public String	VendorID;
		/// <summary>
		/// product id
		/// </summary>
		public String	ProductID;
		/// <summary>
		/// revision of product
		/// </summary>
		public String	ProductRevision;

		public DeviceInformation()
		{
		}
	}
}
