/*
 * Scans pages through a WIA device and writes them into a single PDF. InitScan or StartScan asks
 * the user to pick a device through the WIA selection dialog and keeps it in a static field, so
 * later scans reuse it without asking again. StartScan stores the target path in shared state,
 * sends the device ID and settings to WIAScanner.Scan, and passes the returned images to
 * SaveImages. SaveImages puts each image on its own PDF page, replaces the file and returns the
 * page count. StartScan reports success only when at least one page was saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows;



namespace Eden.Src
{
    class ScanSettings
    {
        public int dpi = 300;
        public int color = 2;
        public bool adf = true;
        public bool tryFlatbed = true;
    }

    public static class Scanner
    {

        /// <summary>
        /// The chosen device persists between calls, so the selection dialog is shown only while
        /// this is still null.
        /// </summary>
        static WIA.ICommonDialog dialog = new WIA.CommonDialog();
        static WIA.Device device = null;
        /// <summary>
        /// Set by StartScan and read by SaveImages, so SaveImages relies on StartScan having set it
        /// first.
        /// </summary>
        static string fileNamePdf = "";

        public static bool InitScan()
        {
            if (device == null)
            {
                try
                {
                    device = dialog.ShowSelectDevice(WIA.WiaDeviceType.UnspecifiedDeviceType);
                }
                catch (Exception e)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Skaner nie został wybrany", "Komunikat");
                    device = null;
                    return false;
                }

                // Both a thrown error and a null result from the dialog lead to the same message
                // and a false return.
                if (device == null)
                {
                    Eden.Src.Gui.Dialogs.Messages.ShowMessage("Skaner nie został wybrany", "Komunikat");
                    return false;
                }
            }
            return true;
        }

        public static bool StartScan(string fileName = @"d:\dddd.PDF")
        {
            fileNamePdf = fileName;
            if (device == null)
            {
                try
                {
                    device = dialog.ShowSelectDevice(WIA.WiaDeviceType.UnspecifiedDeviceType);
                }
                catch (Exception)
                {
                    return false;
                }
            }
            ScanSettings scanSettings = new ScanSettings();
            scanSettings.color = 2;
            scanSettings.dpi = 300;
            scanSettings.adf = true;
            scanSettings.tryFlatbed = true;

            int count = 0;

            try
            {
                // Any scanning or saving error is shown to the user here and the method returns
                // false instead of propagating it.
                count = SaveImages(WIAScanner.Scan(device.DeviceID, scanSettings));
            }
            catch (Exception e)
            {
                count = 0;
                Eden.Src.Gui.Dialogs.Messages.ShowError(e.Message, e, true);
            }
            return count > 0;
        }

        static int SaveImages(List<Image> list)
        {
            Syncfusion.Pdf.PdfDocument doc = null;
            try
            {
                doc = new Syncfusion.Pdf.PdfDocument();
                foreach (Image i in list)
                {
                    Syncfusion.Pdf.Graphics.PdfImage pi = new Syncfusion.Pdf.Graphics.PdfBitmap(i);
                    // Each image gets a new section and page and is drawn from the top-left corner
                    // at a fixed 533 by 754 size.
                    doc.Sections.Add().Pages.Add().Graphics.DrawImage(pi, 0, 0, 533, 754);
                    i.Dispose();
                }
                System.IO.File.Delete(fileNamePdf);
                doc.Save(fileNamePdf);
            }
            catch (Exception e)
            {
                throw;
            }
            finally
            {
                // Closing the document and disposing the images run whether or not the save
                // succeeded.
                if (doc != null)
                    doc.Close(true);
                foreach (Image i in list)
                    i.Dispose();
            }

            return list.Count;
        }


    }
}
