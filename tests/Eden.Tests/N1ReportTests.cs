/*
 * Runs N1's printed reports through their panels' toolbar items and compares the printer's spooled
 * drawing lines with expected text. Rows are inserted straight into tables with Id. ToolDocument
 * builds a whole receipt together with its register, kind, signers, place, supplier and purchase
 * invoice. Open logs in, opens the tab for MMN1 plus the panel's name and makes a row current.
 * Print runs NR01A and flattens all pages into page:line strings. Body checks the title and keeps
 * only the row lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Eden.Src.Gui.Controls;
using Syncfusion.Windows.Forms.Grid;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 018's tool store reports (Telbetix.Eden.Report.N1), run by their shipped panels' items as the report window runs them.</summary>
    [Collection("Eden")]
    public class N1ReportTests
    {
        /// <summary>
        /// One fixed login, also used by the signer and repair order tests in this namespace.
        /// </summary>
        internal static void LogIn() => EdenHost.LogInNewUser("edenn1", "Jan Narzędziowy", "Narz#2026dzia", "Narzędziownia Testowa", null, "DEM", 5);

        /// <summary>
        /// sql must be a single INSERT with no RETURNING clause of its own, because one is
        /// appended. Parameters follow as name and value pairs, as in Id(sql, "r", rejestr).
        /// </summary>
        internal static long Id(string sql, params object[] nameValuePairs) => Convert.ToInt64(EdenHost.Scalar(sql + " RETURNING id", nameValuePairs));

        /// <summary>The shipped tool store form's tab of menu item MMN1 + panel, its row id the current one.</summary>
        private static MyControlPanel Open(string name, object id)
        {
            LogIn();
            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1" + name, name);
            // NR01 rows are made current through N1ToolStoreTests.SelectDocument; every other
            // panel's row is picked by its id column.
            if (name == "NR01") N1ToolStoreTests.SelectDocument(panel, id);
            else EdenPanels.SelectRow(panel, "id", id);
            EdenHost.Dialogs.Clear();
            return panel;
        }

        [Fact]
        public void NastaninPrintsEachToolLineWithIndexRegisterAndFirmTotals()
        {
            LogIn();
            var rejestr = Id("INSERT INTO na_rejestry (rejestr) VALUES ('T4S')");
            var jm = Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var wiertlo = Id("INSERT INTO na_slin (indek, nazwa) VALUES ('T4-WIERTLO', 'Wiertło 8 mm')");
            var frez = Id("INSERT INTO na_slin (indek, nazwa) VALUES ('T4-FREZ', 'Frez 12 mm')");
            var kontr = Id("INSERT INTO kontr (skrot) VALUES ('Wydział')");
            var perso = Id("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Kowalski', 'Jan')");
            var kp = Id("INSERT INTO kontr_perso (kp, id_kontr, id_perso) VALUES ('P', :k, :p)", "k", kontr, "p", perso);
            var przyjecie = Id("INSERT INTO na_velsavik (id_na_rejestry) VALUES (:r)", "r", rejestr);
            var wypozyczenie = Id("INSERT INTO na_velsavik (id_na_rejestry, id_kontr_perso) VALUES (:r, :kp)", "r", rejestr, "kp", kp);
            const string pozycja = "INSERT INTO na_velsavik_pozycje (id_na_velsavik, id_na_slin, id_na_jmiar, kod_kreskowy, cena, opera, ilosc, id_na_velsavik_pozycje_z) VALUES (:v, :s, :j, :kod, :cena, :opera, :ilosc, :z)";
            // Each opera code prints in its own quantity column of the p01 line: 1 in the first, 4
            // in the second, and 2 in the third with the person's name. Code 3, a return tied to
            // its lending through id_na_velsavik_pozycje_z, prints negative in the third.
            Id(pozycja, "v", przyjecie, "s", wiertlo, "j", jm, "kod", "5901234", "cena", 12.5m, "opera", "1", "ilosc", 10m, "z", DBNull.Value);
            Id(pozycja, "v", przyjecie, "s", wiertlo, "j", jm, "kod", "5901234", "cena", 12.5m, "opera", "4", "ilosc", 1m, "z", DBNull.Value);
            var wyp = Id(pozycja, "v", wypozyczenie, "s", wiertlo, "j", jm, "kod", "5901234", "cena", 12.5m, "opera", "2", "ilosc", 3m, "z", DBNull.Value);
            Id(pozycja, "v", wypozyczenie, "s", wiertlo, "j", jm, "kod", "5901234", "cena", 12.5m, "opera", "3", "ilosc", 1m, "z", wyp);
            // A lending returned in full and its return drop out of the report.
            var oddany = Id(pozycja, "v", wypozyczenie, "s", frez, "j", jm, "kod", "5905678", "cena", 30m, "opera", "2", "ilosc", 1m, "z", DBNull.Value);
            Id(pozycja, "v", wypozyczenie, "s", frez, "j", jm, "kod", "5905678", "cena", 30m, "opera", "3", "ilosc", 1m, "z", oddany);
            // This receipt of 2 is all that is left of T4-FREZ, so its total reads 2;0;0;2 once
            // the returned lending is gone.
            Id(pozycja, "v", przyjecie, "s", frez, "j", jm, "kod", "5905678", "cena", 30m, "opera", "1", "ilosc", 2m, "z", DBNull.Value);

            var panel = EdenPanels.OpenModuleTab("MMMODN1", "MMN1NR01", "NR01");
            EdenHost.Dialogs.Clear();

            // WarSelekt limits the report to register T4S, and the year and month values set the
            // period 2026/12.
            var printer = EdenPanels.RunReportItem(panel, "TBNR01NASTANIN", false, new Dictionary<string, object>
            {
                { "WarSelekt", "rejestr = 'T4S'" }, { "roka", 2026 }, { "mca", 12 }, { "rokKala", 2026 }, { "mcKala", 12 },
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("NASTANIN;STR;Stan indeksu;Verdana;11;1;0;0;0;125.5;20;0;", page);
            // Only p0 lines are compared, in print order: T4-FREZ before T4-WIERTLO, each index
            // followed by its p02 total, then the register total and the firm total. For
            // T4-WIERTLO the total is 10, 1, then 3 - 1 = 2 in the third column, and 10 - 1 - 2 =
            // 7 in the last. The register total adds both indexes: 12;1;2;9.
            var wiersze = page.FindAll(l => l.StartsWith("NASTANIN;p0"));
            Assert.Equal(new[]
            {
                "NASTANIN;p01;T4S;T4-FREZ;5905678;;szt;30;2;;;;;",
                "NASTANIN;p02;;Razem indeks T4-FREZ Frez 12 mm;;;;;2;0;0;2;;",
                "NASTANIN;p01;T4S;T4-WIERTLO;5901234;;szt;12.5;10;;;;;",
                "NASTANIN;p01;T4S;T4-WIERTLO;5901234;;szt;12.5;;1;;;;",
                "NASTANIN;p01;T4S;T4-WIERTLO;5901234;Kowalski Jan;szt;12.5;;;3;;;",
                "NASTANIN;p01;T4S;T4-WIERTLO;5901234;Kowalski Jan;szt;12.5;;;-1;;;",
                "NASTANIN;p02;;Razem indeks T4-WIERTLO Wiertło 8 mm;;;;;10;1;2;7;;",
                "NASTANIN;p02;;Razem rejestr T4S;;;;;12;1;2;9;;",
                "NASTANIN;p02;;Razem firma;;;;;12;1;2;9;;",
            }, wiersze);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Ni04dru01PrintsTheStocktakeDifferencesWithTheirValuesAndTotals()
        {
            EdenHost.Connect();
            var rejestr = Id("INSERT INTO na_rejestry (rejestr, nazwa, b_kody) VALUES ('T4I', 'Narzędziownia główna', true)");
            var jm = Id("INSERT INTO na_jmiar (jmiar) VALUES ('szt')");
            var klucz = Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar) VALUES ('T4-KLUCZ', 'Klucz 10', :j)", "j", jm);
            var pilnik = Id("INSERT INTO na_slin (indek, nazwa, id_na_jmiar) VALUES ('T4-PILNIK', 'Pilnik', :j)", "j", jm);
            var grupa = Id("INSERT INTO na_grupy_inw (id_na_rejestry, d_inw, d_spisu_od, d_spisu_do, przewodniczacy, czlonek1, czlonek2, czlonek3, os_materialna) " +
                "VALUES (:r, '2026-12-10', '2026-12-09', '2026-12-10', 'Adam Nowak', 'Ewa Lis', 'Piotr Wąs', 'Olga Kos', 'Jan Kowalski')", "r", rejestr);
            var roznice = Id("INSERT INTO na_roznice_inw (id_na_grupy_inw) VALUES (:g)", "g", grupa);
            const string pozycja = "INSERT INTO na_roznice_inw_poz (id_na_roznice_inw, id_na_slin, lporz, kod_kreskowy, cena, i_spisana_n, i_narzedziowni, i_spisana_u, i_uzytkowaniu, i_roznic_n, i_roznic_u) " +
                "VALUES (:roz, :slin, :lp, :kod, :cena, :sn, :narz, :su, :uz, :rn, :ru)";
            Id(pozycja, "roz", roznice, "slin", pilnik, "lp", 2, "kod", "590222", "cena", 7.5m, "sn", 2m, "narz", 3m, "su", 0m, "uz", 0m, "rn", -1m, "ru", 0m);
            // The PILNIK line is inserted first but carries lporz 2, so its printing second shows
            // the lines are ordered by lporz.
            Id(pozycja, "roz", roznice, "slin", klucz, "lp", 1, "kod", "590111", "cena", 20m, "sn", 5m, "narz", 4m, "su", 1m, "uz", 1m, "rn", 1m, "ru", 0m);

            var printer = EdenPanels.RunReportItem(Open("NI04", roznice), "TBNI04NI04DRU01", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains("NI04DRU01;STR;MAGAZYN: T4I - Narzędziownia główna;Verdana;10;1;0;0;0;101;25;0;", page);
            // Commission members and the stocktake dates come from na_grupy_inw, with dates
            // printed as dd.MM.yyyy followed by r.
            Assert.Contains("NI04DRU01;s01;;Przewodniczący:;Adam Nowak;;;;;Jan Kowalski;;", page);
            Assert.Contains("NI04DRU01;s01;;Członkowie:;Ewa Lis;;;;;Spis rozpoczęto dnia;09.12.2026 r.;", page);
            Assert.Contains("NI04DRU01;s01;;;Piotr Wąs;;;;;Spis zakończono dnia;10.12.2026 r.;", page);
            // p01 and p02 lines are left out, so only item lines, value lines and the two totals
            // are compared.
            var wiersze = page.FindAll(l => l.StartsWith("NI04DRU01;p0") && !l.StartsWith("NI04DRU01;p01") && !l.StartsWith("NI04DRU01;p02"));
            // Each value line is price times quantity: 20 × 5 = 100.00 and 20 × 4 = 80.00. The
            // KLUCZ difference of 1 shows in the first of the last two columns. PILNIK's -1 shows
            // as 1 in the second, worth 7.50. RAZEM WARTOŚĆ sums them: 100 + 15 = 115.00 and 80 +
            // 22.50 = 102.50.
            Assert.Equal(new[]
            {
                "NI04DRU01;p03;1;T4-KLUCZ;590111;Klucz 10;szt;20;5;4;1;1;1;0;",
                "NI04DRU01;p04;;;;;;Wartość=;100.00;80.00;20.00;20.00;20.00;0.00;",
                "NI04DRU01;p03;2;T4-PILNIK;590222;Pilnik;szt;7.5;2;3;0;0;0;1;",
                "NI04DRU01;p04;;;;;;Wartość=;15.00;22.50;0.00;0.00;0.00;7.50;",
                "NI04DRU01;p05;;;;;RAZEM ILOŚĆ;;7;7;1;1;1;1;",
                "NI04DRU01;p06;;;;;RAZEM WARTOŚĆ;;115.00;102.50;20.00;20.00;20.00;7.50;",
            }, wiersze);
            // This message appears only when the stocktake has no lines, as the next test checks.
            Assert.DoesNotContain(page, l => l.Contains("Brak różnic"));
            printer.MyForm.Dispose();
        }
    
        [Fact]
        public void Nn01aPrintsTheWorkCardOfTheRepairOrderPickedOnThePanel()
        {
            EdenHost.Connect();
            var mg = Id("INSERT INTO mg_rejestry (rejestr) VALUES ('MG')");
            var rejestr = Id("INSERT INTO na_zlec_rejestry (rejestr, nazwa, id_mg_rejestry) VALUES ('T4Z', 'Naprawy pojazdów', :mg)", "mg", mg);
            var mechanik = Id("INSERT INTO na_mechanicy (nazwisko, imie) VALUES ('Wrona', 'Marek')");
            var zlecenie = Id("INSERT INTO na_zlec_naprawy (id_na_zlec_rejestry, id_na_mechanicy, numer, data, d_od, d_do, marka, nr_rejestracyjny, kierowca, opis, vin, pojemnosc, ladownosc, rok_produkcji, stan_licznika, stan_paliwa_ch, uwagi, moc) " +
                "VALUES (:r, :m, 15, '2026-12-01', '2026-12-02', '2026-12-04', 'Star 266', 'KR 12345', 'Adam Lis', 'Wymiana sprzęgła', 'VIN0001', '6800', '3500', 1985, 120500, '40', 'Pilne', '110 kW')",
                "r", rejestr, "m", mechanik);

            var printer = EdenPanels.RunReportItem(Open("NN01", zlecenie), "TBNN01NN01A", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            // The number joins the order's register T4Z, the warehouse register MG tied to it, and
            // numer 15.
            Assert.Contains(page, l => l.StartsWith("NN01A;STR;NR T4Z/MG/15 z dnia 01.12.2026 r.;Verdana;10;1;"));
            Assert.Contains("NN01A;s01;;Marka pojazdu:;Star 266;Mechanik prowadzący:;Wrona Marek;", page);
            Assert.Contains("NN01A;s01;;Nr rejestracyjny/ewid.:;KR 12345;Kierowca/operator:;Adam Lis;", page);
            Assert.Contains("NN01A;s01;;Stan licznika [km]:;120500;Stan paliwa [l]:;40;", page);
            Assert.Contains("NN01A;t01;;Wymiana sprzęgła;", page);
            Assert.Contains("NN01A;r01;;;;02.12.2026 r.;", page);
            Assert.Contains("NN01A;r01;;;;04.12.2026 r.;", page);
            // Uwagi is printed as the page's very last line.
            Assert.Equal("NN01A;t01;;Pilne;", page[page.Count - 1]);
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Ni04dru01SaysThereAreNoDifferencesWhenTheStocktakeHasNone()
        {
            EdenHost.Connect();
            // A register without b_kody and a group with only its date give a difference record
            // with no lines.
            var rejestr = Id("INSERT INTO na_rejestry (rejestr, nazwa, b_kody) VALUES ('T4J', 'Narzędziownia wydziałowa', false)");
            var grupa = Id("INSERT INTO na_grupy_inw (id_na_rejestry, d_inw) VALUES (:r, '2026-12-11')", "r", rejestr);
            var roznice = Id("INSERT INTO na_roznice_inw (id_na_grupy_inw) VALUES (:g)", "g", grupa);

            var printer = EdenPanels.RunReportItem(Open("NI04", roznice), "TBNI04NI04DRU01", true);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            Assert.Contains(page, l => l.StartsWith("NI04DRU01;STR;MAGAZYN: T4J - Narzędziownia wydziałowa;"));
            Assert.Contains("NI04DRU01;s01;;Brak różnic inwentaryzacyjnych;;;;", page);
            Assert.DoesNotContain(page, l => l.StartsWith("NI04DRU01;p03") || l.StartsWith("NI04DRU01;p05"));
            printer.MyForm.Dispose();
        }

        /// <summary>NR01A run by the documents panel's item on its current row (or marked rows), its drawing lines without the report's name.</summary>
        private static List<string> Print(MyControlPanel panel)
        {
            MyPrinter printer;
            try
            {
                // The panel's form is disposed in finally even if the run throws. The spooler is
                // then read from the printer returned here.
                printer = EdenPanels.RunReportItem(panel, "TBNR01NR01A", true);
            }
            finally
            {
                panel.MyForm.Dispose();
            }
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // A line NR01A;q02;... on page 1 becomes 1:q02;..., so lines keep their page number
            // and drop the report's name.
            return printer.myImage.Spooler.OrderBy(p => p.Key).SelectMany(p => p.Value.Select(l => p.Key + ":" + l.Substring(l.IndexOf(';') + 1))).ToList();
        }

        /// <summary>The report's title line, then its row lines (header values, table, totals, signatures).</summary>
        private static IEnumerable<string> Body(List<string> lines, string title)
        {
            Assert.Contains("1:STR;" + title + ";Verdana;11;1;0;0;0;75.5;20;0;", lines);
            // l[2] and l[3] are the line code's first two characters after a one-digit page and
            // colon. So 1:p01 and 1:P01 are kept, while 1:STR and 1:s01 are dropped.
            return lines.Where(l => "vpPqn".Contains(l[2]) && char.IsDigit(l[3]));
        }

        /// <summary>A tool store receipt numbered numer (two lines), its register's signers, place and supplier.</summary>
        internal static object ToolDocument(int numer)
        {
            // One statement inserts the register, kind, signers, place, supplier and its contact,
            // and purchase invoice, then the document joined to all of them. Each call adds its
            // own set of these rows.
            var document = EdenHost.Scalar(
                "WITH r AS (INSERT INTO na_rejestry (rejestr, nazwa) VALUES ('N1', 'Narzędziownia') RETURNING id), " +
                "t AS (INSERT INTO na_dowody (typdo, nazwa, opera, i_podpisy, podpis1, podpis2, i_egzemplarzy) VALUES ('PZ', 'Przyjęcie na magazyn', '1', 2, 'Wydał', 'Przyjął', 1) RETURNING id), " +
                "p AS (INSERT INTO na_podpisy (id_na_rejestry, id_na_dowody, podpis1, podpis2) SELECT r.id, t.id, 'Adam Nowak', 'Ewa Lis' FROM r, t), " +
                "mi AS (INSERT INTO na_miejsca (miejsce, nazwa) VALUES ('W1', 'Warsztat') RETURNING id), " +
                "k AS (INSERT INTO kontr (nazwa1, nazwa2, ulica, kod, poczta) VALUES ('Narzędzia', 'Sp. z o.o.', 'Stalowa 3', '80-003', 'Gdańsk') RETURNING id), " +
                "kp AS (INSERT INTO kontr_perso (kp, id_kontr) SELECT 'K', id FROM k RETURNING id), f AS (INSERT INTO ks_faz (nr_dowodu) VALUES ('FZ/3') RETURNING id) " +
                "INSERT INTO na_velsavik (id_na_rejestry, id_na_dowody, id_na_miejsca, id_kontr_perso, id_ks_faz, numer, data, opis) " +
                "SELECT r.id, t.id, mi.id, kp.id, f.id, :n, '2026-05-04', 'Dostawa kluczy' FROM r, t, mi, kp, f RETURNING id", "n", numer);
            // Two lines of the same tool and unit, lporz 1 with quantity 2 and lporz 2 with
            // quantity 3, both at 15.50. The receipt's Razem line therefore prints 5.
            EdenHost.Execute(
                "WITH j AS (INSERT INTO na_jmiar (jmiar) VALUES ('szt') RETURNING id), s AS (INSERT INTO na_slin (indek, nazwa, nr_seryjny) VALUES ('KLUCZ', 'Klucz 10', 'S-5') RETURNING id) " +
                "INSERT INTO na_velsavik_pozycje (id_na_velsavik, lporz, id_na_slin, id_na_jmiar, nazwa, ilosc, cena) SELECT :d, x.lp, s.id, j.id, x.n, x.il, 15.50 FROM s, j, " +
                "(VALUES (1, 'Klucz płaski 10', 2), (2, 'Klucz oczkowy 10', 3)) x (lp, n, il)", "d", document);
            return document;
        }

        [Fact]
        public void Nr01aPrintsTheToolStoresCurrentDocument()
        {
            EdenHost.Connect();
            var document = ToolDocument(7);
            var lines = Print(Open("NR01", document));

            // Register, date, note, supplier with address, place of use, purchase invoice; the line (its serial number
            // below its name) and the quantity total; the register's signers for this kind.
            Assert.Equal(new[]
            {
                "1:v02;Rejestr:;N1 - Narzędziownia;", "1:v02;Data dokumentu:;04.05.2026;", "1:v02;Opis:;Dostawa kluczy;",
                "1:v02;Dostawca:;Narzędzia Sp. z o.o.;", "1:v02;;Stalowa 3;", "1:v02;;Gdańsk 80-003;", "1:v02;Miejsce użytkowania:;W1 Warsztat;",
                "1:v02;Nr fak. zakupowej:;FZ/3;", "1:n02;Lp.;Indeks;Nazwa;J.m.;Ilość;Cena;", "1:n01;;;;;;;",
                "1:P01;1;KLUCZ;Klucz płaski 10\n;szt;2;15.50;", "1:p01;;;S-5 ;;;;", "1:P01;2;KLUCZ;Klucz oczkowy 10\n;szt;3;15.50;", "1:p01;;;S-5 ;;;;",
                "1:p02;;;Razem;;5;;",
                "1:q02;Wydał;Przyjął;", "1:q02;Adam Nowak;Ewa Lis;", "1:q02;Podpis i data;Podpis i data;",
            }, Body(lines, "Przyjęcie na magazyn PZ/7"));
        }


        [Fact]
        public void Nr01aPrintsEachMarkedDocumentFromItsOwnPageInNumberOrder()
        {
            EdenHost.Connect();
            // Documents 12 and 11 are created in that order, so printing 11 first shows the pages
            // follow the number and not the order of creation or marking.
            var documents = new[] { ToolDocument(12), ToolDocument(11) };
            // Both of one kind, as NR01 lists the kind picked in its strip.
            EdenHost.Execute("UPDATE na_velsavik SET id_na_dowody = (SELECT id_na_dowody FROM na_velsavik WHERE id = :a) WHERE id = :b", "a", documents[0], "b", documents[1]);
            var panel = Open("NR01", documents[0]);
            foreach (var id in documents)
            {
                EdenPanels.SelectRow(panel, "id", id);
                // The controller's position is turned into a grid row index, and that row is
                // selected. After both passes, both documents are marked.
                panel.Grid.Selections.SelectRange(GridRangeInfo.Row(panel.Grid.Binder.PositionToRowIndex(panel.ControlPanelController.Position)), true);
            }

            var lines = Print(panel);

            // Not the current document (11) twice: each marked one, by number, page 2 opened for the second.
            Assert.Equal(new[] { "1:PZ/11", "2:PZ/12" }, lines.Where(l => l.Contains(";Przyjęcie na magazyn PZ/")).Select(l => l.Split(':')[0] + ":" + l.Split(';')[1].Split(' ').Last()));
        }
    }
}
