using System;
using VXelementsApi;
using VXelementsApi.Types;
using VXelementsApi.Tracker;

namespace VXelementsRobotizationApi.Tracker
{
    /// <summary>
    /// Interface to manage calibration environment for VXtrack tracker.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface ITrackerEnvironmentCompensation
    {
        /// <summary>
        /// Status of the referential.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        enum Status
        {
            /// <summary>
            /// The referential is currently analyzed.
            /// </summary>
            Analyzing,
            /// <summary>
            /// The referential has been applied.
            /// </summary>
            Applied,
            /// <summary>
            /// The referential is not applicable in the current conditions.
            /// </summary>
            NotApplicable,
            /// <summary>
            /// The referential detection is disabled because of an external factor.
            /// </summary>
            Disabled,
            /// <summary>
            /// The referential detection is paused.
            /// </summary>
            Pause
        }

        /// <summary>
        /// Asset status.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        enum ArtifactStatus
        {
            /// <summary>
            /// Asset is visible by all trackers.
            /// </summary>
            Visible,
            /// <summary>
            /// Asset is not visible by trackers.
            /// </summary>
            NotVisible
        }

        /// <summary>
        /// Environment Compensation Mode.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        enum Mode
        {
            /// <summary>
            /// ScaleBar compensation mode.
            /// </summary>
            ScaleBar,
        }

        /// <summary>
        /// Used to check which operation mode can be successfully started from the current state.
        /// </summary>
		/// <param name="pMode">Operation Mode</param>
        /// <returns>true if start() will be successful</returns>
        [System.Reflection.Obfuscation(Exclude = true)]
        bool IsStartAvailable(Mode pMode);

        /// <summary>
        /// Set the operation mode and start the internal state.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method will return false and have no effect in any
        /// of those cases :
        /// - The operating mode is already started.
        /// - No artifact has been added to the current session.
        /// - The artifact is not visible by two tracking member.
        /// </para>
        /// </remarks>
        /// <param name="pMode">Operation Mode</param>
		/// <param name="pShowWindow">If true, show session application window.</param>
        /// <returns>true if started successfully</returns>
        [System.Reflection.Obfuscation(Exclude = true)]
        bool Start(Mode pMode, Boolean pShowWindow);

        /// <summary>
        /// Stop the current operation mode, has no effect if the operating mode is already stopped.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        void Stop();

        /// <summary>
        /// Holds a value indicating whether the display is started.
        /// </summary>
        bool IsStarted
        {
            // Start returns false with no effect if the mode is already started, and Stop does
            // nothing when already stopped, so neither call alone shows whether the state changed.
            // Read this afterward.
            [System.Reflection.Obfuscation(Exclude = true)]
            get;
        }

        /// <summary>
        /// Gets the artifact status.
        /// </summary>
        /// <returns> To determine if the destination is visible. </returns>
        [System.Reflection.Obfuscation(Exclude = true)]
        ArtifactStatus GetArtifactStatus();

        /// <summary>
        /// Gets the status.
        /// </summary>
        /// <returns> Status of the referential. </returns>
        [System.Reflection.Obfuscation(Exclude = true)]
        Status GetStatus();

        /// <summary>
        /// This event is raised each time the status changed.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        VXevent StatusChangedEvent
        {
            // Status values are numbered from zero in declaration order, so inserting or
            // reordering members changes the numbers seen by clients already compiled against this
            // interface.
            get;
        }
    }

    /// <summary>
    /// Interface to manage calibration for VXtrack tracker.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface ITrackerRobotization : VXelementsApi.Tracker.ITracker
    {
        /// <summary>
        /// Get instance of the tracker environment compensation object. This object will be use to control the tracker environment compensation.
        /// </summary>
        ITrackerEnvironmentCompensation EnvironmentCompensation
        {
            // Start on this object needs at least one artifact in the session that two tracking
            // members can see. A refused Start only returns false, so call IsStartAvailable first.
            get;
        }

        /// <summary>
        /// Get instance of the tracker calibration object. This object will be use to control the tracker calibration.
        /// </summary>
        ITrackerCalibration Calibration
        {
            // This is tracker-side calibration, kept apart from the scanner's calibration in
            // VXscan.ICalibration.
            get;
        }

        /// <summary>
        /// Get count of CTrack integrated to the tracker license.
        /// </summary>
        int CTrackCount
        {
            get;
        }

        /// <summary>
        /// Bytes array of the Referential Detection status image. You can load this bytes array into a .Net Bitmap object.
        /// </summary>
        byte[] ReferentialDetectionStatusImage
        {
            // When loading these bytes into a Bitmap through a MemoryStream, keep the stream open
            // for as long as the Bitmap is used, because GDI+ may read from it after construction.
            get;
        }

        /// <summary>
        /// Retrieves a tracker pose.
        /// </summary>
        /// <value>
        /// Tracker pose.
        /// </value>
        [System.Runtime.CompilerServices.IndexerName("TrackerPose")]
        IPose3d this[int Index] { get; }

        /// <summary>
        /// Gets value that indicates if the photogrammetry is started or not.
        /// </summary>
        bool IsPhotogrammetryStarted { get; }

        /// <summary>
        /// Start the photogrammetry sequence.
        /// </summary>
        /// <param name="StartingModelPath">
        /// If the parameter is set to an empty string, the measurement sequence will start new. 
        /// If the parameter is the path of a VMR file, its content will be load as a starting point of the measurement sequence.
        /// </param>
        void StartPhotogrammetry(string StartingModelPath);

        /// <summary>
        /// Stop the photogrammetry sequence.
        /// </summary>
        /// <param name="ppArtifactPath"> Artifact path to export </param>
        /// <param name="ppOutputPath"> VMR file path to create. </param>
        /// <returns> true if photogrammetry is stopped, false if it failed. </returns>
        bool StopPhotogrammetry(string ppArtifactPath, string ppOutputPath);

        /// <summary>
        /// Stop the photogrammetry sequence, you can then export data.
        /// </summary>
        /// <returns> true if photogrammetry is stopped, false if it failed. </returns>
        bool StopPhotogrammetry();
    }
}
