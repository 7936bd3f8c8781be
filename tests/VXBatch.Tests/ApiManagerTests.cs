/*
 * Tests ApiManager's static entry points against the real registry and file system. IsInstalled
 * depends on a registry value that names a folder holding the host executable, and connecting
 * fails when no host is found. A productivity station is found through a configuration file under
 * a data path. Two small helpers are also checked: the PNG image wrapper and the scan-information
 * invoker. Registry values written here are removed or restored in finally blocks, so later tests
 * start from the state these found.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using VXelementsApi;
using VXelementsApi.VXscan;
using VXelementsRobotizationApi;
using VXelementsRobotizationApi.VXscan;
using Xunit;

namespace VXBatch.Tests
{
    public class ApiManagerTests
    {
        /// <summary>
        /// Each call returns a new, empty folder under the temp path with a random name, so
        /// repeated runs never share files; the caller deletes it.
        /// </summary>
        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void IsInstalledOnceTheRegistryNamesAFolderWithTheHost()
        {
            string folder = NewFolder();
            // CreateSubKey opens the key and creates it if absent, so the value can be set and
            // removed whether or not the key existed.
            RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Zennofen\\VXelements");
            try
            {
                // The three checks show that IsInstalled needs both the registry value and the
                // named executable in that folder; even an empty file passes.
                Assert.False(ApiManager.IsInstalled);

                key.SetValue("InstallationPath", folder);
                Assert.False(ApiManager.IsInstalled);

                File.WriteAllBytes(Path.Combine(folder, "VXelementsApiImplementation.exe"), new byte[0]);
                Assert.True(ApiManager.IsInstalled);
            }
            finally
            {
                // Passing false lets DeleteValue succeed when the value is already gone, as it is
                // if the test failed before setting it.
                key.DeleteValue("InstallationPath", false);
                key.Close();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ConnectingFailsWhereVXelementsIsNotInstalled()
        {
            // With no host installed, both connection routes throw, the connection stays down, and
            // reading VXelements throws as well.
            Assert.Throws<VXelementsException>(() => ApiManager.Connect());
            Assert.Throws<VXelementsException>(() => ApiManager.ConnectToProductivityStation());
            Assert.False(ApiManager.IsConnected);
            Assert.Throws<VXelementsException>(() => ApiManager.VXelements);
        }

        [Fact]
        public void ProductivityStationIsAvailableOnceItsConfigurationIsInTheDataPath()
        {
            string folder = NewFolder();
            // The key is opened for each use: under Mono, closing one handle of a key closes them all,
            // and the library closes its own.
            void Options(Action<RegistryKey> use)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Zennofen\\Dispatcher\\Options"))
                    use(key);
            }
            // The user's current DataPath is kept so the finally block can put it back; null means
            // there was none, so the value is deleted instead.
            object saved = null;
            Options(key => saved = key.GetValue("DataPath"));
            try
            {
                Options(key => key.SetValue("DataPath", folder));
                Assert.False(ApiManager.IsProductivityStationAvailable());

                // Only the presence of this file changes the answer; the data path was already set
                // one step earlier.
                File.WriteAllText(Path.Combine(folder, "ProductivityStationConfiguration.json"), "{}");
                Assert.True(ApiManager.IsProductivityStationAvailable());

                Options(key => key.DeleteValue("DataPath"));
                // The result is ignored: with DataPath missing, the check writes a default path
                // back to the registry, and that side effect is what the next line verifies.
                ApiManager.IsProductivityStationAvailable();
                Options(key => Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Zennofen", "Dispatcher"),
                    key.GetValue("DataPath")));
            }
            finally
            {
                if (saved == null)
                    Options(key => key.DeleteValue("DataPath", false));
                else
                    Options(key => key.SetValue("DataPath", saved));
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ImageWrapperCarriesAnImageAsPng()
        {
            ImageWrapper wrapper = new ImageWrapper(new Bitmap(3, 2));

            // Bytes begins with 0x89 followed by the letters PNG, the start of the PNG signature,
            // so the image is held in PNG-encoded form.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, new ArraySegment<byte>(wrapper.Bytes, 0, 4));
            // The implicit conversion decodes those bytes back into an Image, and the 3 by 2
            // bitmap returns with its size intact.
            Image image = wrapper;
            Assert.Equal(new Size(3, 2), image.Size);
        }

        /// <summary>
        /// Minimal scan with a fixed id and default status, used only to check that the invoker
        /// passes the same object along.
        /// </summary>
        class Scan : IScanInformation
        {
            public uint UniqueId => 7;
            public IScanner.ScanStatus Status => default;
            public object UserData { get; set; }
        }

        [Fact]
        public void ScanInformationInvokerHandsTheScanToItsHandler()
        {
            Scan scan = new Scan();
            IScanInformation received = null;

            // op_FunctionCall is called by name; it hands its argument to the delegate given to
            // the constructor.
            new ScanInformationEventInvoker(s => received = s).op_FunctionCall(scan);

            Assert.Same(scan, received);
        }
    }
}
