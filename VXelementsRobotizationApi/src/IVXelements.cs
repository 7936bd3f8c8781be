using System;

namespace VXelementsRobotizationApi
{
    /// <summary>
    /// Main interface to control tracker and local operation for current
    /// session.
    /// </summary>
    [System.Reflection.Obfuscation(Exclude = true)]
    public interface IVXelements : VXelementsApi.IVXelements
    {
        /// <summary>
        /// Get instance of IVXtrackRobotizableController. With this object we can control
        /// tracker features. With this we can start calibration,..
        /// </summary>
        Tracker.ITrackerRobotization TrackerRobotization
        {
            // The returned object also implements VXelementsApi.Tracker.ITracker, so the base
            // tracker members are reachable through it without a cast.
            get;
        }

        /// <summary>
        /// Get instance of IVXscanRobotizableController. With this object you can control
        /// scanner with relative calibration and tracker management.
        /// </summary>
        VXscan.IVXscanRobotization VXscanRobotization
        {
            get;
        }

	    /// <summary>
	    /// Get instance of IViewpoint. Control the Viewpoint integration.
	    /// </summary>
	    Viewpoint.IViewpoint Viewpoint { get; }

        /// <summary>
        /// Get or set silent messages mode. If this mode is set to true, messages
        /// are redirected to profiler console while application is launch with '-p' argument.
        /// </summary>
        bool SilentMessages
        {
            // This changes where messages go only when the application was launched with '-p'; in
            // that case they go to the profiler console.
            get;
            set;
        }

        /// <summary>
        /// Start new session. This command clear only the current session.
        /// </summary>
        void NewSession();

        /// <summary>
        /// When you want to do new measurement set or new thing, this method will
        /// resolve that session does not contained own data from previous session.
        /// This is the same as <code>NewSession() + ResetTracker()</code>
        /// </summary>
        void ResetProject();

    	/// <summary>
        /// Save data into session file.
        /// </summary>
        /// <param name="FileName"> File name path. </param>
        void SaveSession(String FileName);

        /// <summary>
        /// Restore data from session file.
        /// </summary>
        /// <param name="FileName"> File name path. </param>
        void LoadSession(String FileName);

        /// <summary>
        /// Get or set status window mode. If this mode is set to true, the application will
        /// manage the status window programatically. In false, the automatic popup window manager
        /// will be used.
        /// </summary>
        bool ManageStatusWindowProgramatically
        {
            // Set this to true before calling ShowStatusWindow, which is documented as available
            // only in that mode.
            get;
            set;
        }

        /// <summary>
        /// place the status window. Only available if ManageStatusWindowProgramatically returns true
        /// </summary>
        void ShowStatusWindow();

        /// <summary>
        /// Hide the status window
        /// </summary>
        void HideStatusWindow();

        /// <summary>
        /// Obtain value on status window visibility.
        /// </summary>
        bool IsStatusWindowVisible
        {
            get;
        }

        /// <summary>
        /// Placement of the status window.
        /// </summary>
        System.Drawing.Point StatusWindowLocation
        {
            // Point is a struct, so the getter hands back a copy. Changing X or Y on it leaves the
            // window where it is, so assign a whole new Point instead.
            get;
            set;
        }

        /// <summary>
        /// Size of the status window.
        /// </summary>
        System.Drawing.Size StatusWindowSize
        {
            // The same rule as StatusWindowLocation applies: Size is a struct, so set a new Size
            // rather than editing Width or Height of the value read.
            get;
            set;
        }
    };
}
