/*
 * Renders a spooled report into a PDF file with the Syncfusion library, and can also sign it and
 * protect it with a password. CreatePdf runs CreatePdf0 in passes of at most 500 pages. Each pass
 * writes its own temporary PDF, and CreatePdf then merges those files into one document, signs it,
 * encrypts it and saves it to the requested path. CreatePdf0 asks OrderPage for each next page
 * number and has MyImage and the runtime draw that page. PdfDocPage then places the recorded
 * result on the PDF page. The methods share the page counter nrStronyD and the current image,
 * runtime, stream and bitmap through instance fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.AlgorRuntime;
using Eden.Src.Algors;
using Eden.Src.Crypto;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using QualaTro.Algor.Utils;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Pdf.Security;

namespace Eden.Src.MyGraphics
{
    /// <summary>
    /// Per-export state lives in instance fields that every pass and page overwrites, while the
    /// signing certificate lives in a static field shared by all instances.
    /// </summary>
    public class MyPDF
    {
        #region Spool

        /// <summary>
        /// Counts the pages OrderPage has handed out in the current export. CreatePdf resets it to
        /// 0, and it carries across passes so each pass resumes where the previous one stopped.
        /// </summary>
        private int nrStronyD;

        // Arguments
        private PdfExportArgs args;

        //Document
        private PdfDocument pdfDoc;

        // Base for Spool memory
        private MemoryStream msPdf;

        // The page where a metafile records nothing (libgdiplus)
        private Bitmap pageBmp;

        //Image
        private MyImage myImage;

        //Drukowanie
        private IAlgorRuntime myAlgor;

        //Converter for Pdf
        private readonly PdfUnitConvertor pdfUnitConvertor = new PdfUnitConvertor();

        #endregion Spool

        /// <summary>
        /// Exports the report to args.PathName and returns true only when signing was requested and
        /// went through. It takes over g: the HDC is released and g is disposed before the merge,
        /// except on the early return below.
        /// </summary>
        public bool CreatePdf(Graphics g, Rectangle r, MyImage image, IAlgorRuntime algor, PdfExportArgs args, bool sign = false)
        {

            // When SpoolStream holds this key, nothing is written and the export is reported as
            // successful.
            if (image.SpoolStream.ContainsKey("xxxcc"))
            {
               return true;
            }

            // The status strip is looked up three parents above the printer control, under the key
            // STATUSSTRIP. Without a parent there is no progress display, and s stays null.
            var s = (algor.MyPrinter.Parent != null) ? algor.MyPrinter.Parent.Parent.Parent.Controls["STATUSSTRIP"] as MyStatusStrip : null;

            try
            {
                this.args = args;
                bool signInRuntime = sign;
                // A single device context serves all passes because every recording Metafile in
                // CreatePdf0 is created against it. It is released only after the last pass.
                var hdc = g.GetHdc();
                List<string> fileList = new List<string>();
                string filePath = args.PathName;
                this.nrStronyD = 0;
                int nrStronyTymczasowych = 0;
                // Each pass writes at most this many pages to its own temporary PDF. For example,
                // 1200 pages take three passes of 500, 500 and 200, and the 200-page pass ends the
                // loop.
                int limitStronyNaPrzebieg = 500;
                bool isMoreToCome = true;

                try
                {
                while (isMoreToCome)
                {
                    // GetTempFileName creates a unique name. Its base name is reused with a .pdf
                    // extension, in the same folder, as this pass's output path.
                    var tempFile = Path.GetTempFileName();
                    var pdfFile = Path.GetFileNameWithoutExtension(tempFile) + ".pdf";
                    var filename = Path.Combine(Path.GetDirectoryName(tempFile)??string.Empty, pdfFile);
                    fileList.Add(filename);

                    // CreatePdf0 returns true only when the pass stopped at the page limit without
                    // an abort, which is the signal that pages may remain.
                    isMoreToCome = CreatePdf0(limitStronyNaPrzebieg, fileList[fileList.Count - 1], hdc, r, image, algor, sign);

                    nrStronyTymczasowych++;

                    GC.Collect();
                    // In CreatePdf0's loop, OrderPage is evaluated before the page-limit test.
                    // When it returned true there, nrStronyD already points past a page that was
                    // never drawn, and stepping back one makes the next pass start on that page.
                    this.nrStronyD--;
                } // end while isMoreToCome
                }
                finally
                {
                    // The caller's Graphics is disposed here along with releasing its HDC, whether
                    // the passes succeeded or threw.
                    g.ReleaseHdc(hdc);
                    g.Dispose();
                }
                
                if (s != null)
                {
                    // Integer percentage of the current page number against the total; for
                    // example, page 250 of 1000 gives 25. myImage is the instance stored by
                    // CreatePdf0.
                    s.ProgressBar.Value = 100*myImage.nrStronyV/myImage.nrStronyVmax;
                    s.CustomText.Text = "Strona " + myImage.nrStronyV + "     " + s.ProgressBar.Value + " %    " + filePath+"     "+OsInfoHelper.MemoryAvailable();
                }
                // Pumps pending window messages so the progress bar and status text repaint before
                // the merge starts.
                Application.DoEvents();

                // Aggregate

                pdfDoc = new PdfDocument();

                try
                {
                    try
                    {
                        // Merge copies the pages of the temporary files, in pass order, into the
                        // new document. A failure is shown to the user, and the code goes on to
                        // sign and save whatever was merged.
                        PdfDocumentBase.Merge(pdfDoc, fileList.ToArray());
                    }
                    catch (Exception exception)
                    {
                        Messages.ShowError("Błąd podczas pdfDocumentBase.Merge ", exception, true);
                    }
                    // The temporary PDFs are deleted whether or not the merge succeeded.
                    foreach (var ff in fileList)
                    {
                        if(File.Exists(ff)) File.Delete(ff);
                    }

                    // Podpisywanie dokumentów cyfrowo
                    if (sign && pdfDoc.Pages.Count > 0)
                    {
                        // The signer certificate is cached in a static field.
                        // SelectSignerCertificate is called only until it returns one, and later
                        // exports in the same process reuse it.
                        cert = cert ?? XadesHelper.SelectSignerCertificate();
                        if (cert != null)
                        {
                            // Looks up the Syncfusion certificate in the MY store by the selected
                            // certificate's serial number. A miss leaves the PDF unsigned and
                            // clears signInRuntime.
                            var myCert = PdfCertificate.FindBySerialId(StoreType.MY, cert.GetSerialNumber());
                            if (myCert != null)
                            {
                                var p =  pdfDoc.Pages[0];
                                try
                                {
                                    // The PdfSignature is created for the first page under the
                                    // name Signature. The object is not kept, and a failure here
                                    // does not clear signInRuntime.
                                    new PdfSignature(pdfDoc, p, myCert, "Signature");
                                }
                                catch (Exception exception)
                                {
                                    Messages.ShowError("Błąd podczas PdfSignature ", exception, true);
                            
                                }
                            } else
                            {
                                signInRuntime = false;
                                Messages.ShowMessage("Pdf nie został podpisany. A");
                            }
                        } else
                        {
                            signInRuntime = false;
                            Messages.ShowMessage("Pdf nie został podpisany. B");
                        }

                    } // end sign
                    
                    // Password
                    if (!string.IsNullOrEmpty(args.Password))
                    {
                        try
                        {
                            // A reader who opens the file with the user password gets only
                            // printing and full-quality printing.
                            pdfDoc.Security.Permissions = PdfPermissionsFlags.Print |
                                                          PdfPermissionsFlags.FullQualityPrint;

                            pdfDoc.Security.UserPassword = args.Password;
                            // The owner password is random and is never stored or returned, so the
                            // restrictions set above cannot later be lifted through it.
                            pdfDoc.Security.OwnerPassword = CreateOwnerPassword(); // pełne uprawnienia
                        }
                        catch (Exception exception)
                        {
                            Messages.ShowError("Błąd podczas Security ", exception, true);
                        }
                    }

                    // Final save
                    pdfDoc.Save(filePath);
                }
                catch (Exception exception)
                {
                    // Exceptions not caught by the inner handlers, including a failed final Save,
                    // land here and make the method report the PDF as unsigned.
                    Messages.ShowError("Błąd podczas pdf.Save BB", exception, true);
                    signInRuntime = false;

                }

                // IsPdf is reset again here, so it is cleared even after a failed save.
                myImage.IsPdf = false;

                if (args.OpenAfterSaved)
                {
                    Process.Start(filePath);
                }
                // end Final Save
                pdfDoc.Close(true);

                // signInRuntime starts as sign and is cleared on a missing certificate or a
                // failure caught by the outer handler. The result is therefore true only for a
                // requested signature that went through.
                return sign = signInRuntime;
            }
            finally
            {
                // Runs even when an exception escapes, so the status strip ends at 100 % and shows
                // the target path.
                if (s != null)
                {
                    s.ProgressBar.Value = 100;
                    s.CustomText.Text = "Strona " + myImage.nrStronyV + "     100 %    " + args.PathName +
                                        "     "+OsInfoHelper.MemoryAvailable();
                }
            }
            


        }

        /// <summary>
        /// Draws up to ile_stron pages into a fresh PdfDocument, saves it to pathName, and returns
        /// true when the page limit was reached without an abort. Page numbers come from OrderPage
        /// through the shared nrStronyD counter. Each page is first recorded through hdc and then
        /// placed on the PDF page by PdfDocPage.
        /// </summary>
        private bool CreatePdf0(int ile_stron, string pathName, IntPtr hdc, Rectangle r, MyImage image, IAlgorRuntime algor, bool sign = false)
        {
            Control namedToolBar = null;
            if (algor.MyPrinter.Parent != null)
            {
                namedToolBar = algor.MyPrinter.Parent.Parent.Parent.Controls["STATUSSTRIP"];
            }

            //Settings
            PdfPageOrientation pdfPageOrientation =
                (algor.MyPrinter.MyPageOrientation == PageOrientation.Horizontal)
                    ? PdfPageOrientation.Landscape
                    : PdfPageOrientation.Portrait;

            // The printer scales are percentages, turned into factors and clamped to 0.2–2. For
            // example, a horizontal scale of 50 gives h = 0.5, and a scale of 500 is capped at 2.
            float v = algor.MyPrinter.MyVerticalScale/100f;
            float h = algor.MyPrinter.MyHorizontalScale/100f;
            if (h < 0.2)
            {
                h = 0.2f;
            }
            if (v < 0.2)
            {
                v = 0.2f;
            }
            if (h > 2)
            {
                h = 2;
            }
            if (v > 2)
            {
                v = 2;
            }
            // The drawing rectangle grows as the scale shrinks. With r.Width 1000 and h 0.5, rs is
            // 1000 / 0.5 × 0.97 = 1940 wide, while the page size rw is 1000 / 0.5 × 0.73 = 1460
            // wide.
            var rs = new SizeF(r.Width/h*0.97f, r.Height/v); 
            var rw = new SizeF(r.Width/h*0.73f, r.Height/v*0.73f);
            var myRecangele = new RectangleF(new PointF(0, 0), rs);

            //Argumenty

            var pathPath = pathName;
            // These are stored in fields because OrderPage and PdfDocPage read the image and
            // runtime from them rather than from parameters.
            myImage = image;
            myAlgor = algor;

            // Document

            pdfDoc = new PdfDocument();
            pdfDoc.PageSettings.Margins.Left = 0;
            pdfDoc.PageSettings.Margins.Top = 0;
            pdfDoc.PageSettings.Margins.Right = 0;
            pdfDoc.PageSettings.Margins.Bottom = 0;
            // Size and orientation are set before any page is added, so every page of this pass
            // gets them.
            pdfDoc.PageSettings.Size = rw;
            pdfDoc.PageSettings.Orientation = pdfPageOrientation;

            // Image

            myImage.IsPdf = true;

            // Printer

            myAlgor.RunAbort = false;
            var nrPagePartial = 0;
            // OrderPage runs first and advances the counter even when the nrPagePartial test then
            // ends the loop. RunAbort is checked both inside OrderPage and here, so an abort
            // raised while drawing ends the pass after the current page.
            while (OrderPage() && (!myAlgor.RunAbort) && nrPagePartial < ile_stron)
            {
                nrPagePartial++;
                PdfPage pdfPage = pdfDoc.Pages.Add();
                pdfPage.Graphics.SetClip(myRecangele);

                // Each page gets a new stream for its EMF recording. PdfDocPage reads it back from
                // position 0, and it is closed once the page has been placed.
                msPdf = new MemoryStream();
                pageBmp = MyPrinter.MetafileRecords ? null : new Bitmap((int)myRecangele.Width, (int)myRecangele.Height);
                pageBmp?.SetResolution(96, 96); // libgdiplus gives none; PdfDocPage sizes the page by it
                // When metafiles record, the page is drawn into an EMF bound to msPdf and the
                // shared HDC, sized in pixels by the drawing rectangle. Otherwise the bitmap
                // itself is the drawing target.
                var metafile = pageBmp ?? (Image)new Metafile(msPdf,
                    hdc, 
                    myRecangele, 
                    MetafileFrameUnit.Pixel, 
                    EmfType.EmfOnly, "");

                myImage.streamRtfToPdf = new List<MemoryStream>();
                myImage.pointRtfToPdf = new List<PointF>();
                var g = Graphics.FromImage(metafile);
                
                g.DrawLine(Pens.White, 0, 0, 1, 0);

                // Spool

                myImage.MyPdfGraph(g);
                // The runtime draws straight onto the PDF page's own graphics, separately from the
                // content recorded into the metafile or bitmap.
                myAlgor.PageView(pdfPage.Graphics);
                myImage.streamRtfToPdf.Clear();
                myImage.pointRtfToPdf.Clear();
                // Disposing g finishes the recording, which must happen before PdfDocPage reads
                // msPdf back.
                g.Dispose();
                // Only a recording Metafile is disposed here. The bitmap is still needed by
                // PdfDocPage, which disposes it.
                if (metafile != pageBmp) metafile.Dispose();
                PdfDocPage(pdfPage);

                msPdf.Close();
                msPdf.Dispose();

                if (namedToolBar != null)
                {
                    // Same integer percentage as in CreatePdf; for example, page 3 of 12 gives 25.
                    var value = 100 * myImage.nrStronyV / myImage.nrStronyVmax;
                    ((MyStatusStrip) namedToolBar).ProgressBar.Value = value;
                    ((MyStatusStrip) namedToolBar).CustomText.Text = "Strona " + myImage.nrStronyV + "     " + ((MyStatusStrip) namedToolBar as MyStatusStrip).ProgressBar.Value + " %    "+OsInfoHelper.MemoryAvailable();
                }
                Application.DoEvents();
            } // koniec drukowania pojedynczej strony

            // Final save
            try
            {
                // A failed save of this pass is shown to the user and not rethrown.
                pdfDoc.Save(pathPath);
            }
            catch (Exception exception)
            {
                Messages.ShowError("Błąd podczas pdf.Save  AA", exception, true);

            }
            myImage.IsPdf = false;
            // end Final Save
            pdfDoc.Close(true);

            // With ile_stron 500, a pass that drew 500 pages returns true and one that drew 137
            // returns false. An abort returns false either way.
            return myAlgor.RunAbort
                ? false
                : nrPagePartial == ile_stron;
        }

        /// <summary>
        /// Places the current page's content on pdfPage. Any RTF blocks listed on myImage go first,
        /// at their pixel positions converted to points. The recorded metafile or bitmap follows at
        /// the top-left corner. Nothing is drawn when SpoolStream holds the key that also
        /// short-circuits CreatePdf.
        /// </summary>
        private void PdfDocPage(PdfPage pdfPage)
        {
            if (msPdf != null)
            {
                if (myImage.SpoolStream.ContainsKey("xxxcc"))
                {
                    return;
                }
                PdfMetafile pdfMetafile;

                // Edit text on image
                if (myImage.streamRtfToPdf.Count > 0)
                {
                    var j = 0;
                    foreach (var item in myImage.streamRtfToPdf)
                    {
                        item.Position = 0;
                        // Each RTF stream is rewound, read as text and turned into a metafile
                        // image as wide as the page. Item j is drawn at pointRtfToPdf[j], so both
                        // lists must match in length and order.
                        PdfMetafile img1Metafile = PdfImage.FromRtf(new StreamReader(item).ReadToEnd(), pdfDoc.PageSettings.Width,
                            PdfImageType.Metafile) as PdfMetafile;
                        img1Metafile.Draw(pdfPage,
                            new PointF(pdfUnitConvertor.ConvertFromPixels(myImage.pointRtfToPdf[j].X, PdfGraphicsUnit.Point),
                                pdfUnitConvertor.ConvertFromPixels(myImage.pointRtfToPdf[j].Y, PdfGraphicsUnit.Point)));
                        j++;
                    }
                }

                // Edit grafic on image

                msPdf.Position = 0;
                // The bitmap is used as is when present. Otherwise the EMF bytes recorded in msPdf
                // are loaded into a new Metafile.
                var metafile4Pdf = pageBmp ?? (Image)new Metafile(msPdf);
                pdfMetafile = new PdfMetafile(metafile4Pdf);


                // Width and height are scaled by resolution / 96; for example, a dimension of 800
                // at 192 dpi is drawn as 1600.
                pdfPage.Graphics.DrawImage(pdfMetafile, new PointF(0, 0), new SizeF(
                    pdfMetafile.PhysicalDimension.Width*pdfMetafile.HorizontalResolution/96,
                    pdfMetafile.PhysicalDimension.Height*pdfMetafile.VerticalResolution/96));
                // When the bitmap was the source, disposing here also frees pageBmp, since it is
                // the same object.
                metafile4Pdf.Dispose();
            } // end msPdf !=null
        }

        /// <summary>
        /// Picks the next page to export: it stores the page number in myImage.nrStronyV, advances
        /// nrStronyD and returns true, or returns false when no page is left or the run was
        /// aborted. An SLK list takes precedence, then the OnlyOriginal option, then the PageRange
        /// setting applied to Spooler.
        /// </summary>
        private bool OrderPage()
        {
            if (myAlgor.RunAbort)
            {
                return false;
            }

            // With SLK entries, the nrStronyD-th key in enumeration order becomes the page number.
            // For example, with keys 4, 9, 15 and nrStronyD at 1, the next page is 9.
            if (myImage.SLK.Count > 0)
            {
                if (this.nrStronyD >= myImage.SLK.Count)
                {
                    return false;
                }
                
                this.nrStronyD++;
                var i = 0;
                foreach (var slkElement in myImage.SLK)
                {
                    i++;
                    if (i == this.nrStronyD) // are we on the right page?
                    {
                        myImage.nrStronyV = slkElement.Key;
                        return true;
                    }
                }

                return false;
            }

            if (myImage.Spooler.Count > 0)
            {
                // Exports only the first OriginalPageNumber pages. With 5 such pages and reverse
                // order, successive calls give 5, 4, 3, 2, 1.
                if (args.OnlyOriginal)
                {
                    if (this.nrStronyD < myImage.OriginalPageNumber)
                    {
                        this.nrStronyD++;

                        var reverseOrder = EdenPrinterSettings.GetInstance.ReversePageOrder;
                        myImage.nrStronyV = reverseOrder ? myImage.OriginalPageNumber - nrStronyD + 1 : nrStronyD;

                        return true;
                    }
                    return false;
                }
                PageRange pageRange = EdenPrinterSettings.GetInstance.PageRange;
                switch (pageRange)
                {
                    case PageRange.All:
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            if (this.nrStronyD < myImage.Spooler.Count)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = myImage.Spooler.Count - nrStronyD + 1;

                                return true;
                            }
                        }
                        else
                        {
                            if (this.nrStronyD < myImage.Spooler.Count)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nrStronyD;
                                return true;
                            }
                        }

                        return false;
                    // Exports one page and leaves nrStronyV at whatever page the image already
                    // holds.
                    case PageRange.Current:
                        if (this.nrStronyD == 0)
                        {
                            this.nrStronyD = 1;
                            return true;
                        }

                        return false;
                    case PageRange.First:
                        if (this.nrStronyD == 0)
                        {
                            this.nrStronyD = 1;
                            myImage.nrStronyV = 1;
                            return true;
                        }

                        return false;
                    case PageRange.Last:
                        if (this.nrStronyD == 0)
                        {
                            this.nrStronyD = 1;
                            myImage.nrStronyV = myImage.Spooler.Count;
                            return true;
                        }
                        return false;
                    case PageRange.FromTo:
                        // The limits are clamped in the shared settings object itself, so later
                        // readers see the corrected values.
                        if (EdenPrinterSettings.GetInstance.PageFrom < 1) { EdenPrinterSettings.GetInstance.PageFrom = 1; }
                        if (EdenPrinterSettings.GetInstance.PageTo > myImage.Spooler.Count) { EdenPrinterSettings.GetInstance.PageTo = myImage.Spooler.Count; }
                        // With From 3 and To 5, reverse order yields 5, 4, 3 and stops when 2
                        // falls below From; forward order yields 3, 4, 5 and stops at 6.
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            var nr = EdenPrinterSettings.GetInstance.PageTo - this.nrStronyD;
                            if (nr >= EdenPrinterSettings.GetInstance.PageFrom)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nr;
                                return true;
                            }
                        }
                        else
                        {
                            var nr = EdenPrinterSettings.GetInstance.PageFrom + this.nrStronyD;
                            if (nr <= EdenPrinterSettings.GetInstance.PageTo)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nr;
                                return true;
                            }
                        }
                        return false;
                    case PageRange.Even:
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // Starts from the last page and steps down by two, moving to the even
                            // page below when the count is odd. With 7 pages it yields 6, 4, 2 and
                            // then stops at 0.
                            var nr = myImage.Spooler.Count - this.nrStronyD*2;
                            if (nr%2 == 1)
                            {
                                // From Last Page To Last-1 Page  Eg. From 7 to 6
                                nr--;
                            }
                            if (nr > 0)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nr;
                                return true;
                            }
                        }
                        else
                        {
                            // Forward even pages run 2, 4, 6 and so on, up to the page count.
                            var nr = (this.nrStronyD)*2 + 2;
                            if (nr <= myImage.Spooler.Count)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nr;
                                return true;
                            }
                        }

                        return false;

                    case PageRange.Odd:
                        if (EdenPrinterSettings.GetInstance.ReversePageOrder)
                        {
                            // With 8 pages, reverse odd yields 7, 5, 3, 1. With 7 pages it starts
                            // at 7 itself.
                            var nr = myImage.Spooler.Count - this.nrStronyD*2;
                            if (nr%2 == 0)
                            {
                                // From Last Page To Last-1 Page  Eg. From 8 to 7
                                nr--;
                            }
                            if (nr > 0)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nr;
                                return true;
                            }
                        }
                        else
                        {
                            // Forward odd pages run 1, 3, 5 and so on, up to the page count.
                            var nr = (this.nrStronyD)*2 + 1;
                            if (nr <= myImage.Spooler.Count)
                            {
                                this.nrStronyD++;
                                myImage.nrStronyV = nr;
                                return true;
                            }
                        }
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Once a certificate is chosen for signing, it is cached for all later exports in the
        /// process.
        /// </summary>
        private static X509Certificate2 cert;

        /// <summary>
        /// 32 random bytes from the cryptographic generator, written as hex without dashes, give a
        /// 64-character upper-case owner password.
        /// </summary>
        private static string CreateOwnerPassword()
        {
            var bytes = new byte[32];
            using (var rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(bytes);
            }
            return BitConverter.ToString(bytes).Replace("-", string.Empty);
        }

    }
}
