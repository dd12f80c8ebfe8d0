// Stand-in for the NuGet package Tesseract (not served here): only the members that
// ImageOcrRename calls. The OCR itself is done by Debian's libtesseract5 through its C API.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

namespace Tesseract
{
    public struct Rect
    {
        public int X, Y, Width, Height;

        public Rect(int x, int y, int width, int height)
        {
            X = x; Y = y; Width = width; Height = height;
        }
    }

    public class TesseractEngine : IDisposable
    {
        private const string Lib = "libtesseract.so.5";
        [DllImport(Lib)] private static extern IntPtr TessBaseAPICreate();
        [DllImport(Lib)] private static extern int TessBaseAPIInit3(IntPtr api, string datapath, string language);
        [DllImport(Lib)] private static extern void TessBaseAPISetImage(IntPtr api, byte[] data, int width, int height, int bytesPerPixel, int bytesPerLine);
        [DllImport(Lib)] private static extern void TessBaseAPISetRectangle(IntPtr api, int left, int top, int width, int height);
        [DllImport(Lib)] internal static extern IntPtr TessBaseAPIGetUTF8Text(IntPtr api);
        [DllImport(Lib)] internal static extern void TessDeleteText(IntPtr text);
        [DllImport(Lib)] private static extern void TessBaseAPIDelete(IntPtr api);

        private IntPtr api;

        public TesseractEngine(string datapath, string language)
        {
            api = TessBaseAPICreate();
            if (TessBaseAPIInit3(api, datapath, language) != 0)
            {
                Dispose();
                throw new InvalidOperationException("Failed to initialise tesseract with language " + language + " from " + datapath);
            }
        }

        public Page Process(Bitmap image)
        {
            return Process(image, new Rect(0, 0, image.Width, image.Height));
        }

        // 画素をRGB順の24bitで渡す（GDI+はBGR順）
        public Page Process(Bitmap image, Rect region)
        {
            int w = image.Width, h = image.Height;
            BitmapData bits = image.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
            byte[] rgb = new byte[w * 3 * h];
            for (int y = 0; y < h; y++)
            {
                Marshal.Copy(bits.Scan0 + y * bits.Stride, rgb, y * w * 3, w * 3);
            }
            image.UnlockBits(bits);
            for (int i = 0; i < rgb.Length; i += 3)
            {
                byte b = rgb[i]; rgb[i] = rgb[i + 2]; rgb[i + 2] = b;
            }
            TessBaseAPISetImage(api, rgb, w, h, 3, w * 3);
            TessBaseAPISetRectangle(api, region.X, region.Y, region.Width, region.Height);
            return new Page(api);
        }

        public void Dispose()
        {
            if (api != IntPtr.Zero)
            {
                TessBaseAPIDelete(api);
                api = IntPtr.Zero;
            }
        }
    }

    public class Page : IDisposable
    {
        private readonly IntPtr api;

        internal Page(IntPtr api)
        {
            this.api = api;
        }

        public string GetText()
        {
            IntPtr text = TesseractEngine.TessBaseAPIGetUTF8Text(api);
            int len = 0;
            while (Marshal.ReadByte(text, len) != 0) len++;
            byte[] utf8 = new byte[len];
            Marshal.Copy(text, utf8, 0, len);
            TesseractEngine.TessDeleteText(text);
            return Encoding.UTF8.GetString(utf8);
        }

        /// <summary>
        /// Disposing a page does nothing in this stub, and Process never checks for a page that is
        /// still open. The Tesseract wrapper instead clears the engine's recognition state here,
        /// and its Process throws while a previous page is still undisposed.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
