using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.PdfViewer;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The report window: a report run by its panel's RapGrid item, its pages written by the window's toolbar (TBRAPORT).</summary>
    [Collection("Eden")]
    public class ReportWindowTests
    {
        /// <summary>
        /// Clicks the window's item answering Mono's save-file dialog with the path as its Save button does (the
        /// dialog's FileName set, its closing taken as no cancel, OK); any other dialog is closed. The item's
        /// handler is called as EdenPanels.ClickItem calls it, without its answering, whose timer closed the save dialog first.
        /// </summary>
        private static void Saving(string path, Control window, string itemName)
        {
            var item = (IEdenClickable)EdenPanels.FindItem(window, itemName);
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        EdenHost.Dialogs.Add(dialog.Text);
                        var files = dialog.GetType().GetField("owner", hidden)?.GetValue(dialog) as FileDialog;
                        if (files != null)
                        {
                            files.FileName = path;
                            typeof(FileDialog).GetField("disable_form_closed_event", hidden).SetValue(files, true);
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
            }
        }

        /// <summary>The texts of a zipped Office document's XML parts (the spreadsheet's strings, the document's body).</summary>
        private static string Texts(string file)
        {
            using (var zip = ZipFile.OpenRead(file))
            {
                return string.Concat(zip.Entries.Where(e => e.FullName.EndsWith(".xml")).Select(e => new StreamReader(e.Open()).ReadToEnd()));
            }
        }

        /// <summary>How many of every third pixel on every third row are dark: the report's ink, not the page or its background.</summary>
        private static int Ink(Bitmap page)
        {
            var ink = 0;
            for (var y = 0; y < page.Height; y += 3)
                for (var x = 0; x < page.Width; x += 3)
                    if (page.GetPixel(x, y).GetBrightness() < 0.4f) ink++;
            return ink;
        }

        /// <summary>
        /// Where the page's two rows of a table stand: the distance of each row's first ink (its texts; the box's
        /// upright lines not counted) below the top of its box, the boxes found as the table's rules across the page.
        /// </summary>
        private static int[] RowsInBoxes(Bitmap page)
        {
            Func<int, int, bool> dark = (x, y) => page.GetPixel(x, y).GetBrightness() < 0.4f;
            var across = Enumerable.Range(0, page.Height).Select(y => Enumerable.Range(0, page.Width).Count(x => dark(x, y)) > page.Width / 3).ToList();
            var rules = Enumerable.Range(1, page.Height - 1).Where(y => across[y] && !across[y - 1]).ToList();
            Assert.True(rules.Count >= 4, "the table's rules: " + string.Join(", ", rules));
            return new[] { 1, 2 }.Select(r =>
            {
                var inside = Enumerable.Range(rules[r] + 3, rules[r + 1] - rules[r] - 5).ToList();
                var uprights = Enumerable.Range(0, page.Width).Where(x => inside.All(y => dark(x, y))).ToList();
                return inside.FirstOrDefault(y => Enumerable.Range(0, page.Width).Any(x => dark(x, y) && !uprights.Contains(x))) - rules[r];
            }).ToArray();
        }

        [Fact]
        public void EscapeOnARunReportClosesItsWindow()
        {
            EdenHost.Connect();
            var register = N1ReportTests.Id("INSERT INTO na_rejestry (rejestr, nazwa, b_cena, b_kody) VALUES ('T98', 'Narzędziownia T98', false, false)");
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NA01", "NA01");
            EdenPanels.SelectRow(panel, "id", register);
            EdenPanels.Click(panel, "TBNA01NA01DRU");
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_NA01DRU", true).Single();
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();

            // Escape as the keyboard gives it to the window's key button, which the run report leaves holding the focus.
            var key = (Control)typeof(MyPrinter).GetField("keyButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printer);
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(key, new object[] { Message.Create(key.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero) });

            Assert.False(window.Visible);
            Assert.False(panel.MyForm.IsRaport);
            panel.MyForm.Dispose();
        }

        /// <summary>A message as the window system hands it to the control.</summary>
        internal static void Send(Control target, int message, IntPtr wParam, IntPtr lParam) =>
            typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(target, new object[] { Message.Create(target.Handle, message, wParam, lParam) });

        /// <summary>A left click on the tool strip's item (the pointer moved onto it, button down, up), the queued work done after.</summary>
        internal static void ClickWithMouse(ToolStripItem item)
        {
            var at = (IntPtr)(((item.Bounds.Y + 4) << 16) | (item.Bounds.X + 4));
            Send(item.Owner, 0x0200, IntPtr.Zero, at);
            EdenPanels.WithAnswers(() => { Send(item.Owner, 0x0201, (IntPtr)1, at); Send(item.Owner, 0x0202, IntPtr.Zero, at); Application.DoEvents(); return true; });
        }

        /// <summary>Escape as the keyboard gives it to the control holding the focus: first to its command keys, then to it.</summary>
        internal static void PressEscape(Control form)
        {
            Control Focused(Control c) => c.Focused ? c : c.Controls.Cast<Control>().Select(Focused).FirstOrDefault(f => f != null);
            var target = Focused(form);
            var key = Message.Create(target.Handle, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
            if (!target.PreProcessControlMessage(ref key).Equals(PreProcessControlState.MessageProcessed))
                Send(target, 0x0100, (IntPtr)Keys.Escape, IntPtr.Zero);
            Application.DoEvents();
        }

        [Fact]
        public void AReportWindowClosedByEscapeOpensAgainFromItsItem()
        {
            EdenHost.Connect();
            Assert.True(EdenHost.LogIn("postgres", "postgres"), string.Join(" | ", EdenHost.Dialogs));
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1UZYTKOWNICY", "AE03");
            var item = (ToolStripItem)EdenPanels.FindItem(panel, "BAE03STDHELPD");
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            try
            {
                ClickWithMouse(item);
                var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_STDHELPD", true).Single();
                Assert.True(window.Visible, "opened: " + string.Join(" | ", EdenHost.Dialogs));

                PressEscape(panel.MyForm);
                Assert.False(window.Visible, "closed: " + string.Join(" | ", EdenHost.Dialogs));

                ClickWithMouse(item);
                Assert.True(window.Visible, "opened again: " + string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AReportRunByItsPanelsItemShowsItsPageWithItsRowsInTheirBoxesWhosePdfExcelAndWordItemsWriteIt()
        {
            N1ReportTests.LogIn();
            var document = N1ReportTests.ToolDocument(41);
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NR01", "NR01");
            N1ToolStoreTests.SelectDocument(panel, document);
            EdenHost.Dialogs.Clear();

            // The report window as the item opens and runs it (RapGrid, MyPrinter.cmdRapGridRun), its page shown.
            EdenPanels.Click(panel, "TBNR01NR01A");
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_NR01A", true).Single();
            Assert.NotNull(EdenPanels.FindItem(window, "TBRAPPDF"));
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            Assert.Contains(printer.myImage.Spooler[1], l => l.Contains(";Przyjęcie na magazyn PZ/41;"));
            // The page as the window paints it (MyPrinter.myPBox_Paint), and as the PDF item writes it, read by the program's PDF viewer.
            var box = (Control)typeof(MyPrinter).GetField("myPBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printer);
            var shown = new Bitmap(box.Width, box.Height);
            box.DrawToBitmap(shown, new Rectangle(0, 0, box.Width, box.Height));
            Assert.True(Ink(shown) > 500, string.Join(" | ", EdenHost.Dialogs));
            // The document's two lines, each in its box below the column header's, as far apart as their boxes: their texts at one place in each.
            var rows = RowsInBoxes(shown);
            Assert.True(rows[0] > 0 && Math.Abs(rows[0] - rows[1]) <= 1, string.Join(", ", rows));
            var pdf = Path.Combine(Path.GetTempPath(), "edenraport41.pdf");
            File.Delete(pdf);
            Saving(pdf, window, "TBRAPPDF");
            var viewer = new PdfViewerControl();
            viewer.Load(pdf);
            Assert.True(Ink(viewer.ExportAsImage(0)) > 500, string.Join(" | ", EdenHost.Dialogs));
            rows = RowsInBoxes(viewer.ExportAsImage(0));
            Assert.True(rows[0] > 0 && Math.Abs(rows[0] - rows[1]) <= 1, string.Join(", ", rows));

            var xlsx = Path.Combine(Path.GetTempPath(), "edenraport41.xlsx");
            var docx = Path.Combine(Path.GetTempPath(), "edenraport41.docx");
            File.Delete(xlsx);
            File.Delete(docx);
            Saving(xlsx, window, "TBRAPEXCEL");
            // The Word version asked first: closed, it is the 2003 one.
            Saving(docx, window, "TBRAPWORD");
            Application.DoEvents();

            Assert.Contains("Przyjęcie na magazyn PZ/41", Texts(xlsx));
            Assert.Contains("Klucz oczkowy 10", Texts(xlsx));
            Assert.Contains("Przyjęcie na magazyn PZ/41", Texts(docx));
            Assert.Contains("Klucz oczkowy 10", Texts(docx));
            // The program goes on: the window and its form stand.
            Assert.False(window.IsDisposed);
            Assert.Contains(panel.MyForm, MyForm.OpenedForms);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void AReportWrittenAsPdfWithThePageRangeFromToWithoutItsEndWritesItsPages()
        {
            N1ReportTests.LogIn();
            var document = N1ReportTests.ToolDocument(41);
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NR01", "NR01");
            N1ToolStoreTests.SelectDocument(panel, document);
            EdenPanels.Click(panel, "TBNR01NR01A");
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_NR01A", true).Single();
            var printer = (MyPrinter)window.Controls.Find("PRINTER", true).Single();
            var pdf = Path.Combine(Path.GetTempPath(), "edenraport41od.pdf");
            File.Delete(pdf);
            try
            {
                // The print options: "Od ... do" chosen, its "do" emptied (to the end), OK.
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Text == "Parametry drukowania");
                        if (dialog == null) return;
                        timer.Stop();
                        ((RadioButton)dialog.Controls.Find("Od_Do", true).Single()).PerformClick();
                        dialog.Controls.Find("StronaDo", true).Single().Text = "";
                        dialog.Controls[0].Controls.OfType<Button>().Single(b => b.Text == "&OK").PerformClick();
                    };
                    timer.Start();
                    var item = (IEdenClickable)EdenPanels.FindItem(window, "TBRAPOPCJE");
                    typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
                }
                Assert.Equal(9999, EdenPrinterSettings.GetInstance.PageTo);
                EdenHost.Dialogs.Clear();
                Saving(pdf, window, "TBRAPPDF");
                // The report's pages, each with its ink, and no more.
                Assert.Equal(printer.myImage.Spooler.Count, new Syncfusion.Pdf.Parsing.PdfLoadedDocument(pdf).Pages.Count);
                var viewer = new PdfViewerControl();
                viewer.Load(pdf);
                Assert.True(Ink(viewer.ExportAsImage(0)) > 500, string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                EdenPrinterSettings.GetInstance.PageRange = PageRange.All;
                panel.MyForm.Dispose();
            }
        }

        [Fact]
        public void AReportSavedAsExcelSizesEveryColumnAndKeepsTheHeadersDateInTheCellItsStyleIsOn()
        {
            N1ReportTests.LogIn();
            var document = N1ReportTests.ToolDocument(41);
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NR01", "NR01");
            N1ToolStoreTests.SelectDocument(panel, document);
            EdenPanels.Click(panel, "TBNR01NR01A");
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_NR01A", true).Single();
            var xlsx = Path.Combine(Path.GetTempPath(), "edenraport41w.xlsx");
            File.Delete(xlsx);
            Saving(xlsx, window, "TBRAPEXCEL");
            panel.MyForm.Dispose();
            var strings = new System.Xml.XmlDocument();
            var sheet = new System.Xml.XmlDocument();
            using (var zip = ZipFile.OpenRead(xlsx))
            {
                strings.Load(zip.GetEntry("xl/sharedStrings.xml").Open());
                sheet.Load(zip.GetEntry("xl/worksheets/sheet1.xml").Open());
            }
            // The columns of the document's lines (Lp., Indeks, Nazwa, ...) each get the width of their text, not only A.
            Assert.True(sheet.GetElementsByTagName("col", sheet.DocumentElement.NamespaceURI).Count >= 5, sheet.OuterXml);
            // The header's place and date (", dn. ...") stands in the cell its font and alignment went to.
            var texts = strings.GetElementsByTagName("si", sheet.DocumentElement.NamespaceURI).Cast<System.Xml.XmlElement>().Select(e => e.InnerText).ToList();
            var date = sheet.GetElementsByTagName("c", sheet.DocumentElement.NamespaceURI).Cast<System.Xml.XmlElement>()
                .Single(c => c.GetAttribute("t") == "s" && texts[int.Parse(c.InnerText)].Contains(", dn. "));
            Assert.NotEqual("0", date.HasAttribute("s") ? date.GetAttribute("s") : "0");
        }

        /// <summary>F1's "Symbole dowodów roku" (KA05's item) over 60 symbols: a first page longer than its window.</summary>
        private static MyPrinter SymbolsReport(out MyControlPanel panel)
        {
            // A user of his own, whose strip starts at the year the form is given (another's working year may be kept).
            EdenHost.LogInNewUser("edenrw117", "Ewa Raportowa", "Rap#2026Okno", "Okno Testowe", null, "DEM", 1);
            // For the year and books the form is given and for the module's own, whichever the strip then shows.
            EdenHost.Execute("INSERT INTO sl_sd (sd, opis, rok, ksiegi) SELECT 'S' || g, 'Symbol ' || g, r, k FROM generate_series(1, 60) g, " +
                "unnest(ARRAY[1987, extract(year FROM current_date)::int]) r, unnest(ARRAY[0, 1]) k");
            panel = F1AlgorTests.OpenPanel("MMF1KA05", "KA05", ":rok", (short)1987, ":ksiegi", (short)1, ":rokM", (short)1987);
            EdenPanels.Click(panel, "F1RBKA05DRU");
            var window = (MyControl)panel.MyForm.Controls.Find(panel.Name + "_BKA05DRU", true).Single();
            return (MyPrinter)window.Controls.Find("PRINTER", true).Single();
        }

        [Fact]
        public void AReportPageScrolledDownByItsWindowShowsItsLowerPart()
        {
            const System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
            try
            {
                var printer = SymbolsReport(out var panel);
                var window = printer.Parent;
                while (!(window is MyControl)) window = window.Parent;
                // Its first page, full of rows, by the window's own item.
                EdenPanels.Click(window, "TBRAPFIRST");
                var bar = (VScrollBar)typeof(MyPrinter).GetField("vScrollBar1", hidden).GetValue(printer);
                var page = (Bitmap)typeof(MyPrinter).GetField("pageBmp", hidden).GetValue(printer);
                Assert.True(bar.Visible, string.Join(" | ", EdenHost.Dialogs));
                void Shown() { for (var i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); } }
                // The page's top shown first; then the window's own scroll bar moved down by half the window at a time, each
                // time shown, until the page's last ink stands in the middle of the window; and what the screen shows of the page's area.
                Shown();
                var last = Enumerable.Range(0, page.Height).Last(y => Enumerable.Range(0, page.Width / 3).Any(x => page.GetPixel(x * 3, y).GetBrightness() < 0.4f));
                Assert.True(last > printer.ClientSize.Height, "the page's ink reaches below the window: " + last);
                while (bar.Value < Math.Min(last - printer.ClientSize.Height / 2, bar.Maximum - bar.LargeChange))
                {
                    bar.Value = Math.Min(bar.Value + bar.LargeChange / 2, Math.Min(last - printer.ClientSize.Height / 2, bar.Maximum - bar.LargeChange));
                    Shown();
                }
                var area = printer.RectangleToScreen(new Rectangle(0, 0, bar.Left, printer.ClientSize.Height));
                var shown = new Bitmap(area.Width, area.Height);
                using (var g = Graphics.FromImage(shown)) g.CopyFromScreen(area.Location, Point.Empty, area.Size);
                // The same part of the page, as drawn: the ink the screen must show.
                var part = page.Clone(new Rectangle(0, bar.Value, Math.Min(area.Width, page.Width), Math.Min(area.Height, page.Height - bar.Value)), page.PixelFormat);
                Assert.True(Ink(part) > 200, "the page's lower part has ink: " + Ink(part));
                Assert.True(Ink(shown) > Ink(part) * 9 / 10, "shown " + Ink(shown) + " of " + Ink(part));
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM sl_sd WHERE opis LIKE 'Symbol %' AND sd LIKE 'S%' AND rok IN (1987, extract(year FROM current_date)::int)");
            }
        }

        [Fact]
        public void ThePrintOptionsDialogsButtonsShowTheirTexts()
        {
            try
            {
                var printer = SymbolsReport(out var panel);
                var window = printer.Parent;
                while (!(window is MyControl)) window = window.Parent;
                var inks = new System.Collections.Generic.Dictionary<string, int>();
                using (var timer = new Timer { Interval = 100 })
                {
                    timer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && f.Text == "Parametry drukowania");
                        if (dialog == null) return;
                        timer.Stop();
                        var buttons = dialog.Controls[0].Controls.OfType<Button>().ToList();
                        foreach (var button in buttons)
                        {
                            var face = new Bitmap(button.Width, button.Height);
                            button.DrawToBitmap(face, new Rectangle(0, 0, button.Width, button.Height));
                            inks[button.Text] = Enumerable.Range(4, button.Width - 8).Sum(x => Enumerable.Range(4, button.Height - 8).Count(y => face.GetPixel(x, y).GetBrightness() < 0.4f));
                        }
                        buttons.Single(b => b.Text == "&Anuluj").PerformClick();
                    };
                    timer.Start();
                    // Called as Saving calls it: EdenPanels.Click's own timer would close the dialog when it ticks first.
                    var item = (IEdenClickable)EdenPanels.FindItem(window, "TBRAPOPCJE");
                    typeof(EdenControlsEventMethods).GetMethod(item.ClickFun, new[] { typeof(object), typeof(string) }).Invoke(null, new object[] { item, item.ClickPar });
                }
                Assert.Equal(new[] { "&Anuluj", "&OK", "&Ustawienia drukarki" }, inks.Keys.OrderBy(k => k).ToArray());
                Assert.True(inks.Values.All(ink => ink > 20), string.Join(", ", inks));
                panel.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM sl_sd WHERE opis LIKE 'Symbol %' AND sd LIKE 'S%' AND rok IN (1987, extract(year FROM current_date)::int)");
            }
        }
    }
}
