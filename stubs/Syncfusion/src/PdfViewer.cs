// Stand-in for Syncfusion's PdfViewerControl, written from Eden's callers: it loads a PDF and gives
// its pages as images. Pages are rendered by pdfium through Docnet.Core.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Docnet.Core;
using Docnet.Core.Models;

namespace Syncfusion.Windows.Forms.PdfViewer
{
    public class PdfViewerControl : UserControl
    {
        byte[] pdf;
        public void Load(string path) => pdf = File.ReadAllBytes(path);
        public void Load(Stream stream) { var ms = new MemoryStream(); if (stream.CanSeek) stream.Position = 0; stream.CopyTo(ms); pdf = ms.ToArray(); }
        public void Unload() => pdf = null;

        /// <summary>The page (0-based) at twice its size in points (144 dpi) on white.</summary>
        public Bitmap ExportAsImage(int pageIndex)
        {
            if (pdf == null) throw new InvalidOperationException("No document loaded.");
            using (var doc = DocLib.Instance.GetDocReader(pdf, new PageDimensions(2.0)))
            using (var page = doc.GetPageReader(pageIndex))
            {
                int w = page.GetPageWidth(), h = page.GetPageHeight();
                var raw = page.GetImage();
                var bmp = new Bitmap(w, h, PixelFormat.Format32bppArgb);
                var data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                // BGRA rows as pdfium gives them; transparent pixels become white.
                for (int i = 3; i < raw.Length; i += 4) if (raw[i] < 255) { int a = raw[i]; for (int k = 1; k <= 3; k++) raw[i - k] = (byte)(raw[i - k] * a / 255 + 255 - a); raw[i] = 255; }
                for (int y = 0; y < h; y++) Marshal.Copy(raw, y * w * 4, data.Scan0 + y * data.Stride, w * 4);
                bmp.UnlockBits(data);
                bmp.SetResolution(144, 144);
                return bmp;
            }
        }
    }
}
