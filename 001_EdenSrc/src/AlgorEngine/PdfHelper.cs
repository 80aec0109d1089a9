/*
 * Exports a control panel's Syncfusion grid to a PDF file that the user picks, then opens the file
 * through the shell. ExportPdf stores the panel title in the static text field, and the header
 * handler reads that field while the converter draws pages. This means the field must be set
 * before ExportToPdf runs. GetUserPreferences asks for a scale and an orientation, and
 * GetSizeFromPageFormat maps the scale to a paper size. PointToPixelConverter turns a page's
 * client size from points into pixels, so it can be compared with the grid's summed column widths
 * when the orientation is chosen automatically.
 */
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.Grid.Converters;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Utils;
using Npgsql;
using Syncfusion.GridHelperClasses;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Graphics;
using Syncfusion.Windows.Forms.Grid;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine {
    public static class PdfHelper {
        /// <summary>
        /// Holds the title of the export currently being built. It is overwritten by each ExportPdf
        /// call and read by Converter_DrawPDFHeader.
        /// </summary>
        private static String text = "";

        public static void ExportPdf(MyControlPanel panel) {
            // Demo mode stops before any dialog or file work.
            if (Program.Demo) {
                Messages.ShowMessage("W wersji DEMO korzystanie z formatu PDF jest zablokowane.");
                return;
            }
            text = panel.PanelParams.Tekst;

            var sfd = new SaveFileDialog {
                DefaultExt = "pdf",
                AddExtension = true,
                FileName = panel.PanelParams.Tekst,
                Filter = "Pliki PDF (*.pdf)|*.pdf",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            if (sfd.ShowDialog() != DialogResult.OK) {
                return;
            }

            var grid = panel.Grid;
            var dr = grid.CurrentCell;
            var isLpRec = panel.PanelParams.LpRec;
            // Sums the grid's column widths as the total width to fit. With LpRec and ColCount 3,
            // the indexes are -1, 0, 1 and 2. Without it, they are 0, 1 and 2.
            var width = Enumerable.Range(isLpRec ? -1 : 0, grid.Model.ColCount + (isLpRec ? 1 : 0))
                .Select(i => grid.Model.ColWidths[i])
                .Sum();
            try {
                Cursor.Current = Cursors.WaitCursor;
                // EndUpdate sits in finally, so the grid resumes painting on every path. This
                // includes the early return when the user cancels, because a return inside try
                // still runs finally.
                grid.Model.BeginUpdate();
                // Header and footer heights of 50 leave room for what the handlers draw: the
                // header draws lines at 3 and at Height - 3, and the footer draws text 10 above
                // its bottom.
                var converter = new MyGridPDFConverter(true, true) { 
                    HeaderHeight = 50, 
                    FooterHeight = 50 
                };
                converter.DrawPDFFooter += Converter_DrawPDFFooter;
                converter.DrawPDFHeader += Converter_DrawPDFHeader;
                var path = EdenControlsEventMethods.NextDelete(sfd.FileName, true);
                // An empty path aborts the export through the catch below, so no file is written.
                if (path.Length == 0) {
                    throw new Exception("Specify a valid file name to export");
                }
                // This runs before the preference prompt, so it happens even when the user then
                // cancels.
                RodoHelper.MyExportRodo("Pdf", panel.ControlPanelController.From, true, false, false, panel.Text, "", path, panel.ControlPanelController.GetSelectQueryRegexReplace(true));
                var preference = GetUserPreferences(panel);

                if (preference == "Cancel") {
                    return;
                }

                // The answer holds the zoom and the orientation joined by "|@|". For example,
                // "4|@|2" gives zoom "4", which means A2, and orientation value 2, cast by number
                // to PdfOrientation.
                var preferences = preference.Split(new[] { "|@|" }, StringSplitOptions.None);
                var zoom = preferences[0];
                var pdfOrientation = (PdfOrientation)int.Parse(preferences[1]);

                // This is the document that gets exported and saved. Its orientation starts as
                // Landscape only when Landscape was chosen, and Portrait otherwise.
                PdfDocument pdfDocument = new PdfDocument();
                pdfDocument.PageSettings.Size = GetSizeFromPageFormat(zoom);
                pdfDocument.PageSettings.Orientation = pdfOrientation == PdfOrientation.Landscape ? 
                    PdfPageOrientation.Landscape : 
                    PdfPageOrientation.Portrait;

                // A second Portrait document of the same size is used only for measuring. Its
                // zero-margin first page gives the client size that the grid width is compared
                // with. It is never saved.
                PdfDocument document = new PdfDocument {
                    PageSettings = {
                        Size = GetSizeFromPageFormat(zoom),
                        Orientation = PdfPageOrientation.Portrait
                    }
                };
                PdfSection section = document.Sections.Add();
                section.PageSettings.Margins = new Syncfusion.Pdf.Graphics.PdfMargins();
                section.Pages.Add();
                Size clientSize = PointToPixelConverter(section.Pages[0].GetClientSize());
                int pageWidth = clientSize.Width;
                int pageHeight = clientSize.Height;

                // Automatic mode switches to landscape only when the grid is wider than the
                // portrait page in pixels. For example, a grid 1200 wide against a page 800 wide
                // goes landscape, while a grid 700 wide stays portrait.
                if (pdfOrientation == PdfOrientation.Automatically) {
                    if (pageWidth < width) {
                        pdfDocument.PageSettings.Orientation = PdfPageOrientation.Landscape;
                    }
                } else if (pdfOrientation == PdfOrientation.Landscape) {
                    pdfDocument.PageSettings.Orientation = PdfPageOrientation.Landscape;
                }

                // Generate PDF grid.
                converter.ExportToPdf(pdfDocument, grid, GridRangeInfo.Empty);

                //Save and close the PDF document.
                pdfDocument.Save(path);
                // Close(true) also releases the document's resources once it has been saved.
                pdfDocument.Close(true);

                // Opens the saved file with the application associated with .pdf.
                Process.Start(path);
            } catch (Exception exc) {
                // Failures are only shown with their message. The method returns normally.
                Messages.ShowError("Błąd podczas generowania podglądu\n" + exc.Message, "Komunikat", true);
            } finally {
                grid.Model.EndUpdate();
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Draws the header on each page. It shows the title stored by ExportPdf after passing it
        /// through ReplaceDiacritics, centred in dark blue at 16 points in the standard Helvetica
        /// font. A small gray caption is placed bottom-left, 8 units above the lower edge. Finally
        /// it draws rules: a thin line at the top edge, a thick one at 3 that runs 3 past the
        /// width, and two thick lines at Height - 3 and at Height.
        /// </summary>
        private static void Converter_DrawPDFHeader(object sender, PDFHeaderFooterEventArgs e) {
            var text = PdfHelper.text.ReplaceDiacritics();
            var header = e.HeaderFooterTemplate;
            var brush = new PdfSolidBrush(System.Drawing.Color.FromArgb(44, 71, 120));
            PdfFont font = new PdfStandardFont(PdfFontFamily.Helvetica, 16f, PdfFontStyle.Bold);
            PdfStringFormat format = new PdfStringFormat();
            format.Alignment = PdfTextAlignment.Center;
            format.LineAlignment = PdfVerticalAlignment.Middle;
            header.Graphics.DrawString(text, font, brush, new System.Drawing.RectangleF(0f, 0f, header.Width, header.Height), format);

            brush = new PdfSolidBrush(System.Drawing.Color.Gray);
            font = new PdfStandardFont(PdfFontFamily.Helvetica, 6f, PdfFontStyle.Bold);
            format = new PdfStringFormat();
            format.Alignment = PdfTextAlignment.Left;
            format.LineAlignment = PdfVerticalAlignment.Bottom;
            header.Graphics.DrawString("   Zintegrowany System Zarzadzania <eden>, https://www.software-vendor.example", font, brush, new System.Drawing.RectangleF(0f, 0f, header.Width, header.Height - 8f), format);

            PdfPen pen = new PdfPen(System.Drawing.Color.DarkBlue, 0.7f);
            header.Graphics.DrawLine(pen, 0f, 0f, header.Width, 0f);

            pen = new PdfPen(System.Drawing.Color.DarkBlue, 2f);
            header.Graphics.DrawLine(pen, 0f, 3f, header.Width + 3f, 3f);

            pen = new PdfPen(System.Drawing.Color.DarkBlue, 2f);
            header.Graphics.DrawLine(pen, 0f, header.Height - 3f, header.Width, header.Height - 3f);
            header.Graphics.DrawLine(pen, 0f, header.Height, header.Width, header.Height);
        }

        /// <summary>
        /// Draws "Strona {0} / {1}" in the footer, filled at draw time with the current page number
        /// and the page count. It is placed at x 470, 10 units above the footer's bottom.
        /// </summary>
        private static void Converter_DrawPDFFooter(object sender, PDFHeaderFooterEventArgs e) {
            PdfPageTemplateElement footer = e.HeaderFooterTemplate;
            //Create Pdf graphics for the footer
            var brush = new PdfSolidBrush(System.Drawing.Color.Gray);
            PdfFont font = new PdfStandardFont(PdfFontFamily.Helvetica, 6f, PdfFontStyle.Bold);
            var format = new PdfStringFormat();
            format.Alignment = PdfTextAlignment.Center;
            format.LineAlignment = PdfVerticalAlignment.Middle;
            var format1 = new PdfStringFormat();
            format1.Alignment = PdfTextAlignment.Right;
            format1.LineAlignment = PdfVerticalAlignment.Bottom;
            // Create text element to add to footer 
            PdfCompositeField pgt1 = new PdfCompositeField(font, brush, "Strona {0} / {1}",
                new PdfAutomaticField[] {
                    new PdfPageNumberField(font, brush),
                    new PdfPageCountField(font, brush)
                }
            );
            pgt1.Bounds = footer.Bounds;
            pgt1.Draw(footer.Graphics, new PointF(470f, footer.Height - 10f));
        }

        /// <summary>
        /// Asks for both settings in one MyIB call. The control types, labels, defaults ("Nie" and
        /// 2) and option queries are each joined with "|@|" in the same order. ExportPdf splits the
        /// returned string on that separator and treats "Cancel" as an abort.
        /// </summary>
        private static String GetUserPreferences(MyControlPanel panel) {
            if (panel.MyForm.MyIB == null) {
                panel.MyForm.MyIB = new MyInputBox(panel.MyForm);
            }
            // The value column is the scaling key that GetSizeFromPageFormat understands.
            var zoomSql = @"
                select '1' as v, 'Nie zmniejszaj' as k union all
                select '2' as v, 'Zmniejsz 2 razy' as k union all
                select '4' as v, 'Zmniejsz 4 razy' as k union all
                select '8' as v, 'Zmniejsz 8 razy' as k union all
                select '16' as v, 'Zmniejsz 16 razy'
            ";
            // The values 2, 0 and 1 are cast to PdfOrientation by ExportPdf.
            var orientationSql = @"
                select 2 as v, 'Automatyczna' as k union all
                select 0 as v, 'Pionowa' as k union all
                select 1 as v, 'Pozioma' as k
            ";
            var result = panel.MyForm.MyIB.MyIB(panel, "ComboBox|@|ComboBox", "Wybierz skalowanie.|@|Wybierz orientację papieru.", "Nie|@|2", zoomSql + "|@|" + orientationSql);
            return result;
        }

        /// <summary>
        /// Maps the scale to a paper size: 1 gives A4, 2 gives A3, 4 gives A2, 8 gives A1 and 16
        /// gives A0. Each step doubles the page area. Any other text falls back to A4.
        /// </summary>
        private static SizeF GetSizeFromPageFormat(string page) {
            switch (page) {
                case "16":
                    return PdfPageSize.A0;
                case "8":
                    return PdfPageSize.A1;
                case "4":
                    return PdfPageSize.A2;
                case "2":
                    return PdfPageSize.A3;
                case "1":
                    return PdfPageSize.A4;
                default:
                    return PdfPageSize.A4;
            }
        }

        /// <summary>
        /// Converts a size in points to pixels through PdfUnitConvertor, truncating each side to a
        /// whole number.
        /// </summary>
        private static System.Drawing.Size PointToPixelConverter(SizeF size) {
            var convertor = new PdfUnitConvertor();
            return new System.Drawing.Size((Int32)convertor.ConvertToPixels(size.Width, PdfGraphicsUnit.Point), 
                (Int32)convertor.ConvertToPixels(size.Height, PdfGraphicsUnit.Point));
        }
    }
}
