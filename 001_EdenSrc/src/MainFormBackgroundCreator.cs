/*
 * Renders the main window's backdrop once into an EMF+ metafile and gives it to the picture box as
 * its Image, so the box shows the recorded picture instead of being painted on each repaint. The
 * picture box only supplies the reference device context and the frame size, while the Width
 * parameter anchors the icon, date and version at the right edge. Drawing goes in layers: gradient
 * background, then icon, logo, title image, caption, date and short version.
 */
using Eden.Src.Gui;
using Eden.Src.Utils;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Eden.Src
{
    public static class MainFormBackgroundCreator
    {
        public static void Create(PictureBox pictureBox1, int Width)
        {
            Program.ExeVersion = "Wersja #" + LocalAppPathProvider.EdenFileVersion;
            // Cuts the text at the last dot twice, e.g. "Wersja #a.b.c.d" becomes "Wersja #a.b.c"
            // and then "Wersja #a.b"; a version with fewer than two dots makes Substring throw
            // ArgumentOutOfRangeException.
            string shortExeVersion = Program.ExeVersion.Substring(0, Program.ExeVersion.LastIndexOf('.'));
            shortExeVersion = shortExeVersion.Substring(0, shortExeVersion.LastIndexOf('.'));

            MemoryStream ms = new MemoryStream();
            Graphics g = pictureBox1.CreateGraphics();
            // The device context is needed only as the metafile's reference device and is released
            // before recording starts; the frame rectangle, in pixels, matches the picture box.
            IntPtr ptr = g.GetHdc();
            Metafile mf = new Metafile(ms, ptr,
            new Rectangle(0, 0, pictureBox1.Width,
            pictureBox1.Height), MetafileFrameUnit.Pixel,
            EmfType.EmfPlusOnly,
            string.Empty);
            g.ReleaseHdc(ptr);
            g.Dispose();
            // From here on every drawing call is recorded into the metafile, and the recording is
            // complete once this Graphics is disposed further down.
            g = Graphics.FromImage(mf);
            // The path runs through the four corners, so the fill is white at the centre and fades
            // to light gray toward every edge.
            PathGradientBrush pgb = new PathGradientBrush(
    new Point[]
	  {
		  new Point(0, 0),
		  new Point(pictureBox1.Width, 0),
		  new Point(pictureBox1.Width, pictureBox1.Height),
		  new Point(0, pictureBox1.Height),
	  }
    );
            pgb.CenterColor = Color.White;
            pgb.SurroundColors = new Color[]
    {
        Color.LightGray,Color.LightGray,Color.LightGray, Color.LightGray
    };
            g.FillRectangle(pgb, new Rectangle(0, 0, pictureBox1.Width, pictureBox1.Height));
            pgb.Dispose();
            
            // Each DalvofenPar resource may come back null, in which case that element is skipped;
            // the using blocks dispose each loaded resource once it has been drawn.
            using (Icon uiIcon = DalvofenPar.GetIcon("tree"))
            {
                if (uiIcon != null)
                {
                    g.DrawIcon(uiIcon,
                    Width - LayoutHelper.ScaleWidth(20) - uiIcon.Width, LayoutHelper.ScaleHeight(20));
                }
            }
            using (Image iLogo = DalvofenPar.GetImage("IkLogo"))
            {
                if (iLogo != null)
                {
                    g.DrawImage(iLogo, LayoutHelper.ScaleWidth(400), LayoutHelper.ScaleHeight(370),
                    LayoutHelper.ScaleWidth(iLogo.Width), LayoutHelper.ScaleHeight(iLogo.Height));
                }
            }
            using (Image imEden = DalvofenPar.GetImage("eden"))
            {
                if (imEden != null)
                {
                    g.DrawImage(imEden, LayoutHelper.ScaleWidth(100), LayoutHelper.ScaleHeight(150),
                        LayoutHelper.ScaleWidth(450), LayoutHelper.ScaleHeight(120));
                }
            }
            SolidBrush blackBrush = new SolidBrush(Color.Black);
            Font f0 = new Font("Arial CE", LayoutHelper.ScaleHeight(17), FontStyle.Bold, GraphicsUnit.Pixel);
            g.DrawString("Zintegrowany System Zarządzania", f0,
                blackBrush, LayoutHelper.Scale(new PointF(180, 250)));
            f0.Dispose();
            Font f1 = new Font("Verdana", LayoutHelper.ScaleHeight(12), FontStyle.Regular, GraphicsUnit.Pixel);
            g.DrawString(DateTime.Now.ToString("D"),
                 f1,
                                    blackBrush,
                                    new PointF(Width - LayoutHelper.ScaleWidth(190), LayoutHelper.ScaleHeight(38)));
            f1.Dispose();

            Font f2 = new Font("Verdana", LayoutHelper.ScaleHeight(11), FontStyle.Bold, GraphicsUnit.Pixel);

            // Measuring first makes the text end a fixed scaled margin from the right edge,
            // whatever its length.
            SizeF s2 = g.MeasureString(shortExeVersion, f2);
            g.DrawString(shortExeVersion,
                                    f2,
                                    blackBrush,
                                    new PointF(Width - (int)s2.Width - LayoutHelper.ScaleHeight(25), LayoutHelper.ScaleWidth(55)));
            f2.Dispose();
            blackBrush.Dispose();
            g.Dispose();

            ms.Close();
            ms.Dispose();
            // Assigned only after g is disposed, so the picture box receives the finished
            // recording.
            pictureBox1.Image = mf;

        }
    }
}
