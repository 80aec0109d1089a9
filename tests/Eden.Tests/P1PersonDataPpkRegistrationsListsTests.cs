/*
 * Exercises HR30B, HR11, HR01 with its child panels, HF06 and PN06 from tool strips and the
 * controller; each test seeds its own people, contracts and rows through EdenHost and deletes them
 * in finally. Saved is the shared path for child panels: the test's fill adds or edits a row,
 * Saved saves it with canned "OK" answers, cancels an edit left open by a refusal, and returns the
 * rows read back followed by the captured messages. Most results are compared as strings built
 * with string_agg and concat_ws, and concat_ws drops null columns, so a missing value shortens the
 * string instead of leaving a gap.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>
    /// Part 010's people data and lists: the employee capital plans HR30B (Kadry > PPK) with BHR30BZAP /
    /// BHR30BWYP and the PPK rows HR30B1A (own script); an employee's bank accounts HR11RA under HR11; the
    /// dated change of personal data HR01D with BHR01DO; the insurance registrations HR01PL4 with BHR01PLG;
    /// BHR01R's spreadsheet; HF06DOP's E-ZLA absences; the payroll list places PN06.
    /// </summary>
    [Collection("Eden")]
    public class P1PersonDataPpkRegistrationsListsTests
    {
        /// <summary>
        /// Dialogs are cleared just before Save so that only the save's own messages follow the " |
        /// ". A save that shows nothing returns read() + " | " and no more, e.g. "P
        /// 0000071219812874 0 | ".
        /// </summary>
        static string Saved(MyControlPanel panel, Action<Eden.Src.Utils.Controller.ControlPanelController> fill, Func<string> read)
        {
            var controller = panel.ControlPanelController;
            fill(controller);
            PanelAddTests.SetActiveWindow(panel.MyForm.Handle);
            panel.Grid.Focus();
            EdenHost.Dialogs.Clear();
            EdenPanels.WithAnswers(() => { controller.Save(panel); return true; }, "OK", "OK");
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            // A refused save leaves the controller in edit; cancelling drops the unsaved row, so
            // the panel's next AddNew starts from the saved rows only.
            if (controller.IsEdit) EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
            return read() + " | " + string.Join(" | ", EdenHost.Dialogs);
        }

        /// <summary>
        /// Each button runs twice on the same person: the first call writes one ka_ppk row dated
        /// today, and the second is refused with the person's name.
        /// </summary>
        [Fact]
        public void Bhr30bzapAndBhr30bwypSignUpAndWithdrawTheChosenPersonOnlyOnce()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('PPK901', 'Ppkowa', 'Ola', 'B') RETURNING id");
            try
            {
                var people = P1PanelTests.OpenShipped("edenppk", "HR30B");
                Func<string, string> click = item =>
                {
                    EdenPanels.SelectRow(people, "id", person);
                    EdenHost.Dialogs.Clear();
                    // The first dialog is answered with an empty string and the second with "OK";
                    // the Skip(1) below leaves that first prompt out of the returned text.
                    EdenPanels.Click(people, item, "", "OK");
                    // Only rows changed today are read. The sign-up row reads "t 2.00 1.50":
                    // d_podpis is today, d_wypis and dyspozycje are null and vanish, then come the
                    // employee's and company's basic contributions. The withdrawal row "t t 2 2.00
                    // 1.50" adds d_wypis today and disposition 2.
                    return Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(' ', d_podpis = d_zmiany, d_wypis = d_zmiany, dyspozycje, skl_prac_podst, skl_firm_podst), ',' ORDER BY id) " +
                        "FROM ka_ppk WHERE id_ka_perso = :p AND d_zmiany = current_date", "p", person)) + " | " + string.Join(" | ", EdenHost.Dialogs.Skip(1));
                };
                // Signed up on the date offered (today) with the basic contributions; a second sign-up is refused by name.
                Assert.Equal("t 2.00 1.50 | ", click("TBHR30BZAP"));
                // Only the refusal message naming the person is checked here, not the rows read
                // back.
                Assert.Contains("Już zapisani do PPK: Ppkowa Ola", click("TBHR30BZAP"));
                // Withdrawn with the disposition 2 and the same contributions; a second withdrawal is refused.
                Assert.Equal("t 2.00 1.50,t t 2 2.00 1.50 | ", click("TBHR30BWYP"));
                Assert.Contains("Nie są zapisani do PPK: Ppkowa Ola", click("TBHR30BWYP"));
                people.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_ppk WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }

        /// <summary>
        /// A row added in HR30B1A starts from the row above. The first attempt clears d_podpis and
        /// is refused; the second lowers the employee's basic contribution and is stored with
        /// obnizenie_skladki true.
        /// </summary>
        [Fact]
        public void Hr30b1aTakesTheRowAboveAndRefusesARowWithNeitherSignUpNorWithdrawal()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('PPK902', 'Zmianowa', 'Ewa', 'B') RETURNING id");
            // The row above was signed up on 2025-01-01 with contributions 2, 1, 1.5 and 0.5;
            // obnizenie_skladki stays null, so it is missing from the read-back.
            EdenHost.Execute("INSERT INTO ka_ppk (id_ka_perso, d_zmiany, d_podpis, skl_prac_podst, skl_prac_dodat, skl_firm_podst, skl_firm_dodat) " +
                "VALUES (:p, DATE '2025-01-01', DATE '2025-01-01', 2, 1, 1.5, 0.5)", "p", person);
            try
            {
                var people = P1PanelTests.OpenShipped("edenppkzm", "HR30B");
                EdenPanels.SelectRow(people, "id", person);
                var changes = EdenPanels.ShowTab(people, "HR30B1A");
                Func<string> rows = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(' ', d_zmiany, d_podpis, skl_prac_podst, skl_prac_dodat, " +
                    "skl_firm_podst, skl_firm_dodat, obnizenie_skladki), ',' ORDER BY d_zmiany) FROM ka_ppk WHERE id_ka_perso = :p", "p", person));
                Action<Eden.Src.Utils.Controller.ControlPanelController> add = c =>
                {
                    // AddNew runs under WithAnswers, and only d_zmiany is set here; every other
                    // value the asserts see comes from the row the panel copied.
                    EdenPanels.WithAnswers(() => { c.AddNew(); return true; });
                    c.SetCellValue("d_zmiany", new DateTime(2026, 2, 1));
                };

                // A new row takes the dates and contributions of the row above; without a sign-up or withdrawal date it is refused.
                var refused = Saved(changes, c => { add(c); c.SetCellValue("d_podpis", DBNull.Value); }, rows);
                // Nothing new is stored: the read-back is the seeded row alone, followed by the
                // refusal message.
                Assert.True(refused.StartsWith("2025-01-01 2025-01-01 2.00 1.00 1.50 0.50 | ") && refused.Contains("Uzupełnij datę zapisu lub datę rezygnacji"), refused);

                // A lowered employee's contribution is marked as such.
                var lowered = Saved(changes, c => { add(c); c.SetCellValue("skl_prac_podst", 1.5m); }, rows);
                // The new row keeps the copied d_podpis and the other contributions, has 1.50 as
                // the employee's basic one, and ends with "t" for the lowered contribution.
                Assert.True(lowered.StartsWith("2025-01-01 2025-01-01 2.00 1.00 1.50 0.50,2026-02-01 2025-01-01 1.50 1.00 1.50 0.50 t | "), lowered);
                people.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_ppk WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }

        /// <summary>
        /// Both accounts are stored: the one whose check sum fails gets icolor 11 and a message,
        /// and the other gets icolor 0 and no message.
        /// </summary>
        [Fact]
        public void Hr11raMarksAnEmployeesAccountThatFailsTheIbanCheck()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('RB901', 'Rachunkowa', 'Ada', 'B') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            try
            {
                var employments = P1PanelTests.OpenShipped("edenhr11ra", "HR11");
                EdenPanels.SelectRow(employments, "id", umowa);
                EdenPanels.Click(employments, "TBHR11RA");
                // TBHR11RA opens HR11RA among the spec child panels; Single fails if the panel is
                // absent or appears twice.
                var accounts = employments.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR11RA");
                // Each call adds one P account with the same first two parts and the given bank3,
                // then reads every account of the person ordered by id, so the second call's
                // result still holds the first row.
                Func<string, string> save = bank3 => Saved(accounts, c =>
                {
                    EdenPanels.WithAnswers(() => { c.AddNew(); return true; });
                    c.SetCellValue("bank1", "61");
                    c.SetCellValue("bank2", "10901014");
                    c.SetCellValue("bank3", bank3);
                }, () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(' ', zlepr, bank3, icolor), ',' ORDER BY id) FROM ks_rach_bank WHERE id_ka_perso = :p", "p", person)));

                // A wrong check sum is shown and marks the account (icolor 11); a right one is kept unmarked.
                var wrong = save("0000071219812875");
                Assert.StartsWith("P 0000071219812875 11 | ", wrong);
                Assert.Contains("Niepoprawna suma kontrolna rachunku bankowego", wrong);
                // The second bank3 differs only in its last digit and passes the check: it gets
                // icolor 0 and nothing follows the " | ".
                Assert.Equal("P 0000071219812875 11,P 0000071219812874 0 | ", save("0000071219812874"));
                employments.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ks_rach_bank WHERE id_ka_perso = :p; DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p", "p", person, "u", umowa);
            }
        }
    

        /// <summary>
        /// With an empty date, BHR01DO writes nothing and shows a message. With a date, it copies
        /// the earlier surname, first name and PESEL into ka_persoa under that date and writes the
        /// new surname to ka_perso.
        /// </summary>
        [Fact]
        public void Bhr01doKeepsTheEarlierDataAsHistoryAndWritesTheNewOnesUnlessTheDateIsEmpty()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, pesel, prac) VALUES ('DO901', 'Stara', 'Ala', '80010112345', 'P') RETURNING id");
            try
            {
                var employees = P1PanelTests.OpenShipped("edenhr01do", "HR01");
                // Each call reopens HR01D from the employee row, types into the inner text box
                // (Controls[0]) of each bound control and clicks BHR01DO, answering "OK". The
                // read-back is the current surname and first name followed by the history rows,
                // which concat_ws leaves out when there are none.
                Func<string, string, string> change = (date, surname) =>
                {
                    EdenPanels.SelectRow(employees, "id", person);
                    EdenPanels.Click(employees, "TBHR01DANE");
                    var data = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01D");
                    ((System.Windows.Forms.Control)data.BindedControls["_d_zmiany"]).Controls[0].Text = date;
                    ((System.Windows.Forms.Control)data.BindedControls["_nazwisko"]).Controls[0].Text = surname;
                    EdenHost.Dialogs.Clear();
                    EdenPanels.Click(data, "TBHR01DBHR01DO", "OK");
                    return Convert.ToString(EdenHost.Scalar("SELECT concat_ws(' ', p.nazwisko, p.imie, (SELECT string_agg(concat_ws(' ', a.d_zmiany, a.nazwisko, a.imie, a.pesel), ',') " +
                        "FROM ka_persoa a WHERE a.id_ka_perso = p.id)) FROM ka_perso p WHERE p.id = :p", "p", person)) + " | " + string.Join(" | ", EdenHost.Dialogs);
                };
                // Without the date nothing is written.
                Assert.Contains("Stara Ala | Kadry: \nData obowiązywania od jest pusta - uzupełnij.", change("", "Nowa"));
                // The data before the change are kept under its date, the new surname written.
                Assert.Equal("Nowa Ala 2026-03-01 Stara Ala 80010112345 | ", change("2026-03-01", "Nowa"));
                employees.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_persoa WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }
    

        /// <summary>
        /// Registrations in HR01PL4 take a default ZUS code: the first from the employment's latest
        /// ka_kod_ubez row, the next from the last registration. Kind 1 spreads the pension
        /// insurance's date and reason to all five insurances; kind 3 keeps only the health
        /// insurance and drops the dates and reasons the test set.
        /// </summary>
        [Fact]
        public void Hr01pl4TakesTheLastInsuranceCodeAndSpreadsOrClearsTheInsurancesByKind()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('ZUA901', 'Zgłaszana', 'Iza', 'P') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2026-01-01') RETURNING id", "p", person);
            var k1 = EdenHost.Scalar("INSERT INTO ka_zus_kod_poz (kod) VALUES ('0110') RETURNING id");
            var k2 = EdenHost.Scalar("INSERT INTO ka_zus_kod_poz (kod) VALUES ('0411') RETURNING id");
            // k1 is valid from 2026-01-01 and k2 from 2026-02-01, so k2 is the employment's latest
            // code.
            EdenHost.Execute("INSERT INTO ka_kod_ubez (id_ka_umowy, d_od, id_ka_zus_kod_poz) VALUES (:u, DATE '2026-01-01', :k1), (:u, DATE '2026-02-01', :k2)", "u", umowa, "k1", k1, "k2", k2);
            try
            {
                var employees = P1PanelTests.OpenShipped("edenhr01zua", "HR01");
                EdenPanels.SelectRow(employees, "id", person);
                EdenPanels.Click(employees, "TBHR01ZUA");
                var registrations = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01PL4");
                // code keeps the value that id_ka_zus_kod_poz had right after AddNew, before the
                // test changes anything.
                object code = null;
                Func<string> rows = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(' ', typ_dok, (SELECT kod FROM ka_zus_kod_poz k WHERE k.id = id_ka_zus_kod_poz), " +
                    "emer, zdrow, d_emer, d_rent, d_chor, d_wyp, d_zdrow, przycz_emer, przycz_rent, przycz_chor, przycz_wyp, przycz_zdrow), ',' ORDER BY id) FROM ka_zua WHERE id_ka_perso = :p", "p", person));
                // Every new row is filled the same way, with the pension insurance on, date
                // 2026-02-01 and reason 1, so any difference in the read-back comes from the kind.
                Action<Eden.Src.Utils.Controller.ControlPanelController, string> add = (c, kind) =>
                {
                    EdenPanels.WithAnswers(() => { c.AddNew(); return true; });
                    code = c.GetCellValue("id_ka_zus_kod_poz");
                    c.SetCellValue("typ_dok", kind);
                    c.SetCellValue("emer", true);
                    c.SetCellValue("d_emer", new DateTime(2026, 2, 1));
                    c.SetCellValue("przycz_emer", "1");
                };

                // The first takes the employment's latest code; kind 1 gives the pension insurance's date and reason to all.
                var first = Saved(registrations, c => { add(c, "1"); c.SetCellValue("id_ka_zus_kod_poz", k1); }, rows);
                // The default was k2, which was then replaced by k1 before saving; the read-back
                // "0110" confirms that k1 was stored.
                Assert.Equal(k2, code);
                Assert.StartsWith("1 0110 t f 2026-02-01 2026-02-01 2026-02-01 2026-02-01 2026-02-01 1 1 1 1 1 | ", first);
                // The next takes the last registration's code; kind 3 keeps the health insurance alone.
                var second = Saved(registrations, c => add(c, "3"), rows);
                // The default is now k1, the code of the registration just saved, not k2. The
                // read-back "3 0110 f t" has no dates or reasons: they were cleared and concat_ws
                // dropped them.
                Assert.Equal(k1, code);
                Assert.StartsWith("1 0110 t f 2026-02-01 2026-02-01 2026-02-01 2026-02-01 2026-02-01 1 1 1 1 1,3 0110 f t | ", second);
                employees.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_zua WHERE id_ka_perso = :p; DELETE FROM ka_kod_ubez WHERE id_ka_umowy = :u; DELETE FROM ka_umowy WHERE id = :u; " +
                    "DELETE FROM ka_zus_kod_poz WHERE id IN (:k1, :k2); DELETE FROM ka_perso WHERE id = :p", "p", person, "u", umowa, "k1", k1, "k2", k2);
            }
        }
    

        /// <summary>
        /// After a Yes, BHR01PLG copies the current registration to the other selected employees;
        /// after a No it changes nothing.
        /// </summary>
        [Fact]
        public void Bhr01plgCopiesTheRegistrationToTheChosenEmployeesOnConfirmation()
        {
            EdenHost.Connect();
            var people = new[] { "PLG901", "PLG902", "PLG903" }.Select(n => EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES (:n, 'Kopiowana', :n, 'P') RETURNING id", "n", n)).ToArray();
            // Only PLG901 has a registration to start with, of kind 3 with the health insurance
            // on.
            var zua = EdenHost.Scalar("INSERT INTO ka_zua (id_ka_perso, typ_dok, d_nadania, zdrow) VALUES (:p, '3', DATE '2026-03-01', true) RETURNING id", "p", people[0]);
            try
            {
                var employees = P1PanelTests.OpenShipped("edenhr01plg", "HR01");
                EdenPanels.SelectRow(employees, "id", people[0]);
                EdenPanels.Click(employees, "TBHR01ZUA");
                var registrations = employees.SpecChildPanel.OfType<MyControlPanel>().Single(p => p.Name == "HR01PL4");
                EdenPanels.SelectRow(registrations, "id", zua);
                foreach (var person in people)
                {
                    // Find gives each person's position, which is mapped to its grid row and added
                    // to the selection; PLG901's own row is selected too.
                    var row = employees.Grid.Binder.PositionToRowIndex(employees.ControlPanelController.Find("id", person));
                    employees.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(row), true);
                }
                Func<string> copies = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(' ', p.nr_prac, z.typ_dok, z.d_nadania, z.zdrow), ',' ORDER BY p.nr_prac) " +
                    "FROM ka_zua z JOIN ka_perso p ON p.id = z.id_ka_perso WHERE p.nazwisko = 'Kopiowana'"));

                // Refused, nothing is copied; confirmed, each other chosen employee gets the registration once.
                EdenPanels.Click(registrations, "TBHR01PL4BHR01PLG", "No");
                Assert.Equal("PLG901 3 2026-03-01 t", copies());
                EdenPanels.Click(registrations, "TBHR01PL4BHR01PLG", "Yes");
                // PLG901 still has a single row, so the source employee does not receive a copy of
                // its own registration.
                Assert.Equal("PLG901 3 2026-03-01 t,PLG902 3 2026-03-01 t,PLG903 3 2026-03-01 t", copies());
                employees.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_zua WHERE id_ka_perso IN (SELECT id FROM ka_perso WHERE nazwisko = 'Kopiowana'); DELETE FROM ka_perso WHERE nazwisko = 'Kopiowana'");
            }
        }
    

        /// <summary>
        /// BHR01R writes the employee's data to daneosoboweArkuszowa.xls in the working directory,
        /// and the sheet's rows from the second on are read as "label: value".
        /// </summary>
        [Fact]
        public void Bhr01rWritesTheEmployeesDataAddressesAndAccountsToASpreadsheet()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, pesel, d_urodzenia, prac) VALUES ('XLS901', 'Arkuszowa', 'Ula', '90020212345', DATE '1990-02-02', 'P') RETURNING id");
            EdenHost.Execute("INSERT INTO ka_adresy (id_ka_perso, rodzaj, d_od, kod_pocztowy, miejscowosc, ulica, nr_domu) VALUES (:p, '2', DATE '2020-01-01', '00-950', 'Warszawa', 'Polna', '5'); " +
                "INSERT INTO ks_rach_bank (id_ka_perso, zlepr, bank1, bank2, bank3) VALUES (:p, 'P', '61', '10901014', '0000071219812874')", "p", person);
            // Deleting the file first means its presence below can only come from this click.
            var file = System.IO.Path.GetFullPath("daneosoboweArkuszowa.xls");
            System.IO.File.Delete(file);
            // The culture is put back right after the click and again in finally, so whatever
            // culture the export leaves on the thread does not carry into the asserts or into
            // later tests.
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var employees = P1PanelTests.OpenShipped("edenbhr01r", "HR01");
                EdenPanels.SelectRow(employees, "id", person);
                EdenPanels.Click(employees, "TBHR01BHR01R");
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Assert.True(System.IO.File.Exists(file), string.Join(" | ", EdenHost.Dialogs));
                // The workbook is opened from an in-memory copy of the bytes, which leaves the
                // file itself free for File.Delete in finally.
                var sheet = new Syncfusion.XlsIO.ExcelEngine().Excel.Workbooks.Open(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(file))).Worksheets[0];
                // Range(2, LastRow - 1) covers rows 2 to LastRow; with LastRow 9 that is eight
                // rows, one per expected entry. Column 1 holds the label and column 2 the value.
                var rows = Enumerable.Range(2, sheet.UsedRange.LastRow - 1).Select(r => sheet.GetValueRowCol(r, 1) + ": " + sheet.GetValueRowCol(r, 2)).ToList();
                Assert.Equal(new[] { "Nazwisko: Arkuszowa", "Imię: Ula", "Drugie imię: ", "PESEL: 90020212345", "NIP: ", "Data urodzenia: 1990-02-02",
                    "Adres (2) od 2020-01-01: 00-950 Warszawa Polna 5", "Rachunek bankowy: 61 10901014 0000071219812874" }, rows);
                employees.MyForm.Dispose();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                System.IO.File.Delete(file);
                EdenHost.Execute("DELETE FROM ks_rach_bank WHERE id_ka_perso = :p; DELETE FROM ka_adresy WHERE id_ka_perso = :p; DELETE FROM ka_perso WHERE id = :p", "p", person);
            }
        }
    

        /// <summary>
        /// HF06DOP turns the selected E-ZLA notes into absences of each person's employment. After
        /// a No it adds nothing; after a Yes it adds each note split by month and names a person
        /// without an employment; a repeated Yes adds nothing more.
        /// </summary>
        [Fact]
        public void Hf06dopAddsTheChosenSickNotesToTheEmploymentsAbsencesOnceAMonthAndNamesTheUnemployed()
        {
            EdenHost.Connect();
            var worker = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('ZLA901', 'Chora', 'Ela', 'B') RETURNING id");
            var other = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('ZLA902', 'Bezumowna', 'Jola', 'B') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2025-06-01') RETURNING id", "p", worker);
            // Both notes run from 2026-01-25 to 2026-02-05, across a month's end; nr_zwol is
            // 'ZLA-' followed by the person id, which the message about the person without an
            // employment repeats.
            var notes = new[] { worker, other }.Select(p => EdenHost.Scalar("INSERT INTO ka_kurch_temp (id_ka_perso, kuide, d_od, d_do, nr_zwol) " +
                "VALUES (:p, 'CH', DATE '2026-01-25', DATE '2026-02-05', 'ZLA-' || :p) RETURNING id", "p", p)).ToArray();
            try
            {
                var absences = P1PanelTests.OpenShipped("edenhf06dop", "HF06");
                foreach (var note in notes)
                {
                    EdenPanels.SelectRow(absences, "id", note);
                    absences.Grid.Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(absences.Grid.Binder.PositionToRowIndex(absences.ControlPanelController.Position)), true);
                }
                // Only the worker's employment is read, since the other person has none.
                Func<string> rows = () => Convert.ToString(EdenHost.Scalar("SELECT string_agg(concat_ws(' ', kuide, d_od, d_do, rok, mc), ',' ORDER BY d_od) FROM ka_kurch WHERE id_ka_umowy = :u", "u", umowa));

                EdenPanels.Click(absences, "TBHF06HF06DOP", "No");
                Assert.Equal("", rows());
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(absences, "TBHF06HF06DOP", "Yes", "OK");
                // Split at the month's end; the person with no employment is named.
                Assert.Equal("CH 2026-01-25 2026-01-31 2026 1,CH 2026-02-01 2026-02-05 2026 2", rows());
                // The dialogs were cleared before the Yes, so this message comes from that run.
                Assert.Contains("Brak zatrudnienia w dniu nieobecności: Bezumowna Jola ZLA-" + other, string.Join(" | ", EdenHost.Dialogs));
                // Added once only.
                EdenPanels.Click(absences, "TBHF06HF06DOP", "Yes", "OK");
                Assert.Equal("CH 2026-01-25 2026-01-31 2026 1,CH 2026-02-01 2026-02-05 2026 2", rows());
                absences.MyForm.Dispose();
            }
            finally
            {
                EdenHost.Execute("DELETE FROM ka_kurch WHERE id_ka_umowy = :u; DELETE FROM ka_kurch_temp WHERE id_ka_perso IN (:a, :b); DELETE FROM ka_umowy WHERE id = :u; " +
                    "DELETE FROM ka_perso WHERE id IN (:a, :b)", "u", umowa, "a", worker, "b", other);
            }
        }
    

        /// <summary>
        /// PN06 checks a line's contract against the other lists of the same month, and fills in
        /// the employee and category from the contract when RunAlgorCv(3, "id_ka_umowy") runs.
        /// </summary>
        [Fact]
        public void Pn06RefusesAContractOnAnotherListOfTheMonthAndFillsItsEmployee()
        {
            EdenHost.Connect();
            var person = EdenHost.Scalar("INSERT INTO ka_perso (nr_prac, nazwisko, imie, prac) VALUES ('PN0601', 'Listowa', 'Ida', 'P') RETURNING id");
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso, d_start) VALUES (:p, DATE '2025-01-01') RETURNING id", "p", person);
            // Of the two categories, B, dated 2026-01-01, is the latest.
            EdenHost.Execute("INSERT INTO ka_angaze (id_ka_umowy, d_angazu, kategoria) VALUES (:u, DATE '2025-01-01', 'A'), (:u, DATE '2026-01-01', 'B')", "u", umowa);
            // lists[0] is of kind 'P' and lists[1] of kind 'D', both for 2026/3. Below, placed
            // sits on the 'P' list in March, again on the 'D' list in March, and next on the 'D'
            // list in April.
            var lists = new[] { "P", "D" }.Select(k => EdenHost.Scalar("INSERT INTO pl_listy (rodzaj_wypl, rok, mc) VALUES (:k, 2026, 3) RETURNING id", "k", k)).ToArray();
            var placed = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_ka_umowy, rok, mc, id_pl_listy) VALUES (:u, 2026, 3, :l) RETURNING id", "u", umowa, "l", lists[0]);
            var again = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_ka_umowy, rok, mc, id_pl_listy) VALUES (:u, 2026, 3, :l) RETURNING id", "u", umowa, "l", lists[1]);
            var next = EdenHost.Scalar("INSERT INTO pl_listy_spec (id_ka_umowy, rok, mc, id_pl_listy) VALUES (:u, 2026, 4, :l) RETURNING id", "u", umowa, "l", lists[1]);
            try
            {
                var places = P1PanelTests.OpenShipped("edenpn06", "PN06");
                // Already on a 'P' list of the month: refused; with only another kind of list that month, or in another month, it passes.
                Assert.Equal("False Pracownik jest już przypisany do innej listy", P1FieldRulesSchedulesTests.Check(places, again, "id_ka_umowy"));
                // Check returns the outcome and its message as one string, so "True " is a pass
                // with no message.
                Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(places, placed, "id_ka_umowy"));
                Assert.Equal("True ", P1FieldRulesSchedulesTests.Check(places, next, "id_ka_umowy"));

                // The contract's employee and latest category are filled in.
                var controller = places.ControlPanelController;
                // BeginEdit comes first, then RunAlgorCv with 3 and the column name; the values
                // are read from the row being edited.
                EdenPanels.WithAnswers(() => { controller.BeginEdit(); controller.RunAlgorCv(3, "id_ka_umowy"); return true; });
                Assert.Equal("Ida Listowa B", string.Join(" ", new[] { "imie", "nazwisko", "kategoria" }.Select(c => controller.GetCellValue(c))));
                // The edit is cancelled so the filled values are not saved.
                EdenPanels.WithAnswers(() => { controller.CancelEdit(); return true; });
                places.MyForm.Dispose();
            }
            finally
            {
                // Lines go before their lists, and categories before the contract, which goes
                // before the person.
                EdenHost.Execute("DELETE FROM pl_listy_spec WHERE id_ka_umowy = :u; DELETE FROM pl_listy WHERE id IN (:a, :b); DELETE FROM ka_angaze WHERE id_ka_umowy = :u; " +
                    "DELETE FROM ka_umowy WHERE id = :u; DELETE FROM ka_perso WHERE id = :p", "u", umowa, "a", lists[0], "b", lists[1], "p", person);
            }
        }
    }
}
