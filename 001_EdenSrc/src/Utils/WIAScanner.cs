using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace Eden.Src
{
    /// <summary>
    /// Scans pages through WIA with the settings of Scanner.StartScan: colour intent (1 colour,
    /// 2 grey, else text), and with the document feeder (adf) page after page until the feeder is
    /// empty; without it one page. The WIA common dialog takes no resolution, so dpi is left to
    /// the device.
    /// </summary>
    internal static class WIAScanner
    {
        /// <summary>WIA_ERROR_PAPER_EMPTY: the feeder has no more pages.</summary>
        private const int PaperEmpty = unchecked((int)0x80210003);

        private const string FormatBmp = "{B96B3CAB-0728-11D3-9D7B-0000F81EF32E}";

        public static List<Image> Scan(string deviceId, ScanSettings settings)
        {
            var images = new List<Image>();
            var dialog = new WIA.CommonDialog();
            WIA.WiaImageIntent intent = settings.color == 1 ? WIA.WiaImageIntent.ColorIntent
                : settings.color == 2 ? WIA.WiaImageIntent.GrayscaleIntent : WIA.WiaImageIntent.TextIntent;
            while (true)
            {
                WIA.ImageFile file;
                try
                {
                    file = dialog.ShowAcquireImage(WIA.WiaDeviceType.ScannerDeviceType, intent, WIA.WiaImageBias.MaximizeQuality, FormatBmp,
                        false, false, true) as WIA.ImageFile;
                }
                catch (COMException e) when (e.ErrorCode == PaperEmpty && images.Count > 0)
                {
                    break;
                }
                if (file == null)
                    break;
                string tmp = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".bmp");
                file.SaveFile(tmp);
                using (var loaded = Image.FromFile(tmp))
                    images.Add(new Bitmap(loaded));
                File.Delete(tmp);
                if (!settings.adf)
                    break;
            }
            return images;
        }
    }
}
