/*
 * Drives the repair order panels NN01 and NN04 against rows inserted straight into the database.
 * Order builds a repair register tied to a warehouse register, a customer with its contact row,
 * and then the order. Open logs in, opens the NN01 tab, makes the order current and clears the
 * dialog log. Each test then clicks a toolbar item, or repeats a grid cell edit as BeginEdit,
 * SetCellValue and RunAlgorCv(3, column) inside WithAnswers. It checks the dialogs, cell values,
 * database rows, the spreadsheet written or the print spooler.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>The repair orders' own rules, column scripts, buttons and prints (parts 009 and 018), run on the shipped NN01 panel.</summary>
    [Collection("Eden")]
    public class N1RepairOrderTests
    {
        /// <summary>A repair order of register ZR (its warehouse register MGR) for customer 5250000001, from 1 to 4 December 2026.</summary>
        private static long Order(string nr, object sprzedaz)
        {
            EdenHost.Connect();
            // Module rows F1, M1 and N1 are inserted only where missing, so calling Order twice in
            // one test adds no duplicate module rows.
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal, rok, mc) SELECT m, 2026, 3, 2026, 3 FROM unnest(ARRAY['F1', 'M1', 'N1']) m WHERE NOT EXISTS (SELECT 1 FROM iksys.moduly WHERE modul = m)");
            var mg = N1ReportTests.Id("INSERT INTO mg_rejestry (rejestr) VALUES ('MGR')");
            var rejestr = N1ReportTests.Id("INSERT INTO na_zlec_rejestry (rejestr, nazwa, id_mg_rejestry) VALUES ('ZR', 'Naprawy', :mg)", "mg", mg);
            var kontr = N1ReportTests.Id("INSERT INTO kontr (nip, nazwa1, ulica, kod, miejsce) VALUES ('5250000001', 'Transbud', 'Polna 1', '00-001', 'Warszawa')");
            var kp = N1ReportTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", kontr);
            // Every order gets number 31, the dates 1 to 4 December 2026 and the same make, driver
            // and VIN. Callers vary only the registration number and the id_mg_sprzedaz link,
            // which is DBNull for an order without an invoice.
            return N1ReportTests.Id("INSERT INTO na_zlec_naprawy (id_na_zlec_rejestry, numer, data, d_od, d_do, id_kontr_perso, id_mg_sprzedaz, nr_rejestracyjny, marka, kierowca, vin) " +
                "VALUES (:r, 31, '2026-12-01', '2026-12-01', '2026-12-04', :kp, :s, :nr, 'Jelcz', 'Adam Lis', 'VIN31')", "r", rejestr, "kp", kp, "s", sprzedaz, "nr", nr);
        }

        /// <summary>Asserts that a dialog said the text.</summary>
        private static void Said(string text) => Assert.True(EdenHost.Dialogs.Exists(d => d.Contains(text)), string.Join(" | ", EdenHost.Dialogs));

        /// <summary>
        /// The dialog log is cleared after the row is selected, so messages from logging in or
        /// opening the tab cannot satisfy a later Said or an empty-dialog check.
        /// </summary>
        private static MyControlPanel Open(long id)
        {
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN01", "NN01");
            EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void Nn01RefusesToDeleteAnOrderWithASalesInvoice()
        {
            EdenHost.Connect();
            var faktura = N1ReportTests.Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (7)");
            var id = Order("WA 1001", faktura);
            var panel = Open(id);

            // The panel's delete asks its routine 11 first (ControlPanelController.CanDelete).
            EdenPanels.Click(panel, "TBSTDDELETE", "OK", "Yes");

            Said("Po wystawieniu faktury sprzedaży nie można kasować!");
            // Besides the message, a count of 1 shows the order still exists after the OK and Yes
            // answers given to the dialogs.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM na_zlec_naprawy WHERE id = :id", "id", id)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void NatelefonWritesThePhoneNumbersOfTheOrdersOnceEachToTelefonyXls()
        {
            var id = Order("WA 2001", DBNull.Value);
            // The same number appears in uwagi with spaces and in kontakt without them, and
            // kontakt adds a second number with a country code and dashes. The assertions expect
            // 601234577 exactly once and +4822-555-12-34 with only its space removed.
            EdenHost.Execute("UPDATE na_zlec_naprawy SET uwagi = 'Dzwonić: 601 234 577 po 16', kontakt = 'tel. 601234577, biuro +48 22-555-12-34' WHERE id = :id", "id", id);
            var panel = Open(id);
            var file = System.IO.Path.GetFullPath("telefony.xls");
            // The file is resolved against the current directory and deleted first, so the
            // existence check can pass only on a file this click wrote.
            System.IO.File.Delete(file);
            // The thread culture is saved before the click and set back after it, so later tests
            // start from the culture this one started with, whatever the click changed.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;

            EdenPanels.Click(panel, "TBNN01NATELEFON", "Yes");

            System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            Assert.True(System.IO.File.Exists(file), string.Join(" | ", EdenHost.Dialogs));
            // The workbook is opened from a copy of the file's bytes in memory, which leaves the
            // file free for the Delete at the end.
            var sheet = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Open(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file))).Worksheets[0];
            // Reads column 1 from row 2 to the last used row. With LastRow 3, Range(2, 2) yields
            // rows 2 and 3, and row 1 is left out.
            var numbers = Enumerable.Range(2, sheet.UsedRange.LastRow - 1).Select(r => Convert.ToString(sheet.GetValueRowCol(r, 1))).ToList();
            // Spaces dropped, a number written twice listed once.
            Assert.Single(numbers, n => n == "601234577");
            Assert.Contains("+4822-555-12-34", numbers);
            panel.MyForm.Dispose();
            System.IO.File.Delete(file);
        }

        [Fact]
        public void Nn01NrRejestracyjnyFillsTheOrderFromTheVehiclesLatestOrder()
        {
            var dawne = Order("WA 2002", DBNull.Value);
            // The earlier order carries the VIN and contact that the new order is expected to take
            // on through its registration number.
            EdenHost.Execute("UPDATE na_zlec_naprawy SET vin = 'VIN2002', kontakt = 'tel. 600100200' WHERE id = :id", "id", dawne);
            var nowe = Order("WA 2003", DBNull.Value);
            var panel = Open(nowe);

            // As the grid does when the number's cell is left changed (MyGridDataBoundGrid: routine 3 of its column script).
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                panel.ControlPanelController.SetCellValue("nr_rejestracyjny", "WA 2002");
                // The driver is blanked first, so its assertion passes only if the script writes
                // it back from the earlier order.
                panel.ControlPanelController.SetCellValue("kierowca", "");
                panel.ControlPanelController.RunAlgorCv(3, "nr_rejestracyjny");
                return true;
            });

            Assert.Equal("Adam Lis", panel.ControlPanelController.GetCellValue("kierowca"));
            Assert.Equal("VIN2002", panel.ControlPanelController.GetCellValue("vin"));
            Assert.Equal("tel. 600100200", panel.ControlPanelController.GetCellValue("kontakt"));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void NaprawazleckasujfRemovesTheOrdersInvoiceUnlessAReceiptWasPrinted()
        {
            EdenHost.Connect();
            var faktura = N1ReportTests.Id("INSERT INTO mg_sprzedaz (nr_faktury, rok_kal, mc_kal) VALUES (41, 2026, 12)");
            // The invoice gets an mg_velsavik row. The count query below joins both ways, so it
            // reaches 0 only if the invoice and that row are both gone.
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_sprzedaz) VALUES (:s)", "s", faktura);
            var id = Order("WA 3001", faktura);
            var panel = Open(id);

            EdenPanels.Click(panel, "TBNN01KASUJF", "Yes");

            Said("Czy usunąć fakturę sprzedaży wystawioną do zlecenia nr 31?");
            // Once the invoice is removed, id_mg_sprzedaz is null and the order keeps the number
            // 41 in nr_faktury, so coalesce yields '41'. A link left in place would yield the
            // invoice id instead.
            Assert.Equal("41", EdenHost.Scalar("SELECT coalesce(id_mg_sprzedaz::text, nr_faktury) FROM na_zlec_naprawy WHERE id = :id", "id", id));
            Assert.Equal(0L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM mg_sprzedaz s FULL JOIN mg_velsavik v ON v.id_mg_sprzedaz = s.id WHERE :s IN (s.id, v.id_mg_sprzedaz)", "s", faktura)));
            panel.MyForm.Dispose();

            // Second case: the invoice has a receipt number. The extra OK answers the refusal
            // message, and the order must keep its link to this invoice.
            var paragon = N1ReportTests.Id("INSERT INTO mg_sprzedaz (nr_faktury, nr_paragonu, rok_kal, mc_kal) VALUES (42, 5, 2026, 12)");
            var drugie = Order("WA 3002", paragon);
            panel = Open(drugie);

            EdenPanels.Click(panel, "TBNN01KASUJF", "Yes", "OK");

            Said("Po wystawieniu paragonu nie można usuwać faktury.");
            Assert.Equal(paragon, Convert.ToInt64(EdenHost.Scalar("SELECT id_mg_sprzedaz FROM na_zlec_naprawy WHERE id = :id", "id", drugie)));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Nn01dru3PrintsTheWorkCardTwiceTheSecondWithoutTheCustomer()
        {
            var id = Order("WA 4001", DBNull.Value);

            var printer = EdenPanels.RunReportItem(Open(id), "TBNN01NN01DRU3", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Spooler is keyed by page: page 1 is the first copy of the work card and page 2 the
            // second.
            var pierwsza = printer.myImage.Spooler[1];
            var druga = printer.myImage.Spooler[2];
            Assert.Contains(pierwsza, l => l.StartsWith("NN01DRU3;STR;NR ZR/MGR/31 z dnia 01.12.2026 r.;"));
            Assert.Contains("NN01DRU3;s01;;;;;;;Dane klienta:;", pierwsza);
            Assert.Contains("NN01DRU3;s01;;Marka pojazdu:;Jelcz;Mechanik prowadzący:;;;5250000001;", pierwsza);
            Assert.Contains(druga, l => l.StartsWith("NN01DRU3;STR;NR ZR/MGR/31 z dnia 01.12.2026 r.;"));
            // On page 2 the field that held the customer's tax number 5250000001 on page 1 is
            // empty.
            Assert.Contains("NN01DRU3;s01;;Marka pojazdu:;Jelcz;Mechanik prowadzący:;;;;", druga);
            printer.MyForm.Dispose();
        }
        [Fact]
        public void Nn01czesciRefusesToAddPartsToAnInvoicedOrder()
        {
            EdenHost.Connect();
            var faktura = N1ReportTests.Id("INSERT INTO mg_sprzedaz (nr_faktury) VALUES (8)");
            var id = Order("WA 5001", faktura);
            var master = Open(id);
            EdenPanels.Click(master, "TBNN01NN01CZESCI");
            // The master's NN01CZESCI button puts the parts panel among its SpecChildPanel
            // controls, where it is found by name. The dialog log is cleared afterwards, so only
            // the add's message is checked.
            var czesci = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NN01CZESCI");
            EdenHost.Dialogs.Clear();

            EdenPanels.Click(czesci, "TBSTDADD", "OK");

            Said("Po wystawieniu faktury sprzedaży nie można dodawać!");
            // IsEdit staying false shows the add was refused and no new line was opened for
            // editing.
            Assert.False(czesci.ControlPanelController.IsEdit);
            master.MyForm.Dispose();
        }

        [Fact]
        public void Nn01czesciCenaFakTakesTheRegistersMarginByThePricesThreshold()
        {
            var id = Order("WA 6001", DBNull.Value);
            // Threshold 100 with margins 20 and 10. A price of 100 must give marza 20 and 150 must
            // give 10, so a price equal to the threshold takes marza_material.
            EdenHost.Execute("UPDATE na_zlec_rejestry SET marza_prog = 100, marza_material = 20, marza_material2 = 10 WHERE id = (SELECT id_na_zlec_rejestry FROM na_zlec_naprawy WHERE id = :id)", "id", id);
            var tania = N1ReportTests.Id("INSERT INTO na_zlec_materialy (id_na_zlec_naprawy, nazwa, ilosc) VALUES (:z, 'Uszczelka', 1)", "z", id);
            var droga = N1ReportTests.Id("INSERT INTO na_zlec_materialy (id_na_zlec_naprawy, nazwa, ilosc) VALUES (:z, 'Sprzęgło', 1)", "z", id);
            var master = Open(id);
            EdenPanels.Click(master, "TBNN01NN01CZESCI");
            var czesci = master.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "NN01CZESCI");

            // As the grid does when the invoiced price's cell is left changed: routine 3 of its column script.
            foreach (var (line, cena) in new[] { (tania, 100m), (droga, 150m) })
            {
                EdenPanels.SelectRow(czesci, "id", line);
                EdenPanels.WithAnswers(() =>
                {
                    czesci.ControlPanelController.BeginEdit();
                    czesci.ControlPanelController.SetCellValue("cena_fak", cena);
                    czesci.ControlPanelController.RunAlgorCv(3, "cena_fak");
                    return true;
                });
                Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
                Assert.Equal(cena == 100m ? 20m : 10m, Convert.ToDecimal(czesci.ControlPanelController.GetCellValue("marza")));
                // The edit is cancelled before the next row is selected, so neither price is
                // saved.
                EdenPanels.WithAnswers(() => { czesci.ControlPanelController.CancelEdit(); return true; });
            }
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            master.MyForm.Dispose();
        }
        [Fact]
        public void Nn04NrRejestracyjnyFillsTheOrderFromTheVehiclesLatestOrder()
        {
            var dawne = Order("WA 7001", DBNull.Value);
            // The same fill-in checked on NN04, here carrying rok_produkcji. The panel is opened
            // directly, because Open only opens NN01.
            EdenHost.Execute("UPDATE na_zlec_naprawy SET vin = 'VIN7001', rok_produkcji = 2011 WHERE id = :id", "id", dawne);
            var nowe = Order("WA 7002", DBNull.Value);
            N1ReportTests.LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NN04", "NN04");
            EdenPanels.SelectRow(panel, "id", nowe);
            EdenHost.Dialogs.Clear();

            // As the grid does when the number's cell is left changed: routine 3 of its column script.
            EdenPanels.WithAnswers(() =>
            {
                panel.ControlPanelController.BeginEdit();
                panel.ControlPanelController.SetCellValue("nr_rejestracyjny", "WA 7001");
                panel.ControlPanelController.RunAlgorCv(3, "nr_rejestracyjny");
                return true;
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("VIN7001", panel.ControlPanelController.GetCellValue("vin"));
            Assert.Equal(2011, Convert.ToInt32(panel.ControlPanelController.GetCellValue("rok_produkcji")));
            panel.MyForm.Dispose();
        }
    }
}
