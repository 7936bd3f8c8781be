using System;
using System.Reflection;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32;
using VXelementsApi;

namespace VXelementsRobotizationApi
{
    /// <summary>
    /// Registry helpers used to locate application data.
    /// </summary>
    internal static class RegistryHelper
    {
        /// <summary>
        /// Reads a string entry from a registry key, or returns the default value.
        /// </summary>
        internal static string Read(RegistryKey ppKey, string ppEntry, string ppDefault)
        {
            if (ppKey == null)
                return ppDefault;

            object lValue;
            try
            {
                lValue = ppKey.GetValue(ppEntry);
            }
            catch (Exception)
            {
                return ppDefault;
            }

            if (lValue == null)
                return ppDefault;

            return (string)lValue;
        }

        /// <summary>
        /// Gets the data path stored in the options registry key, creating a default one when missing.
        /// </summary>
        internal static string DataPath(string ppOptionsRegistryPath, string ppCompany, string ppSoftware)
        {
            RegistryKey lKey = Registry.CurrentUser.CreateSubKey(ppOptionsRegistryPath);
            string rPath = Read(lKey, "DataPath", "");
            if (string.IsNullOrEmpty(rPath))
            {
                rPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ppCompany, ppSoftware);
                if (lKey != null)
                {
                    lKey.SetValue("DataPath", rPath);
                    lKey.Flush();
                }
            }
            if (lKey != null)
                lKey.Close();
            return rPath;
        }
    }

    /// <summary>
    /// Includes connect parameters to application that uses API.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class ConnectParameters
    {
        private bool mShowTrayIcon;
        private bool mSilentMessage;
        private bool mShowSplashScreen;
        private bool mShowInTaskbar;
        private String mSoftwareName;
        private bool mManageStatusWindowProgramatically;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ConnectParameters()
        {
            mShowTrayIcon = true;
            mSilentMessage = false;
            mShowSplashScreen = true;
            mShowInTaskbar = true;
            mSoftwareName = null;
            mManageStatusWindowProgramatically = false;
        }

        /// <summary>
        /// Show tray icon of library to enable or disable remote desktop application.
        /// </summary>
        public bool ShowTrayIcon
        {
            get => mShowTrayIcon;
            set => mShowTrayIcon = value;
        }
        /// <summary>
        /// Get or set silent messages mode. If this mode is set to true, messages
        /// are redirected to profiler console while application is launch with '-p' argument.
        /// </summary>
        public bool SilentMessage
        {
            set => mSilentMessage = value;
            get => mSilentMessage;
        }
        /// <summary>
        /// Show VXelementsApiImplementation.exe main's splash screen at launching. By default
        /// SplashScreen is shown.
        /// </summary>
        public bool ShowSplashScreen
        {
            get => mShowSplashScreen;
            set => mShowSplashScreen = value;
        }
        /// <summary>
        /// Show VXelementsApiImplementation.exe main's window in taskbar at launching. By default 
        /// window is shown in taskbar.
        /// </summary>
        public bool ShowInTaskbar
        {
            get => mShowInTaskbar;
            set => mShowInTaskbar = value;
        }
        /// <summary>
        /// Name of the software passed to the API application at launching.
        /// </summary>
        public String SoftwareName
        {
            get => mSoftwareName;
            set => mSoftwareName = value;
        }
        /// <summary>
        /// Get or set status window mode. If this mode is set to true, the application will
        /// manage the status window programatically. In false, the automatic popup window manager
        /// will be used.
        /// </summary>
        public bool ManageStatusWindowProgramatically
        {
            get => mManageStatusWindowProgramatically;
            set => mManageStatusWindowProgramatically = value;
        }
    }

    /// <summary>
    /// This class provides services to connect and interact with API DLL.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public class ApiManager
    {
        /// <summary>
        /// Event handler used by the ApiManager connection.
        /// </summary>
        [Obfuscation(Exclude = true)]
        public delegate void EventHandler();

        private static readonly string spVxApiProcessName = "VXelementsApiImplementation";
        private static readonly string spVxApiServerExeName = "VXelementsApiImplementation.exe";

        private static IVXelements mpVXelements = null;
        private static System.Runtime.Remoting.Channels.Ipc.IpcChannel mpIpcChannel = null;
        private static System.Runtime.Remoting.Channels.Tcp.TcpChannel mpTcpChannel = null;

        /// <summary>
        /// Holds a value indicating whether the API is installed.
        /// </summary>
        /// <returns> true if the API is installed. false otherwise. </returns>
        public static bool IsInstalled
        {
            get
            {
                string lPath;
                bool rIsInstalled = true;

                try
                {
                    lPath = GetInstallationPath("VXelements");
                    rIsInstalled = lPath != null && rIsInstalled;
                    rIsInstalled = System.IO.Directory.Exists(lPath) && rIsInstalled;
                    rIsInstalled = System.IO.File.Exists(lPath + "\\" + spVxApiServerExeName) && rIsInstalled;

                }
                catch
                {
                    rIsInstalled = false;
                }

                return rIsInstalled;
            }
        }

        /// <summary>
        /// Holds a value indicating whether connection was successful.
        /// </summary>
        /// <returns> true if the connection was successful. false otherwise. </returns>
        public static bool IsConnected
        {
            get { return mpVXelements != null; }
        }

        /// <summary>
        /// Gets the vx elements.
        /// </summary>
        /// <exception cref="VXelementsException">IsConnected is false.</exception>
        /// <returns> Returns IVXelements interface. </returns>
        public static IVXelements VXelements
        {
            get
            {
                if (mpVXelements == null)
                    throw new VXelementsException(VXelementsException.Cause.NotConnected);

                return mpVXelements;
            }
        }

        /// <summary>
        /// Connects this instance.
        /// </summary>
        /// <exception cref="VXelementsException">
        /// IsInstalled is false.
        /// or
        /// Some error communication occurs during connection.
        /// or
        /// ApiVersion differences between server and client.
        /// </exception>
        public static void Connect(VXelementsRobotizationApi.ConnectParameters Parameters)
        {
            System.Diagnostics.Process[] lProcessArray;
            System.Diagnostics.Process lVXelementsHostProcess;
            System.Collections.IDictionary lIpcChannelProperties;
            System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider lIpcClientSinkProvider;
            System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider lIpcServerSinkProvider;

            if (mpVXelements == null)
            {
                if (IsInstalled == false)
                {
                    throw new VXelementsException(VXelementsException.Cause.NotInstalled);
                }

                // Run VXelementsApiImplementation.exe.
                lProcessArray = System.Diagnostics.Process.GetProcessesByName(spVxApiProcessName);
                if (lProcessArray.Length == 0)
                {
                    System.Threading.EventWaitHandle lWaitHandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "VXelementsApiClient_WaitHandle");
                    using (lWaitHandle)
                    {
                        // Launch the server program as a different process
                        string rServerProgramPath = GetInstallationPath("VXelements");
                        string rServerExeName = rServerProgramPath + "\\" + spVxApiServerExeName;
                        string lModules = "";

                        if (Parameters.ShowSplashScreen == false)
                            lModules = lModules + "-s ";
                        if (Parameters.ShowTrayIcon == false)
                            lModules = lModules + "-t ";
                        if (Parameters.ShowInTaskbar == false)
                            lModules = lModules + "-b ";
                        if (Parameters.SilentMessage == true)
                            lModules = lModules + "-sm ";
                        if (Parameters.ManageStatusWindowProgramatically == true)
                            lModules = lModules + "-msw ";
                        if (Parameters.SoftwareName != null && Parameters.SoftwareName.Length > 0)
                            lModules = lModules + "-n \"" + Parameters.SoftwareName.Replace("\"", "") + "\"";

                        CreateProcess(rServerExeName, lModules, rServerProgramPath);

                        if (lWaitHandle.WaitOne(1000) == false)
                        {
                            // Waits a minute at most for the process, then throws TimeOut below.
                            for (int lSecond = 0; lSecond < 60 && System.Diagnostics.Process.GetProcessesByName(spVxApiProcessName).Length == 0; lSecond++)
                            {
                                if (lWaitHandle.WaitOne(1000) == true)
                                    break;
                            }

                            if (System.Diagnostics.Process.GetProcessesByName(spVxApiProcessName).Length == 0)
                                throw new VXelementsException(VXelementsException.Cause.TimeOut);
                        }

                        lWaitHandle.Close();
                    }
                }

                lVXelementsHostProcess = System.Diagnostics.Process.GetProcessesByName(spVxApiProcessName)[0];

                lVXelementsHostProcess.EnableRaisingEvents = true;
                lVXelementsHostProcess.Exited += new System.EventHandler(ImplementationProcess_Exited);

                // Ipc client channel construction
                lIpcChannelProperties = new System.Collections.Hashtable();
                lIpcChannelProperties["name"] = "ipc";
                int lId = System.Diagnostics.Process.GetCurrentProcess().Id;
                lIpcChannelProperties["portName"] = "VXelementsApiClient" + lId;
                lIpcClientSinkProvider = new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider();
                lIpcServerSinkProvider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
                lIpcServerSinkProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
                mpIpcChannel = new System.Runtime.Remoting.Channels.Ipc.IpcChannel(lIpcChannelProperties, lIpcClientSinkProvider, lIpcServerSinkProvider);
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(mpIpcChannel, true);

                try
                {
                    int z;
                    for (z = 0; z < 2; z++)
                    {
                        // Creates an instance of the remote object
                        mpVXelements = (IVXelements)Activator.GetObject(typeof(IVXelements), "ipc://VXelementsApiChannel/VXelementsObject");

                        // The following block was added to detect as soon as possible invalid IPCs
                        try
                        {
                            int lApiVersion = mpVXelements.ExecutingApiVersion;
                            break;
                        }
                        catch (System.Runtime.Remoting.RemotingException)
                        {
                            continue;
                        }
                    }

                    if (VXelementsApi.IVXelements.ApiVersion > mpVXelements.ExecutingApiVersion)
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Incompatible API versions detected. Client: {0}, Host: {1}", VXelementsApi.IVXelements.ApiVersion, mpVXelements.ExecutingApiVersion), "VXelementsApi");
                        ClearConnection();
                        throw new VXelementsException(VXelementsException.Cause.ApiVersionMismatch);
                    }
                }
                catch (System.Runtime.Remoting.RemotingException)
                {
                    ClearConnection();
                    throw new VXelementsException(VXelementsException.Cause.CommunicationError);
                }
            }
        }

        /// <summary>
        /// Overloaded method with ShowTrayIcon parameter.
        /// </summary>
        /// <param name="ShowTrayIcon"> Show tray icon of library to enable or disable remote desktop application. </param>
        public static void Connect(bool ShowTrayIcon)
        {
            VXelementsRobotizationApi.ConnectParameters lParameters = new VXelementsRobotizationApi.ConnectParameters();
            lParameters.ShowTrayIcon = ShowTrayIcon;
            Connect(lParameters);
        }

        /// <summary>
        /// Connect this instance with a tray icon and without the silent mode. 
        /// </summary>
        public static void Connect()
        {
            Connect(new VXelementsRobotizationApi.ConnectParameters());
        }

        private static readonly string spVxApiProductivityStationProcessName = "VXelementsApiDispatcher";
        private static readonly string spVxApiProductivityStationServerExeName = "VXelementsApiDispatcher.exe";

        /// <summary>
        /// Holds a value indicating whether the productivity station api service is available.
        /// </summary>
        /// <returns> true if the productivity station api service is available. false otherwise. </returns>
        public static bool IsProductivityStationAvailable()
        {
            string rFilePath = System.IO.Path.Combine(RegistryHelper.DataPath("Software\\Zennofen\\Dispatcher\\Options", "Zennofen", "Dispatcher"), "ProductivityStationConfiguration.json");
            return System.IO.File.Exists(rFilePath);
        }

        /// <summary>
        /// Connects to the productivity station api service.
        /// </summary>
        /// <exception cref="VXelementsException">
        /// IsInstalled is false.
        /// or
        /// Some error communication occurs during connection.
        /// or
        /// ApiVersion differences between server and client.
        /// </exception>
        public static void ConnectToProductivityStation()
        {
            System.Diagnostics.Process[] lProcessArray;
            System.Diagnostics.Process lVXelementsDispatcherProcess;
            System.Collections.IDictionary lIpcChannelProperties;
            System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider lIpcClientSinkProvider;
            System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider lIpcServerSinkProvider;

            if (mpVXelements == null)
            {
                if (IsInstalled == false)
                {
                    throw new VXelementsException(VXelementsException.Cause.NotInstalled);
                }

                // Run VXelementsApiDispatcher.exe.
                lProcessArray = System.Diagnostics.Process.GetProcessesByName(spVxApiProductivityStationProcessName);
                if (lProcessArray.Length == 0)
                {
                    System.Threading.EventWaitHandle lWaitHandle = new System.Threading.EventWaitHandle(false, System.Threading.EventResetMode.AutoReset, "VXelementsApiDispatcherClient_WaitHandle");
                    using (lWaitHandle)
                    {
                        // Launch the server program as a different process
                        string rServerProgramPath = GetInstallationPath("Dispatcher");
                        string rServerExeName = rServerProgramPath + "\\" + spVxApiProductivityStationServerExeName;
                        string lModules = "";

                        CreateProcess(rServerExeName, lModules, rServerProgramPath);

                        if (lWaitHandle.WaitOne(1000) == false)
                        {
                            // Waits a minute at most for the process, then throws TimeOut below.
                            for (int lSecond = 0; lSecond < 60 && System.Diagnostics.Process.GetProcessesByName(spVxApiProductivityStationProcessName).Length == 0; lSecond++)
                            {
                                if (lWaitHandle.WaitOne(1000) == true)
                                    break;
                            }

                            if (System.Diagnostics.Process.GetProcessesByName(spVxApiProductivityStationProcessName).Length == 0)
                                throw new VXelementsException(VXelementsException.Cause.TimeOut);
                        }

                        lWaitHandle.Close();
                    }
                }

                lVXelementsDispatcherProcess = System.Diagnostics.Process.GetProcessesByName(spVxApiProductivityStationProcessName)[0];

                lVXelementsDispatcherProcess.EnableRaisingEvents = true;
                lVXelementsDispatcherProcess.Exited += new System.EventHandler(ImplementationProcess_Exited);

                // Ipc client channel construction
                lIpcChannelProperties = new System.Collections.Hashtable();
                lIpcChannelProperties["name"] = "ipc";
                int lId = System.Diagnostics.Process.GetCurrentProcess().Id;
                lIpcChannelProperties["portName"] = "VXelementsDispatcherClient" + lId;
                lIpcClientSinkProvider = new System.Runtime.Remoting.Channels.BinaryClientFormatterSinkProvider();
                lIpcServerSinkProvider = new System.Runtime.Remoting.Channels.BinaryServerFormatterSinkProvider();
                lIpcServerSinkProvider.TypeFilterLevel = System.Runtime.Serialization.Formatters.TypeFilterLevel.Full;
                mpIpcChannel = new System.Runtime.Remoting.Channels.Ipc.IpcChannel(lIpcChannelProperties, lIpcClientSinkProvider, lIpcServerSinkProvider);
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(mpIpcChannel, true);

                try
                {
                    for (int z = 0; z < 2; z++)
                    {
                        // Creates an instance of the remote object
                        mpVXelements = (IVXelements)Activator.GetObject(typeof(IVXelements), "ipc://VXelementsDispatcherChannel/VXelementsDispatcherObject");

                        // The following block was added to detect as soon as possible invalid IPCs
                        try
                        {
                            int lApiVersion = mpVXelements.ExecutingApiVersion;
                            break;
                        }
                        catch (System.Runtime.Remoting.RemotingException)
                        {
                            continue;
                        }
                    }

                    if (VXelementsApi.IVXelements.ApiVersion > mpVXelements.ExecutingApiVersion)
                    {
                        System.Diagnostics.Debug.WriteLine(string.Format("Incompatible API versions detected. Client: {0}, Host: {1}", VXelementsApi.IVXelements.ApiVersion, mpVXelements.ExecutingApiVersion), "VXelementsApi");
                        ClearConnection();
                        throw new VXelementsException(VXelementsException.Cause.ApiVersionMismatch);
                    }
                }
                catch (System.Runtime.Remoting.RemotingException)
                {
                    ClearConnection();
                    throw new VXelementsException(VXelementsException.Cause.CommunicationError);
                }
            }
        }

        private static string GetInstallationPath(string ppSoftwareName)
        {
            string lPath = null;
            Microsoft.Win32.RegistryKey k = null;

            try
            {
                k = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Zennofen\\" + ppSoftwareName);
                if (k != null)
                    lPath = (string)k.GetValue("InstallationPath");
            }
            catch (Exception)
            {
                lPath = null;
            }
            finally
            {
                if (k != null)
                    k.Close();
            }

            return lPath;
        }


        /// <summary>
        /// Tells the API and registered plugins that we are about to close the connection.
        /// </summary>
        public static event EventHandler Disconnected;
        protected static void raise_Disconnected()
        {
            EventHandler Disconnected_copy = Disconnected;
            if (Disconnected_copy != null)
                Disconnected_copy();
        }

        private static void ClearConnection()
        {
            mpVXelements = null;

            if (mpIpcChannel != null)
            {
                System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(mpIpcChannel);
                IDisposable lDispose = mpIpcChannel as IDisposable;
                if (lDispose != null) lDispose.Dispose();
                mpIpcChannel = null;
            }

            if (mpTcpChannel != null)
            {
                System.Runtime.Remoting.Channels.ChannelServices.UnregisterChannel(mpTcpChannel);
                IDisposable lDispose = mpTcpChannel as IDisposable;
                if (lDispose != null) lDispose.Dispose();
                mpTcpChannel = null;
            }
        }

        private static void ImplementationProcess_Exited(object sender, EventArgs e)
        {
            try
            {
                ClearConnection();
            }
            catch (Exception)
            {
            }
            raise_Disconnected();
        }

        private static void CreateProcess(string pProcessName, string pArguments, string pCurrentDirectory)
        {
            PInvoke.STARTUPINFO lStartInfo;
            PInvoke.PROCESS_INFORMATION lProcessInformation;

            lStartInfo = new PInvoke.STARTUPINFO();
            lProcessInformation = new PInvoke.PROCESS_INFORMATION();

            // The command line starts with the program name, which the process reads as argv[0].
            PInvoke.Kernel32.CreateProcess( pProcessName, "\"" + pProcessName + "\" " + pArguments, IntPtr.Zero, IntPtr.Zero, false, 0, IntPtr.Zero, pCurrentDirectory, ref lStartInfo, ref lProcessInformation);

            PInvoke.Kernel32.CloseHandle(lProcessInformation.hProcess);
            PInvoke.Kernel32.CloseHandle(lProcessInformation.hThread);

        }
    }
}

namespace PInvoke
{
    struct Kernel32
    {
        [DllImport("kernel32.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public extern static bool CreateProcess(string lpApplicationName, string lpCommandLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags, IntPtr lpEnvironment, string lpCurrentDirectory, ref STARTUPINFO lpStartupInfo, ref PROCESS_INFORMATION lpProcessInformation);

        [DllImport("kernel32.dll", SetLastError = true)]
        [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
        [SuppressUnmanagedCodeSecurity]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool CloseHandle(IntPtr hObject);
    };

    struct STARTUPINFO
    {
        public uint cb;
        public string lpReserved;
        public string lpDesktop;
        public string lpTitle;
        public uint dwX;
        public uint dwY;
        public uint dwXSize;
        public uint dwYSize;
        public uint dwXCountChars;
        public uint dwYCountChars;
        public uint dwFillAttribute;
        public uint dwFlags;
        public short wShowWindow;
        public short cbReserved2;
        public IntPtr lpReserved2;
        public IntPtr hStdInput;
        public IntPtr hStdOutput;
        public IntPtr hStdError;
    }

    struct PROCESS_INFORMATION
    {
        public IntPtr hProcess;
        public IntPtr hThread;
        public uint dwProcessId;
        public uint dwThreadId;
    }
}

namespace VXelementsRobotizationApi
{
    /// <summary>
    /// VXelementsApi image wrapper. This is for communication between api
    /// and client application.
    /// </summary>
    public class ImageWrapper : System.MarshalByRefObject
    {
        /// <summary>
        /// Image as bytes.
        /// </summary>
        private byte[] mBytes;

        /// <summary>
        /// Constructor with bytes parameter.
        /// </summary>
        /// <param name="Bytes"> Image as bytes. </param>
        public ImageWrapper(byte[] Bytes)
        {
            mBytes = Bytes;
        }

        /// <summary>
        /// Constructor that converts <see cref="System.Drawing.Image"/> object into
        /// bytes.
        /// </summary>
        /// <param name="Image"> Image. </param>
        public ImageWrapper(System.Drawing.Image Image)
        {
            var lStream = new System.IO.MemoryStream();
            Image.Save(lStream, System.Drawing.Imaging.ImageFormat.Png);
            mBytes = lStream.ToArray();
        }


        /// <summary>
        /// Converts wrapper into a <see cref="System.Drawing.Image"/> object.
        /// </summary>
        /// <returns> Image. </returns>
        public static implicit operator System.Drawing.Image(ImageWrapper pImage)
        {
            return System.Drawing.Image.FromStream(new System.IO.MemoryStream(pImage.mBytes));
        }

        /// <summary>
        /// Image as byte array.
        /// </summary>
        public byte[] Bytes
        {
            get { return mBytes; }
        }
    }
}

namespace VXelementsRobotizationApi.Tracker
{
    /// <summary>
    /// Interface to manage calibration for VXtrack tracker.
    /// </summary>
    [Obfuscation(Exclude = true)]
    public interface ITrackerCalibration
    {

        /// <summary>
        /// Predefined available trajectory to calibrate the tracker. Trajectory named 'Robot_#' references to trajectory files distributed with VXelements.
        /// </summary>
        [Obfuscation(Exclude = true)]
        enum Trajectories
        {
            /// <summary>
            /// Trajectory is built for the tracker positioned at a 2600 mm distance from the robot mounting flange.
            /// </summary>
            Robot_2600,
            /// <summary>
            /// Trajectory is built for the tracker positioned at a 3100 mm distance from the robot mounting flange.
            /// </summary>
            Robot_3100,
            /// <summary>
            /// Trajectory is built for the tracker positioned at a 3600 mm distance from the robot mounting flange.
            /// </summary>
            Robot_3600,
            /// <summary>
            /// Trajectory is built for the cuben-R V1 calibration artefact.
            /// </summary>
            CubeR_V1,
        };

        /// <summary>
        /// Event emitted when calibration procedure is started.
        /// </summary>
        VXevent CalibrationStartedEvent
        {
            get;
        }

        /// <summary>
        /// Event emitted when calibration procedure is stopped.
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

        bool IsCalibrationStarted
        {
            get;
        }

        bool CalibrationSuccess
        {
            get;
        }

        double CalibrationValue
        {
            get;
        }

        int CalibrationStep
        {
            get;
        }

        int CalibrationStepCount
        {
            get;
        }

        /// <summary>
        /// Starts the tracker calibration.
        /// </summary>
        /// <param name="Trajectory">Type of the trajectory to use.</param>
        /// <param name="ScaleBarFile">Path of the file containing the scalebar information.</param>
        /// <param name="CTrackIndex">Index of the CTrack to use between 0 and the value returned by `VXelementsRobotizationApi.Tracker.ITrackerRobotization.CTrackCount`</param>
        /// <param name="IntegrationMode">If set to <c>true</c>, the calibration runs in integration mode.</param>
        /// <exception cref="VXelementsApi.VXelementsException">
        /// Code: Unkown, The instrument is null.
        /// or
        /// Code: InvalidArgument, The computation started and the start pose is not reachable. There are two possible causes: otherwise the calibration file is corrupt or the reference arm does not have enough freedom to reach the start pose.
        /// or
        /// Code: InvalidArgument, The trajectory is invalid. There are three possible causes: BSON file is not valid, Trajectory with a doubled frame (two frames at the same position) and Trajectory with frames too close to one another.
        /// or
        /// Code: InvalidArgument, The D655 is inoperable or configured incorrectly.
        /// or
        /// Code: CommunicationProblem, The connection to the reference arm was lost.
        /// or
        /// Code: InternalError, The calibration process could not be initialized, wait and retry or restart the software.
        /// or
        /// Code: InvalidArgument, The tracker does not have a valid calibration. Please do a face calibration.
        /// or
        /// Code: ProductivityStationLock, Unable to generate the calibration trajectory, the calibration will continue without it.
        /// </exception>
        void Start(Trajectories Trajectory, string ScaleBarFile, int CTrackIndex, bool IntegrationMode);

        /// <summary>
        /// Cancels the calibration.
        /// </summary>
        /// <exception cref="VXelementsApi.VXelementsException">
        /// Code: Unkown, The instrument is null.
        /// or
        /// Code: ProductivityStationLock, Unable to cancel the calibration
        /// </exception>
        void Cancel();

        /// <summary>
        /// Validates the robot position to continue the calibration.
        /// </summary>
        /// <exception cref="VXelementsApi.VXelementsException">
        /// Code: Unkown, The instrument is null.
        /// or
        /// Code: ProductivityStationLock, Unable to accept the position
        /// </exception>
        void AcceptPosition();

        /// <summary>
        /// Skip the robot position to continue the calibration.
        /// </summary>
        /// <exception cref="VXelementsApi.VXelementsException">
        /// Code: Unkown, The instrument is null.
        /// or
        /// Code: ProductivityStationLock, Unable to skip the position
        /// </exception>
        void SkipPosition();
    };
}
