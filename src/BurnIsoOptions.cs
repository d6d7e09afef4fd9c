using System;

namespace BelnoVex
{

    /// <summary>
    /// Parameters describing the Iso option used during burning.
    /// </summary>
    public class BurnIsoOptions
    {
        /// <summary>
        /// Write speed and mode.
        /// If write method is set to AutoSelect, then the resulting image can contain track of 
        /// different types (interleaved audio and data).
        /// If write method is set to DiskAtOnce, then disc must have type of CD-R or CD-RW.
        /// If write method is set to SessionAtOnce, then disc must have type of DVD-R, DVD-R DL, 
        ///DVD+R or their rewritable analogies. Make sure that you've closed all the sessions on
        /// the medium and therefore no more data can be written on the medium. Otherwise
        /// failure ErrorMediaMustBeClosed is returned.
        /// If you have to close the medium (to prevent writing more sessions on it), you can 
        /// either do this manually by calling BelnoVex.Burner.CloseMedium() function or set the 
        /// parameter FinalizeDisk to Close (0x1) before burning. Don't forget to call BelnoVex.BurnImage.Burn
        /// function to start burning process.
        /// </summary>
        public WriteMethod WriteMethod;
        /// <summary>
        /// Close the medium and prevent writing more sessions on it.
        /// If the medium contains data at the end (for example, you are writing successive ISO
        /// file on the medium) then it is not necessary to finalize the disk after burning.
        /// FinalizeDisk parameter is default set to false.
        /// </summary>
        public bool FinalizeDisk;
        /// <summary>
        /// If set to true - // NOT SUPPORTED //
        /// writes the data and shows information about the process but no data is flushed from
        /// cache and written on disc. You can use test recording to make sure that your computer
        /// can handle the recording process at the specified speed (the system can transfer the
        /// data fast enough by reading it, can handle it, etc.). A working recorder is simulated,
        /// which means that the data is processed but there will be no recording on the disc. In
        /// addition the device writes the data on the disc with the specified speed.
        /// TestBurn parameter is default set to false.
        /// </summary>
        public bool TestBurn;
        /// <summary>
        /// If set to true - NOT SUPPORTED.
        /// The writing speed partly depends on data transferring rates of computer. Low data
        /// transferring rates can result write failure (underrun). Modern recorders often have
        /// BURN-FREE technology to bypass this problem. But, you can also use the Burner
        /// CacheSize function to reserve a memory space for necessary data amount or 
        /// UnderrunProtection parameter. Data exceeding reserved memory amount will be saved 
        /// on the HD. Depending on data transferring rates this available HD space can be useful
        /// to improve other processes of computer.
        /// If the disk can't handle at defined speed, the Performing OPC parameter can be set to
        /// true. By setting this parameter to true, the SDK will perform Optimum Power Calibration
        /// (OPC) to locate the appropriate laser power and write method for best result.
        /// </summary>
        public bool PerformOPC;
        /// <summary>
        /// Valid only for audio tracks.
        /// True for underrun prevention, false for "On-the-fly".
        /// </summary>
        public bool UnderrunProtection;
        /// <summary>
        /// Defines the size of cache for current burning process. Default value is 20M.
        /// </summary>
        public int CacheSize;
        /// <summary>
        /// When 1 then eject the disk after burning (for recorders with software eject). Set this flag to false by default.
        /// </summary>
        public bool EjectAfterBurn;
        /// <summary>
        /// When 1 then erase the disk if necessary. Set this flag to 0 by default. Use method EraseMedium if you like
        /// to erase the disk independently.
        /// </summary>
        public bool AutoErase;
    };

    /// <summary>
    /// Class that contains UDF parameter options
    /// </summary>
    public class UDFVolumeInfo
    {
        public String VolumeLabel;
        public String Preparer;
        public UDFVersion Version;
        public UDFPartitionType PartitionType;
        public int MVDSAddress;
        public int RVDSAddress;
        public int RootAddress;
        public int RootFEAddress;
        public int PartitionAddress;
        public int PartitionLength;
        public int LVDAddress;
        public int PVDAddress;
        public int FSDAddress;
        public int VATAddress;
        public int MetadataAddress;
        public int SparingAddress;
        public int FileCount;
        public int DirCount;
    };

    /// <summary>
    /// Class that contains the volume information in the ISO Volume
    /// </summary>
    public class ISOVolumeInfo
    {
        public String VolumeLabel;
        public int VolumeDescriptorAddress;
        public int VolumeSize;
        public int RootAddress;
        public int PathTableAddress;
        public int PathTableSize;
        public String AbstractFileIdentifier;
        public String ApplicationIdentifier;
        public String BiblioIdentifier;
        public String CopyrightFileIdentifier;
        public String DataPreparerIdentifier;
        public String PublisherIdentifier;
        public String SetIdentifier;
        public String SystemIdentifier;
    };

    /// <summary>
    /// Class that contains a ISO volume information
    /// </summary>
    public class BootVolumeInfo
    {
        public int VolumeDescriptorAddress;
        public String DeveloperID;
        public bool BootIndicator;
        public int LoadSegment;
        public int PlatformID;
        public int Emulation;
        public int SectorCount;
    };
}
