// Stand-in for Basler's pylon C.NET driver (PylonC.NET) and the GigE mono camera behind it, which can't be had here.
// The connected cameras are the binary PGM (P5) files listed in the environment variable PYLON_STUB_CAMERAS,
// separated by Path.PathSeparator. An open camera keeps each feature value it is given and traces it on standard error;
// a grab reads the camera's file at that moment, mirrored left to right while ReverseX is true and top to bottom while ReverseY is.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace PylonC.NET
{
    public class PYLON_DEVICE_INFO_HANDLE
    {
        internal string m_FullName;
    }

    public class PYLON_DEVICE_HANDLE
    {
        internal string m_FullName;
        internal bool m_IsOpen;
        internal bool m_IsExclusive;
        internal Dictionary<string, object> m_Values = new Dictionary<string, object>();
    }

    public enum EPylonGrabStatus
    {
        Idle,
        Grabbed,
        Failed
    }

    public struct PylonGrabResult_t
    {
        public EPylonGrabStatus Status;
        public int SizeX;
        public int SizeY;
    }

    /// <summary>A pinned buffer that a grab fills.</summary>
    public class PylonBuffer<T> : IDisposable where T : struct
    {
        private GCHandle m_Handle;
        public readonly T[] Array;

        public PylonBuffer(int size)
        {
            Array = new T[size];
            m_Handle = GCHandle.Alloc(Array, GCHandleType.Pinned);
        }

        public IntPtr Pointer
        {
            get { return m_Handle.AddrOfPinnedObject(); }
        }

        public void Dispose()
        {
            if (m_Handle.IsAllocated)
            {
                m_Handle.Free();
            }
        }
    }

    public static class Pylon
    {
        public const uint cPylonAccessModeControl = 1;
        public const uint cPylonAccessModeStream = 2;
        public const uint cPylonAccessModeExclusive = 4;

        private static readonly string[] s_Features = { "PixelFormat", "TriggerSelector", "TriggerMode", "AcquisitionMode", "ReverseX", "ReverseY", "ExposureTimeAbs", "GevSCPSPacketSize", "EnumEntry_PixelFormat_Mono8", "EnumEntry_TriggerSelector_FrameStart" };
        private static readonly List<PYLON_DEVICE_HANDLE> s_OpenDevices = new List<PYLON_DEVICE_HANDLE>();
        private static string[] s_Cameras = new string[0];

        /// <summary>
        /// Does nothing in this stub, whereas pylon's Initialize starts the pylon runtime, which
        /// must happen before any other Pylon call.
        /// </summary>
        public static void Initialize()
        {
        }

        public static uint EnumerateDevices()
        {
            string cameras = Environment.GetEnvironmentVariable("PYLON_STUB_CAMERAS");
            s_Cameras = string.IsNullOrEmpty(cameras) ? new string[0] : cameras.Split(new[] { Path.PathSeparator }, StringSplitOptions.RemoveEmptyEntries);
            return (uint)s_Cameras.Length;
        }

        public static PYLON_DEVICE_INFO_HANDLE GetDeviceInfoHandle(uint index)
        {
            return new PYLON_DEVICE_INFO_HANDLE { m_FullName = Path.GetFullPath(s_Cameras[index]) };
        }

        /// <summary>
        /// Gives a fixed two properties, FriendlyName and FullName, whereas pylon reports every
        /// property in the camera's device info, such as model name and serial number.
        /// </summary>
        public static uint DeviceInfoGetNumProperties(PYLON_DEVICE_INFO_HANDLE hDi)
        {
            return 2;
        }

        public static string DeviceInfoGetPropertyName(PYLON_DEVICE_INFO_HANDLE hDi, uint index)
        {
            return new[] { "FriendlyName", "FullName" }[index];
        }

        public static string DeviceInfoGetPropertyValueByIndex(PYLON_DEVICE_INFO_HANDLE hDi, uint index)
        {
            return DeviceInfoGetPropertyValueByName(hDi, DeviceInfoGetPropertyName(hDi, index));
        }

        public static string DeviceInfoGetPropertyValueByName(PYLON_DEVICE_INFO_HANDLE hDi, string name)
        {
            switch (name)
            {
                case "FriendlyName":
                    return Path.GetFileNameWithoutExtension(hDi.m_FullName);
                case "FullName":
                    return hDi.m_FullName;
                default:
                    throw new ArgumentException("No device property " + name);
            }
        }

        public static PYLON_DEVICE_HANDLE CreateDeviceByIndex(uint index)
        {
            return new PYLON_DEVICE_HANDLE { m_FullName = GetDeviceInfoHandle(index).m_FullName };
        }

        public static void DeviceOpen(PYLON_DEVICE_HANDLE hDev, uint accessMode)
        {
            bool exclusive = (accessMode & cPylonAccessModeExclusive) != 0;
            lock (s_OpenDevices)
            {
                if (s_OpenDevices.Exists(d => d.m_FullName == hDev.m_FullName && (exclusive || d.m_IsExclusive)))
                {
                    throw new InvalidOperationException("The camera " + hDev.m_FullName + " is already open");
                }
                s_OpenDevices.Add(hDev);
            }
            hDev.m_IsOpen = true;
            hDev.m_IsExclusive = exclusive;
        }

        public static bool DeviceIsOpen(PYLON_DEVICE_HANDLE hDev)
        {
            return hDev.m_IsOpen;
        }

        public static void DeviceClose(PYLON_DEVICE_HANDLE hDev)
        {
            CheckOpen(hDev);
            lock (s_OpenDevices)
            {
                s_OpenDevices.Remove(hDev);
            }
            hDev.m_IsOpen = false;
        }

        public static void DestroyDevice(PYLON_DEVICE_HANDLE hDev)
        {
            if (hDev.m_IsOpen)
            {
                throw new InvalidOperationException("The camera is still open");
            }
            hDev.m_Values.Clear();
        }

        /// <summary>
        /// Answers from one fixed list that is the same for every camera, whereas pylon asks the
        /// open camera's own node map whether the feature exists.
        /// </summary>
        public static bool DeviceFeatureIsAvailable(PYLON_DEVICE_HANDLE hDev, string name)
        {
            CheckOpen(hDev);
            return System.Array.IndexOf(s_Features, name) >= 0;
        }

        public static bool DeviceFeatureIsWritable(PYLON_DEVICE_HANDLE hDev, string name)
        {
            return DeviceFeatureIsAvailable(hDev, name) && !name.StartsWith("EnumEntry_");
        }

        public static void DeviceFeatureFromString(PYLON_DEVICE_HANDLE hDev, string name, string value)
        {
            SetFeature(hDev, name, value);
        }

        public static void DeviceSetBooleanFeature(PYLON_DEVICE_HANDLE hDev, string name, bool value)
        {
            SetFeature(hDev, name, value);
        }

        public static void DeviceSetIntegerFeature(PYLON_DEVICE_HANDLE hDev, string name, long value)
        {
            SetFeature(hDev, name, value);
        }

        public static void DeviceSetFloatFeature(PYLON_DEVICE_HANDLE hDev, string name, double value)
        {
            SetFeature(hDev, name, value);
        }

        /// <summary>
        /// The channel and timeout arguments are ignored here, and the frame is simply read from
        /// the file. Pylon grabs on the given stream channel and gives up once timeout milliseconds
        /// have passed.
        /// </summary>
        public static bool DeviceGrabSingleFrame(PYLON_DEVICE_HANDLE hDev, uint channel, ref PylonBuffer<byte> buffer, out PylonGrabResult_t grabResult, uint timeout)
        {
            CheckOpen(hDev);
            grabResult = new PylonGrabResult_t { Status = EPylonGrabStatus.Failed, SizeX = -1, SizeY = -1 };
            int width, height;
            byte[] pixels = ReadPgm(hDev.m_FullName, out width, out height);
            if (pixels == null)
            {
                return false;
            }
            if (buffer == null || buffer.Array.Length != pixels.Length)
            {
                if (buffer != null)
                {
                    buffer.Dispose();
                }
                buffer = new PylonBuffer<byte>(pixels.Length);
            }
            object reverseX;
            bool mirror = hDev.m_Values.TryGetValue("ReverseX", out reverseX) && (bool)reverseX;
            object reverseY;
            bool flip = hDev.m_Values.TryGetValue("ReverseY", out reverseY) && (bool)reverseY;
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    buffer.Array[y * width + x] = pixels[(flip ? height - 1 - y : y) * width + (mirror ? width - 1 - x : x)];
                }
            }
            grabResult = new PylonGrabResult_t { Status = EPylonGrabStatus.Grabbed, SizeX = width, SizeY = height };
            return true;
        }

        private static void CheckOpen(PYLON_DEVICE_HANDLE hDev)
        {
            if (!hDev.m_IsOpen)
            {
                throw new InvalidOperationException("The device is not open");
            }
        }

        private static void SetFeature(PYLON_DEVICE_HANDLE hDev, string name, object value)
        {
            if (!DeviceFeatureIsWritable(hDev, name))
            {
                throw new ArgumentException("The camera has no writable feature " + name);
            }
            // Any value is stored without a range check, whereas a real camera rejects an integer
            // or float feature value that falls outside the feature's range.
            hDev.m_Values[name] = value;
            Console.Error.WriteLine(Path.GetFileNameWithoutExtension(hDev.m_FullName) + " " + name + " " + value);
        }

        // The pixels of an 8-bit binary PGM file, or null when the file can't be read as one.
        private static byte[] ReadPgm(string fileName, out int width, out int height)
        {
            width = height = 0;
            byte[] data;
            try
            {
                data = File.ReadAllBytes(fileName);
            }
            catch (Exception)
            {
                return null;
            }
            string[] header = new string[4];
            int pos = 0;
            for (int i = 0; i < header.Length; i++)
            {
                while (pos < data.Length && (char.IsWhiteSpace((char)data[pos]) || data[pos] == '#'))
                {
                    if (data[pos] == '#')
                    {
                        while (pos < data.Length && data[pos] != '\n')
                        {
                            pos++;
                        }
                    }
                    pos++;
                }
                int start = pos;
                while (pos < data.Length && !char.IsWhiteSpace((char)data[pos]))
                {
                    pos++;
                }
                header[i] = Encoding.ASCII.GetString(data, start, pos - start);
            }
            pos++;
            int maxValue;
            if (header[0] != "P5" || !int.TryParse(header[1], out width) || !int.TryParse(header[2], out height) || !int.TryParse(header[3], out maxValue)
                || width <= 0 || height <= 0 || maxValue <= 0 || maxValue > 255 || data.Length - pos < width * height)
            {
                return null;
            }
            byte[] pixels = new byte[width * height];
            Buffer.BlockCopy(data, pos, pixels, 0, pixels.Length);
            return pixels;
        }
    }
}
