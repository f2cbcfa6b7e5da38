/*
 * Tests drive the Basler module through its Class_CameraBasic interface, using the stub cameras,
 * which are small 3 by 2 PGM files written to a temporary folder for each test. Each test calls
 * Start first: it writes the [Basler_System] settings into the shared ini file, points
 * PYLON_STUB_CAMERAS at the chosen files and creates a fresh module. Dispose and Start both close
 * the module that came before. A camera left open would stay listed as open in the stub and could
 * block the next test from opening it.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using CL_CCDBasicDataType;
using Xunit;

namespace CM_Basler.Tests
{
    public class CameraTests : IDisposable
    {
        private static readonly byte[] PixelsA = { 1, 2, 3, 4, 5, 6 };
        private static readonly byte[] PixelsB = { 10, 20, 30, 40, 50, 60 };
        /// <summary>
        /// One fixed folder is used by every test, and the constructor rewrites all three files
        /// before each test runs.
        /// </summary>
        private readonly string m_Folder = Path.Combine(Path.GetTempPath(), "CM_Basler.Tests");
        private Class_CameraBasic m_Camera;

        public CameraTests()
        {
            Directory.CreateDirectory(m_Folder);
            File.WriteAllBytes(Path.Combine(m_Folder, "camA.pgm"), Encoding.ASCII.GetBytes("P5\n3 2\n255\n").Concat(PixelsA).ToArray());
            // This header carries a comment and puts width, height and maximum value on one line,
            // so the stub's header parser has to skip the comment and split on spaces.
            File.WriteAllBytes(Path.Combine(m_Folder, "camB.pgm"), Encoding.ASCII.GetBytes("P5 # camera B\n3 2 255\n").Concat(PixelsB).ToArray());
            // This file is not a P5 image, so a grab from it fails.
            File.WriteAllText(Path.Combine(m_Folder, "bad.pgm"), "no image");
        }

        public void Dispose()
        {
            m_Camera?.CloseCameraDevice();
        }

        // Writes the settings, connects the cameras and creates the module, as the host does.
        private Class_CameraBasic Start(string settings, params string[] cameras)
        {
            // Closing the previous module here lets a test restart with other settings while its
            // first module still holds cameras open.
            m_Camera?.CloseCameraDevice();
            File.WriteAllText(IniFile, "[Basler_System]\n" + settings);
            Environment.SetEnvironmentVariable("PYLON_STUB_CAMERAS", string.Join(Path.PathSeparator.ToString(), cameras.Select(c => Path.Combine(m_Folder, c))));
            m_Camera = new Class_Camera_Basler();
            return m_Camera;
        }

        private static string IniFile
        {
            get { return IniTests.IniFile; }
        }

        [Fact]
        public void GetCameraNameNamesTheModule()
        {
            CameraInfoEx info = Start("").GetCameraName();
            Assert.Equal("Basler黑白", info.CameraName);
            Assert.Equal("1.2.2", info.m_SoftVER);
        }

        [Fact]
        public void EnumerateDevicesListsEveryCamera()
        {
            Start("", "camB.pgm", "camA.pgm");
            var devices = Class_Camera_Basler.EnumerateDevices();
            // Enumeration keeps the order of the environment variable, camB and then camA, and
            // numbers the devices from 0. The tooltip joins the stub's two device properties as
            // name and value lines.
            Assert.Equal(new[] { "camB", "camA" }, devices.Select(d => d.Name));
            Assert.Equal(new uint[] { 0, 1 }, devices.Select(d => d.Index));
            string fullName = Path.Combine(m_Folder, "camA.pgm");
            Assert.Equal(fullName, devices[1].FullName);
            Assert.Equal("FriendlyName: camA\nFullName: " + fullName, devices[1].Tooltip);
        }

        [Fact]
        public void InitCameraDeviceOpensTheCamerasSwitchedOnInNameOrder()
        {
            // The cameras are given as camB then camA, yet index 0 is camA. The RX0 setting
            // mirrors camA's rows 1 2 3 and 4 5 6 into 3 2 1 and 6 5 4. The RY1 setting flips camB
            // top to bottom, so 10 20 30 and 40 50 60 become 40 50 60 and 10 20 30.
            Class_CameraBasic camera = Start("Open0=1\nOpen1=1\nRX0=1\nRY1=1", "camB.pgm", "camA.pgm");
            Assert.Equal(2, camera.InitCameraDevice());
            Assert.Equal(new byte[] { 3, 2, 1, 6, 5, 4 }, camera.GetCameraIntptr(0).GetRawData());
            Assert.Equal(new byte[] { 40, 50, 60, 10, 20, 30 }, camera.GetCameraIntptr(1).GetRawData());
        }

        [Fact]
        public void InitCameraDeviceSkipsCamerasSwitchedOffAndFailsOnABadFrame()
        {
            // With Open1 off, only camA, the first camera by name, is opened, and it becomes index
            // 0.
            Class_CameraBasic camera = Start("Open0=1\nOpen1=0", "camB.pgm", "camA.pgm");
            Assert.Equal(1, camera.InitCameraDevice());
            Assert.Equal(PixelsA, camera.GetCameraIntptr(0).GetRawData());

            // The grab from bad.pgm fails, so the switched-on camera is not counted and
            // InitCameraDevice gives 0.
            Assert.Equal(0, Start("Open0=1", "bad.pgm").InitCameraDevice());
        }

        [Fact]
        public void SetCameraExposureReachesTheCameraAndABadIndexIsCaught()
        {
            Class_CameraBasic camera = Start("Open0=1", "camA.pgm");
            Assert.Equal(1, camera.InitCameraDevice());
            TextWriter error = Console.Error;
            StringWriter trace = new StringWriter();
            Console.SetError(trace);
            try
            {
                camera.SetCameraExposure(0, 1234);
                // Index 1 has no camera: the call must not throw and must leave no trace. Only the
                // stub's one trace line for camera 0 may reach the error writer.
                camera.SetCameraExposure(1, 1234);
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Equal("camA ExposureTimeAbs 1234" + Environment.NewLine, trace.ToString());
        }

        [Fact]
        public void GetCameraIntptrGivesNullForABadIndex()
        {
            Class_CameraBasic camera = Start("Open0=1", "camA.pgm");
            Assert.Equal(1, camera.InitCameraDevice());
            Assert.Null(camera.GetCameraIntptr(1));
        }

        [Fact]
        public void ClosedCamerasOpenAgain()
        {
            Class_CameraBasic camera = Start("Open0=1\nOpen1=1", "camA.pgm", "camB.pgm");
            Assert.Equal(2, camera.InitCameraDevice());
            camera.CloseCameraDevice();
            // A second module can open the same two cameras, which shows that CloseCameraDevice
            // released them in the stub.
            Assert.Equal(2, Start("Open0=1\nOpen1=1", "camA.pgm", "camB.pgm").InitCameraDevice());
        }
    }
}
