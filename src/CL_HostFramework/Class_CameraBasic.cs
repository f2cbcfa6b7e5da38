/*
 * The abstract contract a camera module implements. The caller reads its identification, opens the
 * devices and gets back a count, addresses each camera by index from 0 to count - 1 for exposure,
 * gains and image grabs, and finally closes them.
 */
using Emgu.CV;

namespace CL_CCDBasicDataType
{
    /// <summary>The contract through which the vision program drives a camera module.</summary>
    public abstract class Class_CameraBasic
    {
        public abstract CameraInfoEx GetCameraName();
        public abstract int InitCameraDevice();
        public abstract void SetCameraExposure(int index, int Exposure);
        public abstract Mat GetCameraIntptr(int index);
        public abstract int SetRGBGain(int index, int R, int G, int B);
        public abstract int SetOtherPara01(int index, int p1, int p2, int p3);
        public abstract int SetOtherPara02(int index, double p1, double p2, double p3);
        public abstract void OpenCameraPara(int index);
        public abstract void CloseCameraDevice();
    }

    /// <summary>
    /// The identification returned by GetCameraName, filled in by the module as plain public
    /// fields.
    /// </summary>
    public class CameraInfoEx
    {
        public string CameraName;
        public string m_SoftVER;
        public string m_WriteName;
        public string m_ChangeTime;
        public int m_IsHaveDevice;
    }
}
