/*
 * Wraps the VXelements robotization API: the constructor connects and caches the VXelements and
 * VXscan handles that every other method uses, with messages silenced. The other methods pass
 * session loading, scan finalizing, ASCII STL export, saving and exit on to those handles.
 */
using VXelementsApi.VXscan;
using VXelementsRobotizationApi;
using VXelementsRobotizationApi.VXscan;

namespace VXBatch
{
    public class VXElemetsAPI
    {
        IVXscanRobotization VXscan;
        IVXelements VXelements;

        public VXElemetsAPI()
        {
            ConnectToVXElements();
        }

        void ConnectToVXElements()
        {
            if (!ApiManager.IsConnected)
            {
                ApiManager.Connect(true);
            }

            // The handles are fetched only on the first call; later calls reuse them and only set
            // silent messages again.
            if (VXelements == null)
            {
                VXelements = ApiManager.VXelements;
                VXscan = VXelements.VXscanRobotization;
            }
            VXelements.SilentMessages = true;
        }

        public void ShowScanWindow()
        {
            VXscan.ShowScanWindow();
        }

        public void LoadSession(string session)
        {
            VXelements.LoadSession(session);
        }

        public void FinalizeSession()
        {
            // When the scan reports that finalizing is not available, this method does nothing and
            // raises no error.
            if (VXscan.IsFinalizeScanAvailable())
            {
                VXscan.FinalizeScan();
            }
        }

        public void ExportSTL(string STLOut)
        {
            VXscan.SaveTriangleModel(STLOut, FileFormat.STL_Ascii);
        }

        public void SaveSession(string session)
        {
            VXelements.SaveSession(session);
        }

        public void TerminateSession()
        {
            VXelements.Exit();
        }
    }

    public static class VXBatchGlobal
    {
        public const string CSF_EXTENSION = ".CSF";
        public const string STL_EXTENSION = ".STL";
        /// <summary>
        /// Static and mutable: Main sets it from the settings at startup, and it stays shared
        /// across the whole process.
        /// </summary>
        public static bool DRY_RUN;
    }
}
