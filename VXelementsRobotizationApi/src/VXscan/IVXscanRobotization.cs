using VXelementsApi.VXscan;

namespace VXelementsRobotizationApi.VXscan
{
    /// <summary>
    /// Handler that receives the information of a scan.
    /// </summary>
    /// <param name="Scan"> Scan information. </param>
    [System.Reflection.Obfuscation(Exclude = true)]
    public delegate void ScanInformationEventHandler(IScanInformation Scan);

    /// <summary>
    /// Interface to control the VXscan scanner with robotization features.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IVXscanRobotization : IVXscan
    {
        /// <summary>
        /// Holds a value indicating whether the current scan can be finalized.
        /// </summary>
        /// <returns> true if FinalizeScan is available. false otherwise. </returns>
        bool IsFinalizeScanAvailable();

        /// <summary>
        /// Finalize the current scan.
        /// </summary>
        void FinalizeScan();
    }
}
