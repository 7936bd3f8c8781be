// Replaces the vendor's VXelementsApi assembly, the base API that VXelementsRobotizationApi builds
// on. It holds only the types and members that this project uses; the VXelements host program that
// implements them is a Windows program and is not rebuilt.
using System;

namespace VXelementsApi
{
    /// <summary>
    /// Base interface of the VXelements host object.
    /// </summary>
    public interface IVXelements
    {
        /// <summary>
        /// Version of the API this client was built against.
        /// </summary>
        const int ApiVersion = 1;

        /// <summary>
        /// Version of the API the host runs.
        /// </summary>
        int ExecutingApiVersion { get; }

        /// <summary>
        /// Closes the host application.
        /// </summary>
        void Exit();
    }

    /// <summary>
    /// Error raised by the API.
    /// </summary>
    public class VXelementsException : Exception
    {
        /// <summary>
        /// What went wrong.
        /// </summary>
        public enum Cause
        {
            NotConnected,
            NotInstalled,
            TimeOut,
            ApiVersionMismatch,
            CommunicationError
        }

        public VXelementsException(Cause pCause)
            : base("VXelements API error: " + pCause)
        {
        }
    }

    /// <summary>
    /// Event raised by the host.
    /// </summary>
    public class VXevent : MarshalByRefObject
    {
    }
}

namespace VXelementsApi.Types
{
    /// <summary>
    /// A pose in 3D space.
    /// </summary>
    public interface IPose3d
    {
    }
}

namespace VXelementsApi.Tracker
{
    /// <summary>
    /// Base interface of the tracker.
    /// </summary>
    public interface ITracker
    {
    }
}

namespace VXelementsApi.VXscan
{
    /// <summary>
    /// File formats of an exported triangle model.
    /// </summary>
    public enum FileFormat
    {
        STL_Ascii
    }

    /// <summary>
    /// Base interface of the scanner.
    /// </summary>
    public interface IScanner
    {
        /// <summary>
        /// Status of a scan.
        /// </summary>
        enum ScanStatus
        {
        }
    }

    /// <summary>
    /// Base interface of the VXscan module.
    /// </summary>
    public interface IVXscan
    {
        /// <summary>
        /// Shows the scan window.
        /// </summary>
        void ShowScanWindow();

        /// <summary>
        /// Saves the triangle model of the session.
        /// </summary>
        void SaveTriangleModel(string FileName, FileFormat Format);
    }
}
