/*
 * Public settings for copying a disc: write method, read mode, whether to verify, read error
 * handling and whether to eject afterwards.
 */
namespace BelnoVex
{
    /// <summary>
    /// Summary description for DiskCopyOptions.
    /// </summary>
    public class DiskCopyOptions
    {
        public WriteMethod WriteMethod;
        public ReadMode ReadMode;
        public bool VerifyAfterBurn;
        public ReadErrorCorrectionParams ErrorParams;
        public bool EjectAfterBurn;
    }
}
