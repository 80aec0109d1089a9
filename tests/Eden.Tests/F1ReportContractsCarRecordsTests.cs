/*
 * Runs shipped report items against rows inserted straight into the database and checks the lines
 * each report spools. Each test inserts its data, opens the panel the item belongs to (a shipped
 * M1 panel, or a module tab through F1AlgorTests), sets the selection or view period the report
 * reads, and runs the item through EdenPanels.RunReportItem. Lines flattens the printer's spool,
 * and every test asserts that the report raised no dialog. The car tests share the Car helper,
 * which fixes the panel on March 2026 with one car selected, and Norm, which levels number formats
 * before exact comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 015's reports on M1 panels: the contract list BMR04DRU on MR04, the tax arrears interest rates KS06B on their tab F1ODSBUD, and on the cars PKPREJ5 the mileage record EWIDKMPOJ, the running costs ZESTKOSZEK and the year's settlement PKPREJ7DRU, from their shipped items.</summary>
    [Collection("Eden")]
    public class F1ReportContractsCarRecordsTests
    {
        /// <summary>
        /// Flattens the spool's line lists in ascending key order, so assertions on positions such
        /// as rows[0] follow that order.
        /// </summary>
        private static List<string> Lines(MyPrinter printer) =>
            printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value).ToList();

        /// <summary>
        /// Joins the captured dialog texts into one assertion message, so a failing Dialogs.Count
        /// check shows what the report reported.
        /// </summary>
        private static string Dialogs => string.Join(" | ", EdenHost.Dialogs);

        [Fact]
        public void Bmr04druPrintsEachContractWithItsTotalAndTheWorkLeft()
        {
            EdenHost.Connect();
            // The client's two name parts; the report joins them with a space into "Inwestor
            // Gminny".
            var firm = EdenHost.Scalar("INSERT INTO kontr (nazwa1, nazwa2) VALUES ('Inwestor', 'Gminny') RETURNING id");
            var person = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('I', :k) RETURNING id", "k", firm);
            // Worked values: contract 1000 plus amendments 250 gives the total 1250, and 1250 less
            // the 400 invoiced gives the 850 left that the assertion expects.
            var contract = EdenHost.Scalar("INSERT INTO ks_umowy (nr_umowy, wykonawca, projekt, obiekt, opis, kwota_umo, kwota_aneksow, kwota_fak, d_end, " +
                "projektant, kierownik_budowy, inspektor, id_kontr_perso) VALUES ('UM/R4/1', 'Budrem', 'P-7', 'Most', 'Remont mostu', 1000, 250, 400, '2026-10-31', " +
                "'Nowak', 'Kowal', 'Lis', :p) RETURNING id", "p", person);
            // Two amendment rows on the contract give the count 2 at the end of the expected line.
            EdenHost.Execute("INSERT INTO ks_umowy_poz (id_ks_umowy, nr_aneksu) VALUES (:c, 'A1'), (:c, 'A2')", "c", contract);
            var panel = M1Shipped.Open("edenbmr04", "MR04");
            // Cleared after the panel opens, so the later check counts only dialogs raised by the
            // report itself.
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1RBMR04DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            // Number, contractor, project, the client's names, object, description, contract and amendments'
            // value, their total, the end, the work left (total less invoiced), the people and the amendments' count;
            // its number follows the contracts other tests leave.
            Assert.Contains(";UM/R4/1;Budrem;P-7;Inwestor Gminny;Most;Remont mostu;1000.00;250.00;1250.00;2026-10-31 ;850.00;Nowak;Kowal;Lis;2;",
                Lines(printer).Where(l => l.StartsWith("BMR04DRU;P03;")).Select(l => l.Substring(l.IndexOf(';', 13))));
            printer.MyForm.Dispose();
            // Removes the amendment rows before the contract they reference, so the contract
            // number used by later tests is not left behind.
            EdenHost.Execute("DELETE FROM ks_umowy_poz WHERE id_ks_umowy = :c; DELETE FROM ks_umowy WHERE id = :c", "c", contract);
        }

        [Fact]
        public void Ks06bListsTheBudgetInterestRatesOfThePanelNumberedWithTheirDates()
        {
            F1AlgorTests.LogIn();
            // Emptying the table leaves only these two rates; they go in with the later date
            // first, so the expected numbering 1 for 01.01.2036 and 2 for 15.07.2036 shows the
            // report sorts by date.
            EdenHost.Execute("DELETE FROM ks_ods_bud; INSERT INTO ks_ods_bud (data, procent) VALUES ('2036-07-15', 12.50), ('2036-01-01', 14.00)");
            var panel = F1AlgorTests.OpenPanel("MMF1ODSBUD", "F1ODSBUD");

            var printer = EdenPanels.RunReportItem(panel, "F1RKS06B", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            Assert.Equal(new[] { "KS06B;p03;1;01.01.2036;14.00;", "KS06B;p03;2;15.07.2036;12.50;" }, Lines(printer).Where(l => l.StartsWith("KS06B;p03;")));
            Assert.Contains(Lines(printer), l => l.StartsWith("KS06B;STR;Odsetki budżetowe;"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Sr01kpPrintsTheCashVoucherOfTheInvoicesCashLine()
        {
            EdenHost.Connect();
            // Other tests may insert the same register code and document kind, so the rows below
            // pick them with max(id), the newest.
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('K9'); INSERT INTO sl_sd (sd) VALUES ('KP')");
            var rap = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES ((SELECT max(id) FROM sl_kasa WHERE kods = 'K9'), 8) RETURNING id");
            // The cash line's nr_dowodu, opis and kwota fill the p03 line, and its ndowo 5 and
            // d_dowodu fill "KP nr: 5 z dnia 04.09.2036".
            var poz = EdenHost.Scalar("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, d_dowodu, id_sl_sd, ndowo, konto, pozyc, nr_dowodu, opis, kwota) " +
                "VALUES (:r, 2, '2036-09-04', (SELECT max(id) FROM sl_sd WHERE sd = 'KP'), 5, '201', 1, 'FS/9/36', 'zapłata gotówką', 123.00) RETURNING id", "r", rap);
            // The sale points at the cash line; the panel row for this sale is what the report
            // prints from.
            var sale = EdenHost.Scalar("INSERT INTO mg_sprzedaz (nr_faktury, id_ks_kasa_poz) VALUES (9, :p) RETURNING id", "p", poz);
            // The invoice's warehouse document (its store printed when its code starts with A, B or D).
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('A9', 'Sklep Rynek') RETURNING id");
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_sprzedaz) VALUES (:m, :s)", "m", store, "s", sale);
            var panel = M1Shipped.Open("edensr01kp", "SR01");
            // The report prints the selected row, so the new sale is selected before the item
            // runs.
            EdenPanels.SelectRow(panel, "id", sale);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1RSR01KP", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var lines = Lines(printer);
            Assert.Contains(lines, l => l.StartsWith("SR01KP;p03;1;FS/9/36;zapłata gotówką;123.00;"));
            Assert.Contains("SR01KP;m02;;Sklep Rynek  (A9);", lines);
            Assert.Contains(lines, l => l.StartsWith("SR01KP;m04;") && l.Contains("KP nr: 5 z dnia 04.09.2036"));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Sr01kpPrintsTheEmployeePayersOwnNewestAddress()
        {
            EdenHost.Connect();
            EdenHost.Execute("INSERT INTO sl_kasa (kods) VALUES ('K8'); INSERT INTO sl_sd (sd) VALUES ('KP')");
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Lipska', 'Ola', 'E12') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, nr_prac) VALUES ('Lis', 'Jan', 'E13') RETURNING id");
            // Her older and newer address, and another employee's address newer than both.
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, poczta, miejscowosc, ulica) VALUES " +
                "(:p, '1', '2020-01-01', '30-001', 'Kraków', 'Kraków', 'Stara 1'), (:p, '1', '2030-01-01', '45-100', 'Opole', 'Opole', 'Nowa 2'), " +
                "(:o, '1', '2031-01-01', '50-001', 'Wrocław', 'Wrocław', 'Inna 3')", "p", person, "o", other);
            // The cash line's payer is a person record tied to the employee (id_perso), not to a
            // firm, which sends the report to the employee's addresses.
            var kope = EdenHost.Scalar("INSERT INTO kontr_perso (kp, id_perso) VALUES ('P', :p) RETURNING id", "p", person);
            var rap = EdenHost.Scalar("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES ((SELECT max(id) FROM sl_kasa WHERE kods = 'K8'), 9) RETURNING id");
            var poz = EdenHost.Scalar("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, d_dowodu, id_sl_sd, ndowo, konto, pozyc, nr_dowodu, opis, kwota, id_kontr_perso) " +
                "VALUES (:r, 1, '2036-09-05', (SELECT max(id) FROM sl_sd WHERE sd = 'KP'), 6, '234', 1, 'FS/10/36', 'zwrot', 50.00, :k) RETURNING id", "r", rap, "k", kope);
            var sale = EdenHost.Scalar("INSERT INTO mg_sprzedaz (nr_faktury, id_ks_kasa_poz) VALUES (10, :p) RETURNING id", "p", poz);
            // Store code C8 is not among the letters A, B or D, so the m02 lines carry the payer's
            // name and address, not the store.
            var store = EdenHost.Scalar("INSERT INTO mg_magazyny (magazyn, nazwa) VALUES ('C8', 'Hurtownia') RETURNING id");
            EdenHost.Execute("INSERT INTO mg_velsavik (id_mg_magazyny, id_mg_sprzedaz) VALUES (:m, :s)", "m", store, "s", sale);
            var panel = M1Shipped.Open("edensr01kpp", "SR01");
            EdenPanels.SelectRow(panel, "id", sale);
            EdenHost.Dialogs.Clear();

            var printer = EdenPanels.RunReportItem(panel, "F1RSR01KP", false);

            var lines = Lines(printer);
            // Expected address is her 2030 one in Opole: neither her older Kraków address nor the
            // other employee's newer 2031 one.
            Assert.Contains("SR01KP;m02;;Lipska Ola;", lines);
            Assert.Contains("SR01KP;m02;;45-100 Opole;", lines);
            Assert.Contains("SR01KP;m02;;Nowa 2;", lines);
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Inserts a car, opens the cars panel under the given login with year 2026 and month 3
        /// saved as the view's :rokKal and :mcKal, reloads so the grid reads them, selects the car
        /// and clears dialogs. The panel and the car's id are returned to the report tests.
        /// </summary>
        private static (MyControlPanel cars, object car) Car(string login, string plate)
        {
            EdenHost.Connect();
            var car = EdenHost.Scalar("INSERT INTO sam_pojazdy (nr_rejestracyjny, marka, nr_rej, pojemnosc, wlasciciel) VALUES (:n, 'Skoda', :n, 1598, 'Jan Wiśniewski') RETURNING id", "n", plate);
            var cars = M1Shipped.Open(login, "PKPREJ5", "Sam#2026F1");
            cars.MyForm.SaveView(":rokKal", (short)2026);
            cars.MyForm.SaveView(":mcKal", (short)3);
            // Without the reload the saved year and month would not reach the rows the grid shows,
            // and the new car might not be there to select.
            cars.ControlPanelController.ReloadData(true);
            EdenPanels.SelectRow(cars, "id", car);
            EdenHost.Dialogs.Clear();
            return (cars, car);
        }

        [Fact]
        public void EwidkmpojPrintsTheCarsTripsOfTheMonthAfterTheEarlierMonthsSum()
        {
            var (cars, car) = Car("edenewidkm", "KR 71KM");
            // One trip in February and one in March; with the panel set to March, only the March
            // trip may print as a row, which the Tarnów check confirms.
            EdenHost.Execute("INSERT INTO sam_trasy (id_sam_pojazdy, rok, mc, data, trasa, cel, odleglosc, stawka, wartosc, uwagi) VALUES " +
                "(:c, 2026, 2, '2026-02-10', 'Kraków - Tarnów', 'Klient', 80, 0.8358, 66.86, NULL), " +
                "(:c, 2026, 3, '2026-03-04', 'Kraków - Bochnia', 'Bank', 40, 0.8358, 33.43, 'pilne')", "c", car);

            var printer = EdenPanels.RunReportItem(cars, "F1REWIDKMPOJ", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var text = string.Join("\n", Lines(printer));
            Assert.Contains("Kraków - Bochnia", text);
            Assert.Contains("Bank", text);
            Assert.Contains("pilne", text);
            Assert.DoesNotContain("Kraków - Tarnów", text);
            Assert.Contains("KR 71KM", text);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZestkoszekListsTheMonthsCostsOfTheCar()
        {
            var (cars, car) = Car("edenzestko", "KR 72KO");
            // January's cost is outside month 3, so exactly the two March costs are expected, the
            // 03-05 one first and the 03-15 one second.
            EdenHost.Execute("INSERT INTO sam_koszty (id_sam_pojazdy, rok, mc, data, dokument, opis, brutto) VALUES " +
                "(:c, 2026, 1, '2026-01-20', 'FV/1', 'Opony', 500), (:c, 2026, 3, '2026-03-05', 'FV/3', 'Paliwo', 246), " +
                "(:c, 2026, 3, '2026-03-15', 'FV/4', 'Myjnia', 30)", "c", car);

            var printer = EdenPanels.RunReportItem(cars, "F1RZESTKOSZEK", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var rows = Lines(printer).Where(l => l.StartsWith("ZESTKOSZEK;p01;")).ToList();
            Assert.Equal(2, rows.Count);
            Assert.Contains(";FV/3;Paliwo;", rows[0]);
            Assert.Contains(";FV/4;Myjnia;", rows[1]);
            Assert.Contains("KR 72KO", string.Join("\n", Lines(printer)));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Pkprej7druCountsTheCostsUpToTheValueOfTheMileageToDate()
        {
            var (cars, car) = Car("edenpkp7", "KR 73RZ");
            // Trips of 100 and 200 km worth 80 and 160, and below them costs of 150 in January and
            // 50 in February, give the running totals traced in the comment before the first row
            // check.
            EdenHost.Execute("INSERT INTO sam_trasy (id_sam_pojazdy, rok, mc, data, odleglosc, wartosc) VALUES " +
                "(:c, 2026, 1, '2026-01-10', 100, 80), (:c, 2026, 2, '2026-02-10', 200, 160)", "c", car);
            EdenHost.Execute("INSERT INTO sam_koszty (id_sam_pojazdy, rok, mc, data, brutto) VALUES (:c, 2026, 1, '2026-01-20', 150), (:c, 2026, 2, '2026-02-20', 50)", "c", car);

            var printer = EdenPanels.RunReportItem(cars, "F1RPKPREJ7DRU", false);

            Assert.True(EdenHost.Dialogs.Count == 0, Dialogs);
            var rows = Lines(printer).Where(l => l.StartsWith("PKPREJ7DRU;p01;")).ToList();
            // One row per month of the year, including months with no trips or costs.
            Assert.Equal(12, rows.Count);
            // January: 100 km, value 80, costs 150 of which 80 counted; February: 200 km (300 to date), value
            // 160 (240), costs 50 (200), all 200 to date counted, 120 of them in February.
            Assert.Equal("PKPREJ7DRU;p01;1;100;100;80;80;150;150;80;80;", Norm(rows[0]));
            Assert.Equal("PKPREJ7DRU;p01;2;200;300;160;240;50;200;120;200;", Norm(rows[1]));
            printer.MyForm.Dispose();
        }

        /// <summary>
        /// Strips spaces from each field and rewrites any field that parses as a number with at
        /// most two decimals, so "150.00" becomes "150" and "0.80" becomes "0.8". Text and empty
        /// fields fail the parse and stay as they are, which leaves the report name and the empty
        /// field after the last semicolon unchanged.
        /// </summary>
        private static string Norm(string line) => string.Join(";", line.Split(';').Select(c =>
            decimal.TryParse(c.Replace(" ", ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out var d)
                ? d.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) : c));
    }
}
