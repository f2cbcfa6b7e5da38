// Stand-in for Emgu.CV's image containers, which can't be had here: 8-bit one-channel images only,
// their pixels kept row by row in managed memory.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Emgu.CV.Structure
{
    public struct Gray
    {
    }
}

namespace Emgu.CV
{
    public class Mat
    {
        private readonly byte[] m_Data;

        internal Mat(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            m_Data = data;
        }

        public int Width { get; private set; }

        public int Height { get; private set; }

        public byte[] GetRawData()
        {
            return (byte[])m_Data.Clone();
        }

        /// <summary>Writes the image as a binary PGM file.</summary>
        public void Save(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                // This stub always writes binary PGM whatever the extension; Emgu's Save picks the
                // format from the file's extension.
                byte[] header = Encoding.ASCII.GetBytes("P5\n" + Width + " " + Height + "\n255\n");
                stream.Write(header, 0, header.Length);
                stream.Write(m_Data, 0, m_Data.Length);
            }
        }
    }

    public class Image<TColor, TDepth> : IDisposable
    {
        private readonly Mat m_Mat;

        public Image(int width, int height)
        {
            m_Mat = new Mat(width, height, new byte[width * height]);
        }

        public Image(int width, int height, int stride, IntPtr scan0)
        {
            byte[] data = new byte[width * height];
            for (int y = 0; y < height; y++)
            {
                Marshal.Copy(scan0 + y * stride, data, y * width, width);
            }
            m_Mat = new Mat(width, height, data);
        }

        public Mat Mat
        {
            get { return m_Mat; }
        }

        /// <summary>
        /// Empty here; Emgu's Image releases its native buffer.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
