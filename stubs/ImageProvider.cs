// Stand-in for ImageProvider of Basler's PylonC.NETSupportLibrary: it holds one camera's device handle.
using PylonC.NET;

namespace PylonC.NETSupportLibrary
{
    public class ImageProvider
    {
        public PYLON_DEVICE_HANDLE m_hDevice;

        public void Close()
        {
            if (m_hDevice != null && Pylon.DeviceIsOpen(m_hDevice))
            {
                Pylon.DeviceClose(m_hDevice);
                Pylon.DestroyDevice(m_hDevice);
            }
        }
    }
}
