/*
 * Example console run of a camera module through the Class_CameraBasic contract. It prints the
 * module's identification, opens its cameras, and then, for each index returned, sets the
 * exposure, grabs one image and saves it. If asked, it opens the settings for camera 0, and it
 * closes the devices last.
 */
using System;
using CL_CCDBasicDataType;
using CM_Basler;
using Emgu.CV;

namespace CM_Basler_Example
{
    /// <summary>Does the vision program's part: loads the module, opens its cameras, grabs one image each and closes them.</summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // The first argument is the exposure, 10000 when absent; int.Parse throws on text that
            // is not a number.
            int exposure = args.Length > 0 ? int.Parse(args[0]) : 10000;
            Class_CameraBasic camera = new Class_Camera_Basler();
            CameraInfoEx info = camera.GetCameraName();
            Console.WriteLine(info.CameraName + " " + info.m_SoftVER + " " + info.m_WriteName + " " + info.m_ChangeTime);
            int count = camera.InitCameraDevice();
            Console.WriteLine(count + " cameras opened");
            for (int i = 0; i < count; i++)
            {
                camera.SetCameraExposure(i, exposure);
                Mat image = camera.GetCameraIntptr(i);
                // A null image only skips saving for that camera; the loop goes on with the next
                // index.
                if (image == null)
                {
                    Console.WriteLine("camera " + i + ": no image");
                    continue;
                }
                image.Save("cam" + i + ".pgm");
                Console.WriteLine("camera " + i + ": " + image.Width + "x" + image.Height + ", saved as cam" + i + ".pgm");
            }
            // The second argument "para" opens camera 0's settings, and only after all grabs are
            // done.
            if (args.Length > 1 && args[1] == "para")
            {
                camera.OpenCameraPara(0);
            }
            camera.CloseCameraDevice();
            return 0;
        }
    }
}
