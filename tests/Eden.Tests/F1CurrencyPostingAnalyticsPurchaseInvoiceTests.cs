/*
 * Each test logs in, seeds rows with direct SQL, drives a panel through its tool-strip items and
 * then checks what was saved by reading it back with EdenHost.Scalar, or checks the printed lines.
 * Add is the shared entry path: it clicks add, types the cell pairs, clicks save and fails on any
 * dialog raised between those clicks. Panels opened with year, month and books parameters pass
 * those values to the records they create, and the assertions compare against them. Forms are
 * disposed in finally blocks so that a failed assertion does not leave a window open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// F1 as a new user enters it: a currency posting of a ledger document (KR01DEK), the accounts' analytics in PLN and in
    /// currencies (ANALKONTZL, ANALWAL) from their panels' items, the year's first analytic (KA02) and a purchase invoice
    /// (ZR01) of a register added in ZA01, with its line (ZAR01SPEC).
    /// </summary>
    [Collection("Eden")]
    public class F1CurrencyPostingAnalyticsPurchaseInvoiceTests
    {
        /// <summary>
        /// Every recorded dialog text is joined with " | " and used as the assertion message, so a
        /// failure shows each message the program raised.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>
        /// Spooler pages are sorted by key and their lines flattened into one list, so a search
        /// covers the whole printout; pages keyed 2 and 1 give page 1's lines first, then page 2's.
        /// </summary>
        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        /// <summary>
        /// Dodaj, the cells given in pairs typed and left (their column rules run), Zapisz, from the panel's own tool strip
        /// (the tabs below ZR01 have strips of their own), with the panel's form active as the commands want it; no message shown.
        /// </summary>
        private static void Add(MyControlPanel panel, params object[] values)
        {
            // The commands run against the active window, and finally resets it to IntPtr.Zero
            // even when an assertion throws, so later tests do not inherit this form.
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            // Grid may be null, in which case ?. skips the focus step.
            panel.Grid?.Focus();
            try
            {
                // The dialog list is cleared first so the final count reflects only messages
                // raised by this add and save.
                EdenHost.Dialogs.Clear();
                EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, "TBSTDADD"));
                // If the add click did not open a new record, the assertion fails and shows
                // whatever dialogs explain why.
                Assert.True(panel.ControlPanelController.IsNew, Dialogs());
                // The controller is pointed at its last row, Count - 1, so the cell changes below
                // apply there; with 5 rows that is position 4.
                panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
                // Values are read as pairs: even indexes are column names, odd indexes are values.
                // An odd count throws IndexOutOfRangeException on values[i + 1], and a name that
                // is not a string throws InvalidCastException.
                for (var i = 0; i < values.Length; i += 2)
                    EdenPanels.ChangeCell(panel, (string)values[i], values[i + 1]);
                EdenPanels.ClickItem((IEdenClickable)BankRenmeVexBankRoutinesTests.ToolItem(panel, "TBSTDSAVE"));
                // IsEdit being false after the save click shows the record left edit mode, meaning
                // the save was accepted.
                Assert.False(panel.ControlPanelController.IsEdit, Dialogs());
                // A message raised by a column rule or by the save itself counts as a failure
                // here.
                Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            }
            finally
            {
                // The active window is reset to IntPtr.Zero.
                PanelAddTests.SetActiveWindow(IntPtr.Zero);
            }
        }

        [Fact]
        public void ACurrencyPostingPassesItsRuleWithItsTableNumberAndKeepsItsCurrencyAmount()
        {
            // The first account is the currency one (walutowe true); 201 is not, and that
            // difference matters to the expected postings below.
            F1AlgorTests.LogIn();
            var eur = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw) VALUES ('E81')");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, walutowe, poza_bil) VALUES (2081, 1, '132', 'Rachunek walutowy 81', true, false), " +
                "(2081, 1, '201', 'Rozrachunki 81', false, false)");
            // The document symbol is created for the same year and books as the document that
            // refers to it through id_sl_sd.
            var symbol = F1AlgorTests.Id("INSERT INTO sl_sd (rok, ksiegi, sd, opis, rej_vat) VALUES (2081, 1, 'PK81', 'Symbol 81', 'T')");
            // The document carries status 2 and March 2081 as both its period and calendar month.
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, ksiegi, mc, rok_kal, mc_kal, id_sl_sd, d_dowodu, nr_dowodu, opis, status) " +
                "VALUES (2081, 1, 3, 2081, 3, :s, '2081-03-05', 'PK81/1', 'Wpłata EUR', 2)", "s", symbol);
            // The panel parameters match the document's period and books, so SelectRow can find
            // the document by id.
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01", ":rok", (short)2081, ":mc", (short)3, ":rokKal", (short)2081, ":mcKal", (short)3, ":ksiegi", (short)1);
            try
            {
                EdenPanels.SelectRow(documents, "id", document);
                EdenPanels.Click(documents, "F1KR01DEK");
                // Pending window messages run here so the tab opened by the click exists before
                // FindBottomControl searches it.
                Application.DoEvents();
                var postings = (MyControlPanel)DalvofenBuilder.FindBottomControl(documents.MyForm.TabControl.SelectedTab, "KR01DEK");
                // Wn 132 (a currency account) / Ma 201, 430.00 PLN: EUR picked, the rate's date, table 1 and rate 4.30 typed, 100 EUR.
                Add(postings, "konto_wn", "132", "konto_ma", "201", "kwota", 430m, "id_ks_waluta", eur,
                    "data_kurs", new DateTime(2081, 3, 4), "nr_tabeli", "1", "kurs", 4.30m, "kwotaw", 100m);
                // Both sides, ordered by opera, carry E81, table 1, the rate shown to four
                // decimals and 100.00, including account 201, which is not a currency account.
                Assert.Equal("1:132:E81:1:4.3000:100.00 2:201:E81:1:4.3000:100.00", EdenHost.Scalar(
                    "SELECT string_agg(d.opera || ':' || d.konto || ':' || w.symbw || ':' || d.nr_tabeli || ':' || d.kurs || ':' || d.kwotaw, ' ' ORDER BY d.opera) " +
                    "FROM ks_dekret d JOIN ks_waluta w ON w.id = d.id_ks_waluta WHERE d.id_ks_velsavik = :d", "d", document));
            }
            finally
            {
                // The form is disposed in finally, which also releases the posting tab opened
                // inside it.
                documents.MyForm.Dispose();
            }
        }

        [Fact]
        public void TheAccountsAnalyticsInPlnAndInCurrenciesPrintTheirPagesTotals()
        {
            F1AlgorTests.LogIn();
            var eur = F1AlgorTests.Id("INSERT INTO ks_waluta (symbw) VALUES ('E82')");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis, walutowe, poza_bil) VALUES (2082, 1, '132', 'Rachunek walutowy 82', true, false), " +
                "(2082, 1, '201', 'Rozrachunki 82', false, false)");
            // Two posting lines are seeded directly: 132 with the EUR rate and amount, 201 with
            // its currency fields NULL, both in document PK/1 of March 2082.
            EdenHost.Execute("INSERT INTO ks_dekret (rok, ksiegi, mc, rok_kal, mc_kal, konto, sd, ndowo, lporz, d_dowodu, nr_dowodu, opera, kwota, id_ks_waluta, nr_tabeli, kurs, kwotaw) VALUES " +
                "(2082, 1, 3, 2082, 3, '132', 'PK', 1, 1, '2082-03-05', 'PK/1', 1, 430.00, :w, 1, 4.30, 100.00), " +
                "(2082, 1, 3, 2082, 3, '201', 'PK', 1, 2, '2082-03-05', 'PK/1', 2, 430.00, NULL, NULL, NULL, NULL)", "w", eur);
            // The account is linked to the currency under a name.
            EdenHost.Execute("INSERT INTO ks_zszw (rok, ksiegi, konto, id_ks_waluta, nazwa) VALUES (2082, 1, '132', :w, 'Rachunek EUR')", "w", eur);
            // Every year key is 2082, every month key 3 and both books keys 1, so both reports
            // cover only the March 2082 rows seeded above.
            var period = new Dictionary<string, object>
            {
                ["roka"] = 2082, ["rokb"] = 2082, ["mca"] = 3, ["mcb"] = 3, ["ksiegia"] = 1, ["ksiegib"] = 1,
                ["rokKala"] = 2082, ["mcKala"] = 3, ["rokKalb"] = 2082, ["mcKalb"] = 3,
            };

            // "Analityka kont (ZL)" on the turnover statement: its page's totals added into the running ones.
            var zl = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZ", "F1ZSZ"), "F1RANALKONTZL", false, period);
            // A report that raises any message fails here and shows the message text.
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            var lines = AllLines(zl);
            // Only the leading fields of the page-total line are compared; the amounts that follow
            // them are not checked.
            Assert.Contains(lines, l => l.StartsWith("ANALKONTZL;p05;;;;;;razem strona;"));
            Assert.Contains(lines, l => l.StartsWith("ANALKONTZL;p04;Koniec raportu;;;;;razem narast.;"));
            // The first report's form is closed before the second panel is opened.
            zl.MyForm.Dispose();

            // "Analityka kont walutowa" on the currency turnover statement reads the account's name kept there.
            EdenHost.Dialogs.Clear();
            var wal = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1ZSZW", "F1ZSZW"), "F1RANALWAL", false, period);
            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs());
            // The expected prefix also contains the colour field, so that field must match
            // exactly.
            Assert.Contains(AllLines(wal), l => l.StartsWith("ANALWAL;p04;Koniec raportu;;;;#99ccff;razem narast.;"));
            wal.MyForm.Dispose();
        }

        [Fact]
        public void Ka02OffersTheModulesYearAndBooksForTheFirstAnalytic()
        {
            F1AlgorTests.LogIn();
            // A fresh database: no year's analytics kept (those of other tests set aside until the end).
            var kept = EdenHost.Scalar("SELECT coalesce(string_agg(id || ':' || rok, ','), '') FROM sl_anal WHERE rok IS NOT NULL");
            EdenHost.Execute("UPDATE sl_anal SET rok = NULL WHERE rok IS NOT NULL");
            // The panel is opened for year 2083 and books 1, a year no other analytic carries.
            var panel = F1AlgorTests.OpenPanel("MMF1KA02", "KA02", ":rok", (short)2083, ":ksiegi", (short)1);
            try
            {
                var year = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KA02_rok");
                var books = (ToolStripComboBox)BankRenmeVexBankRoutinesTests.ToolItem(panel, "KA02_ksiegi");
                // The tool-strip combos offer exactly one year and one books value; each item's
                // text is read through GetItemText, as the combo displays it.
                Assert.Equal(new[] { "2083" }, year.ComboBox.Items.Cast<object>().Select(i => year.ComboBox.GetItemText(i)));
                Assert.Equal(new[] { "1" }, books.ComboBox.Items.Cast<object>().Select(i => books.ComboBox.GetItemText(i)));

                Add(panel, "analityka", "T83", "opis", "Wydziały 83", "ilosc", (short)2);
                // The new analytic's year and books are never typed in, so they must come from the
                // combos: 2083 and 1.
                Assert.Equal("2083 1", EdenHost.Scalar("SELECT rok || ' ' || ksiegi FROM sl_anal WHERE analityka = 'T83'"));
            }
            finally
            {
                panel.MyForm.Dispose();
                EdenHost.Execute("DELETE FROM sl_anal WHERE analityka = 'T83'");
                // The kept string is split on ',' and then on ':' into id and rok; for example,
                // "7:2020,9:2021" gives row 7 the year 2020 and row 9 the year 2021. An empty
                // string yields an empty array, so no row is updated.
                EdenHost.Execute("UPDATE sl_anal a SET rok = k.rok FROM (SELECT split_part(p, ':', 1)::bigint AS id, split_part(p, ':', 2)::smallint AS rok " +
                    "FROM unnest(string_to_array(:k, ',')) p) k WHERE a.id = k.id", "k", kept);
            }
        }

        [Fact]
        public void APurchaseInvoiceTakesTheModulesPeriodAndNextNumberAndItsLineIsSavedOnANewRegister()
        {
            F1AlgorTests.LogIn();
            var registers = F1AlgorTests.OpenPanel("MMF1ZA01", "ZA01");
            // The register is added without touching its flags.
            Add(registers, "rejestr", "ZAK84", "nazwa", "Zakupy 84", "sd", "FZ");
            registers.MyForm.Dispose();
            var register = EdenHost.Scalar("SELECT id FROM ks_rejestry WHERE rejestr = 'ZAK84'");
            // Both flags read false on the new register; its walutowe flag is what the invoice
            // line's save rule depends on.
            Assert.Equal("false false", EdenHost.Scalar("SELECT walutowe || ' ' || auto_open_spec FROM ks_rejestry WHERE id = :r", "r", register));

            // The invoice panel is opened for May 2084, books 1.
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01", ":rok", (short)2084, ":mc", (short)5, ":rokKal", (short)2084, ":mcKal", (short)5, ":ksiegi", (short)1);
            try
            {
                // This reads the next number before the add: the highest lp_fak of 2084 plus one,
                // or 1 when there is none. With a current maximum of 3, the invoice should get 4.
                var next = Convert.ToInt32(EdenHost.Scalar("SELECT coalesce(max(lp_fak), 0) + 1 FROM ks_faz WHERE rok_fak = 2084"));
                Add(invoices, "id_ks_rejestry", register, "nr_dowodu", "FZ/1/2084", "d_dowodu", new DateTime(2084, 5, 6),
                    "k_netto", 100m, "k_vat", 23m, "kwota", 123m);
                var invoice = EdenHost.Scalar("SELECT id FROM ks_faz WHERE nr_dowodu = 'FZ/1/2084'");
                // The period and books come from the panel parameters, not from typed cells;
                // lp_fak must equal the number computed before the save.
                Assert.Equal("2084 5 2084 5 1 2084 " + next, EdenHost.Scalar(
                    "SELECT rok || ' ' || mc || ' ' || rok_kal || ' ' || mc_kal || ' ' || ksiegi || ' ' || rok_fak || ' ' || lp_fak FROM ks_faz WHERE id = :f", "f", invoice));

                // Its line Wn 401 / Ma 202: the save rule reads the register's currency flag.
                EdenPanels.SelectRow(invoices, "id", invoice);
                EdenPanels.Click(invoices, "F1ZR01POZ");
                // Pending window messages run here so the line tab exists before it is looked up.
                Application.DoEvents();
                var lines = (MyControlPanel)DalvofenBuilder.FindBottomControl(invoices.MyForm.TabControl.SelectedTab, "ZAR01SPEC");
                Add(lines, "opis", "Materiały", "konto_wn", "401", "konto_ma", "202", "k_netto", 100m, "k_vat", 23m);
                // The line's kwota is never typed; 123.00 is 100 net plus 23 VAT. Its year and
                // books match the invoice's.
                Assert.Equal("401 202 123.00 2084 1", EdenHost.Scalar(
                    "SELECT konto_wn || ' ' || konto_ma || ' ' || kwota || ' ' || rok || ' ' || ksiegi FROM ks_faz_poz WHERE id_ks_faz = :f", "f", invoice));
            }
            finally
            {
                invoices.MyForm.Dispose();
            }
        }
    }
}
