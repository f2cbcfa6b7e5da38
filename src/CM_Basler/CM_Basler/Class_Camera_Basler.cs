/*
 * Drives Basler cameras through the Pylon C .NET API behind the shared camera interface. It finds
 * attached devices, opens up to six of them according to per-slot Open, RX and RY settings from
 * the camera ini file, and grabs single Mono8 frames as Emgu CV images. InitCameraDevice must run
 * first: it fills m_ListImageProvider with device handles and sizes m_CameraInfo to the number of
 * cameras opened, and every later index argument refers to that opened order. GetCameraIntptr
 * grabs a frame on each call and returns a Mat over the Pylon buffer. CloseCameraDevice closes the
 * providers and disposes the per-camera images and buffers.
 */
using CL_CCDBasicDataType;
using CL_BasicMarkData;
using CL_LogNote;
using Emgu.CV;
using Emgu.CV.Structure;
using PylonC.NET;
using PylonC.NETSupportLibrary;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using WCLCCDMotion;

namespace CM_Basler
{
    public class Class_Camera_Basler : Class_CameraBasic
    {
        /// <summary>
        /// Per-camera grab state, one element per opened camera. Element i pairs with
        /// m_ListImageProvider[i], so both share the same index.
        /// </summary>
        public struct CameraData
        {
            public PylonGrabResult_t m_GrabResult;
            public PylonBuffer<byte> m_img_Buff;
            public Image<Gray, byte> m_img_Out;
            public byte[] m_img_bytes;
            public IntPtr m_img_Ptr;
        }
        /// <summary>
        /// Allocated in InitCameraDevice with exactly camOpenCount elements. Until then it is null,
        /// and an index at or above its length fails in GetCameraIntptr.
        /// </summary>
        private CameraData[] m_CameraInfo;
        /// <summary>
        /// Holds one provider per detected device, not per opened device. Only the first
        /// camOpenCount entries get a handle assigned, and all of them are closed in
        /// CloseCameraDevice.
        /// </summary>
        public List<ImageProvider> m_ListImageProvider = new List<ImageProvider>();
        private List<int> m_ListRY = new List<int>();

        /// <summary>
        /// Each slot's settings are read once, when the object is constructed. Slot N here means
        /// the N-th camera in FriendlyName sort order, not the Pylon enumeration index. Open is
        /// tested against 0, so any other value enables the slot, but RX and RY reverse only when
        /// equal to 1. The defaults enable slot 0 alone.
        /// </summary>
        private int Open0 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open0", 1);
        private int RX0 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX0", 0);
        private int RY0 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY0", 0);

        private int Open1 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open1", 0);
        private int RX1 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX1", 0);
        private int RY1 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY1", 0);

        private int Open2 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open2", 0);
        private int RX2 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX2", 0);
        private int RY2 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY2", 0);

        private int Open3 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open3", 0);
        private int RX3 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX3", 0);
        private int RY3 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY3", 0);

        private int Open4 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open4", 0);
        private int RX4 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX4", 0);
        private int RY4 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY4", 0);

        private int Open5 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "Open5", 0);
        private int RX5 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RX5", 0);
        private int RY5 = XProfIniFile_CameraPara.Instance.ReadInt("Basler_System", "RY5", 0);
        /// <summary>
        /// Snapshot of one enumerated device. Index is the Pylon enumeration index later passed to
        /// CreateDeviceByIndex, and Name is the FriendlyName used to match sorted slots.
        /// </summary>
        public class Device
        {
            public string Name;
            public string FullName;
            public uint Index;
            public string Tooltip;
        }
        /// <summary>
        /// Returns fixed descriptive data without touching hardware, and m_IsHaveDevice is 0
        /// regardless of what is attached.
        /// </summary>
        public override CameraInfoEx GetCameraName()
        {
            return new CameraInfoEx
            {
                //运行相机厂商
                CameraName = "Basler黑白",
                m_IsHaveDevice = 0,
                m_SoftVER = "1.2.2",
                m_WriteName = "jdoe",
                m_ChangeTime = "2019-12-03"
            };
        }
        /// <summary>
        /// Re-enumerates on every call, so each Index is valid only for the enumeration it came
        /// from. Pylon must already be initialized, which InitCameraDevice does just before calling
        /// this.
        /// </summary>
        public static List<Device> EnumerateDevices()
        {
            List<Device> result = new List<Device>();
            uint cameraCount = Pylon.EnumerateDevices();
            for (uint i = 0; i < cameraCount; ++i)
            {
                Device device = new Device();
                PYLON_DEVICE_INFO_HANDLE hDevice = Pylon.GetDeviceInfoHandle(i);
                device.Name = Pylon.DeviceInfoGetPropertyValueByName(hDevice, "FriendlyName");
                device.FullName = Pylon.DeviceInfoGetPropertyValueByName(hDevice, "FullName");
                device.Index = i;
                // The tooltip is every device-info property as "name: value", joined by newlines.
                // With two properties it reads "A: x\nB: y", with no trailing newline, and it
                // stays empty when the device reports no properties.
                string tooltip = "";
                UInt32 propertyCount = Pylon.DeviceInfoGetNumProperties(hDevice);
                if (propertyCount > 0)
                {
                    for (uint nProperty = 0; nProperty < propertyCount; nProperty++)
                    {
                        tooltip += Pylon.DeviceInfoGetPropertyName(hDevice, nProperty)
                                   + ": "
                                   + Pylon.DeviceInfoGetPropertyValueByIndex(hDevice, nProperty);
                        if (nProperty != propertyCount - 1)
                        {
                            tooltip += "\n";
                        }
                    }
                }
                device.Tooltip = tooltip;
                result.Add(device);
            }
            return result;
        }

        /// <summary>
        /// Returns the number of cameras opened and configured, or 0 when anything throws. In that
        /// case cameras opened earlier in the call stay open, but the caller still receives 0.
        /// </summary>
        public override int InitCameraDevice()
        {
            try
            {
                Pylon.Initialize();
                List<Device> devices = EnumerateDevices();

                // FriendlyName is read again for each enumeration index to build the slot keys.
                // Sorting them gives each camera a slot that does not depend on the order in which
                // Pylon enumerates devices.
                List<string> listKeys = new List<string>();
                for (int i = 0; i < devices.Count; i++)
                {
                    PYLON_DEVICE_INFO_HANDLE hDevice = Pylon.GetDeviceInfoHandle((uint)i);
                    string propertyValue = Pylon.DeviceInfoGetPropertyValueByName(hDevice, "FriendlyName");
                    listKeys.Add(propertyValue);
                }
                listKeys.Sort();
                Thread.Sleep(300);
                // One provider is created per detected device before any device is opened.
                // camOpenCount then chooses which of them receives a handle.
                for (int i = 0; i < devices.Count; i++)
                {
                    this.m_ListImageProvider.Add(new ImageProvider());
                }
                Class_Note.Instance.ShowNote("CM_Basler检索相机个数:" + devices.Count);
                // camOpenCount is both the running total and the next free provider index.
                // Skipping a slot therefore shifts later cameras down. For example, with Open0=0
                // and Open1=1, the second name in sorted order becomes provider 0, using RX1 and
                // RY1.
                int camOpenCount = 0;
                // Only slots 0 to 5 have a case. Any seventh or later sorted name falls through
                // the switch, and its camera is never opened.
                for (int i = 0; i < listKeys.Count; i++)
                {
                    switch (i)
                    {
                        case 0:
                            // With Open0 equal to 0, continue moves on to the next sorted name
                            // without opening this camera.
                            if (Open0 == 0)
                            {
                                Class_Note.Instance.ShowNote("CM_Basler已设置不启用相机0");
                                continue;
                            }
                            // Slot 0's name is matched against all enumerated devices, and every
                            // device whose FriendlyName equals it is opened. Each match consumes
                            // the next provider and increments camOpenCount.
                            for (int j = 0; j < devices.Count; j++)
                            {
                                if (listKeys[0] == devices[j].Name)
                                {
                                    // The device is opened with control, stream and exclusive
                                    // access, so no other process can hold it while this provider
                                    // owns the handle.
                                    m_ListImageProvider[camOpenCount].m_hDevice = Pylon.CreateDeviceByIndex(devices[j].Index);
                                    Pylon.DeviceOpen(m_ListImageProvider[camOpenCount].m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeExclusive);
                                    // ReverseX is written on every opened camera. ReverseY is
                                    // written only when the device reports it as writable, so
                                    // cameras without it keep their current state.
                                    if (RX0 == 1)
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", true);
                                    }
                                    else
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", false);
                                    }
                                    if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY"))
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY", RY0 == 1);
                                    }
                                    camOpenCount++;
                                }
                            }
                            break;
                        // Slots 1 to 5 repeat the slot 0 steps with their own Open, RX and RY
                        // values and the matching listKeys entry.
                        case 1:
                            if (Open1 == 0)
                            {
                                Class_Note.Instance.ShowNote("CM_Basler已设置不启用相机1");
                                continue;
                            }
                            for (int j = 0; j < devices.Count; j++)
                            {
                                if (listKeys[1] == devices[j].Name)
                                {
                                    m_ListImageProvider[camOpenCount].m_hDevice = Pylon.CreateDeviceByIndex(devices[j].Index);
                                    Pylon.DeviceOpen(m_ListImageProvider[camOpenCount].m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeExclusive);
                                    if (RX1 == 1)
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", true);
                                    }
                                    else
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", false);
                                    }
                                    if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY"))
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY", RY1 == 1);
                                    }
                                    camOpenCount++;
                                }
                            }
                            break;
                        case 2:
                            if (Open2 == 0)
                            {
                                Class_Note.Instance.ShowNote("CM_Basler已设置不启用相机2");
                                continue;
                            }
                            for (int j = 0; j < devices.Count; j++)
                            {
                                if (listKeys[2] == devices[j].Name)
                                {
                                    m_ListImageProvider[camOpenCount].m_hDevice = Pylon.CreateDeviceByIndex(devices[j].Index);
                                    Pylon.DeviceOpen(m_ListImageProvider[camOpenCount].m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeExclusive);
                                    if (RX2 == 1)
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", true);
                                    }
                                    else
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", false);
                                    }
                                    if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY"))
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY", RY2 == 1);
                                    }
                                    camOpenCount++;
                                }
                            }
                            break;
                        case 3:
                            if (Open3 == 0)
                            {
                                Class_Note.Instance.ShowNote("CM_Basler已设置不启用相机3");
                                continue;
                            }
                            for (int j = 0; j < devices.Count; j++)
                            {
                                if (listKeys[3] == devices[j].Name)
                                {
                                    m_ListImageProvider[camOpenCount].m_hDevice = Pylon.CreateDeviceByIndex(devices[j].Index);
                                    Pylon.DeviceOpen(m_ListImageProvider[camOpenCount].m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeExclusive);
                                    if (RX3 == 1)
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", true);
                                    }
                                    else
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", false);
                                    }
                                    if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY"))
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY", RY3 == 1);
                                    }
                                    camOpenCount++;
                                }
                            }
                            break;
                        case 4:
                            if (Open4 == 0)
                            {
                                Class_Note.Instance.ShowNote("CM_Basler已设置不启用相机4");
                                continue;
                            }
                            for (int j = 0; j < devices.Count; j++)
                            {
                                if (listKeys[4] == devices[j].Name)
                                {
                                    m_ListImageProvider[camOpenCount].m_hDevice = Pylon.CreateDeviceByIndex(devices[j].Index);
                                    Pylon.DeviceOpen(m_ListImageProvider[camOpenCount].m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeExclusive);
                                    if (RX4 == 1)
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", true);
                                    }
                                    else
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", false);
                                    }
                                    if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY"))
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY", RY4 == 1);
                                    }
                                    camOpenCount++;
                                }
                            }
                            break;
                        case 5:
                            if (Open5 == 0)
                            {
                                Class_Note.Instance.ShowNote("CM_Basler已设置不启用相机5");
                                continue;
                            }
                            for (int j = 0; j < devices.Count; j++)
                            {
                                if (listKeys[5] == devices[j].Name)
                                {
                                    m_ListImageProvider[camOpenCount].m_hDevice = Pylon.CreateDeviceByIndex(devices[j].Index);
                                    Pylon.DeviceOpen(m_ListImageProvider[camOpenCount].m_hDevice, Pylon.cPylonAccessModeControl | Pylon.cPylonAccessModeStream | Pylon.cPylonAccessModeExclusive);
                                    if (RX5 == 1)
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", true);
                                    }
                                    else
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseX", false);
                                    }
                                    if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY"))
                                    {
                                        Pylon.DeviceSetBooleanFeature(m_ListImageProvider[camOpenCount].m_hDevice, "ReverseY", RY5 == 1);
                                    }
                                    camOpenCount++;
                                }
                            }
                            break;
                    }
                }
                // m_CameraInfo is sized only after all slots are processed, so its length equals
                // the final camOpenCount.
                m_CameraInfo = new CameraData[camOpenCount];
                Class_Note.Instance.ShowNote("CM_Basler初始化设备个数:" + camOpenCount);


                // Each opened camera is configured and then grabbed once. A failed grab, a
                // non-Grabbed status or a SizeX of -1 throws, which abandons the remaining cameras
                // and makes the method return 0.
                for (int i = 0; i < camOpenCount; i++)
                {
                    m_CameraInfo[i].m_GrabResult = new PylonGrabResult_t();
                    m_CameraInfo[i].m_img_Ptr = IntPtr.Zero;

                    CameraInitPara(i);
                    // The grab uses stream channel 0 with a 1000 ms timeout. Its result only
                    // supplies the frame width and height used for the allocations below.
                    if (Pylon.DeviceGrabSingleFrame(m_ListImageProvider[i].m_hDevice, 0, ref m_CameraInfo[i].m_img_Buff, out PylonGrabResult_t grabResult, 1000))
                    {
                        if (grabResult.Status == EPylonGrabStatus.Grabbed && grabResult.SizeX != -1)
                        {
                            // With Mono8 set, a frame has one byte per pixel. A 1280×1024 frame
                            // therefore gives a byte array of 1,310,720 elements.
                            m_CameraInfo[i].m_img_Out = new Image<Gray, byte>(grabResult.SizeX, grabResult.SizeY);
                            m_CameraInfo[i].m_img_bytes = new byte[grabResult.SizeX * grabResult.SizeY];
                            m_CameraInfo[i].m_img_Ptr = Marshal.UnsafeAddrOfPinnedArrayElement(m_CameraInfo[i].m_img_bytes, 0);
                            Class_Note.Instance.ShowNote("CM_Basler_initWidth:" + grabResult.SizeX);
                        }
                        else
                        {
                            throw new Exception("初始化图像大小异常");
                        }
                    }
                    else
                    {
                        throw new Exception("取流失败：DeviceGrabSingleFrame");
                    }
                }
                Class_Note.Instance.ShowNote("CM_Basler打开相机个数：" + camOpenCount);
                return camOpenCount;
            }
            catch (Exception e)
            {
                // Any exception from the Pylon calls or from the size checks ends up here.
                Class_Note.Instance.ShowNote("CM_Basler打开相机异常：" + e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Errors are logged and swallowed, so InitCameraDevice goes on to grab even if
        /// configuration stopped partway. When Mono8 is not offered, the method returns before any
        /// trigger or acquisition setting is written.
        /// </summary>
        private void CameraInitPara(int index)
        {
            try
            {
                Class_Note.Instance.ShowNote("CM_Basler:CameraInitPara_Start");
                if (!Pylon.DeviceFeatureIsAvailable(m_ListImageProvider[index].m_hDevice, "EnumEntry_PixelFormat_Mono8"))
                {
                    UC_DebugInfoShow.Instance.ShowTexts("Basler相机 Device doesn't support the Mono8 pixel format");
                    return;
                }
                // PixelFormat is forced to Mono8, which matches the single-channel Gray images
                // built from each grab.
                Thread.Sleep(300);
                Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "PixelFormat", "Mono8");
                // Each trigger selector the camera offers is selected in turn and its trigger mode
                // is turned off. Cameras differ in which of the three selectors they support.
                if (Pylon.DeviceFeatureIsAvailable(m_ListImageProvider[index].m_hDevice, "EnumEntry_TriggerSelector_AcquisitionStart"))
                {
                    Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "TriggerSelector", "AcquisitionStart");
                    Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "TriggerMode", "Off");
                }
                if (Pylon.DeviceFeatureIsAvailable(m_ListImageProvider[index].m_hDevice, "EnumEntry_TriggerSelector_FrameBurstStart"))
                {
                    Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "TriggerSelector", "FrameBurstStart");
                    Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "TriggerMode", "Off");
                }
                if (Pylon.DeviceFeatureIsAvailable(m_ListImageProvider[index].m_hDevice, "EnumEntry_TriggerSelector_FrameStart"))
                {
                    Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "TriggerSelector", "FrameStart");
                    Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "TriggerMode", "Off");
                }
                // The packet size is written only where the feature is writable.
                if (Pylon.DeviceFeatureIsWritable(m_ListImageProvider[index].m_hDevice, "GevSCPSPacketSize"))
                {
                    Pylon.DeviceSetIntegerFeature(m_ListImageProvider[index].m_hDevice, "GevSCPSPacketSize", 8192);
                }
                // Single-frame acquisition matches the one-shot DeviceGrabSingleFrame calls used
                // for every capture.
                Pylon.DeviceFeatureFromString(m_ListImageProvider[index].m_hDevice, "AcquisitionMode", "SingleFrame");

                Class_Note.Instance.ShowNote("CM_BaslerCameraInitPara_End");
            }
            catch (Exception e) { Class_Note.Instance.ShowNote("CM_Basler_CameraInitPara异常：" + e); }
        }

        /// <summary>
        /// Exposure is passed in the units of the ExposureTimeAbs feature. On cameras without that
        /// feature nothing is written, yet the output line is still shown. An invalid index throws
        /// inside the try and is only logged.
        /// </summary>
        public override void SetCameraExposure(int index, int Exposure)
        {
            try
            {
                if (Pylon.DeviceFeatureIsAvailable(m_ListImageProvider[index].m_hDevice, "ExposureTimeAbs"))
                {
                    Pylon.DeviceSetFloatFeature(m_ListImageProvider[index].m_hDevice, "ExposureTimeAbs", Exposure);
                }
                ShowFormOutput("设置曝光：" + Exposure);
            }
            catch (Exception ex)
            {
                FormTextShow.Form_Output.Instance.ShowTexts(ex.ToString());
                Class_Note.Instance.ShowNote("CM_Basler设置曝光异常：" + ex);
            }
        }
        /// <summary>
        /// Returns null when the grab fails, after about one second of waiting. The returned Mat
        /// belongs to m_img_Out and is disposed by the next call with the same index or by
        /// CloseCameraDevice, so callers must copy it if they keep it longer.
        /// </summary>
        public override Mat GetCameraIntptr(int index)
        {
            // The start and finish messages appear only when AXIS notes are enabled.
            if (Class_CCDNote.Instance.CanWriteNote(CCDNoteType.AXIS))
            {
                FormTextShow.Form_Output.Instance.ShowTexts("CM_Basler取图开始");
                Class_CCDNote.Instance.WriteNote(CCDNoteType.AXIS, "CM_Basler取图开始");
            }
            try
            {
                // The grab fills the shared m_img_Buff for this index with a 1000 ms timeout. A
                // false return is turned into an exception, so the failure follows the same path
                // as a bad status.
                if (!Pylon.DeviceGrabSingleFrame(m_ListImageProvider[index].m_hDevice, 0, ref m_CameraInfo[index].m_img_Buff, out m_CameraInfo[index].m_GrabResult, 1000))
                {
                    throw new Exception("GrabSingle_Err");
                }
                if (m_CameraInfo[index].m_GrabResult.Status == EPylonGrabStatus.Grabbed && m_CameraInfo[index].m_GrabResult.SizeX != -1)
                {
                    // The previous image is disposed before the new one replaces it, so only one
                    // wrapper per camera exists at a time.
                    if (m_CameraInfo[index].m_img_Out != null)
                    {
                        m_CameraInfo[index].m_img_Out.Dispose();
                    }
                    // The image wraps the Pylon buffer pointer with a stride of SizeX, which holds
                    // for Mono8 at one byte per pixel. Its pixels are the grab buffer itself, so
                    // the next grab into m_img_Buff changes them.
                    m_CameraInfo[index].m_img_Out = new Image<Gray, byte>(m_CameraInfo[index].m_GrabResult.SizeX, m_CameraInfo[index].m_GrabResult.SizeY, m_CameraInfo[index].m_GrabResult.SizeX, m_CameraInfo[index].m_img_Buff.Pointer);
                }
                else
                {
                    throw new Exception("grabResult_Err");
                }
                if (Class_CCDNote.Instance.CanWriteNote(CCDNoteType.AXIS))
                {
                    FormTextShow.Form_Output.Instance.ShowTexts("CM_Basler取图完成并返回图像数据");
                    Class_CCDNote.Instance.WriteNote(CCDNoteType.AXIS, "CM_Basler取图完成并返回图像数据");
                }
                return m_CameraInfo[index].m_img_Out.Mat;

            }
            catch (Exception ex)
            {
                if (Class_CCDNote.Instance.CanWriteNote(CCDNoteType.AXIS))
                {
                    FormTextShow.Form_Output.Instance.ShowTexts("CM_Basler取图异常 返回空：" + ex);
                    Class_CCDNote.Instance.WriteNote(CCDNoteType.AXIS, "CM_Basler取图异常 返回空： " + ex);
                }
                // Ten waits of 100 ms delay the null return by roughly one second after any
                // failure.
                int count = 0;
                do
                {
                    Thread.Sleep(100);
                    count++;
                }
                while (count < 10);
                return null;
            }
        }

        /// <summary>
        /// Has no effect on this camera and always reports 0.
        /// </summary>
        public override int SetRGBGain(int index, int R, int G, int B)
        {
            return 0;
        }

        public override int SetOtherPara01(int index, int p1, int p2, int p3)
        {
            return 0;
        }

        public override int SetOtherPara02(int index, double p1, double p2, double p3)
        {
            return 0;
        }

        /// <summary>
        /// Opens the parameter dialog modally, and index is not used.
        /// </summary>
        public override void OpenCameraPara(int index)
        {
            Form_CameraPara frm = new Form_CameraPara();
            frm.ShowDialog();
        }

        /// <summary>
        /// Closes every provider in the list, including those that never received a handle, because
        /// one was created per detected device. Images and buffers are disposed only for indices
        /// inside m_CameraInfo, which also covers the case where initialization never allocated it.
        /// </summary>
        public override void CloseCameraDevice()
        {
            for (int i = 0; i < m_ListImageProvider.Count; i++)
            {
                m_ListImageProvider[i].Close();
                if (m_CameraInfo != null && i < m_CameraInfo.Length)
                {
                    if (m_CameraInfo[i].m_img_Out != null)
                    {
                        m_CameraInfo[i].m_img_Out.Dispose();
                    }
                    if (m_CameraInfo[i].m_img_Buff != null)
                    {
                        m_CameraInfo[i].m_img_Buff.Dispose();
                    }
                }
            }
            FormTextShow.Form_Output.Instance.ShowTexts("CM_Basler:关闭相机");
        }

        /// <summary>
        /// Shows the text only when alarm-info notes are enabled.
        /// </summary>
        private void ShowFormOutput(string str)
        {
            if (Class_GlassNote.Instance.CanWriteNote(NoteType.ALARM_INFO))
            {
                FormTextShow.Form_Output.Instance.ShowTexts(str);
            }
        }
    }
}
