/*
 * Each test logs in or connects through EdenHost, seeds rows with parameterised SQL, runs a report
 * or a script routine the way the program does, then checks the spooled drawing lines of the
 * report pages, or the collected dialog texts and the routine's result flag. EdenHost.Dialogs and
 * the database are shared by every test, and xUnit runs the tests of one collection one at a time,
 * so each test clears the dialogs or the rows it relies on before it acts. A connection must come
 * first (LogInNewUser or Connect), because Execute and Scalar go through DbFactory. Report tests
 * dispose the printer's form at the end.
 */
using System.Collections.Generic;
using Eden.Src.AlgorRuntime;
using Eden.Src.Gui.Controls;
using System.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Reports that came into the build when 002's call shapes were mended, run as MyPrinter runs them.</summary>
    [Collection("Eden")]
    public class CallShapeTests
    {
        /// <summary>The report's own runtime with the window's preview box taken away, as EdenPanels.RunReportSpooled does, for reports of more than one page.</summary>
        private static IAlgorRuntime Spooled(MyForm form)
        {
            // The search covers nested controls because RunReport puts the printer inside the
            // splitter's first panel, and [0] throws if no control is named "PRINTER".
            var printer = (MyPrinter)form.Controls.Find("PRINTER", true)[0];
            // The private field is cleared through reflection; if the field were renamed, GetField
            // would return null and SetValue would throw, failing the test instead of silently
            // keeping the preview box.
            typeof(MyPrinter).GetField("myPBox", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(printer, null);
            // The same runtime object is handed back, so RunReport's printer.myAlgor keeps its own
            // runtime, only without the preview box.
            return printer.myAlgor;
        }

        [Fact]
        public void RachbankpzListsTheBankAccountsOfEmployeesAndContractorsByName()
        {
            // The login fails the test with the dialog texts if the program refuses it, so later
            // asserts only run for a logged-in user.
            EdenHost.LogInNewUser("edenshape1", "Barbara Bankowa", "Ban#2026kH1", "Firma Bankowa", "Rzeszów", "DEM", 1);
            // Only accounts tied to people are removed, so the report sees just the three seeded
            // rows.
            EdenHost.Execute("DELETE FROM ks_rach_bank WHERE id_ka_perso IS NOT NULL");
            // RETURNING id makes Scalar give the new row's key, used below as a parameter; Ewa
            // gets an employee number and Jan a contractor number, which the report prints as "P
            // RB-01" and "Z ZB-07".
            var ewa = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie) VALUES ('RB-01', 'Bankowa', 'Ewa') RETURNING id");
            var jan = EdenHost.Scalar("INSERT INTO ka_perso (nr_zlec, nazwisko, imie) VALUES ('ZB-07', 'Adamski', 'Jan') RETURNING id");
            // Arguments after the SQL are name/value pairs that Command turns into the :ewa and
            // :jan parameters; Jan's second account has kind 'K', which the expected lines leave
            // out.
            EdenHost.Execute("INSERT INTO ks_rach_bank (id_ka_perso, zlepr, lp, prefix, bank1, bank2, bank3, kwota_max, aktyw) VALUES " +
                "(:ewa, 'P', 1, 'PL', '61', '10901014', '0000071219812874', 2500, true), " +
                "(:jan, 'Z', 2, 'DE', '89', '37040044', '0532013000000000', NULL, false), " +
                "(:jan, 'K', 3, 'PL', '11', '11111111', '1111111111111111', NULL, true)", "ewa", ewa, "jan", jan);

            // An empty WarSelekt adds no selection condition, so all people are listed.
            var printer = EdenHost.RunReport("RACHBANKPZ", new Dictionary<string, object> { { "WarSelekt", "" } });

            // The dialog texts form the failure message, so an unexpected dialog is shown by its
            // text.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // The first spooled page is taken; the report fits on one page here.
            var page = printer.myImage.Spooler[1];
            // The header line proves the report's page title was drawn.
            Assert.Contains("RACHBANKPZ;STR;Rachunki bankowe;Verdana;11;1;0;0;0;84.5;20;0;", page);
            // By name; a foreign prefix is printed, PL is not; an account of neither kind ('K') is left out; the last column is "not aktyw".
            Assert.Equal(new[]
            {
                "RACHBANKPZ;p01;1;Z ZB-07;Adamski Jan;2;DE 89 3704 0044 0532 0130 0000 0000;;True;",
                "RACHBANKPZ;p01;2;P RB-01;Bankowa Ewa;1;61 1090 1014 0000 0712 1981 2874;2500.00;False;",
            }, page.Where(line => line.StartsWith("RACHBANKPZ;p01")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ProtokolpecPrintsAPartialAcceptanceWithTheValuesSoFarAndTheDocumentsInTwoColumns()
        {
            // Each test logs in as its own new user, so user rows from other tests do not
            // interfere.
            EdenHost.LogInNewUser("edenshape2", "Piotr Protokół", "Pro#2026tP14", "Firma Remontowa", "Tarnów", "DEM", 1);
            // Both dictionary tables are emptied so the document list holds only the three
            // positions inserted next.
            EdenHost.Execute("DELETE FROM firma_slownik_poz; DELETE FROM firma_slownik");
            var slownik = EdenHost.Scalar("INSERT INTO firma_slownik (kods) VALUES ('DOKUMENTY') RETURNING id");
            EdenHost.Execute("INSERT INTO firma_slownik_poz (id_firma_slownik, kods, opis) VALUES (:s, '1', 'Dziennik budowy'), (:s, '2', 'Atesty'), (:s, '3', 'Kosztorys')", "s", slownik);
            // The contract's value of 1000 becomes value c in the acceptance summary.
            var umowa = EdenHost.Scalar("INSERT INTO ks_umowy (nr_umowy, kwota_umo) VALUES ('U/7/2026', 1000) RETURNING id");
            // The acceptance of kind 'C' is printed as a partial one.
            var protokol = EdenHost.Scalar("INSERT INTO ks_protokol (id_ks_umowy, rodzaj, d_umowy, termin_umowny, przedmiot_odb, reprezentant1, wykonawca1) " +
                "VALUES (:u, 'C', '2026-01-15', '30.06.2026', 'Remont dachu', 'Anna Nowak', 'Jan Dekarz') RETURNING id", "u", umowa);
            // Stage 1 has no acceptance date and a value of 300; it counts toward the earlier
            // stages (b).
            EdenHost.Execute("INSERT INTO ks_protokol_spec (id_ks_protokol, etap, data, wartosc_p) VALUES (:p, 1, '2026-02-01', 300)", "p", protokol);
            // Stage 2, worth 100, is the stage being printed (a), so its id is kept for the
            // session value.
            var etap = EdenHost.Scalar("INSERT INTO ks_protokol_spec (id_ks_protokol, etap, data, data_odb, wartosc_p) VALUES (:p, 2, '2026-03-01', '2026-03-02', 100) RETURNING id", "p", protokol);

            // The session value stands in for the row a panel would have selected, and the Spooled
            // runtime lets the report go past its first page, where section III is checked.
            // Traced: a=100, b=300, c=1000, d=100+300=400, e=1000-400=600.
            var printer = EdenHost.RunReport("PROTOKOLPEC", new Dictionary<string, object> { { "WarSelekt", "" } }, session: new Dictionary<string, object> { { ":DR01GSPEC.id", etap } }, runtimeOf: Spooled);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // Page 1 carries the heading and the sums, and page 2 carries the document list.
            var first = printer.myImage.Spooler[1];
            // The stage number 2 and the stage's date 01.03.2026 appear, not its acceptance date
            // 02.03.2026.
            Assert.Contains("PROTOKOLPEC;s01;_______________________częściowego__________2__________01.03.2026;", first);
            Assert.Contains("PROTOKOLPEC;s01;_________________________________________U/7/2026___________15.01.2026;", first);
            // a: this stage, b: the stages before it, c: the contract; d = a + b, e = c - d.
            Assert.Equal(new[]
            {
                "PROTOKOLPEC;p01;__a - wartość odebranych n/n protokołem;100.00;zł + VAT;",
                "PROTOKOLPEC;p01;_____wg poprzednich etapów od początku umowy;300.00;zł + VAT;",
                "PROTOKOLPEC;p01;__c - wartość umowna zamówienia;1000.00;zł + VAT;",
                "PROTOKOLPEC;p01;__d - ogólna wartość robót odebranych (a+b);400.00;zł + VAT;",
                "PROTOKOLPEC;p01;__e - do wyczerpania wartości umownej pozostało (c-d);600.00;zł + VAT;",
            }, first.Where(line => line.StartsWith("PROTOKOLPEC;p01;")));
            // Section III on a new page, the three documents in two columns (two left, then back up for the third).
            Assert.Equal(new[] { "PROTOKOLPEC;s03;___1. Dziennik budowy;", "PROTOKOLPEC;s03;___2. Atesty;", "PROTOKOLPEC;EMP;-11.88773;",
                "PROTOKOLPEC;s03;________________________________________________3. Kosztorys;" },
                printer.myImage.Spooler[2].SkipWhile(line => !line.Contains("1. Dziennik")).Take(4));
            // Disposing the report form frees the window before the next test.
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZestwysfazListsOnlyTheShipmentsWhoseTransportDiffersFromItsInvoice()
        {
            EdenHost.LogInNewUser("edenshape3", "Zofia Zakupy", "Zak#2026zF15", "Firma Kratowa", "Kielce", "DEM", 1);
            // Only the months the report will cover are cleared, so shipments 5, 6 and 7 are the
            // only candidates.
            EdenHost.Execute("DELETE FROM kraty.kr_wysylki WHERE datawys BETWEEN '2031-04-01' AND '2031-05-31'");
            // The invoice is 17/2031 and appears as "17/2/2031" against its second position.
            var faktura = EdenHost.Scalar("INSERT INTO ks_faz (lp_fak, rok_fak) VALUES (17, 2031) RETURNING id");
            // Shipment 5 costs 200 and has an invoice line of 200, so it is not an error.
            var zgodna = EdenHost.Scalar("INSERT INTO kraty.kr_wysylki (lporz, rok_kal, datawys, ocynkownia, k_transport) VALUES (5, 2031, '2031-04-10', false, 200) RETURNING id");
            // Shipment 6 costs 350 but is invoiced at 300, so it is reported with both amounts.
            var rozna = EdenHost.Scalar("INSERT INTO kraty.kr_wysylki (lporz, rok_kal, datawys, ocynkownia, k_transport) VALUES (6, 2031, '2031-05-03', false, 350) RETURNING id");
            // Shipment 7 costs 90 and has no invoice line, so it is reported with empty invoice
            // columns.
            EdenHost.Execute("INSERT INTO kraty.kr_wysylki (lporz, rok_kal, datawys, ocynkownia, k_transport) VALUES (7, 2031, '2031-05-20', false, 90)");
            // The name_table value matches the rodz_zest parameter, linking these invoice lines to
            // the shipments through id_table.
            EdenHost.Execute("INSERT INTO ks_faz_poz (id_ks_faz, k_netto, name_table, id_table) VALUES (:f, 200, 'TRANSDOKLIENT', :z), (:f, 300, 'TRANSDOKLIENT', :r)",
                "f", faktura, "z", zgodna, "r", rozna);

            // The range April 2031 to May 2031 covers all three shipments, and blad true with
            // blad_masa false asks for transport errors only.
            var printer = EdenHost.RunReport("ZESTWYSFAZ", new Dictionary<string, object>
            {
                ["WarSelekt"] = "", ["rodz_zest"] = "TRANSDOKLIENT", ["blad"] = true, ["blad_masa"] = false, ["rokKala"] = 2031, ["mcKala"] = 4, ["rokKalb"] = 2031, ["mcKalb"] = 5,
            });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler[1];
            // The header confirms the report's title line was drawn on page 1.
            Assert.Contains("ZESTWYSFAZ;STR;Zestawienie kontrolne wysyłek;Verdana;11;1;0;0;0;70.5;20;0;", page);
            // Errors only: shipment 5 matches its invoice line and is left out; 7 has a transport cost and no invoice.
            // 17/2/2031: the shipment's line is the invoice's second position.
            Assert.Equal(new[]
            {
                "ZESTWYSFAZ;p03;6/2031;0.0;350.00;17/2/2031;300.00;Kwota transportu różna od kwoty faktury;;;;",
                "ZESTWYSFAZ;p03;7/2031;0.0;90.00;;;Kwota transportu różna od kwoty faktury;;;;",
            }, page.Where(line => line.StartsWith("ZESTWYSFAZ;p03;")));
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Raporta7ListsThePurchaseInvoicesByRegisterWithTotalsLeavingAnAnnulledOneOutOfThem()
        {
            EdenHost.LogInNewUser("edenshape4", "Roman Rejestr", "Rej#2026rF15", "Firma Zakupowa", "Opole", "DEM", 1);
            // Removing every 2032 invoice leaves only the three seeded ones in February 2032.
            EdenHost.Execute("DELETE FROM ks_faz WHERE rok_kal = 2032");
            // The contractor's NIP and name appear in every invoice line.
            var kontr = EdenHost.Scalar("INSERT INTO kontr (nazwa1, nip) VALUES ('Hurtownia Stal', '7540001122') RETURNING id");
            // The invoices point to this contractor link, whose kind 'K' is printed.
            var kp = EdenHost.Scalar("INSERT INTO kontr_perso (id_kontr, kp) VALUES (:k, 'K') RETURNING id", "k", kontr);
            // Two registers give two groups, each with its own subtotal line.
            var z1 = EdenHost.Scalar("INSERT INTO ks_rejestry (rejestr, nazwa) VALUES ('ZA1', 'Zakup materiałów') RETURNING id");
            var z2 = EdenHost.Scalar("INSERT INTO ks_rejestry (rejestr, nazwa) VALUES ('ZA2', 'Zakup usług') RETURNING id");
            var przelew = EdenHost.Scalar("INSERT INTO mg_spzap (spzap, opis) VALUES ('P', 'Przelew') RETURNING id");
            // FV/1 counts, FV/2 is annulled, and FU/9 is a correction with negative amounts.
            // Traced totals: net 100 + (-10) = 90, VAT 23 - 2.30 = 20.70, gross 123 - 12.30 =
            // 110.70; FV/2's 50 is not added.
            EdenHost.Execute("INSERT INTO ks_faz (id_ks_rejestry, lp_fak, rok_fak, ndowo, nr_dowodu, d_dowodu, term_p, id_kontr_perso, zlepr, korekta, id_mg_spzap, k_netto, k_vat, kwota, anul, rok_kal, mc_kal, ksiegi, opis) VALUES " +
                "(:z1, 1, 2032, 11, 'FV/1', '2032-02-03', '2032-02-17', :kp, 'K', 'F', :sp, 100, 23, 123, false, 2032, 2, 1, 'pręty'), " +
                "(:z1, 2, 2032, 12, 'FV/2', '2032-02-05', '2032-02-19', :kp, 'K', 'F', :sp, 50, 11.5, 61.5, true, 2032, 2, 1, 'anulowana'), " +
                "(:z2, 1, 2032, 13, 'FU/9', '2032-02-07', '2032-02-21', :kp, 'K', 'K', :sp, -10, -2.3, -12.3, false, 2032, 2, 1, NULL)",
                "z1", z1, "z2", z2, "kp", kp, "sp", przelew);

            // banulow true prints the annulled invoice, February 2032 bounds both the start and
            // the end of the period, and ledger 1 to 1 matches every seeded row.
            var printer = EdenHost.RunReport("RAPORTA7", new Dictionary<string, object>
            {
                ["WarSelekt"] = "", ["banulow"] = true, ["druk_rejestr"] = false, ["rokKala"] = 2032, ["mcKala"] = 2, ["rokKalb"] = 2032, ["mcKalb"] = 2, ["ksiegia"] = 1, ["ksiegib"] = 1,
            }, runtimeOf: Spooled);

            // The lines are gathered from every page in order, since the Spooled runtime may spool
            // more than one.
            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By register; the annulled invoice (p05) is printed and left out of the register's total; a correction counts negative.
            Assert.Equal(new[]
            {
                "RAPORTA7;p03;ZA1;11;1;K;7540001122;Hurtownia Stal;F;P;FV/1;2032-02-03 00:00:00;2032-02-17 00:00:00;100.00;23.00;123.00;pręty;",
                "RAPORTA7;p05;ZA1;12;2;K;7540001122;Hurtownia Stal;F;P;FV/2;2032-02-05 00:00:00;2032-02-19 00:00:00;50.00;11.50;61.50;anulowana;",
                "RAPORTA7;p04;;;;;;;;;;;Razem rejestr ZA1 :;100.00;23.00;123.00;;",
                "RAPORTA7;p03;ZA2;13;1;K;7540001122;Hurtownia Stal;K;P;FU/9;2032-02-07 00:00:00;2032-02-21 00:00:00;-10.00;-2.30;-12.30;;",
                "RAPORTA7;p04;;;;;;;;;;;Razem rejestr ZA2 :;-10.00;-2.30;-12.30;;",
                "RAPORTA7;p04;;;;;;;;;;;Ogółem:;90.00;20.70;110.70;;",
            }, printer.myImage.Spooler.SelectMany(page => page.Value).Where(line => System.Text.RegularExpressions.Regex.IsMatch(line, "^RAPORTA7;p0[345];")));
            // Disposing the form ends this report's window.
            printer.MyForm.Dispose();
        }

        [Fact]
        public void ZestrodzListsEachEmployeesFamilyWithTheirKinship()
        {
            EdenHost.LogInNewUser("edenshape5", "Halina Kadrowa", "Kad#2026rH16", "Firma Rodzinna", "Łódź", "DEM", 1);
            // The family rows and the STPOK dictionary are deleted, so the kinship texts come only
            // from the two positions inserted below.
            EdenHost.Execute("DELETE FROM ka_rodzina; DELETE FROM ka_slownik_poz WHERE id_ka_slownik IN (SELECT id FROM ka_slownik WHERE kods = 'STPOK'); DELETE FROM ka_slownik WHERE kods = 'STPOK'");
            var slownik = EdenHost.Scalar("INSERT INTO ka_slownik (kods) VALUES ('STPOK') RETURNING id");
            // The codes C and M in st_pokr are printed as these descriptions.
            EdenHost.Execute("INSERT INTO ka_slownik_poz (id_ka_slownik, kods, opis, lporz) VALUES (:s, 'C', 'córka', 1), (:s, 'M', 'małżonek', 2)", "s", slownik);
            // Anna is inserted first but has number R-02, so she is printed second.
            var anna = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, d_urodzenia, pesel) VALUES ('R-02', 'Rodzinna', 'Anna', '1980-05-01', '80050100001') RETURNING id");
            var jan = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, d_urodzenia, pesel) VALUES ('R-01', 'Ojcowski', 'Jan', '1975-02-03', '75020300002') RETURNING id");
            // Anna has two family members and Jan has one, giving three report lines.
            EdenHost.Execute("INSERT INTO ka_rodzina (id_ka_perso, imie, nazwisko, d_urodz, pesel, st_pokr) VALUES " +
                "(:a, 'Piotr', 'Rodzinny', '1979-01-01', NULL, 'M'), (:a, 'Ola', 'Rodzinna', '2010-06-15', NULL, 'C'), (:j, 'Ewa', 'Ojcowska', '2012-09-09', NULL, 'C')", "a", anna, "j", jan);

            var printer = EdenHost.RunReport("ZESTRODZ", new Dictionary<string, object> { { "WarSelekt", "" } });

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            // By employee number; the employee on the first line of each, the further members below (Anna's two
            // in either order: the report orders the employees, not their members).
            var lines = printer.myImage.Spooler[1].Where(line => line.StartsWith("ZESTRODZ;p0")).ToList();
            // Three lines: one for Jan and two for Anna.
            Assert.Equal(3, lines.Count);
            Assert.Equal("ZESTRODZ;p01;1;R-01;Ojcowski Jan;1975-02-03 00:00:00;75020300002;córka;Ewa;2012-09-09 00:00:00;", lines[0]);
            // Only the start is fixed, since which of Anna's members shares her line is not set.
            Assert.StartsWith("ZESTRODZ;p01;2;R-02;Rodzinna Anna;1980-05-01 00:00:00;80050100001;", lines[1]);
            Assert.StartsWith("ZESTRODZ;p02;;;;;;", lines[2]);
            // "80050100001;" is 12 characters long, so the first substring starts right after
            // Anna's PESEL. Sorting both member tails makes the check independent of their order.
            Assert.Equal(new[] { "córka;Ola;2010-06-15 00:00:00;", "małżonek;Piotr;1979-01-01 00:00:00;" },
                new[] { lines[1].Substring(lines[1].IndexOf("80050100001;") + 12), lines[2].Substring("ZESTRODZ;p02;;;;;;".Length) }.OrderBy(m => m));
            // Disposing the form ends the report window.
            printer.MyForm.Dispose();
        }

        [Fact]
        public void Hr01d3cDdoRefusesADisabilityPeriodEndingBeforeItStarts()
        {
            // Only a connection is needed here, not a login, because the routine is run directly
            // on a panel.
            EdenHost.Connect();
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie) VALUES ('Lis', 'Olga') RETURNING id");
            // The end date is one day before the start date.
            var wrong = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (id_ka_perso, d_od, d_do) VALUES (:p, DATE '2026-05-10', DATE '2026-05-09') RETURNING id", "p", perso);
            // The end date equals the start date, which the rule accepts.
            var right = EdenHost.Scalar("INSERT INTO ka_niepelnosprawnosc (id_ka_perso, d_od, d_do) VALUES (:p, DATE '2026-05-10', DATE '2026-05-10') RETURNING id", "p", perso);
            var panel = P1PanelTests.OpenPanel("edenshape6", "HR01D3C", "id, d_od, d_do", "ka_niepelnosprawnosc", "id", "id", "d_od", "d_do");
            // The controller's Algor holds the result variable that the routine sets.
            var controller = panel.ControlPanelController;

            // The end date's field rule (routine 2, run as RunAlgorCv runs it when the cell is left).
            EdenPanels.SelectRow(panel, "id", wrong);
            // Result is set to true first, so a false afterwards can only come from the routine.
            controller.Algor.DodajZmienna("result", true);
            // Clearing makes the check below see only this run's dialogs.
            EdenHost.Dialogs.Clear();
            EdenPanels.RunAlgor(panel, "HR01D3C_d_do", 2);
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("'Data do' nie może być wcześniejsza od 'Data od'"), string.Join(" | ", EdenHost.Dialogs));
            // The refusal also sets Result to false, which would stop the cell from being left.
            Assert.False(controller.Algor.Result);

            // Ending on the day it starts passes without a message.
            EdenPanels.SelectRow(panel, "id", right);
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            // The same routine runs again on the valid row.
            EdenPanels.RunAlgor(panel, "HR01D3C_d_do", 2);
            // No dialog opens for a valid period.
            Assert.Empty(EdenHost.Dialogs);
            // Result stays true.
            Assert.True(controller.Algor.Result);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bhh05RefusesToCopyThePlannedSchedulesOfAnArchivedMonth()
        {
            // The module row is set before the login so the program reads June 2026 as P1's
            // working month.
            EdenHost.Connect();
            // Any earlier P1 row is removed so exactly one working month is stored.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // A null poczta makes LogInNewUser insert the licence row without a town.
            EdenHost.LogInNewUser("edenshape7", "Paweł Płacowy", "Bhh#2026P5", "Firma Płacowa", null, "DEM", 1);
            // The routine runs with this module form as its owner, so it reads the session values
            // saved on it.
            var form = new MyForm("P1 Kadry i płace", null, "MMP1");
            // The session values set March 2026, which is before June.
            form.SaveView(":rokKal", 2026);
            form.SaveView(":mcKal", 3);
            // The runtime is created for this form, the owner whose values the routine reads.
            var runtime = EdenHost.Runtime(form);
            // Clearing leaves only dialogs from this run.
            EdenHost.Dialogs.Clear();

            // March is before the module's working month June: refused before anything is asked.
            EdenPanels.WithAnswers(() => { runtime.RunAlgor("BHH05", 0); return true; }, "OK");

            var dialogs = string.Join(" | ", EdenHost.Dialogs);
            // Exactly one dialog proves the routine stopped at the refusal, before asking any
            // question.
            Assert.True(EdenHost.Dialogs.Count == 1 && dialogs.Contains("W archiwalnych miesiącach nie można przepisywać kalendarzy planowanych do BZ"), dialogs);
            // Disposing the form closes it once the check is done.
            form.Dispose();
        }

        [Fact]
        public void RozkosztopgRefusesToSettleAnArchivedMonth()
        {
            // The user's working month January is before the F1 module's March.
            var id = KosztyTests.LogInToF1("edenshape9", 1, "OPG");

            // The firm OPG's settlement routine is ROZKOSZTOPG, started by the settlement tab's item.
            KosztyTests.Settle("1", "7");

            // The settlement is refused with the archived-month message.
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("W miesiącu archiwalnym nie można rozliczać kosztów"));
            // count(*) returns a bigint, so it is converted to long; zero means no cost documents
            // were written for this user.
            Assert.Equal(0L, System.Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM koszt.dowody WHERE id_users = :id", "id", id)));
        }
    }
}
