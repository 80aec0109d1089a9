/*
 * Drives F1 ledger panels the way a user would. Each test seeds rows straight into the database
 * through F1AlgorTests.Id and EdenHost.Execute, opens a panel from its menu item, selects rows and
 * clicks tool-strip items or runs panel routines. It then checks the dialog texts EdenHost
 * recorded and the rows the scripts wrote. Detail panels are reached through Below, which clicks
 * an item on the master panel, so a master row must already be selected. EdenHost.Dialogs is
 * shared across the collection, which is why it is cleared before every step whose boxes are
 * counted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006: an advance's settlement below a cash line (ZALICZKI_CR) and below a posting (ZALICZKI_KS), the imported statement's lines below BF01 (BF01WYC) and their bank account added to the contractor (BBF01WYCDOP), the cash reports' exchange file (SQL2SQLKASAEXP), the projects and topics of a year and their copy to the next (BKA36P, BKA37P).</summary>
    [Collection("Eden")]
    public class F1AdvanceSettlementsStatementLinesTests
    {
        /// <summary>
        /// Joins every recorded box text with ' | ' so a failing assertion prints all messages
        /// shown, e.g. two boxes become 'A | B'.
        /// </summary>
        private static string Dialogs() => string.Join(" | ", EdenHost.Dialogs);

        /// <summary>The panel as the master's item opens it below the master's row; with no error box unless the master's own panel shows one (KR01DEK on a new document).</summary>
        private static MyControlPanel Below(MyControlPanel master, string item, string panelName, bool clean = true)
        {
            // Cleared first so the check below counts only boxes raised by opening this panel;
            // with clean false any such boxes stay recorded for the caller.
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(master, item);
            // Processes the window messages queued by the click so the detail panel exists on the
            // selected tab before it is searched for.
            Application.DoEvents();
            // The as cast gives null when no control of that name is found or it is not a
            // MyControlPanel, and the assertion then fails with the dialogs as its message.
            var panel = DalvofenBuilder.FindBottomControl(master.MyForm.TabControl.SelectedTab, panelName) as MyControlPanel;
            // With clean true the panel must be found and no box shown; with clean false only the
            // panel is required.
            Assert.True(panel != null && (!clean || EdenHost.Dialogs.Count == 0), Dialogs());
            return panel;
        }

        [Fact]
        public void ZaliczkiCrRefusesATakenAdvanceAndNumbersAnUnnumberedCashLineAfterItsAdvance()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods, w_fifo) VALUES ('K41', false)");
            var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap) VALUES (:k, 41)", "k", desk);
            // The taken line is a cash line of an advance (rodz_zal 1). The open line has no
            // document number, and numbered carries KP/9.
            var taken = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, nr_dowodu, kwota, rodz_zal) VALUES (:r, 1, 'KW/1', 100, 1)", "r", report);
            var open = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, kwota) VALUES (:r, 2, 40)", "r", report);
            var numbered = F1AlgorTests.Id("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, nr_dowodu, kwota) VALUES (:r, 3, 'KP/9', 30)", "r", report);
            // Advance 417 is settled against both the open line (40) and the numbered line (30),
            // so its number is the one an unnumbered line can take.
            var advance = F1AlgorTests.Id("INSERT INTO ks_zaliczka (nr_zal, rok, rodz, kwota) VALUES (417, 2041, 'P', 100)");
            EdenHost.Execute("INSERT INTO ks_zaliczka_roz (id_ks_zaliczka, id_ks_kasa_poz, kwota) VALUES (:z, :o, 40), (:z, :n, 30)", "z", advance, "o", open, "n", numbered);
            var lines = F1LedgerDocumentsStatementsTests.CashReportLines(report);

            // Adding (A04): no settlement on the line of a taken advance.
            EdenPanels.SelectRow(lines, "id", taken);
            var settlements = Below(lines, "F1KR04RAPZAL", "ZALICZKI_CR");
            EdenHost.Dialogs.Clear();
            // AddNew runs inside WithAnswers so the refusal box gets its 'OK' and the call
            // returns; IsEdit false then shows no row was started.
            EdenPanels.WithAnswers(() => { settlements.ControlPanelController.AddNew(); return true; }, "OK");
            Assert.False(settlements.ControlPanelController.IsEdit);
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Pobranej zaliczki nie dodajemy w Rozliczeniu zaliczki"), Dialogs());

            // Closing the settlements (A02): a line with no number takes its advance's, a numbered one keeps its own.
            foreach (var line in new[] { open, numbered })
            {
                // Each line is selected before its settlements are reopened, so routine 2 runs
                // only on the settlement rows below that line.
                EdenPanels.SelectRow(lines, "id", line);
                settlements = Below(lines, "F1KR04RAPZAL", "ZALICZKI_CR");
                settlements.ControlPanelController.RunAlgorAv(2);
            }
            // string_agg in pozrap order gives the open line first: '417' taken from the advance,
            // then 'KP/9' kept unchanged.
            Assert.Equal("417 KP/9", EdenHost.Scalar("SELECT string_agg(nr_dowodu, ' ' ORDER BY pozrap) FROM ks_kasa_poz WHERE id IN (:o, :n)", "o", open, "n", numbered));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void ZaliczkiKsNumbersThePostingAfterItsAdvance()
        {
            F1AlgorTests.LogIn();
            var document = F1AlgorTests.Id("INSERT INTO ks_velsavik (rok, d_dowodu, nr_dowodu) VALUES (2042, '2042-05-02', 'PK/42')");
            // The posting starts with the document's number PK/42, and the settlement below ties
            // advance 428 to it.
            var posting = F1AlgorTests.Id("INSERT INTO ks_dekret (id_ks_velsavik, lporz, opera, konto, kwota, nr_dowodu) VALUES (:d, 1, 1, '234', 25, 'PK/42')", "d", document);
            var advance = F1AlgorTests.Id("INSERT INTO ks_zaliczka (nr_zal, rok, rodz, kwota) VALUES (428, 2042, 'P', 25)");
            EdenHost.Execute("INSERT INTO ks_zaliczka_roz (id_ks_zaliczka, id_ks_dekret, kwota) VALUES (:z, :p, 25)", "z", advance, "p", posting);
            var documents = F1AlgorTests.OpenPanel("MMF1KR01", "KR01");
            EdenPanels.SelectRow(documents, "id", document);
            // clean false: boxes raised when the postings panel opens are not checked here.
            var postings = Below(documents, "F1KR01DEK", "KR01DEK", false);
            EdenPanels.SelectRow(postings, "id", posting);

            var settlements = Below(postings, "F1KR01DEKZAL", "ZALICZKI_KS");
            // Convert.ToInt64 puts the cell's value in the same type as the inserted id so
            // Assert.Equal compares like with like.
            Assert.Equal(advance, Convert.ToInt64(settlements.ControlPanelController.GetCellValue("id_ks_zaliczka")));
            settlements.ControlPanelController.RunAlgorAv(2);
            // After routine 2 the posting's number is the advance's 428 instead of PK/42.
            Assert.Equal("428", EdenHost.Scalar("SELECT nr_dowodu FROM ks_dekret WHERE id = :p", "p", posting));
            documents.MyForm.Dispose();
        }

        /// <summary>
        /// Opens BF01 from the bank module menu, selects the statement and opens BF01WYC below it
        /// through Below, so no box may appear on the way.
        /// </summary>
        private static MyControlPanel StatementLines(long statement)
        {
            var statements = EdenPanels.OpenModuleTab("MMMODBANK", "MMBANKBF01", "BF01");
            EdenPanels.SelectRow(statements, "id", statement);
            return Below(statements, "F1BF01WYC", "BF01WYC");
        }

        [Fact]
        public void Bf01wycPlacesASavedLineAfterTheOthersOfItsDocument()
        {
            F1AlgorTests.LogIn();
            var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods, opis) VALUES ('WYC43', 'Bank')");
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank_temp (id_sl_bank, nr_rap, rok, mc) VALUES (:b, 43, 2043, 3)", "b", bank);
            var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd) VALUES ('BW')");
            // Other lines of the statement: symbol BW number 7 at places 1 and 5, and number 8 at
            // place 9.
            EdenHost.Execute("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, pozyc, id_sl_sd, ndowo, kwota) VALUES (:w, 1, 1, :s, 7, 10), (:w, 2, 5, :s, 7, 20), (:w, 3, 9, :s, 8, 30)",
                "w", statement, "s", sd);
            // This line is also BW number 7. Its expected place is max(1, 5) + 1 = 6, and the 9 of
            // number 8 does not count.
            var line = F1AlgorTests.Id("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, pozyc, id_sl_sd, ndowo, kwota) VALUES (:w, 4, 1, :s, 7, 40)", "w", statement, "s", sd);
            var lines = StatementLines(statement);

            // Saving (A09): the line's place is the highest of the others of its symbol and number, plus one.
            EdenPanels.SelectRow(lines, "id", line);
            lines.ControlPanelController.BeginEdit();
            lines.ControlPanelController.SetCellValue("opis", "Opłata");
            // The save runs with the form active and the grid focused, and the active window is
            // set back to none right after so later steps do not see this form as active.
            PanelAddTests.SetActiveWindow(lines.MyForm.Handle);
            lines.Grid.Focus();
            lines.ControlPanelController.Save(lines);
            PanelAddTests.SetActiveWindow(IntPtr.Zero);
            Assert.False(lines.ControlPanelController.IsEdit, Dialogs());
            // '6 Opłata' shows both the recomputed place and the edited description were written.
            Assert.Equal("6 Opłata", EdenHost.Scalar("SELECT pozyc || ' ' || opis FROM ks_bank_poz_temp WHERE id = :l", "l", line));
            lines.MyForm.Dispose();
        }

        [Fact]
        public void Bbf01wycdopAddsTheLinesAccountToItsContractorOnceAndRefusesALineWithoutOne()
        {
            F1AlgorTests.LogIn();
            var bank = F1AlgorTests.Id("INSERT INTO sl_bank (kods, opis) VALUES ('WYC44', 'Bank')");
            var statement = F1AlgorTests.Id("INSERT INTO ks_bank_temp (id_sl_bank, nr_rap, rok, mc) VALUES (:b, 44, 2044, 3)", "b", bank);
            var contractor = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot) VALUES ('44044', 'Dostawca 44')");
            var person = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", contractor);
            // The bare line has no bank account. The other line has one, and both point to the
            // same contractor person, so the account can only land on that contractor.
            var bare = F1AlgorTests.Id("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, id_kontr_perso, kwota) VALUES (:w, 1, :p, 10)", "w", statement, "p", person);
            var line = F1AlgorTests.Id("INSERT INTO ks_bank_poz_temp (id_ks_bank_temp, pozrap, id_kontr_perso, nr_rach_b, kwota) VALUES (:w, 2, :p, '61109010140000071219812874', 20)",
                "w", statement, "p", person);
            var lines = StatementLines(statement);

            EdenPanels.SelectRow(lines, "id", bare);
            EdenHost.Dialogs.Clear();
            // 'OK' answers the refusal; Dialogs was cleared just before, so the single box counted
            // is that refusal.
            EdenPanels.Click(lines, "F1BF01WYCDOP", "OK");
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Brak rachunku bankowego - dopisanie niemożliwe"), Dialogs());

            EdenPanels.SelectRow(lines, "id", line);
            // Clicked twice on the same line: the single string_agg value asserted below shows the
            // contractor still has one account row, since a second row would add '; ' and a copy.
            EdenPanels.Click(lines, "F1BF01WYCDOP");
            EdenPanels.Click(lines, "F1BF01WYCDOP");
            // The 26-digit number is stored split: prefix PL, bank1 the first 2 digits (61), bank2
            // the next 8 (10901014), bank3 the remaining 16.
            Assert.Equal("PL 61 10901014 0000071219812874", EdenHost.Scalar(
                "SELECT string_agg(prefix || ' ' || bank1 || ' ' || bank2 || ' ' || bank3, '; ') FROM ks_rach_bank WHERE id_kontr = :k", "k", contractor));
            lines.MyForm.Dispose();
        }
    
        [Fact]
        public void Sql2sqlkasaexpWritesTheChosenDesksReportsOfTheMonthInHundredths()
        {
            F1AlgorTests.LogIn();
            var desk = F1AlgorTests.Id("INSERT INTO sl_kasa (kods, opis, w_fifo) VALUES ('K45', 'Kasa główna', false)");
            var other = F1AlgorTests.Id("INSERT INTO sl_kasa (kods, w_fifo) VALUES ('K46', false)");
            var sd = F1AlgorTests.Id("INSERT INTO sl_sd (sd) VALUES ('KP')");
            var contractor = F1AlgorTests.Id("INSERT INTO kontr (nr_kontr, skrot, nip, nazwa1, miejsce) VALUES ('45045', 'Klient 45', '5260001245', 'Klient', 'Opole')");
            var person = F1AlgorTests.Id("INSERT INTO kontr_perso (kp, id_kontr) VALUES ('K', :k)", "k", contractor);
            // Three reports, all numbered 7 in 2045: desk in March with 12.34, desk in April with
            // 1, the other desk in March with 2. Only the first matches the desk, year and month
            // chosen below.
            foreach (var (kasa, mc, kwota) in new[] { (desk, 3, 12.34m), (desk, 4, 1m), (other, 3, 2m) })
            {
                var report = F1AlgorTests.Id("INSERT INTO ks_kasa (id_sl_kasa, nr_rap, rok_kal, mc_kal) VALUES (:k, 7, 2045, :m)", "k", kasa, "m", mc);
                EdenHost.Execute("INSERT INTO ks_kasa_poz (id_ks_kasa, pozrap, id_sl_sd, nr_dowodu, konto, opis, kwota, id_kontr_perso) VALUES (:r, 1, :s, 'KP/1', '201', 'wpłata', :kw, :p)",
                    "r", report, "s", sd, "kw", kwota, "p", person);
            }
            // The script writes to the fixed folder C:/, which Mono reads as a folder "C:" in the working directory: there for this test only (its being there changes other tests' save dialogs).
            var folder = System.IO.Path.Combine(Environment.CurrentDirectory, "C:");
            // The file name carries the chosen year and month as 204503 and is read through the C:
            // folder created next.
            var file = "C://KASA204503.edn";
            System.IO.Directory.CreateDirectory(folder);
            var reports = F1AlgorTests.OpenPanel("MMF1KR04", "KR04");
            try
            {
                // The answers are used in the order the script asks: a confirmation, then the desk
                // id, year 2045 and month 3, then two OK boxes; the last recorded box must be the
                // completion message.
                EdenPanels.Click(reports, "F1KR04KASAEXP", "Yes", desk.ToString(), "2045", "3", "OK", "OK");
                Assert.True(EdenHost.Dialogs.Last().Contains("Eksport zakończony"), Dialogs());
                var lines = System.IO.File.ReadAllLines(file);
                // One line: the desk's report of March, not April's nor another desk's; the amount in hundredths.
                Assert.Single(lines);
                Assert.Contains(",\"K45\",7,", lines[0]);
                Assert.Contains(",2045,3,", lines[0]);
                Assert.Contains(",\"KP\",\"\",\"KP/1\",\"201\",", lines[0]);
                // 12.34 in hundredths is 1234, the value looked for in the line.
                Assert.Contains(",1234,00,", lines[0]);
                Assert.Contains(",\"5260001245\",\"Klient 45\",\"Klient\",\"\",\"\",\"Opole\",", lines[0]);
            }
            finally
            {
                // Removed recursively, exported file included, inside finally so it is gone even
                // when an assertion fails.
                System.IO.Directory.Delete(folder, true);
                reports.MyForm.Dispose();
            }
        }
    
        /// <summary>
        /// Opens the panel and sets its tool-strip year combo, named panelName + '_rokkal', to the
        /// year. ReloadData(true) then reads the grid again for that year.
        /// </summary>
        private static MyControlPanel OfYear(string menuItem, string panelName, int year)
        {
            var panel = F1AlgorTests.OpenPanel(menuItem, panelName);
            var combo = (ToolStripComboBox)EdenPanels.FindItem(panel, panelName + "_rokkal");
            combo.ComboBox.SelectedValue = year;
            panel.ControlPanelController.ReloadData(true);
            return panel;
        }

        [Fact]
        public void Bka36pAndBka37pCopyTheCurrentProjectOrTopicToTheNextYearAndRefuseAnEmptyYear()
        {
            F1AlgorTests.LogIn();
            // Clears the years used below so a rerun starts from the same rows.
            EdenHost.Execute("DELETE FROM wpx_proj WHERE rokkal BETWEEN 2048 AND 2050; DELETE FROM wpx_temat WHERE rokkal BETWEEN 2048 AND 2049");
            var project = F1AlgorTests.Id("INSERT INTO wpx_proj (proj, proj_nazwa, rokkal) VALUES ('P48', 'Projekt 48', 2048)");
            // P49 already exists in 2049 and X50 sits in 2050. After P48 is copied, 2049 holds P48
            // and P49 once each.
            EdenHost.Execute("INSERT INTO wpx_proj (proj, proj_nazwa, rokkal) VALUES ('P49', 'Projekt 49', 2048), ('P49', 'Projekt 49', 2049), ('X50', 'Inny', 2050)");
            var topic = F1AlgorTests.Id("INSERT INTO wpx_temat (temat, rokkal) VALUES ('T48', 2048)");

            var projects = OfYear("MMF1KA36", "KA36", 2048);
            // Year 2048 holds P48 and P49 only, so the grid has 2 rows.
            Assert.Equal(2, projects.ControlPanelController.Count);
            EdenPanels.SelectRow(projects, "id", project);
            EdenPanels.Click(projects, "F1KA36P", "Yes");
            // The one box is the copy confirmation answered 'Yes'; the text is matched with the
            // double space before the year as shown.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Czy przepisać projekt P48 z roku  2048"), Dialogs());
            Assert.Equal("P48 Projekt 48; P49 Projekt 49", EdenHost.Scalar("SELECT string_agg(proj || ' ' || proj_nazwa, '; ' ORDER BY proj) FROM wpx_proj WHERE rokkal = 2049"));
            projects.MyForm.Dispose();

            // A year with no projects (the current one, which the year combo always offers): nothing to copy.
            var year = DateTime.Now.Year;
            EdenHost.Execute("DELETE FROM wpx_proj WHERE rokkal = :y", "y", year);
            projects = OfYear("MMF1KA36", "KA36", year);
            EdenPanels.Click(projects, "F1KA36P", "OK");
            // The message names both the empty year and the target year + 1, e.g. 2026 and 2027.
            Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains($"Brak projektów do przepisania z roku {year} na rok {year + 1}."), Dialogs());
            projects.MyForm.Dispose();

            var topics = OfYear("MMF1KA37", "KA37", 2048);
            EdenPanels.SelectRow(topics, "id", topic);
            EdenPanels.Click(topics, "F1KA37P", "Yes");
            // 2049 was cleared of topics at the start, so after the copy it holds only T48.
            Assert.Equal("T48", EdenHost.Scalar("SELECT string_agg(temat, '; ') FROM wpx_temat WHERE rokkal = 2049"));
            topics.MyForm.Dispose();
        }
    }
}
