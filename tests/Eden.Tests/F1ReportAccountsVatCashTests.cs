using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's finance reports (ledger, VAT, cost, currency, settlements), run as MyPrinter runs them.</summary>
    [Collection("Eden")]
    public class F1ReportAccountsVatCashTests
    {
        private static void LogIn(string login) => EdenHost.LogInNewUser(login, "Felicja Księgowa", "Ksi#2026mF1", "Firma Księgowa", "Kielce", "FKS", 1);

        private static List<string> AllLines(MyPrinter printer) => printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        private static object Sd(string sd) => EdenHost.Scalar("INSERT INTO sl_sd (sd) VALUES (:sd) RETURNING id", "sd", sd);

        [Fact]
        public void KontasprTotalsTheMonthsSalesAccountsByRegisterAndAccount()
        {
            LogIn("edenkontaf1");
            EdenHost.Execute("INSERT INTO ks_plan_kont (rok, ksiegi, konto, opis) VALUES (2031, 0, '700', 'Sprzedaż produktów')");
            var fs = Sd("FS");
            var pa = Sd("PA");
            // Debit (opera 1) and credit (2) on 700 from two registers, a storno (4) lowering the
            // credit, and what the report leaves out: a 401 account and another month.
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_sl_sd, ndowo, nr_dowodu, rok, ksiegi, rok_kal, mc_kal, konto, opera, kwota) VALUES " +
                "(:fs, 1, 'FS/1', 2031, 0, 2031, 5, '700-1', 2, 1000.00), (:fs, 2, 'FS/2', 2031, 0, 2031, 5, '700-2', 2, 500.00), " +
                "(:fs, 3, 'FS/3', 2031, 0, 2031, 5, '700-1', 4, 100.00), (:pa, 1, 'PA/1', 2031, 0, 2031, 5, '700-1', 1, 40.00), " +
                "(:fs, 4, 'FS/4', 2031, 0, 2031, 5, '401', 1, 70.00), (:fs, 5, 'FS/5', 2031, 0, 2031, 6, '700-1', 2, 900.00)",
                "fs", fs, "pa", pa);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1DEKRET", "F1DEKRET"), "F1KONTASPR", false, new Dictionary<string, object> { ["arok"] = 2031, ["amc"] = 5, ["druk_anal"] = true });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains(lines, l => l.StartsWith("KONTASPR;STR;Konta 7xx z rejestrów sprzedaży;"));
            // Each posting (Wn by opera 1, Ma by 2, a storno 4 as a negative Ma; in no set order
            // within its account and register), a subtotal per account and register, per
            // account (700) and the whole.
            var rows = lines.Where(l => l.StartsWith("KONTASPR;p0")).Select(l => l.Substring(9)).ToList();
            Assert.Equal(new[] { "p01", "p01", "p01", "p02", "p01", "p02", "p03", "p04" }, rows.Select(l => l.Substring(0, 3)));
            Assert.Equal(new[] { "p01;700-1;FS;1;FS/1;;1000.00;", "p01;700-1;FS;3;FS/3;;-100.00;", "p01;700-1;PA;1;PA/1;40.00;;", "p01;700-2;FS;2;FS/2;;500.00;" },
                rows.Where(l => l.StartsWith("p01")).OrderBy(l => l, StringComparer.Ordinal));
            Assert.Equal(new[] { "0;1400.00;", "40.00;0;", "40.00;1400.00;", "40.00;1400.00;" },
                rows.Where(l => !l.StartsWith("p01")).Select(l => string.Join(";", l.Split(';').Skip(5))));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Vat710DrawsTheDeclarationsPositionsOnTheFormsPages()
        {
            LogIn("edenvat7f1");
            var dek = EdenHost.Scalar("INSERT INTO ks_vat7_dek (wersja) VALUES (10) RETURNING id");
            var vat7 = EdenHost.Scalar("INSERT INTO ks_vat7 (wersja, status) VALUES (10, 'N') RETURNING id");
            // An amount (its last filed value wartosc_pop wins), a yes/no box, a yes-or-no pair
            // answered no (moved right by x_przes) and a text.
            EdenHost.Execute(
                "INSERT INTO ks_vat7_dek_poz (id_ks_vat7_dek, pozyc, strona, fontname, fontsize, fontstyle, x, y, wyrownanie, format, rodzaj_danych, x_przes) VALUES " +
                "(:d, 10, 1, 'Arial', 9, 0, 150, 80, 1, '### ##0.00', NULL, 0), (:d, 20, 1, NULL, NULL, NULL, 20, 90, NULL, '', 'BOOL', 0), " +
                "(:d, 30, 1, 'Arial', 9, 1, 40, 100, 0, '', 'TAKNIE', 25), (:d, 40, 1, 'Arial', 8, 0, 30, 50, 0, '', 'TEKST', 0)", "d", dek);
            EdenHost.Execute(
                "INSERT INTO ks_vat7_poz (id_ks_vat7, pozyc, wartosc, wartosc_pop) VALUES " +
                "(:v, 10, '1000', '1234.5'), (:v, 20, '1', NULL), (:v, 30, '0', NULL), (:v, 40, 'Jan Kowalski', NULL)", "v", vat7);

            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");
            EdenPanels.SelectRow(panel, "id", vat7);

            var printer = EdenPanels.RunReportItem(panel, "F1VAT710", false);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The form's background, then each position at its place: the amount in its format, the
            // box marked, the no-answer moved right by 25, the default font where none is set.
            Assert.Equal(new[]
            {
                "VAT710;EMF;0;0;210;297;vat;",
                "VAT710;STR;1 234.50;Arial;9;0;0;0;0;150.00;80.00;0;1;",
                "VAT710;STR;X;ARIAL;12;0;0;0;0;20.00;90.00;0;0;",
                "VAT710;STR;X;Arial;9;1;0;0;0;65.00;100.00;0;0;",
                "VAT710;STR;Jan Kowalski;Arial;8;0;0;0;0;30.00;50.00;0;0;",
            }, AllLines(printer));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void RapkasowyallListsTheMonthsCashEntriesOfAllDesksByDateWithTheirTurnoverInsideThePage()
        {
            LogIn("edenkasaf1");
            var k1 = EdenHost.Scalar("INSERT INTO sl_kasa (kods) VALUES ('K1') RETURNING id");
            var k2 = EdenHost.Scalar("INSERT INTO sl_kasa (kods) VALUES ('K2') RETURNING id");
            var r1 = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal) VALUES (:k, 3, 2031, 3) RETURNING id", "k", k1);
            var r2 = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal) VALUES (:k, 5, 2031, 3) RETURNING id", "k", k2);
            var r3 = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal) VALUES (:k, 4, 2031, 4) RETURNING id", "k", k1);
            var kp = Sd("KP");
            var kw = Sd("KW");
            var kontr = EdenHost.Scalar("INSERT INTO kontr (skrot) VALUES ('Hurtex') RETURNING id");
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k) RETURNING id", "k", kontr);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Nowak', 'Ewa') RETURNING id");
            var pope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", perso);
            // A receipt KP from a firm and a payout KW to a person in desk K1, a payout in K2 a
            // day earlier, and an April entry the March report leaves out.
            EdenHost.Execute(
                "INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, pozyc, d_dowodu, id_sl_sd, ndowo, nr_dowodu, id_kontr_perso, opis, kwota) VALUES " +
                "(:r1, 1, 1, '2031-03-02', :kp, 7, 'KP/7', :kope, 'wpłata za fakturę', 500.00), " +
                "(:r1, 2, 1, '2031-03-02', :kw, 8, 'KW/8', :pope, 'zaliczka', 120.00), " +
                "(:r2, 1, 1, '2031-03-01', :kw, 3, 'KW/3', NULL, 'znaczki', 15.50), " +
                "(:r3, 1, 1, '2031-04-01', :kp, 9, 'KP/9', NULL, 'kwiecień', 99.00)",
                "r1", r1, "r2", r2, "r3", r3, "kp", kp, "kw", kw, "kope", kope, "pope", pope);

            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1KR04", "KR04"), "F1RAPKASOWYALL", false, new Dictionary<string, object> { ["rokKala"] = 2031, ["mcKala"] = 3 });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Contains("Rapkasowyall;STR;Raporty kasowe zbiorcze;Verdana;11;1;0;0;0;77.5;20;0;", lines);
            // Numbered by date and desk, the party in capitals (a person by surname), receipts
            // (KP) as income and the rest as expense, then the month's turnover.
            Assert.Equal(new[]
            {
                "Rapkasowyall;p03;1;K2;01.03.2031;KW;3;KW/3;;ZNACZKI;;0;15.50;",
                "Rapkasowyall;p03;2;K1;02.03.2031;KP;7;KP/7;HURTEX;WPŁATA ZA FAKTURĘ;;500.00;0;",
                "Rapkasowyall;p03;3;K1;02.03.2031;KW;8;KW/8;NOWAK;ZALICZKA;;0;120.00;",
                "Rapkasowyall;p05;;;;;;;;Obroty;;500.00;135.50;",
            }, lines.Where(l => l.StartsWith("Rapkasowyall;p03;") || l.StartsWith("Rapkasowyall;p05;")));
            // The page as the window's item "last page" draws it: every column, and the start and end texts, on the
            // paper's white, none of their ink left or right of it.
            System.Windows.Forms.Control window = printer;
            while (!(window is MyControl)) window = window.Parent;
            EdenPanels.Click(window, "TBRAPLAST");
            var page = (System.Drawing.Bitmap)typeof(MyPrinter).GetField("pageBmp", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(printer);
            var left = Enumerable.Range(0, page.Width).First(x => page.GetPixel(x, page.Height / 2).GetBrightness() > 0.95f);
            var right = Enumerable.Range(left, page.Width - left).First(x => page.GetPixel(x, page.Height / 2).GetBrightness() < 0.95f);
            Assert.Empty(Enumerable.Range(0, page.Height).SelectMany(y => Enumerable.Range(0, page.Width).Where(x => (x < left || x >= right) && page.GetPixel(x, y).GetBrightness() < 0.6f)
                .Select(x => x + "," + y)).Take(5));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void KontasprWithoutTheAnalyticPrintTotalsOnlyTheSelectedRegister()
        {
            LogIn("edenkontsf1");
            var fs = Sd("FS");
            var pa = Sd("PA");
            EdenHost.Execute(
                "INSERT INTO ks_dekret (id_sl_sd, ndowo, nr_dowodu, rok, ksiegi, rok_kal, mc_kal, konto, opera, kwota) VALUES " +
                "(:fs, 1, 'FS/1', 2031, 0, 2031, 7, '701', 2, 300.00), (:pa, 1, 'PA/1', 2031, 0, 2031, 7, '701', 2, 80.00), " +
                "(:pa, 2, 'PA/2', 2031, 0, 2031, 7, '701', 3, 5.00)", "fs", fs, "pa", pa);

            // The parameter form's selection (register PA) goes into the query's WHERE; the
            // postings themselves are not printed.
            var printer = EdenPanels.RunReportItem(F1AlgorTests.OpenPanel("MMF1DEKRET", "F1DEKRET"), "F1KONTASPR", false, new Dictionary<string, object>
            {
                ["arok"] = 2031, ["amc"] = 7, ["druk_anal"] = false, ["WarSelekt"] = "sd.sd = 'PA'"
            });

            var lines = AllLines(printer);
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(new[] { "p02;-5.00;80.00;", "p03;-5.00;80.00;", "p04;-5.00;80.00;" },
                lines.Where(l => l.StartsWith("KONTASPR;p0")).Select(l => l.Substring(9, 4) + string.Join(";", l.Split(';').Skip(6))));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Vat710AfterPrintingMarksTheDeclarationPrintedAndOnYesSent()
        {
            LogIn("edenvat7sf1");
            var vat7 = EdenHost.Scalar("INSERT INTO ks_vat7 (wersja, status) VALUES (11, 'N') RETURNING id");
            var panel = F1AlgorTests.OpenPanel("MMF1KA09", "KA09");
            EdenPanels.SelectRow(panel, "id", vat7);
            var printer = EdenPanels.RunReportItem(panel, "F1VAT710", false);

            // As MyPrinter does once the pages are printed: the report's AlgDruk routine, its
            // question "mark as sent?" answered Yes.
            var runtime = printer.myAlgor;
            Assert.Equal(44, (int)runtime.GetVariableValue("AlgDruk"));
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Modal).ToList())
                    {
                        EdenHost.Dialogs.Add(dialog.Text);
                        var yes = Controls(dialog).OfType<System.Windows.Forms.Button>().FirstOrDefault(b => b.Name == "YesButton");
                        if (yes != null) yes.PerformClick(); else dialog.Close();
                    }
                };
                timer.Start();
                runtime.RunAlgor("VAT710", 44);
            }

            Assert.Contains("Deklaracja VAT-7", EdenHost.Dialogs);
            Assert.Equal("W", EdenHost.Scalar("SELECT status FROM ks_vat7 WHERE id = :id", "id", vat7));
            Assert.Equal(true, EdenHost.Scalar("SELECT d_druk IS NOT NULL FROM ks_vat7 WHERE id = :id", "id", vat7));
            printer.MyForm.Dispose();
        }

        private static IEnumerable<System.Windows.Forms.Control> Controls(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                yield return control;
                foreach (var child in Controls(control)) yield return child;
            }
        }
    }
}
