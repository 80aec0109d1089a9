using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>P1's absences entered for an agreement with their kind, the trip print on the shipped schema and a report ending with no page, A1's envelope kinds entered and
    /// printed on the shipped template, AE31's right labels.</summary>
    [Collection("Eden")]
    public class P1AbsencesTripPrintsEnvelopesRightsLabelsTests
    {
        /// <summary>"Polecenie wyjazdu służbowego" on Delegacje prints the trip's date, destination, purpose and planned dates.</summary>
        [Fact]
        public void TheTripOrderPrintsTheTripsDatesDestinationAndPurpose()
        {
            EdenHost.LogInNewUser("edenbhr20csdru", "Dora Delegacja", "Del#2026egA", "Firma Delegująca", "Opole", "DEM", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('D-323', 'Wędrowna', 'Ela', 'P') RETURNING id");
            var trip = EdenHost.Scalar("INSERT INTO delegacje (rok, numer, id_ka_perso, stanowisko, data_delegacji, miejsce_podrozy, cel_podrozy, wyjazd_data_plan, przyjazd_data_plan, zaliczka_pln) " +
                "VALUES (2026, 23, :p, 'Inspektor', DATE '2026-12-01', 'Gdańsk', 'Szkolenie', DATE '2026-12-07', DATE '2026-12-09', 300) RETURNING id", "p", perso);
            var trips = EdenPanels.OpenModuleTab("MMMODP1", "MMP1HR20C", "HR20C");
            EdenPanels.SelectRow(trips, "id", trip);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(trips, "TBHR20CBHR20CSDRU", false);
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            foreach (var line in new[] { "BHR20CSDRU;n01;Data delegacji;01.12.2026;", "BHR20CSDRU;n03;Delegowany:;Ela Wędrowna;", "BHR20CSDRU;n03;Miejsce podróży:;Gdańsk;",
                "BHR20CSDRU;n03;Cel podróży:;Szkolenie;", "BHR20CSDRU;n03;Data od:;07.12.2026;", "BHR20CSDRU;n03;Data do:;09.12.2026;", "BHR20CSDRU;m01;Kwota:;300" })
            {
                Assert.True(lines.Any(l => l.StartsWith(line)), line + "\n" + string.Join("\n", lines));
            }
            trips.MyForm.Dispose();
        }

        /// <summary>Dodaj on the panel, the cells typed, Zapisz (its warnings answered); the panel's form closed.</summary>
        private static void Enter(MyControlPanel panel, params (string, object)[] cells)
        {
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenPanels.Click(panel, "TBSTDADD");
            panel.ControlPanelController.Position = panel.ControlPanelController.Count - 1;
            foreach (var (column, value) in cells) EdenPanels.ChangeCell(panel, column, value);
            EdenPanels.Click(panel, "TBSTDSAVE", "OK", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
        }

        /// <summary>A leave entitlement entered on an employment's Urlopy (HR11, its absence code from Kody nieobecności):
        /// Kadry > Bilans otwarcia urlopów carries it on to the next year, as due and as carried over.</summary>
        [Fact]
        public void ALeaveEntitlementEnteredIsCarriedToTheNextYearByTheOpeningBalance()
        {
            var form = P1PanelTests.OpenModule("edenurlopy323");
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('U-323', 'Urlopowy', 'Jan', 'P') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2025-01-01') RETURNING id", "p", perso);
            var codes = EdenPanels.OpenTab(form, "MMP1KSKCSLOW", "KSKCSLOW");
            Enter(codes, ("kuide", "UW3"), ("kuop2", "Urlop wypoczynkowy 323"));
            var employments = EdenPanels.OpenTab(form, "MMP1HR11", "HR11");
            EdenPanels.SelectRow(employments, "id", umowa);
            EdenPanels.Click(employments, "TBHR11URLOPY");
            var leave = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11URL");
            Enter(leave, ("rok_w", (short)2026), ("rodzaj", "N"), ("kuide", "UW3"), ("dni_robocz", 26m), ("godz_robocz", (short)208), ("min_robocz", (short)0));
            Assert.Equal("2026 N UW3 26 208", EdenHost.Scalar("SELECT concat_ws(' ', rok_w, rodzaj, kuide, dni_robocz, godz_robocz) FROM ka_urlopy WHERE id_ka_umowy = :u", "u", umowa));

            EdenHost.Dialogs.Clear();
            P1PanelTests.ClickMenu(form, "MMP1BHF01", "Yes", "OK");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Wykonano BO urlopów na rok 2027"));
            Assert.Equal("Z 26 208; N 26 208", EdenHost.Scalar("SELECT string_agg(concat_ws(' ', rodzaj, dni_robocz, godz_robocz), '; ' ORDER BY rodzaj DESC) " +
                "FROM ka_urlopy WHERE id_ka_umowy = :u AND rok_w = 2027", "u", umowa));
            form.Dispose();
        }

        /// <summary>Leave taken (kind W) entered on an employment's Urlopy, its code a basic leave code on Kody nieobecności:
        /// "Urlop wykorzystany" prints the employee with the days and hours taken in the year.</summary>
        [Fact]
        public void LeaveTakenEnteredOnUrlopyIsPrintedByUrlopWykorzystany()
        {
            var form = P1PanelTests.OpenModule("edenwykorzurl");
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('WU-328', 'Wypoczęty', 'Adam', 'P') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2025-01-01') RETURNING id", "p", perso);
            var codes = EdenPanels.OpenTab(form, "MMP1KSKCSLOW", "KSKCSLOW");
            Enter(codes, ("kuide", "UW8"), ("kuop2", "Urlop wypoczynkowy 328"), ("limit_wspol", "1"));
            var employments = EdenPanels.OpenTab(form, "MMP1HR11", "HR11");
            EdenPanels.SelectRow(employments, "id", umowa);
            EdenPanels.Click(employments, "TBHR11URLOPY");
            var leave = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11URL");
            Enter(leave, ("rok_w", (short)2026), ("rodzaj", "W"), ("kuide", "UW8"), ("dni_robocz", 5m), ("godz_robocz", (short)40), ("min_robocz", (short)0));
            form.Dispose();

            var panel = H1ReportTests.ReportPanel();
            var printer = EdenPanels.RunReportItem(panel, "TBMMP1RAPWYKORZURL", false, new Dictionary<string, object> { { "rokKala", (short)2026 }, { "mcKala", (short)12 } });
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(lines.Any(l => l.StartsWith("WYKORZURL;p01;1;WU-328;Wypoczęty Adam;;;P;0;0;0;5;40;0;5;40;0;")), string.Join("\n", lines));
            panel.MyForm.Dispose();
        }

        /// <summary>An absence code entered on Kody nieobecności, then an absence entered on Kadry > Nieobecności for an
        /// employee's agreement (picked from its list) with that kind and its dates: stored for the agreement, with its kind and
        /// calendar days.</summary>
        [Fact]
        public void AnAbsenceEnteredOnNieobecnosciBelongsToTheEmployeesAgreementWithItsKind()
        {
            EdenHost.LogInNewUser("edenpr14c323", "Nina Nieobecna", "Nie#2026obN", "Firma Chora", "Radom", "DEM", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nr_zlec, nazwisko, imie, prac) VALUES ('N-323', 'N-323', 'Chora', 'Ewa', 'P') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_perso, rodzaj_um, numer, zlepr, d_od) VALUES (:p, 'Z', '7', 'Z', DATE '2026-01-01') RETURNING id", "p", perso);
            var codes = EdenPanels.OpenModuleTab("MMMODP1", "MMP1KSKCSLOW", "KSKCSLOW");
            Enter(codes, ("kuide", "CH3"), ("kuop2", "Choroba 323"));
            codes.MyForm.Dispose();
            var absences = EdenPanels.OpenModuleTab("MMMODP1", "MMP1PR14C", "PR14C");
            Enter(absences, ("id_ka_umowa", umowa), ("kuide", "CH3"), ("d_od", new DateTime(2026, 12, 7)), ("d_do", new DateTime(2026, 12, 9)));
            absences.MyForm.Dispose();
            Assert.Equal("CH3 2026-12-07 2026-12-09 3", EdenHost.Scalar("SELECT concat_ws(' ', kuide, d_od, d_do, il_dni_kal) FROM ka_kurchb WHERE id_ka_umowa = :u", "u", umowa));
        }

        /// <summary>An employee with an employment and its agreement (as Zatrudnienie and its Umowy o pracę enter them), an absence code
        /// entered on Kody nieobecności and an absence of that code entered on Kadry > Nieobecności for the agreement, 2026-12-07..09.</summary>
        private static void EnterAbsence(string login, string number, string surname, string code)
        {
            EdenHost.LogInNewUser(login, "Karol Kartoteka", "Kur#2026chK", "Firma Nieobecna", "Sopot", "DEM", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nr_zlec, nazwisko, imie, prac) VALUES (:n, :n, :s, 'Piotr', 'P') RETURNING id", "n", number, "s", surname);
            var umowy = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", perso);
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowa (id_ka_umowy, id_ka_perso, rodzaj_um, numer, zlepr, d_od) VALUES (:u, :p, 'P', '8', 'P', DATE '2026-01-01') RETURNING id",
                "u", umowy, "p", perso);
            var codes = EdenPanels.OpenModuleTab("MMMODP1", "MMP1KSKCSLOW", "KSKCSLOW");
            Enter(codes, ("kuide", code), ("kuop2", "Choroba 328"));
            codes.MyForm.Dispose();
            var absences = EdenPanels.OpenModuleTab("MMMODP1", "MMP1PR14C", "PR14C");
            Enter(absences, ("id_ka_umowa", umowa), ("kuide", code), ("d_od", new DateTime(2026, 12, 7)), ("d_do", new DateTime(2026, 12, 9)));
            absences.MyForm.Dispose();
        }

        /// <summary>An absence entered on Kadry > Nieobecności for the agreement of an employee's employment is listed by the report
        /// Nieobecności (KURCH1) of its month, started from its item on Raporty kadrowe (no parameter form: its check boxes as its A99
        /// starts them, MyPrinter.SelectionDefaults): the employee, its code, its dates and calendar days.</summary>
        [Fact]
        public void AnAbsenceEnteredOnNieobecnosciIsListedByTheAbsencesReportStartedFromItsItem()
        {
            EnterAbsence("edenkurch1", "K1-328", "Nieobecny", "CH8");
            var panel = H1ReportTests.ReportPanel();
            var printer = EdenPanels.RunReportItem(panel, "TBMMP1RAPKURCH1", false, new Dictionary<string, object>
                { { "rokKala", (short)2026 }, { "mcKala", (short)12 }, { "rokKalb", (short)2026 }, { "mcKalb", (short)12 } });
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(lines.Any(l => l.StartsWith("KURCH1;p01;") && l.EndsWith(";K1-328;Nieobecny Piotr;;CH8;2026-12-07 00:00:00;2026-12-09 00:00:00;3;0;0;0;")), string.Join("\n", lines));
            panel.MyForm.Dispose();
        }

        /// <summary>"Chorobowe" (KURCHB, whose Init shapes its rows' spacing with no font) prints its page: the absence entered on Nieobecności
        /// with its agreement's number, its code, dates and calendar days.</summary>
        [Fact]
        public void ChorobowePrintsAnAbsenceEnteredOnNieobecnosci()
        {
            EnterAbsence("edenkurchb328", "KB-328", "Chorobliwy", "CB8");
            var panel = H1ReportTests.ReportPanel();
            var printer = EdenPanels.RunReportItem(panel, "TBMMP1RAPKURCHB", false, new Dictionary<string, object>
                { { "rokKala", (short)2026 }, { "mcKala", (short)12 }, { "rokKalb", (short)2026 }, { "mcKalb", (short)12 } });
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(lines.Any(l => l.StartsWith("KURCHB;p01;") && l.EndsWith(";P KB-328;Chorobliwy Piotr;;CB8;2026-12-07 00:00:00;2026-12-09 00:00:00;3;Nie;")), string.Join("\n", lines));
            panel.MyForm.Dispose();
        }

        /// <summary>"Chorobowe" asked for one day (data_dzien) lists the absences covering that day.</summary>
        [Fact]
        public void ChorobowePrintsTheAbsencesOfTheDayAskedFor()
        {
            EnterAbsence("edenkurchbdzien", "KD-328", "Dzienny", "CD8");
            var panel = H1ReportTests.ReportPanel();
            var printer = EdenPanels.RunReportItem(panel, "TBMMP1RAPKURCHB", false, new Dictionary<string, object>
                { { "rokKala", (short)2026 }, { "mcKala", (short)12 }, { "rokKalb", (short)2026 }, { "mcKalb", (short)12 }, { "data_dzien", new DateTime(2026, 12, 8) } });
            var lines = S1ReportTests.AllLines(printer);

            Assert.True(EdenHost.Dialogs.Count == 0, string.Join(" | ", EdenHost.Dialogs));
            Assert.True(lines.Any(l => l.StartsWith("KURCHB;p01;") && l.EndsWith(";P KD-328;Dzienny Piotr;;CD8;2026-12-07 00:00:00;2026-12-09 00:00:00;3;Nie;")), string.Join("\n", lines));
            panel.MyForm.Dispose();
        }

        /// <summary>A report started from its item (KURCHB, Chorobowe) leaves the module form free as it ends: its report window closes
        /// and the next menu item runs.</summary>
        [Fact]
        public void AReportEndingWithNoPageReleasesItsForm()
        {
            EdenHost.LogInNewUser("edenkurchbpusty", "Hanna Pusta", "Pus#2026tyH", "Firma Pusta", "Kielce", "DEM", 1);
            var perso = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('K-323', 'Zdrowa', 'Ola', 'P') RETURNING id");
            var panel = H1ReportTests.ReportPanel();
            EdenPanels.SelectRow(panel, "id", perso);
            EdenPanels.Click(panel, "TBMMP1RAPKURCHB", "OK", "OK", "OK", "OK");
            Assert.False(panel.MyForm.IsRaport, string.Join(" | ", EdenHost.Dialogs));
            panel.MyForm.Dispose();
            EdenHost.Execute("DELETE FROM ka_perso WHERE id = :id", "id", perso);
        }

        /// <summary>An envelope kind entered on A1's Rodzaje kopert is offered by "Koperta" on the outgoing letters, which
        /// places the address by it under the shipped template's header (the firm's tags).</summary>
        [Fact]
        public void AnEnvelopeKindEnteredIsPrintedUnderTheShippedTemplate()
        {
            EdenHost.LogInNewUser("edenkoperty323", "Kamil Koperta", "Kop#2026ertK", "Biuro Kopert", "Tarnów", "DEM", 1);
            var kinds = EdenPanels.OpenModuleTab("MMMODA1", "MMA1KOPERTY", "A1KOPERTY");
            PanelAddTests.SetActiveWindow(kinds.MyForm.Handle);
            kinds.Grid.Focus();
            EdenPanels.Click(kinds, "TBSTDADD");
            kinds.ControlPanelController.Position = kinds.ControlPanelController.Count - 1;
            EdenPanels.ChangeCell(kinds, "display", "DL 323");
            EdenPanels.ChangeCell(kinds, "value", "110,50,220,110,1");
            EdenPanels.Click(kinds, "TBSTDSAVE", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.Equal("KOPERTASE DL 323 110,50,220,110,1", EdenHost.Scalar("SELECT concat_ws(' ', kod, display, value) FROM se_slownik WHERE display = 'DL 323'"));
            kinds.MyForm.Dispose();

            EdenHost.Execute("UPDATE iksys.nf_cnf SET nazwa_linia_2 = 'Oddział', kodpo = '33-100' WHERE id = (SELECT max(id) FROM iksys.nf_cnf)");
            var letter = EdenHost.Scalar("WITH r AS (INSERT INTO se_korespondencja (numer, nazwa) VALUES ('RW/323', 'Wychodząca') RETURNING id) " +
                "INSERT INTO se_korespondencja_poz (id_se_korespondencja, lporz, rodzaj, znak, adresat, ulica, kod, poczta, zlepr) SELECT id, 1, 'W', 'WY/323', 'Jan Adresat', 'ul. Polna 3', '33-100', 'Tarnów', 'O' FROM r RETURNING id");
            var panel = EdenPanels.OpenModuleTab("MMMODA1", "MMA1WYCHODZACA", "SEK01W");
            EdenPanels.SelectRow(panel, "id", letter);
            EdenHost.Dialogs.Clear();
            var printer = EdenPanels.RunReportItem(panel, "BSEK01WKOPERTA", false, "DL 323");

            Assert.True(printer.myImage.Spooler.Count == 1, string.Join(" | ", EdenHost.Dialogs));
            var page = printer.myImage.Spooler.Values.Single();
            Assert.Contains(page, line => line.StartsWith("KOPERTASE;STR;Jan Adresat") && line.Contains(";Arial;11;1;0;0;0;110;50;"));
            Assert.Contains(page, line => line.StartsWith("KOPERTASE;RTF;0;0;190;0;RTF91;RTF91_POLA;RTF91;"));
            using (var rtf = new RichTextBox())
            {
                rtf.LoadFile(new MemoryStream(printer.myImage.SpoolStream["RTF91"].ToArray()), RichTextBoxStreamType.RichText);
                Assert.Contains("<<FIRMA kod pocztowy>> <<FIRMA nazwa poczty>>", rtf.Text);
            }
            panel.MyForm.Dispose();
        }

        /// <summary>AE31 draws each right's label beside its field, clear of the field.</summary>
        [Fact]
        public void Ae31DrawsEachRightsLabelBesideItsField()
        {
            EdenHost.Connect();
            var group = EdenHost.Scalar("INSERT INTO firma_grupy_upr (nazwa) VALUES ('Etykiety 323') RETURNING id");
            var groups = EdenPanels.OpenModuleTab("MMMODA1", "MMA1GRUPY", "AE09");
            EdenPanels.SelectRow(groups, "id", group);
            EdenPanels.Click(groups, "BAE31");
            var rights = groups.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "AE31");
            var labels = rights.PictureBox.PainterParams.Where(p => p.IsText && p.NameBox.StartsWith("val")).ToList();
            Assert.Equal(68, labels.Count);
            var first = labels.Single(p => p.NameBox == "val010");
            Assert.Equal("TBMODSIK: tylko odczyt", first.TextLabel);
            Assert.All(labels, p => Assert.True(p.PointText.X + 150 < ((Control)p.Edit).Left, p.NameBox + " " + p.PointText.X + " " + ((Control)p.Edit).Left));
            groups.MyForm.Dispose();
        }
    }
}
