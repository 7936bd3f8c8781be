using System;
using VXelementsApi;
using VXelementsApi.Types;
using VXelementsApi.VXscan;
using static VXelementsApi.VXscan.IScanner;

namespace VXelementsRobotizationApi.VXscan
{
    /// <summary>
    /// Remotable invoker that forwards scan information to a handler.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public class ScanInformationEventInvoker : System.MarshalByRefObject
    {
        /// <summary>
        /// Handler called when the invoker is executed.
        /// </summary>
        public event ScanInformationEventHandler Handler;

        /// <summary>
        /// Raises the handler with the given scan information.
        /// </summary>
        /// <param name="Scan"> Scan information. </param>
        protected void raise_Handler(IScanInformation Scan)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the null check and the call cannot cause a NullReferenceException.
            ScanInformationEventHandler lHandler = Handler;
            // With no subscribers the call is skipped, so raising never throws for lack of a
            // handler.
            if (lHandler != null)
                lHandler(Scan);
        }

        /// <summary>
        /// Constructor with the handler to call.
        /// </summary>
        /// <param name="EventHandler"> Handler to call. </param>
        public ScanInformationEventInvoker(ScanInformationEventHandler EventHandler)
        {
            // Adding null leaves Handler null, so a null argument gives an invoker that does
            // nothing when executed.
            Handler += EventHandler;
        }

        /// <summary>
        /// Executes the invoker with the given scan information.
        /// </summary>
        /// <param name="Scan"> Scan information. </param>
        public void op_FunctionCall(IScanInformation Scan)
        {
            // This public entry point lets a caller on the other side of the remoting boundary
            // trigger the protected raise_Handler.
            raise_Handler(Scan);
        }

        /// <summary>
        /// Keeps the remote object alive for the lifetime of the application.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            // Returning null gives the remoted object an infinite lease. Without it, .NET Remoting
            // would release the object once the default lease expires, and later callbacks through
            // it would fail.
            return null;
        }
    }

    /// <summary>
    /// An interface to get information on the current looped scan.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IScanInformation
    {
        /// <summary>
        /// Scan unique identifier.
        /// </summary>
        uint UniqueId
        {
            get;
        }

        /// <summary>
        /// Scan status.
        /// </summary>
        ScanStatus Status
        {
            get;
        }

        /// <summary>
        /// Scan user data.
        /// </summary>
        object UserData
        {
            // Unlike the other members this is settable, so a handler can attach its own state to
            // a scan.
            get; set;
        }
    };

    /// <summary>
    /// An interface to get the VXscan scanner statistics.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IScanStatistics
    {
        /// <summary>
        /// Current scan rate at which profiles are digitized by the scanner.
        /// </summary>
        float ScanRate
        {
            get;
        }
    };

    /// <summary>
    /// Distance range constraint locking information.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IDistanceRange
    {

        /// <summary>
        /// Distance for which the scanner is too close to the object.
        /// </summary>
        double TooCloseDistance
        {
            // The four distances read as bands from near to far. The span from
            // InRangeCloseDistance to InRangeFarDistance is the operating range, and
            // TooCloseDistance and TooFarDistance mark the outer limits.
            get;
        }

        /// <summary>
        /// Closest distance for which the scanner will be in the operating range.
        /// </summary>
        double InRangeCloseDistance
        {
            get;
        }

        /// <summary>
        /// Farest distance for which the scanner will be in the operating range.
        /// </summary>
        double InRangeFarDistance
        {
            get;
        }

        /// <summary>
        /// Distance for which the scanner is too far from the scanned object. 
        /// </summary>
        double TooFarDistance
        {
            get;
        }
    }

    /// <summary>
    /// Interface to manage calibration for VXscan.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface ICalibration
    {
        /// <summary>
        /// Predefined available trajectory to calibrate the scanner. reference to trajectory files distributed with VXelements.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        enum Trajectories
        {
            /// <summary>
            /// Trajectory with trackers positioned at 90 degrees repective to the calibration artefact.
            /// </summary>
            Default90Degrees,

            /// <summary>
            /// Trajectory with trackers positioned at 0 degrees repective to the calibration artefact.
            /// </summary>
            Default0Degrees,

            /// <summary>
            /// Trajectory with trackers positioned at 90 degrees repective to the calibration artefact.
            /// </summary>
            Default90DegreesV2,

            /// <summary>
            /// Trajectory with trackers positioned at 0 degrees repective to the calibration artefact.
            /// </summary>
            Default0DegreesV2,

            /// <summary>
            /// Trajectory for the cuben-R V1 calibration artefact.
            /// </summary>
            CubeRV1,

            /// <summary>
            /// Use this value to load and start a special calibration trajectory. The trajectory file must be loaded using the LoadCalibrateTrajectory method.
            /// </summary>
            Manual
        };

        /// <summary>
        /// Event emitted when the calibration is started.
        /// </summary>
        VXevent CalibrationStartedEvent
        {
            get;
        }

        /// <summary>
        /// Event emitted when the calibration is stopped.
        /// </summary>
        VXevent CalibrationStoppedEvent
        {
            get;
        }

        /// <summary>
        /// Event emitted when a calibration step is done.
        /// </summary>
        VXevent CalibrationStepDoneEvent
        {
            get;
        }

        /// <summary>
        /// Event emitted when modifying the target pose of the scanner.
        /// </summary>
        VXevent CalibrationTargetPoseChangedEvent
        {
            get;
        }

        /// <summary>
        /// Indicate is a calibration process is running.
        /// </summary>
        bool IsCalibrationStarted
        {
            get;
        }

        /// <summary>
        /// Indicate if the current calibration is using a desired scanner target pose.
        /// </summary>
        bool IsCalibrationTargetPoseSupported
        {
            // CalibrationTargetPose and CalibrationTargetPoseChangedEvent apply only when this is
            // true, so check it before reading the pose.
            get;
        }

        /// <summary>
        /// Current calibration step.
        /// </summary>
        int CalibrationStep
        {
            // Compare this against CalibrationStepCount to report progress, and use
            // CalibrationStepDoneEvent to learn of each advance.
            get;
        }

        /// <summary>
        /// Total number of calibration steps. This number will help you evaluating the calibration execution time before caliibraton is started.
        /// <code>
        /// CalibrationStepCount = Trackers_pose_count + 2.
        /// </code>
        /// </summary>
        int CalibrationStepCount
        {
            // For example, a trajectory with 6 tracker poses gives 6 + 2 = 8 steps, a figure known
            // before Start is called.
            get;
        }

        /// <summary>
        /// Current calibration target pose.
        /// </summary>
        IPose3d CalibrationTargetPose
        {
            get;
        }
        
        /// <summary>
        /// Holds a value indicating whether the calibration was successful.
        /// </summary>
        bool CalibrationSuccess
        {
            get;
        }

        /// <summary>
        /// Calibration value associated with the OCP computer value.
        /// </summary>
        double CalibrationValue
        {
            get;
        }

        /// <summary>
        /// Start the calibration.
        /// </summary>
        /// <param name="IntegrationMode"> If set to <c>true</c> [integration mode].
        /// If the Auto generate trajectory option is on, this parameter is ignored and alway true.
        /// </param>
        /// <param name="Trajectory">Trajectory for the calibration, if not natively supported
        /// by the scanner, a trajectory fill must have been loaded using the LoadCalibrateTrajectory
        /// method</param>
        /// <exception cref="VXelementsApi.VXelementsException">    Communication problem with the device   </exception>
        void Start(bool IntegrationMode, Trajectories Trajectory);

        /// <summary>
        /// Start the calibration.
        /// </summary>
        /// <exception cref="VXelementsApi.VXelementsException">    Communication problem with the device   </exception>
        void Start();

        /// <summary>
        /// Optimize the current calibration.
        /// </summary>
        /// <exception cref="VXelementsApi.VXelementsException">    Communication problem with the device   </exception>
        [Obsolete("Method is deprecated", true)]
        void Optimize();

        /// <summary>
        /// Cancel the calibration.
        /// </summary>
        void Cancel();

        /// <summary>
        /// Accept the current scanner position.
        /// </summary>
        void AcceptScannerPosition();

        /// <summary>
        /// Skip the current scanner position.
        /// </summary>
        void SkipScannerPosition();

    };
}
