using System;

namespace BelnoVex
{
	/// <summary>
	/// GeneralOptions - provides access to general burn functions
    /// Writes new media in all writers. Call Burner.SetPrimaryWriter or Burner.SetExtraWriters
    /// to specify writers to open (overwise all available writers will be accessed).
	/// </summary>
	public class GeneralOptions
	{
        internal Burner m_pBurner;
        internal GeneralOptions(Burner pBurner)
        {
            m_pBurner = pBurner;
        }
    }

	/// <summary>
	/// ISOOptions - provides access to general burn functions
	/// </summary>
	public class ISOExOptions
	{
        internal Burner m_pBurner;
        internal ISOExOptions(Burner pBurner)
        {
            m_pBurner = pBurner;
        }
    }

    /// <summary>
    /// BootOption - provides access to boot options of the disk
    /// </summary>
    public class BootOptions
    {
        internal Burner m_pBurner;
        internal BootOptions(Burner pBurner)
        {
            m_pBurner = pBurner;
        }
    }

    /// <summary>
    /// UDF option - provides access to the UDF options of the disk burning
    /// </summary>
    public class UDFOptions
    {
        internal Burner m_pBurner;
        internal UDFOptions(Burner pBurner)
        {
            m_pBurner = pBurner;
        }
    }

    /// <summary>
    /// DVD Video option - provides access to the DVD Video options of the disk burning
    /// </summary>
    public class DVDVideoOptions
    {
        internal Burner m_pBurner;
        internal DVDVideoOptions(Burner pBuner)
        {
            m_pBurner = pBuner;
        }
    }

	/// <summary>
	/// CompressEncryptOption - provides access to the compress and/or encrypt options 
	/// of the disk burning
	/// </summary>
	public class CompressEncryptOptions
	{
        public String Password
        {
            get
            {
                // Always returns an empty string; no password is read from the burner.
                return "";
            }
        }
        internal Burner m_pBurner;
        internal CompressEncryptOptions(Burner pBurner)
        {
            m_pBurner = pBurner;
        }
    }

    /// <summary>
    /// Use this class to forwardcompatibility with the previous versions of SDK
    /// </summary>
    public class Speed
    {
        /// Speed
        public float SpeedInX;
        public int SpeedInKBPerSec;
    };


}
